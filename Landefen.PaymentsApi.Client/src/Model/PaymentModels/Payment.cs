/*
 * Models a single payment as a fluent builder over data-contract fields and hands it to
 * per-operation handlers. Callers chain ForCustomer, WithDetails, FromAccount, ToAccount and the
 * other With methods, each of which returns the same instance, then add the client key and
 * requestor through the base-class wrappers. Create, Get, Update or Delete stores the invocation
 * context on the instance and passes the whole object to a new handler, returning whatever that
 * handler produces. The payment id and customer id are written both into fields here and into the
 * path-parameter data held by the base class.
 */
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Handler;
using Landefen.PaymentsApi.Client.Handler.PaymentHandler;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Model.PaymentModels
{
    [DataContract]
    public class Payment : Base
    {
        /// <summary>
        /// One logger shared by every Payment, used in this class only for the start-of-operation
        /// debug messages.
        /// </summary>
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<Payment>();

        /// <summary>
        /// No DataMember here sets a Name, so each field's own name, casing included, is its
        /// serialized member name; renaming a field changes the contract.
        /// </summary>
        [DataMember]
        private string payment_reference;

        [DataMember]
        private string id;

        [DataMember]
        private string amount;

        [DataMember]
        private string currency_code3d;

        [DataMember]
        private string payment_date;

        [DataMember]
        private Fee fee;

        /// <summary>
        /// ForCustomer replaces this wholesale with a new Customer built from just the id.
        /// </summary>
        [DataMember]
        private Customer customer;

        [DataMember]
        private string card_cvv_number;

        [DataMember]
        private FundingAccount funding_account;

        [DataMember]
        private CustomerAccount customer_account;

        /// <summary>
        /// Stored by reference: WithCustomFields keeps the caller's dictionary, so later edits to
        /// it show up here.
        /// </summary>
        [DataMember]
        private Dictionary<string, string> custom_fields;

        /// <summary>
        /// This nullable enum and the ones below let "not set" stay null instead of defaulting to
        /// an enum member.
        /// </summary>
        [DataMember]
        private PaymentStatus? status;

        [DataMember]
        private string confirmation_number;

        [DataMember]
        private string comments;

        [DataMember]
        private string deleted;

        [DataMember]
        private string payment_entry_date;

        [DataMember]
        private string Payment_return_date;

        [DataMember]
        private string return_code;

        [DataMember]
        private PaymentMethod? payment_method;

        [DataMember]
        private PaymentScheduleType? payment_schedule_type;

        [DataMember]
        private string url;

        [DataMember]
        private PaymentAmountType? payment_amount_type;

        [DataMember]
        private string payment_request_date;

        [DataMember]
        private string expected_payment_settlement_date;

        /// <summary>
        /// The payment id, null by default, is recorded twice: in the base class's path-parameter
        /// data and in the id field that GetId returns.
        /// </summary>
        public Payment(string ID_PAYMENT = null)
        {
            // The base constructor runs first, so the path data may already exist; it is created
            // only when absent, and any existing contents are kept.
            if (null == GetPathParamData())
            {
                SetPathParamData(new PathParamData());
            }

            GetPathParamData().SetIdPayment(ID_PAYMENT);
            this.id = ID_PAYMENT;
        }

        public Payment WithDetails(PaymentAmountType? payment_amount_type = null,
                                            string amount = null,
                                            string payment_date = null,
                                            string payment_request_date = null,
                                            string card_cvv_number = null)
        {
            // All five fields are assigned unconditionally, so an omitted argument clears that
            // field. For example, after WithDetails(amount: "10", payment_date: "d"), a later
            // WithDetails(amount: "12") leaves payment_date null.
            this.amount = amount;
            this.payment_date = payment_date;
            this.card_cvv_number = card_cvv_number;
            this.payment_amount_type = payment_amount_type;
            this.payment_request_date = payment_request_date;
            return this;
        }

        #region path params

        public Payment ForCustomer(string ID_CUSTOMER = null)
        {
            if (null == GetPathParamData())
            {
                SetPathParamData(new PathParamData());
            }
            GetPathParamData().SetIdCustomer(ID_CUSTOMER);
            // This replaces any customer set earlier through SetCustomer with one that carries
            // only the id.
            this.customer = new Customer(ID_CUSTOMER);
            return this;
        }



        #endregion

        /// <summary>
        /// This setter and the With methods below store the argument as is, null included, and
        /// return this so calls can be chained in any order.
        /// </summary>
        public Payment FromAccount(FundingAccount funding_account = null)
        {
            this.funding_account = funding_account;
            return this;
        }

        public Payment ToAccount(CustomerAccount customer_account = null)
        {
            this.customer_account = customer_account;
            return this;
        }

        public Payment WithStatus(PaymentStatus? status = null)
        {
            this.status = status;
            return this;
        }

        public Payment WithCustomFields(Dictionary<string, string> custom_fields = null)
        {
            this.custom_fields = custom_fields;
            return this;
        }

        public Payment WithReference(string payment_reference = null)
        {
            this.payment_reference = payment_reference;
            return this;
        }

        public Payment WithMemo(string comments = null)
        {
            this.comments = comments;
            return this;
        }

        /// <summary>
        /// WithFee and SetFee write the same field, so whichever runs last determines the fee.
        /// </summary>
        public Payment WithFee(Fee fee = null)
        {
            this.fee = fee;
            return this;
        }

        /// <summary>
        /// Obsolete makes each call to this and the setters below raise a compiler warning, but the
        /// field is still assigned.
        /// </summary>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetCurrencyCode3d(string currency_code3d = null)
        {
            this.currency_code3d = currency_code3d;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetCustomer(Customer customer = null)
        {
            this.customer = customer;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetConfirmationNumber(string confirmation_number = null)
        {
            this.confirmation_number = confirmation_number;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetDeleted(string deleted = null)
        {
            this.deleted = deleted;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentEntryDate(string payment_entry_date = null)
        {
            this.payment_entry_date = payment_entry_date;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentReturnDate(string Payment_return_date = null)
        {
            this.Payment_return_date = Payment_return_date;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetReturnCode(string return_code = null)
        {
            this.return_code = return_code;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentMethod(PaymentMethod? payment_method = null)
        {
            this.payment_method = payment_method;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetPaymentScheduleType(PaymentScheduleType? payment_schedule_type = null)
        {
            this.payment_schedule_type = payment_schedule_type;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetUrl(string url = null)
        {
            this.url = url;
        }

        /// <summary>
        /// Unlike the other setters, this one has no default value, so the argument must be passed.
        /// </summary>
        [Obsolete("This method is for internal Purposeonly.")]
        public void SetExpectedPaymentSettlementDate(string expected_payment_settlement_date)
        {
            this.expected_payment_settlement_date = expected_payment_settlement_date;
        }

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
        public Customer GetCustomer()
        {
            return customer;
        }
        public string GetCardCvvNumber()
        {
            return card_cvv_number;
        }
        public FundingAccount GetFundingAccount()
        {
            return funding_account;
        }
        public CustomerAccount GetCustomerAccount()
        {
            return customer_account;
        }
        /// <summary>
        /// The getters return stored references directly, so this hands back the live dictionary
        /// rather than a copy.
        /// </summary>
        public Dictionary<string, string> GetCustomFields()
        {
            return custom_fields;
        }
        public PaymentStatus? GetStatus()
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
        public PaymentMethod? GetPaymentMethod()
        {
            return payment_method;
        }
        public PaymentScheduleType? GetPaymentScheduleType()
        {
            return payment_schedule_type;
        }
        public string GetUrl()
        {
            return url;
        }
        public PaymentAmountType? GetPaymentAmountType()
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
        /// new hides the base ForClient so the chain keeps the Payment type; the key itself is
        /// handled by the base call.
        /// </summary>
        public new Payment ForClient(string client_key = null)
        {
            base.ForClient(client_key);
            return this;
        }

        /// <summary>
        /// CreatedBy, RetrievedBy, UpdatedBy and DeleteddBy all forward to the same base
        /// RequestedBy call, so they store the requestor identically.
        /// </summary>
        public Payment CreatedBy(string requestor, RequestorType? requestor_type)
        {
            base.RequestedBy(requestor, requestor_type);
            return this;
        }

        public Payment RetrievedBy(string requestor, RequestorType? requestor_type)
        {
            base.RequestedBy(requestor, requestor_type);
            return this;
        }

        public Payment UpdatedBy(string requestor, RequestorType? requestor_type)
        {
            base.RequestedBy(requestor, requestor_type);
            return this;
        }

        public Payment DeleteddBy(string requestor, RequestorType? requestor_type)
        {
            base.RequestedBy(requestor, requestor_type);
            return this;
        }

        /// <summary>
        /// Hides the base method only to return Payment for chaining.
        /// </summary>
        public new Payment VideChannel(string channel = null)
        {
            base.VideChannel(channel);
            return this;
        }

        /// <summary>
        /// The Payment returned here is whatever the create handler's Process call yields.
        /// </summary>
        public Payment Create(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m($"Create Payment Start "));
            // WithContext runs first because the handler receives only this object, so the
            // context, mode and endpoint must already be on it.
            WithContext(invocationContext, invocationMode, apiEndPoint);
            CreatePaymentHandler handler = new CreatePaymentHandler();
            return handler.Process(this);
        }

        /// <summary>
        /// Same sequence as Create, but with the retrieval handler.
        /// </summary>
        public Payment Get(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m($"Get Payment Start "));
            WithContext(invocationContext, invocationMode, apiEndPoint);
            GetPaymentHandler handler = new GetPaymentHandler();
            return handler.Process(this);
        }

        /// <summary>
        /// Same sequence as Create, but with the update handler.
        /// </summary>
        public Payment Update(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m($"Update Payment Start "));
            WithContext(invocationContext, invocationMode, apiEndPoint);
            UpdatePaymentHandler handler = new UpdatePaymentHandler();
            return handler.Process(this);
        }

        /// <summary>
        /// Same sequence as Create, but with the delete handler.
        /// </summary>
        public Payment Delete(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m($"Delete Payment Start "));
            WithContext(invocationContext, invocationMode, apiEndPoint);
            DeletePaymentHandler handler = new DeletePaymentHandler();
            return handler.Process(this);
        }
    }
}
