using Landefen.PaymentsApi.Client.Enums;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Handler.RefundHandler;

using Common.Logging;
namespace Landefen.PaymentsApi.Client.Model.RefundModels
{
    /// <summary>
    /// Fee part of a refund. Its values are fixed at construction and exposed only through getters.
    /// DataMember has no Name here, so the field names are the serialized names.
    /// </summary>
    [DataContract]
    public class FeeRefund
    {

        [DataMember]
        private String fee_refund_amount;

        [DataMember]
        private FeeType? fee_type;

        public FeeRefund(String fee_refund_amount, FeeType? fee_type)
        {
            this.fee_refund_amount = fee_refund_amount;
            this.fee_type = fee_type;

        }
        public String GetFeeRefundAmount()
        {
            return fee_refund_amount;
        }
        public FeeType? GetFeeType()
        {
            return fee_type;
        }
    }
    /// <summary>
    /// A refund against a payment. State is kept in private fields whose names are also the
    /// serialized names. Callers use the With* setters, the getters and Create.
    /// </summary>
    [DataContract]
    public class Refund : Base
    {
        private static readonly ILog log = LogManager.GetLogger<Refund>();
        [DataMember]
        private String refund_reference;
        [DataMember]
        private String id;
        [DataMember]
        private String url;
        [DataMember]
        private RefundType? refund_type;
        [DataMember]
        private String refund_amount;


        [DataMember]
        private FeeRefund fee_refund;
        [DataMember]
        private RefundStatus? status;
        [DataMember]
        private String confirmation_number;

        [DataMember]
        private String expected_refund_settlement_date;
        [DataMember]
        private Dictionary<String, String> custom_fields;
        [DataMember]
        private Payment source_payment;
        [DataMember]
        private String comments;
        /// <summary>
        /// Refund for a payment.
        /// </summary>
        public Refund()
        {

        }

        /// <summary>
        /// Refund for a payment.
        /// </summary>
        /// <param name="ID_REFUND">The application generated unique identifier for a refund. </param>
        public Refund(String ID_REFUND = null)
        {
            // This runs only when an argument is passed, even an explicit null. new Refund() binds
            // to the parameterless constructor instead, which leaves both the path data and id
            // unset. Path data is created here only when none exists yet.
            if (GetPathParamData() == null)
            {
                SetPathParamData(new PathParamData());
            }
            GetPathParamData().SetIdRefund(ID_REFUND);
            // The id is stored both in the path data and in the id field, so GetId returns it
            // before any call is made.
            this.id = ID_REFUND;
        }

        public String GetRefundReference()
        {
            return refund_reference;
        }
        public String GetId()
        {
            return id;
        }
        public String GetUrl()
        {
            return url;
        }
        public String GetRefundAmount()
        {
            return refund_amount;
        }
        public String GetConfirmationNumber()
        {
            return confirmation_number;
        }
        public String GetExpectedRefundSettlementDate()
        {
            return expected_refund_settlement_date;
        }
        public RefundType? GetRefundType()
        {
            return refund_type;
        }
        public RefundStatus? GetRefundStatus()
        {
            return status;
        }
        public FeeRefund GetFeeRefund()
        {
            return fee_refund;
        }
        public Dictionary<String, String> GetCustomFields()
        {
            return custom_fields;
        }
        public Payment GetSourcePayment()
        {
            return source_payment;
        }
        public String GetComments()
        {
            return comments;
        }
        public void SetUrl(String url)
        {
            this.url = url;
        }

