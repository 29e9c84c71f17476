/*
 * Builds the generated Swagger API clients that the request handlers call, one client type per
 * resource. Each factory method copies the same four settings into a new Configuration: the shared
 * user-agent string, the client key and secret from the model's invocation context, and the
 * model's API endpoint as base path. Singular and plural model types have separate overloads that
 * return the same client type, so a handler working with either kind of model can get a client.
 * Every call creates a fresh Configuration and client, and nothing is cached between calls.
 */
using System;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Model.FeePaymentModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;
using Landefen.PaymentsApi.Client.Model.RefundModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Api;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Handler
{
    /// <summary>
    /// Holds no instance state; callers use it only through its static methods.
    /// </summary>
    public class APIFactory
    {
        /// <summary>
        /// Computed once, when the class is first used, and then shared by every Configuration
        /// built below. The field is public and not readonly, so an assignment anywhere changes the
        /// user agent of every client created after it.
        /// </summary>
        public static String User_Agent = UserAgentUtil.buildUserAgent();

        /// <summary>
        /// The model supplies both the credentials and the endpoint, so its invocation context must
        /// be non-null. GetInvocationContext is called twice, once for the key and once for the
        /// secret, and ClientSigKey receives the context's secret rather than its client key.
        /// </summary>
        public static CustomerApi GetCustomerApi(Customer customer)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = customer.GetInvocationContext().GetClientKey(),
                ClientSigKey = customer.GetInvocationContext().GetSecret(),
                BasePath = customer.GetApiEndPoint()
            };

            return new CustomerApi(config);
        }     

        /// <summary>
        /// Same as the single-customer overload, but the credentials and endpoint come from the
        /// Customers collection model.
        /// </summary>
        public static CustomerApi GetCustomerApi(Customers customers)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = customers.GetInvocationContext().GetClientKey(),
                ClientSigKey = customers.GetInvocationContext().GetSecret(),
                BasePath = customers.GetApiEndPoint()
            };

            return new CustomerApi(config);
        }

        /// <summary>
        /// Builds a CustomerAccountApi from the account's own invocation context and endpoint,
        /// following the same pattern as the customer methods.
        /// </summary>
        public static CustomerAccountApi GetCustomerAccountApi(CustomerAccount customerAccount)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = customerAccount.GetInvocationContext().GetClientKey(),
                ClientSigKey = customerAccount.GetInvocationContext().GetSecret(),
                BasePath = customerAccount.GetApiEndPoint()
            };

            return new CustomerAccountApi(config);
        }

        /// <summary>
        /// Collection overload for customer accounts; it returns the same client type as the
        /// single-account overload.
        /// </summary>
        public static CustomerAccountApi GetCustomerAccountApi(CustomerAccounts customerAccounts)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = customerAccounts.GetInvocationContext().GetClientKey(),
                ClientSigKey = customerAccounts.GetInvocationContext().GetSecret(),
                BasePath = customerAccounts.GetApiEndPoint()
            };

            return new CustomerAccountApi(config);
        }

        /// <summary>
        /// The payment setup create handler calls CreateRecurringPaymentSetup on the returned
        /// client immediately.
        /// </summary>
        public static PaymentSetupApi GetPaymentSetupApi(PaymentSetup paymentSetUp)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = paymentSetUp.GetInvocationContext().GetClientKey(),
                ClientSigKey = paymentSetUp.GetInvocationContext().GetSecret(),
                BasePath = paymentSetUp.GetApiEndPoint()
            };

            return new PaymentSetupApi(config);
        }

        /// <summary>
        /// Collection overload for payment setups.
        /// </summary>
        public static PaymentSetupApi GetPaymentSetupApi(PaymentSetups paymentSetUps)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = paymentSetUps.GetInvocationContext().GetClientKey(),
                ClientSigKey = paymentSetUps.GetInvocationContext().GetSecret(),
                BasePath = paymentSetUps.GetApiEndPoint()
            };

            return new PaymentSetupApi(config);
        }

        /// <summary>
        /// Builds a FundingAccountApi from the funding account's context and endpoint.
        /// </summary>
        public static FundingAccountApi GetFundingAccountApi(FundingAccount fundingAccount)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = fundingAccount.GetInvocationContext().GetClientKey(),
                ClientSigKey = fundingAccount.GetInvocationContext().GetSecret(),
                BasePath = fundingAccount.GetApiEndPoint()
            };

            return new FundingAccountApi(config);
        }

        /// <summary>
        /// Collection overload for funding accounts.
        /// </summary>
        public static FundingAccountApi GetFundingAccountApi(FundingAccounts fundingAccounts)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = fundingAccounts.GetInvocationContext().GetClientKey(),
                ClientSigKey = fundingAccounts.GetInvocationContext().GetSecret(),
                BasePath = fundingAccounts.GetApiEndPoint()
            };

            return new FundingAccountApi(config);
        }

        /// <summary>
        /// Builds a PaymentApi from the payment's context and endpoint.
        /// </summary>
        public static PaymentApi GetPaymentApi(Payment payment)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = payment.GetInvocationContext().GetClientKey(),
                ClientSigKey = payment.GetInvocationContext().GetSecret(),
                BasePath = payment.GetApiEndPoint()
            };

            return new PaymentApi(config);
        }

        /// <summary>
        /// Collection overload for payments.
        /// </summary>
        public static PaymentApi GetPaymentApi(Payments payments)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = payments.GetInvocationContext().GetClientKey(),
                ClientSigKey = payments.GetInvocationContext().GetSecret(),
                BasePath = payments.GetApiEndPoint()
            };

            return new PaymentApi(config);
        }

        /// <summary>
        /// The refund create handler calls CreateRefund on the returned client. Refunds and fee
        /// payments have only a single-model overload here.
        /// </summary>
        public static RefundApi GetRefundApi(Refund refund)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = refund.GetInvocationContext().GetClientKey(),
                ClientSigKey = refund.GetInvocationContext().GetSecret(),
                BasePath = refund.GetApiEndPoint()
            };

            return new RefundApi(config);
        }

        /// <summary>
        /// Builds a FeePaymentApi from the fee payment's context and endpoint.
        /// </summary>
        public static FeePaymentApi GetFeePaymentApi(FeePayment feePayment)
        {
            var config = new Configuration
            {
                UserAgent = User_Agent,
                ClientKey = feePayment.GetInvocationContext().GetClientKey(),
                ClientSigKey = feePayment.GetInvocationContext().GetSecret(),
                BasePath = feePayment.GetApiEndPoint()
            };

            return new FeePaymentApi(config);
        }
    }
}
