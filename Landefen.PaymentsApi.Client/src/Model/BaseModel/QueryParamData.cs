/*
 * Holds query-string criteria for list calls: page size, index and date ranges, ids, confirmation
 * number, query id, and sets of payment status, setup status and schedule type values. It mirrors
 * the query part of FilterData but gives each field one plainly named setter. So no overload
 * chooses between status types, and no method adds a single value. All fields are private
 * [DataMember] strings or sets, stored and returned by reference without checks.
 */
namespace Landefen.PaymentsApi.Client.Model.BaseModel
{

    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Enums;

    [DataContract]
    public class QueryParamData
    {

        /// <summary>
        /// Page size and the from/to indexes are strings, so non-numeric input, or a from index
        /// above the to index, passes through unchanged.
        /// </summary>
        [DataMember]   
        private string pageSize;
        [DataMember]
        private string idCustomer;
        [DataMember]
        private string idFundingAccount;
        [DataMember]
        private string idCustomerAccount;
        [DataMember]
        private string confirmationNumber;
        /// <summary>
        /// The dates are plain strings with no format enforced here.
        /// </summary>
        [DataMember]
        private string fromDate;
        [DataMember]
        private string toDate;
        [DataMember]
        private string fromIndex;
        [DataMember]
        private string toIndex;
        [DataMember]
        private string queryId;
        [DataMember]
        private HashSet<PaymentSetupStatus> paymentSetupStatus;
        /// <summary>
        /// This capitalized field has the same name as the PaymentStatus enum; GetPaymentStatus and
        /// SetPaymentStatus read and write it.
        /// </summary>
        [DataMember]
        private HashSet<PaymentStatus> PaymentStatus;
        [DataMember]
        private HashSet<PaymentScheduleType> paymentScheduleType;
        /// <summary>
        /// This is a string set, unlike the enum-typed schedule sets, so any value can be sent.
        /// </summary>
        [DataMember]
        private HashSet<string> txnPymntSchldType;

        [DataMember]
        private HashSet<PaymentSetupScheduleType> paymentSetupScheduleType;

        public string GetQueryId()
        {
            return queryId;
        }

        public HashSet<PaymentSetupStatus> GetPaymentSetupStatus()
        {
            return paymentSetupStatus;
        }

        /// <summary>
        /// Replaces the stored set with the caller's instance; passing null clears the criterion.
        /// </summary>
        public void SetPaymentSetupStatus(HashSet<PaymentSetupStatus> paymentSetupStatus)
        {
            this.paymentSetupStatus = paymentSetupStatus;
        }

        public void SetQueryId(string queryId)
        {
            this.queryId = queryId;
        }

        public string GetPageSize()
        {
            return pageSize;
        }

        public void SetPageSize(string pageSize)
        {
            this.pageSize = pageSize;
        }

        public string GetIdCustomer()
        {
            return idCustomer;
        }

        public void SetIdCustomer(string idCustomer)
        {
            this.idCustomer = idCustomer;
        }

        public string GetIdFundingAccount()
        {
            return idFundingAccount;
        }

        public void SetIdFundingAccount(string idFundingAccount)
        {
            this.idFundingAccount = idFundingAccount;
        }

        public string GetIdCustomerAccount()
        {
            return idCustomerAccount;
        }

        public void SetIdCustomerAccount(string idCustomerAccount)
        {
            this.idCustomerAccount = idCustomerAccount;
        }

        public string GetConfirmationNumber()
        {
            return confirmationNumber;
        }

        public void SetConfirmationNumber(string confirmationNumber)
        {
            this.confirmationNumber = confirmationNumber;
        }

        public HashSet<PaymentStatus> GetPaymentStatus()
        {
            return PaymentStatus;
        }

        /// <summary>
        /// This class has no single-value overload, so to add one status a caller fetches the set,
        /// creates it if it is null, adds the value, and stores it back.
        /// </summary>
        public void SetPaymentStatus(HashSet<PaymentStatus> paymentStatus)
        {
            this.PaymentStatus = paymentStatus;
        }

        public HashSet<PaymentScheduleType> GetPaymentScheduleType()
        {
            return paymentScheduleType;
        }

        public void SetPaymentScheduleType(HashSet<PaymentScheduleType> paymentScheduleType)
        {
            this.paymentScheduleType = paymentScheduleType;
        }

        public string GetFromDate()
        {
            return fromDate;
        }

        public void SetFromDate(string fromDate)
        {
            this.fromDate = fromDate;
        }

        public string GetToDate()
        {
            return toDate;
        }

        public void SetToDate(string toDate)
        {
            this.toDate = toDate;
        }

        public string GetFromIndex()
        {
            return fromIndex;
        }

        public void SetFromIndex(string fromIndex)
        {
            this.fromIndex = fromIndex;
        }

        public string GetToIndex()
        {
            return toIndex;
        }

        public void SetToIndex(string toIndex)
        {
            this.toIndex = toIndex;
        }

        public HashSet<PaymentSetupScheduleType> GetPaymentSetupScheduleType()
        {
            return paymentSetupScheduleType;
        }

        /// <summary>
        /// Like the other set setters, this keeps the caller's instance rather than a copy.
        /// </summary>
        public void SetPaymentSetupScheduleType(HashSet<PaymentSetupScheduleType> paymentSetupScheduleType)
        {
            this.paymentSetupScheduleType = paymentSetupScheduleType;
        }

        public HashSet<string> GetTxnPymntSchldType()
        {
            return txnPymntSchldType;
        }

        public void SetTxnPymntSchldType(HashSet<string> txnPymntSchldType)
        {
            this.txnPymntSchldType = txnPymntSchldType;
        }
    }
}
