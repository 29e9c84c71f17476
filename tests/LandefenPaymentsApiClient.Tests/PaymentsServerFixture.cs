using System;
using System.Net;
using System.Net.Sockets;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using PaymentsServer;
using Xunit;

namespace LandefenPaymentsApiClient.Tests
{
    /// <summary>
    /// Starts the stand-in payments service once, on a free loopback port, for all operation tests.
    /// </summary>
    public class PaymentsServerFixture : IDisposable
    {
        public const string ClientKey = "testclient";
        public const string Requestor = "tester";
        public const string Channel = "web";

        private readonly StandInService service;

        public string BaseUrl { get; }

        public PaymentsServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            service = new StandInService(port);
            service.Start();
            BaseUrl = "http://127.0.0.1:" + port + "/payments/v1";
        }

        /// <summary>
        /// A context as a user passes it: a secret and a fresh idempotent key.
        /// </summary>
        public static InvocationContext NewContext()
        {
            return new InvocationContext("testsecret", Guid.NewGuid().ToString("N"), null);
        }

        /// <summary>
        /// Creates a customer with one customer account and one funding account through the
        /// library, for the operations that need them.
        /// </summary>
        public (Customer Customer, CustomerAccount CustomerAccount, FundingAccount FundingAccount) CreatePayer()
        {
            Customer customer = new Customer()
                .WithDetails("Ada", "Lovelace", null, null, null)
                .WithAccounts(new CustomerAccounts().Add(new CustomerAccount().WithDetails("Ada Lovelace", "main", "ACCT12345678")))
                .ForClient(ClientKey).CreatedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Create(NewContext(), InvocationMode.TEST, BaseUrl);
            FundingAccount fundingAccount = new FundingAccount().ForCustomer(customer.GetId())
                .WithDetails("Ada Lovelace", "bank", "987654321", FundingAccountSubtype.CHECKING, "011000015")
                .ForClient(ClientKey).CreatedBy(Requestor, RequestorType.SYSTEM).VideChannel(Channel)
                .Create(NewContext(), InvocationMode.TEST, BaseUrl);
            return (customer, customer.GetCustomerAccounts().GetList()[0], fundingAccount);
        }

        public void Dispose()
        {
            service.Dispose();
        }
    }

    [CollectionDefinition("PaymentsServer")]
    public class PaymentsServerCollection : ICollectionFixture<PaymentsServerFixture>
    {
    }
}
