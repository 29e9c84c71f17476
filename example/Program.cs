// Example: creates a customer with one customer account and gets it back.
// Run it against the stand-in payments service (stubs/PaymentsServer), which is used for tests and
// this example:  dotnet run --project example -- http://127.0.0.1:5080/payments/v1
using System;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Example <base URL, e.g. http://127.0.0.1:5080/payments/v1>");
                return 2;
            }
            string baseUrl = args[0];

            Customer created = new Customer()
                .WithDetails("Ada", "Lovelace", null, null, null)
                .WithAccounts(new CustomerAccounts().Add(new CustomerAccount().WithDetails("Ada Lovelace", "main", "ACCT12345678")))
                .ForClient("exampleclient").CreatedBy("example", RequestorType.SYSTEM).VideChannel("web")
                .Create(NewContext(), InvocationMode.TEST, baseUrl);
            Print("created", created);

            Customer fetched = new Customer(created.GetId())
                .ForClient("exampleclient").RetrievedBy("example", RequestorType.SYSTEM).VideChannel("web")
                .Get(NewContext(), InvocationMode.TEST, baseUrl);
            Print("fetched", fetched);
            return 0;
        }

        private static InvocationContext NewContext()
        {
            return new InvocationContext("examplesecret", Guid.NewGuid().ToString("N"), null);
        }

        private static void Print(string label, Customer customer)
        {
            Console.WriteLine(label + " customer " + customer.GetId() + ": " + customer.GetFirstName() + " " + customer.GetLastName());
            foreach (CustomerAccount account in customer.GetCustomerAccounts().GetList())
            {
                Console.WriteLine("  customer account " + account.GetId() + ": " + account.GetAccountNumber());
            }
        }
    }
}
