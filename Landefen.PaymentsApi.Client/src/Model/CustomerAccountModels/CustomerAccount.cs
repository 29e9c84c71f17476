using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Logging;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Handler.CustomerAccountHandler;
using Landefen.PaymentsApi.Client.Model.BaseModel;

namespace Landefen.PaymentsApi.Client.Model.CustomerAccountModels
{
    /// <summary>
    ///     CustomerAccount Class represents a Customer Account.
    ///     Customer Account belong to a customer.
    /// </summary>
    [DataContract]
    public class CustomerAccount : Base
    {
        /// <summary>
        /// One logger shared by every account.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<CustomerAccount>();

        [DataMember] private string account_holder_name;
        [DataMember] private string nickname;

        [DataMember] private string account_number;

        /// <summary>
        /// Nullable so that an account without a status sends none.
        /// </summary>
        [DataMember] private CustomerAccountStatus? status;

        [DataMember] private string customer_account_reference;

        /// <summary>
        /// Money amounts are strings and are passed through without any parsing or rounding.
        /// </summary>
        [DataMember] private string current_balance;

        [DataMember] private string current_statement_balance;

        [DataMember] private string minimum_payment_due;

        [DataMember] private string past_amount_due;

        /// <summary>
        /// Dates are strings; the method docs give the yyyy-MM-dd format.
        /// </summary>
        [DataMember] private string payment_due_date;

        [DataMember] private string statement_date;

        [DataMember] private Address address;

        [DataMember] private Dictionary<string, string> custom_fields;

        [DataMember] private string url;

        [DataMember] private string id;


        /// <summary>
        ///     Gets name of the account holder.
        ///     account_holder_name is constructed from name of the customer.For Example : (first_name + " " +
        ///     last_name).Max length is 255 characters
        /// </summary>
        /// <returns>name of the account holder.</returns>
        public string GetAccountHolderName()
        {
            return account_holder_name;
        }

        /// <summary>
        ///     Gets nickname of the account
        /// </summary>
        /// <returns>nickname of the account.</returns>
        public string GetNickname()
        {
            return nickname;
        }

        /// <summary>
        ///     Gets account number of the account
        /// </summary>
        /// <returns>account number.</returns>
        public string GetAccountNumber()
        {
            return account_number;
        }

        /// <summary>
        ///     Gets status of the accounts
        /// </summary>
        /// <returns>status of the accounts.
        ///     <see cref="CustomerAccountStatus" />.
        /// </returns>
        public CustomerAccountStatus? GetStatus()
        {
            return status;
        }

        /// <summary>
        ///     Gets customer_account_reference of the account.Customer Account Reference is a unique identifier provided by client
        ///     to identify a account.
        /// </summary>
        /// <returns>customer Account Reference .</returns>
        public string GetCustomerAccountReference()
        {
            return customer_account_reference;
        }

        /// <summary>
        ///     Gets total outstanding balance of the account
        /// </summary>
        /// <returns>current balance.</returns>
        public string GetCurrentBalance()
        {
            return current_balance;
        }

        /// <summary>
        ///     Gets  outstanding balance at the statement date.
        /// </summary>
        /// <returns>balance at statement date.</returns>
        public string GetCurrentStatementBalance()
        {
            return current_statement_balance;
        }

        /// <summary>
        ///     Gets minimum payment due as of the date and time of the request.
        /// </summary>
        /// <returns>minimum payment due.</returns>
        public string GetMinimumPaymentDue()
        {
            return minimum_payment_due;
        }

        /// <summary>
        ///     Gets past amount due as of the date and time of the request.
        /// </summary>
        /// <returns>past amount due.</returns>
        public string GetPastAmountDue()
        {
            return past_amount_due;
        }

        /// <summary>
        ///     Gets payment due date. Date when the payment is next due.
        /// </summary>
        /// <returns>payment due date as yyyy-MM-dd.</returns>
        public string GetPaymentDueDate()
        {
            return payment_due_date;
        }


        /// <summary>
        ///     Gets address of the account
        /// </summary>
        /// <returns>address of the account.</returns>
        public Address GetAddress()
        {
            return address;
        }

        /// <summary>
        ///     Gets custom fields of the account
        /// </summary>
        /// <returns>custom fields of the account.</returns>
        public Dictionary<string, string> GetCustomFields()
        {
            return custom_fields;
        }

        /// <summary>
        ///     Gets url of the account
        /// </summary>
        /// <returns>url of the account.</returns>
        public string GetUrl()
        {
            return url;
        }

        /// <summary>
        ///     Gets id of the account
        /// </summary>
        /// <returns>id of the account.</returns>
        public string GetId()
        {
            return id;
        }

        /// <summary>
        ///     Gets statement_date of the account.Statement date is the day when account statement is generated.
        /// </summary>
        /// <returns>statement_date of the account.</returns>
        public string GetStatementDate()
        {
            return statement_date;
        }


        /// <summary>
        ///     Initializes a new instance of the <see cref="CustomerAccount" /> class.
        /// </summary>
        public CustomerAccount(string ID_CUSTOMER_ACCOUNT = null)
        {
            // Path data already present in the base is reused; only the account id is set.
            if (GetPathParamData() == null)
                SetPathParamData(new PathParamData());
            // With no argument the path id is null, for an account that does not exist on the
            // server yet.
            GetPathParamData().SetIdCustomerAccount(ID_CUSTOMER_ACCOUNT);
            id = ID_CUSTOMER_ACCOUNT;
        }

