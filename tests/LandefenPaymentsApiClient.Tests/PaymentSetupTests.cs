/*
 * Exercises create, get, update, delete and list for recurring payment setups, each test making
 * HTTP calls through the client models to the service the shared fixture starts.
 * CreateMonthlySetup builds a fresh payer and a monthly setup that every test starts from. It
 * hands back the customer id because each later call is scoped with ForCustomer. Every request
 * carries the same client key, requestor and channel and a fresh context from NewContext.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;
using Xunit;

namespace LandefenPaymentsApiClient.Tests
{
    /// <summary>
    /// The payment-setup operations, run through the models against the stand-in service.
    /// </summary>
    [Collection("PaymentsServer")]
    public class PaymentSetupTests
    {
        /// <summary>
        /// Copied from the fixture so these values match the ones CreatePayer used when it made the
        /// customer and accounts.
        /// </summary>
        private const string ClientKey = PaymentsServerFixture.ClientKey;
        private const string Requestor = PaymentsServerFixture.Requestor;
        private const string Channel = PaymentsServerFixture.Channel;

        private readonly PaymentsServerFixture server;

        /// <summary>
        /// xUnit passes in the one fixture shared by the PaymentsServer collection, so all tests
        /// here talk to the same running service and see each other's data.
        /// </summary>
        public PaymentSetupTests(PaymentsServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Sets 100.00 per payment, monthly, 12 payments from 2030-02-01 with a 500.00 limit; the
        /// tests assert these same literals back, so changing one here means changing them there
        /// too.
        /// </summary>
        private PaymentSetup CreateMonthlySetup(out string idCustomer)
        {
            var payer = server.CreatePayer();
            idCustomer = payer.Customer.GetId();
            return new PaymentSetup().ForCustomer(idCustomer)
                .FromAccount(new FundingAccount(payer.FundingAccount.GetId()))
                .ToAccount(new CustomerAccount(payer.CustomerAccount.GetId()))
                .WithDetails("100.00", null, PaymentSetupScheduleType.RECURRING)
                .WithPaymentSchedule(new PaymentSchedule(PaymentRecurringType.MONTHLY, "12", PaymentAmountType.OTHER,
                    "2030-02-01", null, "500.00"))
                .WithReference("rent-2030")
                .ForClient(ClientKey).CreatedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
        }

        [Fact]
        public void CreateMonthlyPaymentSetup()
        {
            PaymentSetup setup = CreateMonthlySetup(out string idCustomer);

            // The id is expected as a non-empty string of digits only.
            Assert.Matches("^[0-9]+$", setup.GetId());
            Assert.Equal(PaymentSetupStatus.ACTIVE, setup.GetStatus());
            Assert.Equal(PaymentSetupScheduleType.RECURRING, setup.GetPaymentSetupScheduleType());
            Assert.Equal(PaymentRecurringType.MONTHLY, setup.GetPaymentSchedule().GetPaymentRecurringType());
            Assert.Equal("12", setup.GetPaymentSchedule().GetPaymentRecurringCount());
            Assert.Equal("2030-02-01", setup.GetPaymentSchedule().GetPaymentStartDate());
            Assert.Equal("500.00", setup.GetPaymentSchedule().GetPaymentLimitAmount());
            Assert.Equal(idCustomer, setup.GetCustomer().GetId());
        }

        [Fact]
        public void GetPaymentSetup()
        {
            PaymentSetup created = CreateMonthlySetup(out string idCustomer);

            // Only the id and scoping values are sent, so the amount and reference asserted below
            // must come back from the service as stored at creation.
            PaymentSetup setup = new PaymentSetup(created.GetId()).ForCustomer(idCustomer)
                .ForClient(ClientKey).RetrievedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(created.GetId(), setup.GetId());
            Assert.Equal("100.00", setup.GetAmount());
            Assert.Equal("rent-2030", setup.GetPaymentSetupReference());
        }

        [Fact]
        public void UpdatePaymentSetupLimitAndComments()
        {
            PaymentSetup created = CreateMonthlySetup(out string idCustomer);

            // PaymentSetup has no UpdatedBy; the requestor is set through CreatedBy.
            PaymentSetup setup = new PaymentSetup(created.GetId()).ForCustomer(idCustomer)
                .WithPaymentSchedule(new PaymentSchedule(payment_limit_amount: "750.50"))
                .WithMemo("limit raised")
                .ForClient(ClientKey).CreatedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Update(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(created.GetId(), setup.GetId());
            // The schedule sent carried only a limit amount; the memo was sent but is not checked.
            Assert.Equal("750.50", setup.GetPaymentSchedule().GetPaymentLimitAmount());
        }

        [Fact]
        public void DeletePaymentSetup()
        {
            PaymentSetup created = CreateMonthlySetup(out string idCustomer);

            PaymentSetup setup = new PaymentSetup(created.GetId()).ForCustomer(idCustomer).WithMemo("not needed")
                .ForClient(ClientKey).DeleteddBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Delete(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(created.GetId(), setup.GetId());
            // The deleted flag comes back as the string "true", not a bool.
            Assert.Equal("true", setup.GetDeleted());
        }

        [Fact]
        public void ListPaymentSetupsByCustomerAndStatus()
        {
            PaymentSetup created = CreateMonthlySetup(out string idCustomer);

            var byCustomer = new FilterData();
            byCustomer.SetIdCustomer(idCustomer);
            // Each CreateMonthlySetup makes a new customer, so filtering by its id keeps setups
            // from other tests on the shared service out of the list.
            Assert.Equal(created.GetId(), Retrieve(byCustomer).GetList()[0].GetId());

            // The setup was created ACTIVE, so adding that status still leaves exactly one match.
            byCustomer.SetStatus(PaymentSetupStatus.ACTIVE);
            Assert.Single(Retrieve(byCustomer).GetList());

            // A set is passed instead of one status; the empty result holds only if this call
            // replaces the earlier ACTIVE rather than adding to it.
            byCustomer.SetStatus(new HashSet<PaymentSetupStatus> { PaymentSetupStatus.CANCELLED });
            Assert.Empty(Retrieve(byCustomer).GetList());
        }

        /// <summary>
        /// Sends whatever state the filter has at call time, with a fresh context, so every list
        /// request has its own idempotent key.
        /// </summary>
        private PaymentSetups Retrieve(FilterData filter)
        {
            return new PaymentSetups().FindBy(filter)
                .ForClient(ClientKey).RetrievedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
        }
    }
}
