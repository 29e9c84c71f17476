/*
 * Tests payments end to end against the service the shared fixture starts: creating with a fee,
 * reading, changing the amount, deleting, listing by customer and status, partly refunding,
 * reading the resulting fee payment, and an error response. The three-id CreatePayment builds a
 * 100.00 payment with a 2.50 fee. The out overload first makes a fresh payer through the fixture
 * and returns its customer id, which later calls need for ForCustomer. Each request gets a new
 * context from NewContext.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.FeePaymentModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Model.RefundModels;
using Xunit;

namespace LandefenPaymentsApiClient.Tests
{
    /// <summary>
    /// The payment, refund and fee-payment operations, run through the models against the stand-in service.
    /// </summary>
    [Collection("PaymentsServer")]
    public class PaymentTests
    {
        private const string ClientKey = PaymentsServerFixture.ClientKey;
        private const string Requestor = PaymentsServerFixture.Requestor;
        private const string Channel = PaymentsServerFixture.Channel;

        private readonly PaymentsServerFixture server;

        /// <summary>
        /// xUnit injects the single fixture of the PaymentsServer collection, so these tests share
        /// one service and its data with PaymentSetupTests.
        /// </summary>
        public PaymentTests(PaymentsServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Takes raw ids rather than a payer so a caller can pass an id the payer does not own, as
        /// the 422 test does; amount type OTHER, amount 100.00, date 2030-01-15 and fee 2.50 are
        /// the values later asserts read back.
        /// </summary>
        private Payment CreatePayment(string idCustomer, string idFundingAccount, string idCustomerAccount)
        {
            return new Payment().ForCustomer(idCustomer)
                .FromAccount(new FundingAccount(idFundingAccount)).ToAccount(new CustomerAccount(idCustomerAccount))
                .WithDetails(PaymentAmountType.OTHER, "100.00", "2030-01-15")
                .WithFee(new Fee("2.50"))
                .ForClient(ClientKey).CreatedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
        }

        /// <summary>
        /// Each call makes a new customer, so the created payment is the only one under that
        /// customer.
        /// </summary>
        private Payment CreatePayment(out string idCustomer)
        {
            var payer = server.CreatePayer();
            idCustomer = payer.Customer.GetId();
            return CreatePayment(idCustomer, payer.FundingAccount.GetId(), payer.CustomerAccount.GetId());
        }

        [Fact]
        public void CreatePaymentWithFee()
        {
            var payer = server.CreatePayer();

            Payment payment = CreatePayment(payer.Customer.GetId(), payer.FundingAccount.GetId(), payer.CustomerAccount.GetId());

            Assert.Matches("^[0-9]+$", payment.GetId());
            Assert.Equal("100.00", payment.GetAmount());
            // A newly created payment comes back OPEN; ListPaymentsByCustomerAndStatus relies on
            // that too.
            Assert.Equal(PaymentStatus.OPEN, payment.GetStatus());
            Assert.Equal(payer.FundingAccount.GetId(), payment.GetFundingAccount().GetId());
            // The response carries the whole funding account: 987654321 is the account number
            // CreatePayer gave it, though the request sent only the id.
            Assert.Equal("987654321", payment.GetFundingAccount().GetAccountNumber());
            Assert.Equal("2.50", payment.GetFee().GetFeeAmount());
        }

        [Fact]
        public void GetPayment()
        {
            Payment created = CreatePayment(out string idCustomer);

            Payment payment = new Payment(created.GetId()).ForCustomer(idCustomer)
                .ForClient(ClientKey).RetrievedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            // Get sends only the id and scoping values, so the 100.00 must come from the stored
            // payment.
            Assert.Equal(created.GetId(), payment.GetId());
            Assert.Equal("100.00", payment.GetAmount());
        }

        [Fact]
        public void UpdatePaymentAmount()
        {
            Payment created = CreatePayment(out string idCustomer);

            // Amount type is passed as null, and only the amount, 100.00 becoming 75.25, is
            // checked afterwards.
            Payment payment = new Payment(created.GetId()).ForCustomer(idCustomer)
                .WithDetails(null, "75.25")
                .ForClient(ClientKey).UpdatedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Update(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(created.GetId(), payment.GetId());
            Assert.Equal("75.25", payment.GetAmount());
        }

        [Fact]
        public void DeletePayment()
        {
            Payment created = CreatePayment(out string idCustomer);

            Payment payment = new Payment(created.GetId()).ForCustomer(idCustomer).WithMemo("not needed")
                .ForClient(ClientKey).DeleteddBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Delete(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(created.GetId(), payment.GetId());
            // The deleted flag is the string "true", not a bool.
            Assert.Equal("true", payment.GetDeleted());
        }

        [Fact]
        public void ListPaymentsByCustomerAndStatus()
        {
            Payment created = CreatePayment(out string idCustomer);

            var byCustomer = new FilterData();
            byCustomer.SetIdCustomer(idCustomer);
            // Assert.Single both checks that exactly one payment matches and returns it, so its id
            // can be compared.
            Assert.Equal(created.GetId(), Assert.Single(Retrieve(byCustomer).GetList()).GetId());

            byCustomer.SetStatus(PaymentStatus.OPEN);
            Assert.Single(Retrieve(byCustomer).GetList());

            // New payments are OPEN, so a set holding only COMPLETED finds none, provided this
            // call replaces the earlier OPEN status.
            byCustomer.SetStatus(new HashSet<PaymentStatus> { PaymentStatus.COMPLETED });
            Assert.Empty(Retrieve(byCustomer).GetList());
        }

        private Payments Retrieve(FilterData filter)
        {
            return new Payments().FindBy(filter)
                .ForClient(ClientKey).RetrievedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
        }

        [Fact]
        public void RefundPartOfPayment()
        {
            Payment created = CreatePayment(out string idCustomer);

            // A PARTIAL refund of 40.00 against the 100.00 payment; the refund links back to its
            // source payment, checked below.
            Refund refund = new Refund().ForCustomer(idCustomer).ForPayment(created.GetId())
                .WithDetails(RefundType.PARTIAL, "40.00")
                .ForClient(ClientKey).CreatedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(RefundType.PARTIAL, refund.GetRefundType());
            Assert.Equal("40.00", refund.GetRefundAmount());
            Assert.Equal(created.GetId(), refund.GetSourcePayment().GetId());
        }

        [Fact]
        public void GetFeePaymentOfPayment()
        {
            Payment created = CreatePayment(out string idCustomer);
            // The fee id is known only from the create response, since the fee was sent as an
            // amount alone.
            string idFee = created.GetFee().GetId();

            FeePayment feePayment = new FeePayment(idFee).ForCustomer(idCustomer)
                .ForClient(ClientKey).RetrievedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(idFee, feePayment.GetId());
            Assert.Equal("2.50", feePayment.GetAmount());
        }

        [Fact]
        public void PaymentFromUnknownFundingAccountFailsWith422()
        {
            var payer = server.CreatePayer();

            // 999999999 is passed in place of the payer's funding account id; the test expects the
            // service to reject it and the client to throw rather than return a payment.
            var e = Assert.Throws<LandefenApiException>(() =>
                CreatePayment(payer.Customer.GetId(), "999999999", payer.CustomerAccount.GetId()));

            Assert.Equal(422, e.GetHttpResponseCode());
            // Errors come as a list; the test looks for one naming the field funding_account.id
            // instead of relying on its position.
            Assert.Contains(e.GetErrors(), error => error.GetField() == "funding_account.id");
        }
    }
}
