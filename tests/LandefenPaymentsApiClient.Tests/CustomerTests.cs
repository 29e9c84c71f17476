/*
 * Runs customer and customer-account operations end to end against the server supplied by
 * PaymentsServerFixture through the "PaymentsServer" collection, which xUnit shares across every
 * class in that collection. Each call follows one builder chain: the data, then ForClient, a
 * requestor via CreatedBy, RetrievedBy or UpdatedBy, VideChannel, and finally Create, Get or
 * Update with a new context, InvocationMode.TEST and the fixture's BaseUrl. The search tests give
 * their customers a fresh reference from NewReference and filter on it, so customers made by other
 * tests on the shared server do not show up in their results. Two tests check failures: a
 * validation error raised before sending, and a 404 for an unknown id.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Xunit;

namespace LandefenPaymentsApiClient.Tests
{
    /// <summary>
    /// The customer and customer-account operations, run as a user runs them against the stand-in service.
    /// </summary>
    [Collection("PaymentsServer")]
    public class CustomerTests
    {
        /// <summary>
        /// Injected by xUnit from the collection. Every helper reads its BaseUrl.
        /// </summary>
        private readonly PaymentsServerFixture server;

        public CustomerTests(PaymentsServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void CreateCustomerReturnsItAndBothAccountsWithIds()
        {
            // Creating one customer with two accounts returns the customer and each account with a
            // server-assigned id.
            Customer created = Create(NewReference(), "ACCT10000001", "ACCT10000002");

            // The id must be digits only.
            Assert.Matches("^[0-9]+$", created.GetId());
            Assert.Equal("Lovelace", created.GetLastName());
            Assert.Equal(CustomerStatus.ACTIVE, created.GetStatus());
            var accounts = new List<CustomerAccount>();
            foreach (CustomerAccount account in created.GetCustomerAccounts())
            {
                accounts.Add(account);
            }
            // The accounts come back in the order they were added.
            Assert.Equal(new[] { "ACCT10000001", "ACCT10000002" }, accounts.ConvertAll(a => a.GetAccountNumber()));
            Assert.All(accounts, a => Assert.Matches("^[0-9]+$", a.GetId()));
        }

        [Fact]
        public void GetCustomerReturnsTheStoredCustomer()
        {
            string reference = NewReference();
            Customer created = Create(reference, "ACCT20000001");

            // A separate Get goes back to the server rather than reusing the created object.
            Customer got = Get(created.GetId());

            Assert.Equal(created.GetId(), got.GetId());
            Assert.Equal(reference, got.GetCustomerReference());
            // Assert.Single requires exactly one account, which matches the single account number
            // given at creation.
            Assert.Equal("ACCT20000001", Assert.Single(got.GetCustomerAccounts().GetList()).GetAccountNumber());
        }

        [Fact]
        public void UpdateCustomerChangesItsEmail()
        {
            Customer created = Create(NewReference(), "ACCT30000001");

            // Only the id and contact info are set before Update. The Get that follows confirms
            // the change was stored, not just echoed back.
            Customer updated = new Customer(created.GetId()).WithContactInfo("ada@example.com")
                .ForClient(PaymentsServerFixture.ClientKey).UpdatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Update(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal("ada@example.com", updated.GetEmail());
            Assert.Equal("ada@example.com", Get(created.GetId()).GetEmail());
        }

        [Fact]
        public void RetrieveCustomersFiltersByStatus()
        {
            string reference = NewReference();
            // Both customers share one reference, so filtering by that reference narrows the
            // search to exactly these two.
            Customer active = Create(reference, "ACCT50000001");
            Customer suspended = Create(reference, "ACCT50000002");
            // Suspends the second customer so the two differ only in status.
            new Customer(suspended.GetId()).WithStatus(CustomerStatus.SUSPENDED)
                .ForClient(PaymentsServerFixture.ClientKey).UpdatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Update(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            var filter = new FilterData();
            filter.SetCustomerReference(reference);
            // The single-value SetStatus overload picks only the suspended customer.
            filter.SetStatus(CustomerStatus.SUSPENDED);
            Assert.Equal(new List<string> { suspended.GetId() }, FindIds(filter));

            // The set overload replaces the status filter, so the same filter now selects only the
            // active customer.
            filter.SetStatus(new HashSet<CustomerStatus> { CustomerStatus.ACTIVE });
            Assert.Equal(new List<string> { active.GetId() }, FindIds(filter));
        }

        [Fact]
        public void RetrieveCustomersPagesThroughEveryMatch()
        {
            string reference = NewReference();
            var expected = new List<string>();
            // Five customers share one reference, with account numbers ACCT60000000 to
            // ACCT60000004.
            for (int i = 0; i < 5; i++)
            {
                expected.Add(Create(reference, "ACCT6000000" + i).GetId());
            }

            var filter = new FilterData();
            filter.SetCustomerReference(reference);
            // The page size is passed as a string.
            filter.SetPageSize("2");
            Customers found = Find(filter);

            // The first fetch holds only two customers. Walking it with IdsOf must still reach all
            // five, which at two per page means pages of 2, 2 and 1, in creation order.
            Assert.Equal(2, found.GetList().Count);
            Assert.Equal(expected, IdsOf(found));
        }

        [Fact]
        public void GetCustomerAccountReturnsTheStoredAccount()
        {
            Customer created = Create(NewReference(), "ACCT70000001", "ACCT70000002");
            // Index 1 is the second account, ACCT70000002, because accounts keep their creation
            // order.
            CustomerAccount second = created.GetCustomerAccounts().GetList()[1];

            // An account is fetched by its own id plus ForCustomer with the owning customer's id.
            CustomerAccount got = new CustomerAccount(second.GetId()).ForCustomer(created.GetId())
                .ForClient(PaymentsServerFixture.ClientKey).RetrievedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(second.GetId(), got.GetId());
            Assert.Equal("ACCT70000002", got.GetAccountNumber());
            Assert.Equal(CustomerAccountStatus.ACTIVE, got.GetStatus());
        }

        [Fact]
        public void RetrieveCustomerAccountsFiltersByStatus()
        {
            Customer created = Create(NewReference(), "ACCT80000001", "ACCT80000002");
            // Newly created accounts are expected to be ACTIVE, so this list of their ids is what
            // the ACTIVE filter should return.
            var expected = created.GetCustomerAccounts().GetList().ConvertAll(a => a.GetId());

            var filter = new FilterData();
            filter.SetStatus(CustomerAccountStatus.ACTIVE);
            Assert.Equal(expected, FindAccountIds(created.GetId(), filter));

            // The set overload swaps in SUSPENDED, and since no account was suspended the result
            // is empty.
            filter.SetStatus(new HashSet<CustomerAccountStatus> { CustomerAccountStatus.SUSPENDED });
            Assert.Empty(FindAccountIds(created.GetId(), filter));
        }

        [Fact]
        public void CreateCustomerWithoutLastNameFailsBeforeSending()
        {
            // Nothing listens on port 1: a request that got sent would fail with no field error.
            var ex = Assert.Throws<LandefenApiException>(() => new Customer()
                .WithDetails("Ada", "", null, null, null)
                .WithAccounts(new CustomerAccounts().Add(new CustomerAccount().WithDetails("Ada Lovelace", "main", "ACCT90000001")))
                .ForClient(PaymentsServerFixture.ClientKey).CreatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, "http://127.0.0.1:1/payments/v1"));

            // Exactly one field error is reported, and it names last_name.
            Assert.Equal("last_name", Assert.Single(ex.GetErrors()).GetField());
            // The single response code is "406".
            Assert.Equal("406", Assert.Single(ex.GetResponseCodes()).GetCode());
        }

        [Fact]
        public void GetUnknownCustomerFailsWith404()
        {
            // The 20-digit id is expected to match no stored customer, so the server answers 404
            // and the exception carries that code.
            var ex = Assert.Throws<LandefenApiException>(() => Get("98765432109876543210"));

            Assert.Equal(404, ex.GetHttpResponseCode());
        }

        private static string NewReference()
        {
            // Format "N" gives 32 hex digits with no hyphens. Taking the first 12 gives a
            // 15-character reference, for example "ref" plus 12 hex digits.
            return "ref" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>
        /// Builds one account per number, in the order given, then creates the customer on the
        /// fixture's server.
        /// </summary>
        private Customer Create(string reference, params string[] accountNumbers)
        {
            var accounts = new CustomerAccounts();
            foreach (string accountNumber in accountNumbers)
            {
                accounts.Add(new CustomerAccount().WithDetails("Ada Lovelace", "main", accountNumber));
            }
            return new Customer()
                .WithDetails("Ada", "Lovelace", null, null, null)
                .WithReference(reference)
                .WithAccounts(accounts)
                .ForClient(PaymentsServerFixture.ClientKey).CreatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
        }

        private Customer Get(string customerId)
        {
            return new Customer(customerId)
                .ForClient(PaymentsServerFixture.ClientKey).RetrievedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
        }

        /// <summary>
        /// FindBy attaches the filter to an empty Customers object. Get runs the search and returns
        /// the first page of results.
        /// </summary>
        private Customers Find(FilterData filter)
        {
            return new Customers().FindBy(filter)
                .ForClient(PaymentsServerFixture.ClientKey).RetrievedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
        }

        private List<string> FindIds(FilterData filter)
        {
            return IdsOf(Find(filter));
        }

        /// <summary>
        /// Walks the result with foreach, so MoveNext fetches any further pages.
        /// </summary>
        private static List<string> IdsOf(Customers customers)
        {
            var ids = new List<string>();
            foreach (Customer customer in customers)
            {
                ids.Add(customer.GetId());
            }
            return ids;
        }

        /// <summary>
        /// Like Find, but ForCustomer limits the search to one customer's accounts. The ids are
        /// gathered by walking the result with foreach.
        /// </summary>
        private List<string> FindAccountIds(string customerId, FilterData filter)
        {
            CustomerAccounts found = new CustomerAccounts().ForCustomer(customerId).FindBy(filter)
                .ForClient(PaymentsServerFixture.ClientKey).RetrievedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
            var ids = new List<string>();
            foreach (CustomerAccount account in found)
            {
                ids.Add(account.GetId());
            }
            return ids;
        }
    }
}
