using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Logging;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Handler.CustomerHandler;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;

namespace Landefen.PaymentsApi.Client.Model.CustomerModels
{
    /// <summary>
    ///     Customer Class represents a Customer.
    ///     Customer can have one or more accounts. (One Customer One or More Accounts)
    /// </summary>
    [DataContract]
    public class Customer : Base
    {
        /// <summary>
        /// One logger is shared by every Customer instance; it only writes the debug line at the
        /// start of each remote call.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<Customer>();

        /// <summary>
        /// The fields keep their snake_case names because the DataContract serializer uses the
        /// field name as the member name, so renaming one changes the payload.
        /// </summary>
        [DataMember] private string customer_reference;
        [DataMember] private string first_name;
        [DataMember] private string last_name;
        [DataMember] private string middle_name;
        [DataMember] private string date_of_birth;
        /// <summary>
        /// The SSN is held as plain text and is serialized along with every other member of this
        /// contract.
        /// </summary>
        [DataMember] private string ssn;
        [DataMember] private string locale;
        [DataMember] private string email;
        [DataMember] private string home_phone;
        [DataMember] private string work_phone;
        [DataMember] private string mobile_phone;
        [DataMember] private Address address;
        [DataMember] private CustomerAccounts customer_accounts;
        [DataMember] private FundingAccounts funding_accounts;
        [DataMember] private Payments payments;
        [DataMember] private PaymentSetups payment_setups;
        [DataMember] private string id;
        /// <summary>
        /// Nullable so that a customer built without WithStatus sends no status value at all,
        /// rather than the enum's first value.
        /// </summary>
        [DataMember] private CustomerStatus? status;
        [DataMember] private string url;
        [DataMember] private string comments;
        [DataMember] private Dictionary<string, string> custom_fields;
        /// <summary>
        /// Nullable for the same reason as status: an unset gender is sent as null, not as the
        /// enum's default.
        /// </summary>
        [DataMember] private Gender? gender;


        /// <summary>
        ///     Initializes a new instance of the <see cref="Customer" /> class.
        /// </summary>
        public Customer() { }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Customer" /> class.
        /// </summary>
        /// <param name="ID_CUSTOMER">ID_CUSTOMER.</param>
        public Customer(string ID_CUSTOMER)
        {
            // Base may already hold path data, and the check reuses it instead of replacing it, so
            // other path values set earlier are kept.
            if (GetPathParamData() == null)
                SetPathParamData(new PathParamData());
            // The id goes both into the path parameters, where the handlers take it to address the
            // record, and into the body field below.
            GetPathParamData().SetIdCustomer(ID_CUSTOMER);
            // Kept in the serialized body too, so GetId returns the id given here before any call
            // is made.
            id = ID_CUSTOMER;
        }

        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="first_name">First Name of Customer</param>
        /// <param name="last_name">Last Name of Customer</param>
        /// <param name="middle_name">Middle Name of Customer</param>
        /// <param name="date_of_birth">Date Of Birth of Customer in yyyy-MM-dd format</param>
        /// <param name="ssn">SSN of Customer</param>
        /// <param name="gender"> Gender of Customer <see cref="Gender" />.</param>
        public Customer WithDetails(string first_name, string last_name, string middle_name, string date_of_birth,
            string ssn, Gender? gender = null)
        {
            // Every detail field is overwritten, including with null, so a second call clears any
            // name or date that the earlier call set and this one omits.
            this.first_name = first_name;
            this.last_name = last_name;
            this.middle_name = middle_name;
            this.date_of_birth = date_of_birth;
            this.ssn = ssn;
            this.gender = gender;
            return this;
        }

        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="customer_reference">Customer Reference.This is a unique reference provided by the client</param>
        public Customer WithReference(string customer_reference = null)
        {
            // Calling this with no argument sets the reference back to null.
            this.customer_reference = customer_reference;
            return this;
        }

        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="status">Status of customer at the time of customer Creation.Values are only active,pending,disabled.</param>
        public Customer WithStatus(CustomerStatus? status = null)
        {
            // A null status leaves the server to choose the initial status.
            this.status = status;
            return this;
        }

        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="email">Email of Customer.</param>
        /// <param name="home_phone">HomePhone of Customer.</param>
        /// <param name="work_phone">WorkPhone of Customer.</param>
        /// <param name="mobile_phone">MobilePhone of Customer.</param>
        public Customer WithContactInfo(string email = null, string home_phone = null, string work_phone = null,
            string mobile_phone = null)
        {
            // All four contact fields are replaced together, so passing only an email clears any
            // phones set earlier.
            this.email = email;
            this.home_phone = home_phone;
            this.work_phone = work_phone;
            this.mobile_phone = mobile_phone;
            return this;
        }

        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="language">Language Code of Locale. For example Language Code For English is en</param>
        /// <param name="country">Country Code of Locale.For example Country Code For United states is US</param>
        /// <returns> Locale is language_country eg: en_US
        public Customer WithLocale(string language = null, string country = null)
        {
            // The two parts are joined, so WithLocale("en", "US") gives "en_US"; with neither part
            // the locale stays null.
            locale = language == null && country == null ? null : language + "_" + country;
            return this;
        }

        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="locale">Locale is language_country eg: en_US.</param>
        /// <returns> Locale is language_country <see cref="Locale" />
        public Customer WithLocale(string locale)
        {
            // Stored exactly as given, with no check of the language_country form.
            this.locale = locale;
            return this;
        }

