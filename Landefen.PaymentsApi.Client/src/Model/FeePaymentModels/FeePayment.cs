using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Handler.FeePaymentHandler;
using Common.Logging;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Model.BaseModel;

namespace Landefen.PaymentsApi.Client.Model.FeePaymentModels
{
    /// <summary>
    /// A fee payment as the service reports it; the client only retrieves it, with most fields
    /// filled from the response.
    /// </summary>
    [DataContract]
    public class FeePayment : Base
    {
        /// <summary>
        /// PAYMENT_METHOD_CARD or PAYMENT_METHOD_BANK.
        /// </summary>
        [DataMember]
        private string payment_reference;
        /// <summary>
        /// Unique reference identifying this payment.
        /// </summary>
        [DataMember]
        private string id;
        /// <summary>
        /// The payment amount.
        /// </summary>
        [DataMember]
        private string amount;
        /// <summary>
        /// The functional currency of this transaction.
        /// </summary>
        [DataMember]
        private string currency_code3d;
        /// <summary>
        /// Date of the payment.
        /// 
        /// </summary>
        [DataMember]
        private string payment_date;
        /// <summary>
        /// The fee schedule that was used to determine the fee.
        /// </summary>
        [DataMember]
        private Fee fee;
        /// <summary>
        /// The customer who made this payment.
        /// </summary>
        [DataMember]
        private Landefen.PaymentsApi.Client.Model.CustomerModels.Customer customer;
        /// <summary>
        /// For credit/debit card payments, the CVV number of the debit card specified above. 
        /// This is typically a three or four digit number on the back of the card.
        /// </summary>
        [DataMember]
        private string card_cvv_number;
        /// <summary>
        /// Describes the direction of the money movement.
        /// </summary>
        [DataMember]
        private Landefen.PaymentsApi.Client.Model.FundingAccountModels.FundingAccount funding_account;
        /// <summary>
        /// Describes the direction of the money movement.
        /// </summary>
        [DataMember]
        private Landefen.PaymentsApi.Client.Model.CustomerAccountModels.CustomerAccount customer_account;
        /// <summary>
        /// A list of key-value pairs for any custom fields that are added to the payment.
        /// </summary>
        [DataMember]
        private Dictionary<string, string> custom_fields;
        /// <summary>
        /// OPEN | CANCELLED | COMPLETED | SUSPENDED | DELETED.
        /// </summary>
        [DataMember]
        private Nullable<PaymentStatus> status;
        /// <summary>
        /// Unique reference returned by the payment service this payment was sent to.
        /// Derived at the time of processing
        /// </summary>
        [DataMember]
        private string confirmation_number;
        /// <summary>
        /// false if the payment has been deleted.
        /// </summary>
        [DataMember]
        private string deleted;
        /// <summary>
        /// The date on which payment was entered into Landefen system.
        /// Derived at the time of processing
        /// </summary>
        [DataMember]
        private string payment_entry_date;
        /// <summary>
        /// If the payment is returned due to insufficient funds or returned for any other reason, 
        /// the date on which payment was returned to Landefen by the payment processing service.
        /// Derived at the time of processing
        /// </summary>
        [DataMember]
        private string Payment_return_date;
        /// <summary>
        /// If the payment is returned due to insufficient funds or returned for any other reason, 
        /// the return code given by the payment processing service.
        /// Derived at the time of processing
        /// </summary>
        [DataMember]
        private string return_code;
        /// <summary>
        /// Describes the payment method such as PAYMENT_METHOD_ACH, PAYMENT_METHOD_WIRE.
        /// Derived at the time of processing.
        /// </summary>
        [DataMember]
        private Nullable<PaymentMethod> payment_method;
        /// <summary>
        /// The type of payment.
        /// Derived at the time of processing.
        /// </summary>
        [DataMember]
        private Nullable<PaymentScheduleType> payment_schedule_type;
        /// <summary>
        /// A url uniquely identifying this payment.
        /// </summary>
        [DataMember]
        private string url;

        [DataMember]
        private string comments;
        /// <summary>
        /// PERCENTAGE | COST.
        /// Derived at the time of processing
        /// </summary>
        [DataMember]
        private Nullable<PaymentAmountType> payment_amount_type;
        [DataMember]
        private string payment_request_date;
        [DataMember]
        private string expected_payment_settlement_date;


