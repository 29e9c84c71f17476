using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Handler.PaymentSetupHandler;

using Common.Logging;
namespace Landefen.PaymentsApi.Client.Model.PaymentSetupModels
{
    /// <summary>
    /// PaymentSchedule:.
    /// </summary>  
    [DataContract]
    public class PaymentSchedule
    {

        /// <summary>
        /// Recurrence settings for a payment setup, fixed at construction and read through getters.
        /// The count, dates, limit amount, plan id and defer days are carried as strings and passed
        /// through without any parsing or range checks here.
        /// </summary>
        [DataMember]
        private PaymentRecurringType? payment_recurring_type;

        [DataMember]
        private String payment_recurring_count;


        [DataMember]
        private PaymentAmountType? payment_amount_type;
        [DataMember]
        private String payment_start_date;
        [DataMember]
        private String payment_end_date;
        [DataMember]
        private String payment_limit_amount;

        [DataMember]
        private String payment_plan_id;
        [DataMember]
        private String payment_defer_days;

        /// <summary>
        /// Every argument is optional, and an omitted one stays null. The names match the fields,
        /// hence this. on each assignment.
        /// </summary>
        public PaymentSchedule(
                    PaymentRecurringType? payment_recurring_type= null,
                            String payment_recurring_count= null,
                         PaymentAmountType? payment_amount_type=null ,
                        String payment_start_date = null,
                            String payment_end_date = null,
                            String payment_limit_amount = null,
                            String payment_plan_id = null,
                            String payment_defer_days = null

                    )
        {
            this.payment_recurring_type = payment_recurring_type;
            this.payment_recurring_count = payment_recurring_count;
            this.payment_amount_type = payment_amount_type;
            this.payment_start_date = payment_start_date;
            this.payment_end_date = payment_end_date;
            this.payment_limit_amount = payment_limit_amount;
            this.payment_plan_id = payment_plan_id;
            this.payment_defer_days = payment_defer_days;

        }
        public PaymentRecurringType? GetPaymentRecurringType()
        {
            return payment_recurring_type;
        }
        public String GetPaymentRecurringCount()
        {
            return payment_recurring_count;

        }
        public PaymentAmountType? GetPaymentAmountType()
        {
            return payment_amount_type;
        }
        public String GetPaymentStartDate()
        {
            return payment_start_date;
        }
        public String GetPaymentEndDate()
        {
            return payment_end_date;
        }
        public String GetPaymentLimitAmount()
        {
            return payment_limit_amount;
        }
        public String GetPaymentPlanId()
        {
            return payment_plan_id;
        }
        public String GetPaymentDeferDays()
        {
            return payment_defer_days;

        }
    }
    /// <summary>
    /// A recurring payment schedule together with its accounts, fee and schedule. Create, Get,
    /// Update and Delete each pass this instance to the matching handler and return the
    /// handler's result.
    /// </summary>
    [DataContract]
    public class PaymentSetup : Base
    {
        private static readonly ILog log = LogManager.GetLogger<PaymentSetup>();
        [DataMember]
        private String comments;
        [DataMember]
        private String payment_setup_reference;
        [DataMember]
        private String currency_code3d;
        [DataMember]
        private String amount;
        [DataMember]
        private String next_payment_date;
        [DataMember]
        private String card_cvv_number;
        [DataMember]
        private PaymentSchedule payment_schedule;
        [DataMember]
        private Dictionary<String, String> custom_fields;

        /// <summary>
        /// This is the only field without DataMember, so DataContract-based serialization neither
        /// writes nor reads it. It is set only through SetCustomer and ForCustomer.
        /// </summary>
        private Customer customer;