        /// <summary>
        ///     Includes customer_accounts during customer create to create both customer and accounts during same api
        ///     invocation.
        /// </summary>
        /// <param name="customer_accounts">Customer accounts <see cref="CustomerAccounts" />.</param>
        public Customer WithAccounts(CustomerAccounts customer_accounts = null)
        {
            // Accounts given here go out in the same create request as the customer.
            this.customer_accounts = customer_accounts;
            return this;
        }

        /// <summary>
        ///     Defines address of the customer
        /// </summary>
        /// <param name="address">Address of the customer <see cref="Address" />.</param>
        public Customer WithAddress(Address address = null)
        {
            this.address = address;
            return this;
        }

        /// <summary>
        ///     Defines custom fields of the customer
        /// </summary>
        /// <param name="custom_fields">Custom fields of the customer.</param>
        public Customer WithCustomFields(Dictionary<string, string> custom_fields = null)
        {
            this.custom_fields = custom_fields;
            return this;
        }

        /// <summary>
        ///     Any Comments about the customer
        /// </summary>
        /// <param name="comments">Any Comments about the customer.</param>
        public Customer WithMemo(string comments = null)
        {
            this.comments = comments;
            return this;
        }


        /// <summary>
        ///     Sets url of the customer.
        /// </summary>
        /// <param name="url">Url.</param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetUrl(string url = null)
        {
            // Normally filled from the server response; the setter exists so handlers can set it.
            this.url = url;
        }

        /// <summary>
        ///     Sets Funding account.
        /// </summary>
        /// <param name="funding_accounts">List of funding accounts <see cref="FundingAccounts" />.</param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetFundingAccounts(FundingAccounts funding_accounts = null)
        {
            this.funding_accounts = funding_accounts;
        }

        /// <summary>
        ///     Sets payments.
        /// </summary>
        /// <param name="payments">List of instant Payments done for customer <see cref="Payments" />.</param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPayments(Payments payments = null)
        {
            this.payments = payments;
        }

        /// <summary>
        ///     Sets payment setups.
        /// </summary>
        /// <param name="payment_setups">List of payment setups for customer <see cref="PaymentSetups" />.</param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentSetups(PaymentSetups payment_setups = null)
        {
            this.payment_setups = payment_setups;
        }

        /// <summary>
        ///     Gets customer reference.
        /// </summary>
        /// <returns>Customer reference .This is a unique reference provided by the client</returns>
        public string GetCustomerReference()
        {
            return customer_reference;
        }

        /// <summary>
        ///     Gets first name of the customer.
        /// </summary>
        /// <returns>First name of the customer.</returns>
        public string GetFirstName()
        {
            return first_name;
        }

        /// <summary>
        ///     Gets last name of the customer.
        /// </summary>
        /// <returns>Last name of the customer.</returns>
        public string GetLastName()
        {
            return last_name;
        }

        /// <summary>
        ///     Gets middle name of the customer.
        /// </summary>
        /// <returns>Middle name of the customer.</returns>
        public string GetMiddleName()
        {
            return middle_name;
        }