        /// <summary>
        /// 
        /// </summary>
        /// <param name="ID_FEE">A unique reference identifying the fee which is generated by Landefen.</param>
        public FeePayment(string ID_FEE = null)
        {
            if (GetPathParamData() == null)
            {
                SetPathParamData(new PathParamData());
            }
            // The fee id addresses the request and is also kept as this payment's id.
            GetPathParamData().SetIdFee(ID_FEE);
            this.id = ID_FEE;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="amount"> The payment amount.</param>
        /// <param name="payment_amount_type">  PERCENTAGE | COST </param>
        /// <param name="card_cvv_number"> For credit/debit card payments, the CVV number of the debit card specified above. 
        /// This is typically a three or four digit number on the back of the card.</param>
        /// <param name="payment_date"> Date of the payment.</param>
        /// <param name="payment_request_date"> Date of the payment.</param>
        /// <returns></returns>
        public FeePayment WithDetails(Nullable<PaymentAmountType> payment_amount_type = null, 
            string amount = null, string payment_date = null, 
            string payment_request_date = null ,string card_cvv_number = null)
        {
            // Every argument overwrites its field, so omitted values are reset to null on a repeat
            // call.
            this.amount = amount;
            this.payment_date = payment_date;
            this.card_cvv_number = card_cvv_number;
            this.payment_amount_type = payment_amount_type;
            this.payment_request_date = payment_request_date;
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ID_CUSTOMER"> This should match the identifier generated for the customer
        /// </param>
        /// <returns></returns>
        public FeePayment ForCustomer(string ID_CUSTOMER = null)
        {
            if (GetPathParamData() == null)
            {
                SetPathParamData(new PathParamData());
            }
            GetPathParamData().SetIdCustomer(ID_CUSTOMER);
            // Besides the path parameter, a new Customer built from the same id replaces any
            // earlier one, keeping the serialized customer in step with the request path.
            customer = new Landefen.PaymentsApi.Client.Model.CustomerModels.Customer(ID_CUSTOMER);
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="funding_account"> Describes the direction of the money movement.</param>
        /// <returns></returns>
        public FeePayment FromAccount(Landefen.PaymentsApi.Client.Model.FundingAccountModels.FundingAccount funding_account = null)
        {
            // The funding account is kept by reference; later changes to that object show up here.
            this.funding_account = funding_account;
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="customer_account"> Describes the direction of the money movement. </param>
        /// <returns></returns>
        public FeePayment ToAccount(Landefen.PaymentsApi.Client.Model.CustomerAccountModels.CustomerAccount customer_account = null)
        {
            this.customer_account = customer_account;
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="status"> OPEN | CANCELLED | COMPLETED | SUSPENDED | DELETED </param>
        /// <returns></returns>
        public FeePayment WithStatus(Nullable<PaymentStatus> status = null)
        {
            this.status = status;
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="custom_fields"> A list of key-value pairs for any custom fields that are added to the payment. </param>
        /// <returns></returns>
        public FeePayment WithCustomFields(Dictionary<string, string> custom_fields = null)
        {
            this.custom_fields = custom_fields;
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="payment_reference"> PAYMENT_METHOD_CARD or PAYMENT_METHOD_BANK </param>
        /// <returns></returns>
        public FeePayment WithReference(string payment_reference = null)
        {
            this.payment_reference = payment_reference;
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="comments"> Any other comments.</param>
        /// <returns></returns>
        public FeePayment WithMemo(string comments = null)
        {
            this.comments = comments;
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fee"> The fee schedule that was used to determine the fee.</param>
        /// <returns></returns>
        public FeePayment WithFee(Fee fee = null)
        {
            // WithFee and the obsolete SetFee write the same field; whichever runs last wins.
            this.fee = fee;
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="currency_code3d"> The functional currency of this transaction. </param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetCurrencyCode3d(string currency_code3d = null)
        {
            this.currency_code3d = currency_code3d;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="customer"> The customer who made this payment. </param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetCustomer(Landefen.PaymentsApi.Client.Model.CustomerModels.Customer customer = null)
        {
            this.customer = customer;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="confirmation_number"> Unique reference returned by the 
        /// payment service this payment was sent to.</param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetConfirmationNumber(string confirmation_number = null)
        {
            this.confirmation_number = confirmation_number;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="deleted">  false if the payment has been deleted. </param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetDeleted(string deleted = null)
        {
            this.deleted = deleted;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="payment_entry_date">The date on which payment was entered into Landefen system.
        /// Derived at the time of processing
        /// </param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentEntryDate(string payment_entry_date = null)
        {
            this.payment_entry_date = payment_entry_date;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Payment_return_date">If the payment is returned due to insufficient funds or 
        /// returned for any other reason, the date on which payment was returned to Landefen by the payment 
        /// processing service. Derived at the time of processing</param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentReturnDate(string Payment_return_date = null)
        {
            // The field name starts with a capital letter unlike the others, and the data contract
            // uses the member name as written.
            this.Payment_return_date = Payment_return_date;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="return_code"> If the payment is returned due to insufficient funds or returned for 
        /// any other reason, the return code given by the payment processing 
        /// service. Derived at the time of processing</param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetReturnCode(string return_code = null)
        {
            this.return_code = return_code;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="payment_method"> Describes the payment method such as
        ///  PAYMENT_METHOD_ACH, PAYMENT_METHOD_WIRE.</param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentMethod(Nullable<PaymentMethod> payment_method = null)
        {
            this.payment_method = payment_method;
        }
        /// <summary>
        /// Derived at the time of processing.
        /// </summary>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentScheduleType(Nullable<PaymentScheduleType> payment_schedule_type = null)
        {
            this.payment_schedule_type = payment_schedule_type;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="url"> A url uniquely identifying this payment. </param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetUrl(string url = null)
        {
            this.url = url;
        }

        /// <summary>
        /// Like the other Obsolete setters, this fills a value reported by the service; the
        /// attribute only warns.
        /// </summary>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetExpectedPaymentSettlementDate(string expected_payment_settlement_date)
        {
            this.expected_payment_settlement_date = expected_payment_settlement_date;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fee"> The fee schedule that was used to determine the fee. </param>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetFee(Fee fee = null)
        {
            this.fee = fee;
        }

        public string GetPaymentReference()
        {
            return payment_reference;
        }

        public string GetId()
        {
            return id;
        }

        public string GetAmount()
        {
            return amount;
        }

        public string GetCurrencyCode3d()
        {
            return currency_code3d;
        }

        public string GetPaymentDate()
        {
            return payment_date;
        }

        public Fee GetFee()
        {
            return fee;
        }

        public Landefen.PaymentsApi.Client.Model.CustomerModels.Customer GetCustomer()
        {
            return customer;
        }

        public string GetCardCvvNumber()
        {
            return card_cvv_number;
        }

        public Landefen.PaymentsApi.Client.Model.FundingAccountModels.FundingAccount GetFundingAccount()
        {
            return funding_account;
        }

        public Landefen.PaymentsApi.Client.Model.CustomerAccountModels.CustomerAccount GetCustomerAccount()
        {
            return customer_account;
        }

        public Dictionary<string, string> GetCustomFields()
        {
            return custom_fields;
        }

        public Nullable<PaymentStatus> GetStatus()
        {
            return status;
        }

        public string GetConfirmationNumber()
        {
            return confirmation_number;
        }

        public string GetComments()
        {
            return comments;
        }

        public string GetDeleted()
        {
            return deleted;
        }

        public string GetPaymentEntryDate()
        {
            return payment_entry_date;
        }

        public string GetPaymentReturnDate()
        {
            return Payment_return_date;
        }

        public string GetReturnCode()
        {
            return return_code;
        }

        public Nullable<PaymentMethod> GetPaymentMethod()
        {
            return payment_method;
        }

        public Nullable<PaymentScheduleType> GetPaymentScheduleType()
        {
            return payment_schedule_type;
        }

        public string GetUrl()
        {
            return url;
        }

        public Nullable<PaymentAmountType> GetPaymentAmountType()
        {
            return payment_amount_type;
        }

        public string GetPaymentRequestDate()
        {
            return payment_request_date;
        }

        public string GetExpectedPaymentSettlementDate()
        {
            return expected_payment_settlement_date;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="client_key"> A unique string assigned to each client by Landefen.
        /// Mandatory. </param>
        /// <returns></returns>
        new public FeePayment ForClient(string client_key = null)
        {
            base.ForClient(client_key);
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="requestor"> Email address of the person creating this payment. </param>
        /// <param name="requestor_type"> Whether the requestor is a CUSTOMER or ORGANIZATION. 
        /// If the end customer is initiating a transaction to pay a partner ORGANIZATION, 
        /// use CUSTOMER. Every other situation should set this to 
        /// ORGANIZATION. CUSTOMER | ORGANIZATION </param>
        /// <returns></returns>
        public FeePayment RetrievedBy(string requestor, Nullable<RequestorType> requestor_type)
        {
            // Retrieval is the only operation here, so the requestor is recorded through the
            // shared RequestedBy.
            base.RequestedBy(requestor, requestor_type);
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="channel"> The channel through which the payment was made. This is optional 
        /// but strongly recommended to be populated and must have a value that was agreed upon 
        /// with Landefen prior to their being any attempts to change or add Payment. </param>
        /// <returns></returns>
        new public FeePayment VideChannel(string channel = null)
        {
            base.VideChannel(channel);
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="invocationContext"> Context container through which requests to the API are made. 
        /// Contexts contains all information required to authenticate requests and provides information regarding 
        /// the target organization, client and environment for each invocation.
        /// </param>
        /// <param name="invocationMode"> DIRECT | BATCH
        /// Direct is for calls that execute in real-time, immediately results are returned.
        /// Batch is where data is assembled and committed to the Landefen API at a later time.
        /// Bath invocation returns an immediate result, with the actual result of the operation available later.</param>
        /// <param name="apiEndPoint">  </param>
        /// <returns></returns>
        public FeePayment Get(InvocationContext invocationContext, Nullable<InvocationMode> invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m("Get Payment Start "));
            // Context must be set before the handler processes this object, since the handler
            // reads it from here.
            WithContext(invocationContext, invocationMode, apiEndPoint);
            GetFeePaymentHandler getFeePaymentHandler = new GetFeePaymentHandler();
            // The handler's result is returned; this instance is not updated with it.
            return getFeePaymentHandler.Process(this);
        }
        private static readonly ILog log = LogManager.GetLogger<FeePayment>();
    }
}