        /// <summary>
        /// Set Details
        /// </summary>
        /// <param name="refund_type">Gets or Sets Refund-type </param>
        /// <param name="refund_amount">Refund amount </param>
        /// <returns>Refund</returns>
        public Refund WithDetails(RefundType? refund_type = null, string refund_amount = null)
        {
            // Both values are replaced on every call, and an omitted argument resets its value to
            // null. The other With* methods follow the same rule.
            this.refund_type = refund_type;
            this.refund_amount = refund_amount;
            return this;
        }
        /// <summary>
        /// Set Details
        /// </summary>
        /// <param name="refund_reference">Refund reference </param>
        /// <returns>Refund</returns>
        public Refund WithReference(string refund_reference = null)
        {
            this.refund_reference = refund_reference;
            return this;
        }
        /// <summary>
        /// Set Details
        /// </summary>
        /// <param name="comments">Refund memo </param>
        /// <returns>Refund</returns>
        public Refund WithMemo(string comments = null)
        {
            this.comments = comments;
            return this;
        }
        /// <summary>
        /// Set Details
        /// </summary>
        /// <returns>Refund</returns>
        /// <param name="status ">Refund Status</param>
        /// <returns>Refund</returns>
        public Refund WithStatus(RefundStatus? status = null)
        {
            this.status = status;
            return this;
        }
        /// <summary>
        /// Set Details
        /// <param name="customFields">(up to 10) CustomFields  </param>
        /// <returns>Refund</returns>
        public Refund WithCustomFields(Dictionary<string, string> custom_fields = null)
        {
            // This keeps the caller's dictionary rather than a copy, so later changes to it are
            // visible through this refund.
            this.custom_fields = custom_fields;
            return this;
        }
        /// <summary>
        /// Obsolete only produces a compiler warning at call sites. The setter itself still works.
        /// </summary>
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetFeeRefund(FeeRefund feeRefund)
        {
            fee_refund = feeRefund;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetSourcePaument(Payment sourcePayment)
        {
            source_payment = sourcePayment;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetConfirmationNumber(String confirmation_number)
        {
            this.confirmation_number = confirmation_number;
        }
        [System.Obsolete("This method is for internal Purposeonly.")]
        public void SetExpectedRefundSettlementDate(String expected_refund_settlement_date)
        {
            this.expected_refund_settlement_date = expected_refund_settlement_date;
        }
        /// <summary>
        /// Override ForClient for Refund.
        /// </summary>
        /// <param name="client_key">Overrides Global ClientKey(Optional), if callers has less priviliges.</param>
        /// <returns></returns>
        public new Refund ForClient(string client_key = null)
        {
            // Declared with new, not override, so the Refund return type holds only for calls
            // through a Refund reference. A call through a Base reference binds to the base method
            // instead.
            base.ForClient(client_key);
            return this;
        }
        /// <summary>
		/// Refund will created by requestor
		/// </summary>
		/// <param name="requestor">Requestor</param>        		
		/// /// <param name="requestor_type">Requestor type</param>
		/// <returns></returns>
		/// /// 
		public Refund CreatedBy(string requestor, RequestorType? requestor_type)
        {
            RequestedBy(requestor, requestor_type);
            return this;
        }
        /// <summary>
		/// Refund will be viewed by/through a channel. Channel type and Channel Identified. The API will check for the presence of this header deciding the source of the request. Most requestor types will have only web as a source.
		/// </summary>	
		/// <param name="channel">Channel</param>        				
		/// <returns></returns>
		public new Refund VideChannel(string channel = null)
        {
            base.VideChannel(channel);
            return this;
        }
        /// <summary>
        /// Override ForCustomer for Refund.
        /// </summary>
        /// <param name="ID_CUSTOMER">CUSTOMER ID</param>
        /// <returns></returns>
        public Refund ForCustomer(String ID_CUSTOMER = null)
        {

            // Only the path data changes here. Unlike PaymentSetup.ForCustomer, no customer field
            // is set.
            if (GetPathParamData() == null)
            {
                SetPathParamData(new PathParamData());
            }
            GetPathParamData().SetIdCustomer(ID_CUSTOMER);

            return this;
        }
        /// <summary>
        /// Override ForPayment for Refund.
        /// </summary>
        /// <param name="ID_Payment">PAYMENT ID</param>
        /// <returns></returns>
        public Refund ForPayment(String ID_Payment = null)
        {
            if (GetPathParamData() == null)
            {
                SetPathParamData(new PathParamData());
            }
            GetPathParamData().SetIdPayment(ID_Payment);
            return this;
        }

        /// <summary>
        /// Create Refund
        /// </summary>
        /// <param name="invocationContext">Invokes the context either in Sync or Async mode </param>
        /// <param name="invocationMode">Create type of sync or async</param>
        /// <param name="apiEndPoint">Provide an Absolute End point, only if caller wants to override the environment setting.</param>
        /// <returns name="refund">Payment Refund Object</returns>
        public Refund Create(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m("Create Refund Start "));

            // The context, mode and endpoint must be attached before the handler runs, because
            // this instance is the handler's only input.
            WithContext(invocationContext, invocationMode, apiEndPoint);

            CreateRefundHandler refundCreationHandler = new CreateRefundHandler();
            // The handler's result is what is returned; this instance is the request it was given.
            return refundCreationHandler.Process(this);
        }
    }
}
