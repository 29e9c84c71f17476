/*
 * Runs funding-account operations against the fixture's server: add, get, update, delete, and
 * lists with and without a filter. Each test first creates its own customer through NewCustomerId
 * and adds funding accounts only under that id. A list is therefore expected to hold just that
 * test's accounts and can be compared exactly. Add fixes the holder name, the second detail and
 * the routing number, and varies only the account number and subtype, so each test controls the
 * fields it filters or checks. One test checks a validation failure raised before sending.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Xunit;

namespace LandefenPaymentsApiClient.Tests
{
    /// <summary>
    /// The funding-account operations, run as a user runs them against the stand-in service.
    /// </summary>
    [Collection("PaymentsServer")]
    public class FundingAccountTests
    {
        /// <summary>
        /// Injected by xUnit from the "PaymentsServer" collection. Its BaseUrl is where every
        /// helper call goes.
        /// </summary>
        private readonly PaymentsServerFixture server;

        public FundingAccountTests(PaymentsServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void AddFundingAccountReturnsItWithAnId()
        {
            // A fresh customer is needed because funding accounts are added under a customer id.
            FundingAccount added = Add(NewCustomerId(), "FA12345678", FundingAccountSubtype.CHECKING);

            // The returned account echoes every field Add sent, gets a digits-only id, and starts
            // out ACTIVE.
            Assert.Matches("^[0-9]+$", added.GetId());
            Assert.Equal("Grace Hopper", added.GetAccountHolderName());
            Assert.Equal("FA12345678", added.GetAccountNumber());
            Assert.Equal(FundingAccountSubtype.CHECKING, added.GetAccountSubtype());
            Assert.Equal("011000015", added.GetAbaRoutingNumber());
            Assert.Equal(FundingAccountStatus.ACTIVE, added.GetStatus());
        }

        [Fact]
        public void GetFundingAccountReturnsTheStoredAccount()
        {
            string customerId = NewCustomerId();
            FundingAccount added = Add(customerId, "FA22223333", FundingAccountSubtype.SAVINGS);

            // The account is fetched again by customer id and account id.
            FundingAccount got = Get(customerId, added.GetId());

            Assert.Equal(added.GetId(), got.GetId());
            Assert.Equal("FA22223333", got.GetAccountNumber());
            Assert.Equal(FundingAccountSubtype.SAVINGS, got.GetAccountSubtype());
        }

        [Fact]
        public void UpdateFundingAccountChangesItsNickname()
        {
            string customerId = NewCustomerId();
            FundingAccount added = Add(customerId, "FA33334444", FundingAccountSubtype.CHECKING);

            // WithDetails is given only the second value, null for the first. The check below
            // shows the holder name set at creation survives the update.
            FundingAccount updated = new FundingAccount(added.GetId()).ForCustomer(customerId)
                .WithDetails(null, "rainy day")
                .ForClient(PaymentsServerFixture.ClientKey).UpdatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Update(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal("rainy day", updated.GetNickname());
            Assert.Equal("Grace Hopper", updated.GetAccountHolderName());
        }

        [Fact]
        public void DeleteFundingAccountRemovesIt()
        {
            string customerId = NewCustomerId();
            FundingAccount added = Add(customerId, "FA44445555", FundingAccountSubtype.CHECKING);

            // Delete sends a memo and returns the account, keeping its id and a "true" deleted
            // flag held as a string.
            FundingAccount deleted = new FundingAccount(added.GetId()).ForCustomer(customerId).WithMemo("closed")
                .ForClient(PaymentsServerFixture.ClientKey).DeleteddBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Delete(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(added.GetId(), deleted.GetId());
            Assert.Equal("true", deleted.GetDeleted());
            // After deletion a Get for the same account must fail with 404.
            var ex = Assert.Throws<LandefenApiException>(() => Get(customerId, added.GetId()));
            Assert.Equal(404, ex.GetHttpResponseCode());
        }

        [Fact]
        public void RetrieveFundingAccountsFiltersByStatus()
        {
            string customerId = NewCustomerId();
            FundingAccount kept = Add(customerId, "FA55556666", FundingAccountSubtype.CHECKING);
            FundingAccount suspended = Add(customerId, "FA66667777", FundingAccountSubtype.CHECKING);
            // Suspends the second account, so an ACTIVE filter should return only the first.
            new FundingAccount(suspended.GetId()).ForCustomer(customerId).WithStatus(FundingAccountStatus.SUSPENDED)
                .ForClient(PaymentsServerFixture.ClientKey).UpdatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Update(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            var filter = new FilterData();
            filter.SetStatus(FundingAccountStatus.ACTIVE);

            Assert.Equal(new List<string> { kept.GetId() }, FindIds(customerId, filter));
        }

        [Fact]
        public void RetrieveFundingAccountsFiltersBySubtype()
        {
            string customerId = NewCustomerId();
            // The checking account's result is not kept, because only the savings account should
            // match the subtype filter.
            Add(customerId, "FA77778888", FundingAccountSubtype.CHECKING);
            FundingAccount savings = Add(customerId, "FA88889999", FundingAccountSubtype.SAVINGS);

            var filter = new FilterData();
            filter.SetAccountSubtype(FundingAccountSubtype.SAVINGS);

            Assert.Equal(new List<string> { savings.GetId() }, FindIds(customerId, filter));
        }

        [Fact]
        public void RetrieveFundingAccountsWithoutFilterListsEveryAccountOnEachWalk()
        {
            string customerId = NewCustomerId();
            // Expected ids are in the order the accounts were added.
            var expected = new List<string>
            {
                Add(customerId, "FA99990000", FundingAccountSubtype.CHECKING).GetId(),
                Add(customerId, "FA99990001", FundingAccountSubtype.SAVINGS).GetId()
            };

            // No FindBy call, so every account of this customer is requested with no filter.
            FundingAccounts found = new FundingAccounts().ForCustomer(customerId)
                .ForClient(PaymentsServerFixture.ClientKey).RetrievedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);

            Assert.Equal(expected, IdsOf(found));
            // Walking the same result a second time must give the same ids again, so enumeration
            // starts over on each foreach.
            Assert.Equal(expected, IdsOf(found));
        }

        [Fact]
        public void AddFundingAccountWithoutHolderNameFailsBeforeSending()
        {
            // Nothing listens on port 1: a request that got sent would fail with no field error.
            var ex = Assert.Throws<LandefenApiException>(() => new FundingAccount().ForCustomer("1")
                .WithDetails(null, null, "FA12345678", FundingAccountSubtype.CHECKING, "011000015")
                .ForClient(PaymentsServerFixture.ClientKey).CreatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, "http://127.0.0.1:1/payments/v1"));

            Assert.Equal("account_holder_name", Assert.Single(ex.GetErrors()).GetField());
            // The single response code is "5024".
            Assert.Equal("5024", Assert.Single(ex.GetResponseCodes()).GetCode());
        }

        /// <summary>
        /// Creates a customer with one account and keeps only its id.
        /// </summary>
        private string NewCustomerId()
        {
            return new Customer()
                .WithDetails("Grace", "Hopper", null, null, null)
                .WithAccounts(new CustomerAccounts().Add(new CustomerAccount().WithDetails("Grace Hopper", "main", "ACCT24681357")))
                .ForClient(PaymentsServerFixture.ClientKey).CreatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl)
                .GetId();
        }

        /// <summary>
        /// The holder name, second detail and routing number stay the same on every call. The
        /// account number and subtype come from the caller.
        /// </summary>
        private FundingAccount Add(string customerId, string accountNumber, FundingAccountSubtype subtype)
        {
            return new FundingAccount().ForCustomer(customerId)
                .WithDetails("Grace Hopper", "bank", accountNumber, subtype, "011000015")
                .ForClient(PaymentsServerFixture.ClientKey).CreatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
        }

        private FundingAccount Get(string customerId, string fundingAccountId)
        {
            return new FundingAccount(fundingAccountId).ForCustomer(customerId)
                .ForClient(PaymentsServerFixture.ClientKey).RetrievedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
        }

        /// <summary>
        /// FindBy applies the filter within the given customer's accounts. IdsOf then walks the
        /// result with foreach.
        /// </summary>
        private List<string> FindIds(string customerId, FilterData filter)
        {
            FundingAccounts found = new FundingAccounts().ForCustomer(customerId).FindBy(filter)
                .ForClient(PaymentsServerFixture.ClientKey).RetrievedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST, server.BaseUrl);
            return IdsOf(found);
        }

        private static List<string> IdsOf(FundingAccounts found)
        {
            var ids = new List<string>();
            foreach (FundingAccount account in found)
            {
                ids.Add(account.GetId());
            }
            return ids;
        }
    }
}