        [DataMember]
        private FundingAccount funding_account;
        [DataMember]
        private CustomerAccount customer_account;
        [DataMember]
        private String url;
        [DataMember]
        private String id;
        [DataMember]
        private PaymentSetupStatus? status;
        [DataMember]
        private String payment_setup_entry_date;
        [DataMember]
        private PaymentMethod? payment_method;
        [DataMember]
        private String deleted;
        [DataMember]
        private String confirmation_number;
        [DataMember]
        private Fee fee;
        [DataMember]
        private PaymentSetupScheduleType? payment_setup_schedule_type;
        /// <summary>
        /// Payment Setup for a payment.
        /// </summary>
        /// <param name="ID_PAYMENT_SETUP">The application generated unique identifier for a payment.</param>
        public PaymentSetup(String ID_PAYMENT_SETUP = null)
        {
            // This is the only constructor, so new PaymentSetup() also runs it and gets path data
            // with a null payment setup id. This differs from Refund, whose parameterless
            // constructor skips this step.
            if (GetPathParamData() == null)
            {
                SetPathParamData(new PathParamData());
            }
            GetPathParamData().SetIdPaymentSetup(ID_PAYMENT_SETUP);
            // The id is stored both in the path data and in the id field, so GetId returns it
            // before any call is made.
            this.id = ID_PAYMENT_SETUP;
        }

        /// <summary>
        /// Set Details
        /// <param name="amount">Amount to be billed</param>        
        /// <param name="card_cvv_number">Card CVV number</param>
        /// <param name="payment_setup_schedule_type">Payment Setup schedule type</param>
        /// <returns>PaymentSetup</returns>
        public PaymentSetup WithDetails(string amount = null, string card_cvv_number = null, PaymentSetupScheduleType? payment_setup_schedule_type = null)
        {
            // All three values are replaced on every call, and an omitted argument resets its
            // value to null.
            this.amount = amount;
            this.card_cvv_number = card_cvv_number;
            this.payment_setup_schedule_type = payment_setup_schedule_type;
            return this;
        }
        /// <summary>
        /// Set Fee
        /// <param name="Fee">Fee Object</param>        
        /// <returns>PaymentSetup</returns>
        public PaymentSetup WithFee(Fee fee = null)
        {
            // This writes the same field as the obsolete SetFee, so whichever runs last wins.
            this.fee = fee;
            return this;
        }
        /// <summary>
        /// Set Details
        /// <param name="status">PAyment Setup Status</param>
        /// <returns>PaymentSetup</returns>
        public PaymentSetup WithStatus(PaymentSetupStatus? status = null)
        {
            this.status = status;
            return this;
        }
        /// <summary>
        /// Set Details
        /// <param name="customFields">(up to 10) CustomFields to be provided against payment. The key and value length is limited to 255 characters and content cannot contain < > &amp; ' " or \ characters.</param>        
        /// <returns>PaymentSetup</returns>
        public PaymentSetup WithCustomFields(Dictionary<string, string> custom_fields = null)
        {
            // This keeps the caller's dictionary rather than a copy, so later changes to it are
            // visible through this setup.
            this.custom_fields = custom_fields;
            return this;
        }