        /// <summary>
        ///     Gets date of birth of the customer.
        /// </summary>
        /// <returns>Date of birth of the customer in yyyy-MM-dd format.</returns>
        public string GetDateOfBirth()
        {
            return date_of_birth;
        }

        /// <summary>
        ///     Gets ssn of the customer
        /// </summary>
        /// <returns>ssn of the customer.</returns>
        public string GetSsn()
        {
            return ssn;
        }

        /// <summary>
        ///     Gets locale of the customer
        /// </summary>
        /// <returns>language_country.</returns>
        public string GetLocale()
        {
            return locale;
        }

        /// <summary>
        ///     Gets email of the customer
        /// </summary>
        /// <returns>email of the customer.</returns>
        public string GetEmail()
        {
            return email;
        }

        /// <summary>
        ///     Gets home phone of the customer
        /// </summary>
        /// <returns>home phone of the customer.</returns>
        public string GetHomePhone()
        {
            return home_phone;
        }

        /// <summary>
        ///     Gets work phone of the customer
        /// </summary>
        /// <returns>work phone of the customer.</returns>
        public string GetWorkPhone()
        {
            return work_phone;
        }

        /// <summary>
        ///     Gets mobile phone of the customer
        /// </summary>
        /// <returns>mobile phone of the customer.</returns>
        public string GetMobilePhone()
        {
            return mobile_phone;
        }

        /// <summary>
        ///     Gets address of the customer
        /// </summary>
        /// <returns>address of the customer.</returns>
        public Address GetAddress()
        {
            return address;
        }

        /// <summary>
        ///     Gets id of the customer
        /// </summary>
        /// <returns>id of the customer.</returns>
        public string GetId()
        {
            return id;
        }

        /// <summary>
        ///     Gets url of the customer
        /// </summary>
        /// <returns>url of the customer.</returns>
        public string GetUrl()
        {
            return url;
        }

        /// <summary>
        ///     Gets status of the customer
        /// </summary>
        /// <returns>status of the customer
        ///     <see cref="CustomerStatus" />.
        /// </returns>
        public CustomerStatus? GetStatus()
        {
            return status;
        }

        /// <summary>
        ///     Gets comments of the customer
        /// </summary>
        /// <returns>comments of the customer.</returns>
        public string GetComments()
        {
            return comments;
        }

        /// <summary>
        ///     Gets custom fields of the customer
        /// </summary>
        /// <returns>custom fields of the customer.</returns>
        public Dictionary<string, string> GetCustomFields()
        {
            return custom_fields;
        }

        /// <summary>
        ///     Gets gender of the customer
        /// </summary>
        /// <returns>Gender of the customer.</returns>
        public Gender? GetGender()
        {
            return gender;
        }

        /// <summary>
        ///     Gets accounts of the customer
        /// </summary>
        /// <returns>accounts of the customer.<see cref="CustomerAccounts" /> for more info</returns>
        public CustomerAccounts GetCustomerAccounts()
        {
            return customer_accounts;
        }

        /// <summary>
        ///     Gets funding accounts of the customer
        /// </summary>
        /// <returns>funding accounts of the customer. <see cref="FundingAccounts" /> for more info</returns>
        public FundingAccounts GetFundingAccounts()
        {
            return funding_accounts;
        }

        /// <summary>
        ///     Gets instant payments of the customer
        /// </summary>
        /// <returns>instant payments of the customer.<see cref="Payments" /> for more info</returns>
        public Payments GetPayments()
        {
            return payments;
        }

        /// <summary>
        ///     Gets payment setups of the customer
        /// </summary>
        /// <returns>payment setups of the customer.<see cref="PaymentSetups" /> for more info</returns>
        public PaymentSetups GetPaymentSetups()
        {
            return payment_setups;
        }


        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="client_key">Client_key of the client</param>
        public new Customer ForClient(string client_key = null)
        {
            // Base.ForClient is hidden with new so the chain keeps the Customer type; a call
            // through a Base reference skips this override.
            base.ForClient(client_key);
            return this;
        }

        /// <summary>
        ///     Sets metadata for customer Creation
        /// </summary>
        /// <param name="requestor">Requestor is identifier of request invocator preferrably email.</param>
        /// <param name="requestor_type">Valid values are person,system.</param>
        /// <returns>
        /// <see cref="Customer" />.
        /// </returns>
        public Customer CreatedBy(string requestor, RequestorType? requestor_type)
        {
            // CreatedBy, UpdatedBy and RetrievedBy all store the same requestor metadata; only the
            // name tells which operation it is for.
            RequestedBy(requestor, requestor_type);
            return this;
        }