        /// <summary>
        ///     Defines basic details of the account.
        /// </summary>
        public CustomerAccount WithDetails(string account_holder_name = null, string nickname = null,
            string account_number = null, string minimum_payment_due = null, string past_amount_due = null,
            string payment_due_date = null, string statement_date = null)
        {
            // Every detail field is overwritten, so arguments left out are reset to null.
            this.account_holder_name = account_holder_name;
            this.nickname = nickname;
            this.account_number = account_number;
            this.minimum_payment_due = minimum_payment_due;
            this.past_amount_due = past_amount_due;
            this.payment_due_date = payment_due_date;
            this.statement_date = statement_date;
            return this;
        }

        /// <summary>
        ///     Adds balance details of customer account.
        /// </summary>
        /// <param name="current_balance">Outstanding balance at the account.</param>
        /// <param name="current_statement_balance">Outstanding balance at statement date.</param>
        public CustomerAccount WithBalances(string current_balance = null, string current_statement_balance = null)
        {
            // Both balances are replaced together.
            this.current_balance = current_balance;
            this.current_statement_balance = current_statement_balance;
            return this;
        }

        /// <summary>
        ///     Adds Customer Account Reference.
        /// </summary>
        /// <param name="customer_account_reference">Customer Account Reference.Unique reference for an account</param>
        public CustomerAccount WithReference(string customer_account_reference = null)
        {
            this.customer_account_reference = customer_account_reference;
            return this;
        }

        /// <summary>
        ///     Adds status of the account.
        /// </summary>
        /// <param name="status">status of the customer account.</param>
        public CustomerAccount WithStatus(CustomerAccountStatus? status = null)
        {
            this.status = status;
            return this;
        }

        /// <summary>
        ///     Adds address of the account.
        /// </summary>
        /// <param name="address">address of the customer account.<see cref="Address" />.</param>
        public CustomerAccount WithAddress(Address address = null)
        {
            this.address = address;
            return this;
        }

        /// <summary>
        ///     Adds custom_fields of the account.
        /// </summary>
        /// <param name="custom_fields">custom_fields of the account.</param>
        public CustomerAccount WithCustomFields(Dictionary<string, string> custom_fields = null)
        {
            this.custom_fields = custom_fields;
            return this;
        }

        /// <summary>
        ///     Adds URL of the account.
        /// </summary>
        /// <param name="url">URL of the account.</param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetUrl(string url)
        {
            this.url = url;
        }

        /// <summary>
        ///     Adds id of the customer.If the account if for a particular customer please add the  id of the associated customer
        ///     as he parameter.
        /// </summary>
        /// <param name="ID_CUSTOMER">ID_CUSTOMER.Unique id of an existing customer.</param>
        public CustomerAccount ForCustomer(string ID_CUSTOMER = null)
        {
            // Sets the parent customer in the path; the account id set by the constructor stays.
            if (GetPathParamData() == null)
                SetPathParamData(new PathParamData());
            GetPathParamData().SetIdCustomer(ID_CUSTOMER);
            return this;
        }

        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="client_key">Client_key of the client</param>
        public new CustomerAccount ForClient(string client_key = null)
        {
            // Hidden with new so the chain keeps the CustomerAccount type.
            base.ForClient(client_key);
            return this;
        }

        /// <summary>
        ///     Sets metadata for customer account to retrieve
        /// </summary>
        /// <param name="requestor">Requestor is identifier of request invocator preferrably email.</param>
        /// <param name="requestor_type">Valid values are person,system.</param>
        /// <returns>
        /// <see cref="CustomerAccount" />.
        /// </returns>
        public CustomerAccount RetrievedBy(string requestor, RequestorType? requestor_type)
        {
            RequestedBy(requestor, requestor_type);
            return this;
        }

        /// <summary>
        ///     Setting this header from client allows Landefen system to generate a sub log for given channel,.Refer Http Swagger
        ///     Specification
        /// </summary>
        /// <param name="channel">Log name </param>
        public new CustomerAccount VideChannel(string channel = null)
        {
            base.VideChannel(channel);
            return this;
        }

        /// <summary>
        ///     Retrieve CustomerAccount
        /// </summary>
        /// <param name="invocationContext">Context of the call with client details.<see cref="InvocationContext" /> for more info/></param>
        /// <param name="invocationMode">
        ///     Mode of Invocation.Valid Values are
        ///     <see cref="InvocationMode.asynchronous" /> or
        ///     <see cref="InvocationMode.synchronous" />
        ///     <see cref="InvocationMode" />
        /// </param>
        /// a default value of synchronous is defined at server
        /// <param name="apiEndPoint"><see cref="InvocationMode.asynchronous" /> only">Webhook URL. For example: http://admin.sample.com/rest/balance/Received"</param>
        public CustomerAccount Get(InvocationContext invocationContext, InvocationMode? invocationMode = null,
            string apiEndPoint = null)
        {
            log.Debug(m => m("Get CustomerAccount Start "));
            // The context must come before the handler runs, because the handler reads it from
            // this object.
            WithContext(invocationContext, invocationMode, apiEndPoint);
            var getCustomerAccountHandler = new GetCustomerAccountHandler();
            // Needs both the customer id from ForCustomer and the account id from the constructor
            // in the path data.
            return getCustomerAccountHandler.Process(this);
        }
    }
}