        /// <summary>
        /// Set Details
        /// </summary>
        /// <returns>PaymentSetup</returns>
        /// <param name="PaymentSetupReference ">PaymentSetupReference to track payment at your end.</param>      
        /// <returns>PaymentSetup</returns>
        public PaymentSetup WithReference(string payment_setup_reference = null)
        {
            this.payment_setup_reference = payment_setup_reference;
            return this;
        }
        /// <summary>
        /// Set Details
        /// </summary>
        /// <returns>PaymentSetup</returns>
        /// <param name="comments">comments</param>      
        /// <returns>PaymentSetup</returns>
        public PaymentSetup WithMemo(string comments = null)
        {
            this.comments = comments;
            return this;
        }
        /// <summary>
        /// Set PaymentSetup PaymentSchedule
        /// </summary>
        /// <param name="PaymentSchedule ">Payment Schedule</param>
        /// <returns>PaymentSetup</returns>
        /// 
        public PaymentSetup WithPaymentSchedule(PaymentSchedule payment_schedule = null)
        {
            this.payment_schedule = payment_schedule;
            return this;
        }
        /// <summary>
        /// Set PaymentSetup FromAccount
        /// </summary>
        /// <returns>PaymentSetup</returns>
        public PaymentSetup FromAccount(FundingAccount funding_account = null)
        {
            // FromAccount and ToAccount only store funding_account and customer_account. Calling
            // either with no argument clears the value.
            this.funding_account = funding_account;
            return this;
        }
        /// <summary>
        /// Set PaymentSetup ToAccount
        /// </summary>
        /// <returns>PaymentSetup</returns>
        public PaymentSetup ToAccount(CustomerAccount customer_account = null)
        {
            this.customer_account = customer_account;
            return this;
        }
        /// <summary>
        /// Obsolete marks these setters as internal, but it only yields a compiler warning and does
        /// not block the call.
        /// </summary>
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetCurrencyCode3d(String currency_code_3d = null)
        {
            this.currency_code3d = currency_code_3d;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetCustomer(Customer customer = null)
        {
            this.customer = customer;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetNextPaymentDate(String next_payment_date = null)
        {
            this.next_payment_date = next_payment_date;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetUrl(String url = null)
        {
            this.url = url;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentSetupEntryDate(String payment_setup_entry_date = null)
        {
            this.payment_setup_entry_date = payment_setup_entry_date;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentMethod(PaymentMethod? payment_method = null)
        {
            this.payment_method = payment_method;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetDeleted(String deleted = null)
        {
            this.deleted = deleted;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetConfirmationNumber(String confirmation_number = null)
        {
            this.confirmation_number = confirmation_number;
        }

        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetFee(Fee fee = null)
        {
            this.fee = fee;
        }
        public String GetComments()
        {
            return comments;
        }
        public String GetPaymentSetupReference()
        {
            return payment_setup_reference;
        }
        public String GetCurrencyCode3d()
        {
            return currency_code3d;
        }
        public String GetAmount()
        {
            return amount;
        }
        public String GetNextPaymentDate()
        {
            return next_payment_date;
        }
        public String GetCardCvvNumber()
        {
            return card_cvv_number;
        }
        public PaymentSchedule GetPaymentSchedule()
        {
            return payment_schedule;
        }
        public Dictionary<String, String> GetCustomFields()
        {
            return custom_fields;
        }
        public Customer GetCustomer()
        {
            return customer;
        }
        public FundingAccount GetFundingAccount()
        {
            return funding_account;
        }
        public CustomerAccount GetCustomerAccount()
        {
            return customer_account;
        }
        public String GetUrl()
        {
            return url;
        }
        public String GetId()
        {
            return id;
        }
        public PaymentSetupStatus? GetStatus()
        {
            return status;
        }
        public String GetPaymentSetupEntryDate()
        {
            return payment_setup_entry_date;
        }
        public PaymentMethod? GetPaymentMethod()
        {
            return payment_method;
        }
        public String GetDeleted()
        {
            return deleted;
        }
        public String GetConfirmationNumber()
        {
            return confirmation_number;
        }
        public Fee GetFee()
        {
            return fee;
        }
        public PaymentSetupScheduleType? GetPaymentSetupScheduleType()
        {
            return payment_setup_schedule_type;
        }
        /// <summary>
        /// Override ForCustomer for PaymentSetup.
        /// </summary>
        /// <param name="ID_CUSTOMER">CUSTOMER ID</param>
        /// <returns></returns>
        public PaymentSetup ForCustomer(String ID_CUSTOMER = null)
        {

            // Path data is created only if missing, and then the customer id is set in it.
            if (GetPathParamData() == null)
            {
                SetPathParamData(new PathParamData());
            }
            GetPathParamData().SetIdCustomer(ID_CUSTOMER);
            // This also replaces customer with a new Customer built from the same id, discarding
            // anything set earlier through SetCustomer.
            this.customer = new Customer(ID_CUSTOMER);
            return this;
        }
        /// <summary>
        /// Override ForClient for PaymentSetup.
        /// </summary>
        /// <param name="client_key">Overrides Global ClientKey(Optional), if callers has less priviliges.</param>
        /// <returns></returns>
        public new PaymentSetup ForClient(string client_key = null)
        {
            // Declared with new, so only a call through a PaymentSetup reference keeps the chain
            // typed as PaymentSetup.
            base.ForClient(client_key);
            return this;
        }
        /// <summary>
		/// PaymentSetup will created by requestor
		/// </summary>
		/// <param name="requestor">Requestor</param>        		
		/// /// <param name="requestor_type">Requestor type</param>
		/// <returns></returns>
		/// /// 
		public PaymentSetup CreatedBy(string requestor, RequestorType? requestor_type)
        {
            // CreatedBy, RetrievedBy and DeleteddBy all forward to the same RequestedBy and differ
            // only in name.
            RequestedBy(requestor, requestor_type);
            return this;
        }
        /// <summary>
        /// PaymentSetup will retrieved by requestor
        /// </summary>
        /// <param name="requestor">Requestor</param>        		
        /// /// <param name="requestor_type">Requestor type</param>
        /// <returns></returns>
        /// /// 
        public PaymentSetup RetrievedBy(string requestor, RequestorType? requestor_type)
        {
            RequestedBy(requestor, requestor_type);
            return this;
        }
        /// <summary>
        /// PaymentSetup will deleted by requestor
        /// </summary>
        /// <param name="requestor">Requestor</param>        		
        /// /// <param name="requestor_type">Requestor type</param>
        /// <returns></returns>
        /// /// 
        public PaymentSetup DeleteddBy(string requestor, RequestorType? requestor_type)
        {
            RequestedBy(requestor, requestor_type);
            return this;
        }

        /// <summary>
        /// Payment will be viewed by/through a channel. Channel type and Channel Identified. The API will check for the presence of this header deciding 
        /// the source of the request. Most requestor types will have only web as a source.
        /// </summary>	
        /// <param name="channel">Channel</param>        				
        /// <returns></returns>
        public new PaymentSetup VideChannel(string channel = null)
        {
            base.VideChannel(channel);
            return this;
        }
        /// <summary>
        /// Create PaymentSetup
        /// </summary>
        /// <param name="invocationContext">Invokes the context either in Sync or Async mode </param>
        /// <param name="invocationMode">Create type of sync or async</param>
        /// <param name="apiEndPoint">Provide an Absolute End point, only if caller wants to override the environment setting.</param>
        /// <returns name="payment">PaymentSetup Object</returns>
        public PaymentSetup Create(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m("Create PaymentSetup Start "));
            // This must come before the handler, because the context, mode and endpoint travel on
            // this instance, which is the handler's only input.
            WithContext(invocationContext, invocationMode, apiEndPoint);
            CreatePaymentSetupHandler createPs = new CreatePaymentSetupHandler();
            // The result comes from the handler; this instance was only the request.
            return createPs.Process(this);
        }
        /// <summary>
        /// Get PaymentSetup
        /// </summary>
        /// <param name="invocationContext">Invokes the context either in Sync or Async mode </param>
        /// <param name="invocationMode">Get type of sync or async</param>
        /// <param name="apiEndPoint">Provide an Absolute End point, only if caller wants to override the environment setting.</param>
        /// <returns name="payment">PaymentSetup Object</returns>
        public PaymentSetup Get(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m("Get PaymentSetup Start "));
            // The id given to the constructor is in this instance's path data when the handler
            // receives it. A setup built without an id carries null there.
            WithContext(invocationContext, invocationMode, apiEndPoint);
            GetPaymentSetupHandler getPaymentSetupHandler = new GetPaymentSetupHandler();
            return getPaymentSetupHandler.Process(this);
        }
        /// <summary>
        /// Update PaymentSetup
        /// </summary>
        /// <param name="invocationContext">Invokes the context either in Sync or Async mode </param>
        /// <param name="invocationMode">Update type of sync or async</param>
        /// <param name="apiEndPoint">Provide an Absolute End point, only if caller wants to override the environment setting.</param>
        /// <returns name="payment">PaymentSetup Object</returns>
        public PaymentSetup Update(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m("Update PaymentSetup Start "));

            WithContext(invocationContext, invocationMode, apiEndPoint);

            UpdatePaymentSetupHandler updatePs = new UpdatePaymentSetupHandler();
            return updatePs.Process(this);
        }
        /// <summary>
        /// Delete PaymentSetup
        /// </summary>
        /// <param name="invocationContext">Invokes the context either in Sync or Async mode </param>
        /// <param name="invocationMode">Delete type of sync or async</param>
        /// <param name="apiEndPoint">Provide an Absolute End point, only if caller wants to override the environment setting.</param>
        /// <returns name="payment">PaymentSetup Object</returns>
        public PaymentSetup Delete(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m("Delete PaymentSetup Start "));

            // Same order as Create: attach the context first, then run the handler.
            WithContext(invocationContext, invocationMode, apiEndPoint);

            DeletePaymentSetupHandler deletePs = new DeletePaymentSetupHandler();
            return deletePs.Process(this);
        }
    }
}