        /// <summary>
        ///     Sets metadata for customer to update
        /// </summary>
        /// <param name="requestor">Requestor is identifier of request invocator preferrably email.</param>
        /// <param name="requestor_type">Valid values are person,system.</param>
        /// <returns>
        /// <see cref="Customer" />.
        /// </returns>
        public Customer UpdatedBy(string requestor, RequestorType? requestor_type)
        {
            RequestedBy(requestor, requestor_type);
            return this;
        }


        /// <summary>
        ///     Sets metadata for customer to retrieve
        /// </summary>
        /// <param name="requestor">Requestor is identifier of request invocator preferrably email.</param>
        /// <param name="requestor_type">Valid values are person,system.</param>
        /// <returns>
        /// <see cref="Customer" />.
        /// </returns>
        public Customer RetrievedBy(string requestor, RequestorType? requestor_type)
        {
            RequestedBy(requestor, requestor_type);
            return this;
        }

        /// <summary>
        ///     Setting this header from client allows Landefen system to generate a sub log for given channel,.Refer Http Swagger
        ///     Specification
        /// </summary>
        /// <param name="channel">Log name </param>
        public new Customer VideChannel(string channel = null)
        {
            // Hidden with new, like ForClient, only so the chain returns Customer.
            base.VideChannel(channel);
            return this;
        }


        /// <summary>
        ///     Create Customer
        /// </summary>
        /// <param name="invocationContext">Context of the call with client details.<see cref="InvocationContext" /> for more info</param>
        /// <param name="invocationMode">
        ///     Mode of Invocation.Valid Values are
        ///     <see cref="InvocationMode.asynchronous" /> or
        ///     <see cref="InvocationMode.synchronous" />
        ///     <see cref="InvocationMode" />
        /// </param>
        /// a default value of synchronous is defined at server
        /// <param name="apiEndPoint"><see cref="InvocationMode.asynchronous" /> only">Webhook URL. For example: http://admin.sample.com/rest/balance/Received"</param>
        public Customer Create(InvocationContext invocationContext, InvocationMode? invocationMode = null,
            string apiEndPoint = null)
        {
            log.Debug(m => m("Create Customer Start "));
            // The context must be attached before the handler runs, because the handler reads
            // client and mode from this object.
            WithContext(invocationContext, invocationMode, apiEndPoint);
            var createCustomerHandler = new CreateCustomerHandler();
            // The handler returns a Customer, which may be a separate object from this one;
            // callers should use the returned value.
            return createCustomerHandler.Process(this);
        }

        /// <summary>
        ///     Retrieve Customer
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
        public Customer Get(InvocationContext invocationContext, InvocationMode? invocationMode = null,
            string apiEndPoint = null)
        {
            log.Debug(m => m("Get Customer Start "));
            WithContext(invocationContext, invocationMode, apiEndPoint);
            var getCustomerHandler = new GetCustomerHandler();
            // Get relies on the id placed in the path data by the Customer(string) constructor.
            return getCustomerHandler.Process(this);
        }

        /// <summary>
        ///     Update Customer
        /// </summary>
        /// <param name="invocationContext">Context of the call with client details.<see cref="InvocationContext" /> for more info/></param>
        /// <param name="invocationMode">
        ///     Mode of Invocation.Valid Values are
        ///     <see cref="InvocationMode.asynchronous" /> or
        ///     <see cref="InvocationMode.synchronous" />
        ///     <see cref="InvocationMode" />
        /// </param> a default value of synchronous is defined at server
        /// <param name="apiEndPoint"><see cref="InvocationMode.asynchronous" /> only">Webhook URL. For example: http://admin.sample.com/rest/balance/Received"</param>
        public Customer Update(InvocationContext invocationContext, InvocationMode? invocationMode = null,
            string apiEndPoint = null)
        {
            log.Debug(m => m("Update Customer Start "));
            WithContext(invocationContext, invocationMode, apiEndPoint);
            var updateCustomerHandler = new UpdateCustomerHandler();
            // Update sends every serialized field of this object, including any left null.
            return updateCustomerHandler.Process(this);
        }
    }
}
