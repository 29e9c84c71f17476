/*
 * Collects search criteria for listing payments, payment setups, customers and accounts: paging
 * and index bounds, ids, dates, customer identity fields, and sets of status and type enum values.
 * Every scalar criterion, including page size, indexes and dates, is held as a string, so nothing
 * is parsed or range-checked here. Status criteria go through overloads of SetStatus. The HashSet
 * overloads replace the stored set. The single-value overloads add to the stored set and create it
 * on first use. Each field is private and marked [DataMember] with no explicit Name, so a
 * DataContractSerializer writes it under its field name.
 */
namespace Landefen.PaymentsApi.Client.Model.BaseModel
{

    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Enums;

    [DataContract]
    public class FilterData
    {
        /// <summary>
        /// Page size is kept as text, so any string is accepted and no numeric or range check is
        /// made.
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
        /// The date bounds are plain strings with no format enforced in this class.
        /// </summary>
        [DataMember]
        private string fromDate;

        [DataMember]
        private string toDate;

        /// <summary>
        /// The index bounds are strings too, so a from index above the to index passes through
        /// unchanged.
        /// </summary>
        [DataMember]
        private string fromIndex;

        [DataMember]
        private string toIndex;

        [DataMember]
        private string queryId;

        [DataMember]
        private string ssn;

        [DataMember]
        private string email;

        [DataMember]
        private string accountNumber;

        [DataMember]
        private string abaRoutingNumber;

        [DataMember]
        private string customerReference;

        /// <summary>
        /// Each set stays null until a setter runs. A null set and an empty set are different
        /// states, because the single-value SetStatus overloads create a new set only when the
        /// stored one is null.
        /// </summary>
        [DataMember]
        private HashSet<PaymentSetupStatus> paymentSetupStatus;

        /// <summary>
        /// This field has the same name as its enum type. Where a type is expected, PaymentStatus
        /// still resolves to the enum; GetPaymentStatus and the PaymentStatus overloads of
        /// SetStatus read and write this field.
        /// </summary>
        [DataMember]
        private HashSet<PaymentStatus> PaymentStatus;

        [DataMember]
        private HashSet<PaymentScheduleType> paymentScheduleType;

        /// <summary>
        /// Unlike the other schedule criteria, this set holds raw strings, so its values are not
        /// limited to an enum.
        /// </summary>
        [DataMember]
        private HashSet<string> txnPymntSchldType;
        
        [DataMember]
        private HashSet<PaymentSetupScheduleType> paymentSetupScheduleType;

        [DataMember]
        private HashSet<CustomerStatus> customerStatus;

        [DataMember]
        private HashSet<FundingAccountType> accountType;

        [DataMember]
        private HashSet<FundingAccountStatus> fundingAccountStatus;

        /// <summary>
        /// This is a single nullable value rather than a set, so only one subtype can be filtered
        /// on at a time; null means not set.
        /// </summary>
        [DataMember]
        private FundingAccountSubtype? accountSubtype;

        [DataMember]
        private HashSet<CustomerAccountStatus> customerAccountStatus;

        public string GetQueryId()
        {
            return queryId;
        }

        public HashSet<PaymentSetupStatus> GetPaymentSetupStatus()
        {
            return paymentSetupStatus;
        }

        /// <summary>
        /// SetStatus is overloaded by element type, and overload resolution picks this one for a
        /// HashSet&lt;PaymentSetupStatus&gt;. The caller's set is stored by reference, so later
        /// changes the caller makes to it show up here.
        /// </summary>
        public void SetStatus(HashSet<PaymentSetupStatus> paymentSetupStatus)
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
        /// Replaces the whole payment status set, discarding any values added one at a time before.
        /// </summary>
        public void SetStatus(HashSet<PaymentStatus> paymentStatus)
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

        public string GetaccountNumber()
        {
            return accountNumber;
        }

        public void SetAccountNumber(string accountNumber)
        {
            this.accountNumber = accountNumber;
        }

        public HashSet<CustomerStatus> GetCustomerStatus()
        {
            return customerStatus;
        }

        /// <summary>
        /// Replaces the customer status set; passing null clears it, and the next single-value add
        /// then starts a new set.
        /// </summary>
        public void SetStatus(HashSet<CustomerStatus> customerStatus)
        {
            this.customerStatus = customerStatus;
        }

        public HashSet<CustomerAccountStatus> GetCustomerAccountStatus()
        {
            return customerAccountStatus;
        }

        public void SetStatus(HashSet<CustomerAccountStatus> customerAccountStatus)
        {
            this.customerAccountStatus = customerAccountStatus;
        }

        public HashSet<FundingAccountStatus> GetFundingAccountStatus()
        {
            return fundingAccountStatus;
        }

        public void SetStatus(HashSet<FundingAccountStatus> fundingAccountStatus)
        {
            this.fundingAccountStatus = fundingAccountStatus;
        }

        public string GetCustomerReference()
        {
            return customerReference;
        }

        public void SetCustomerReference(string customerReference)
        {
            this.customerReference = customerReference;
        }

        public string GetSsn()
        {
            return ssn;
        }

        public void SetSsn(string ssn)
        {
            this.ssn = ssn;
        }

        public string GetEmail()
        {
            return email;
        }

        public void SetEmail(string email)
        {
            this.email = email;
        }

        public FundingAccountSubtype? GetAccountSubtype()
        {
            return accountSubtype;
        }

        public void SetAccountSubtype(FundingAccountSubtype? accountSubType)
        {
            accountSubtype = accountSubType;
        }

        public string GetAbaRoutingNumber()
        {
            return abaRoutingNumber;
        }

        public void SetAbaRoutingNumber(string abaRoutingNumber)
        {
            this.abaRoutingNumber = abaRoutingNumber;
        }

        public HashSet<FundingAccountType> GetAccountType()
        {
            return accountType;
        }

        public void SetAccountType(HashSet<FundingAccountType> accountType)
        {
            this.accountType = accountType;
        }

        /// <summary>
        /// Adds one status to the stored set. If no set exists, a one-element set is created;
        /// otherwise the value goes into the existing set, which changes in place any HashSet
        /// passed earlier to SetStatus. Duplicates are dropped by the HashSet, so adding A, then B,
        /// then A again leaves {A, B}.
        /// </summary>
        public void SetStatus(CustomerStatus customerStatus)
        {
            HashSet<CustomerStatus> statuses = GetCustomerStatus();
            if (statuses == null)
            {
                statuses = new HashSet<CustomerStatus>() { customerStatus };
            }
            else
            {
                statuses.Add(customerStatus);
            }
            // Stores the set through the HashSet overload; when the set already existed, this
            // reassigns the same instance.
            SetStatus(statuses);
        }

        /// <summary>
        /// Uses the same add-or-create pattern as the CustomerStatus overload, for the customer
        /// account status set.
        /// </summary>
        public void SetStatus(CustomerAccountStatus customerAccountStatus)
        {
            HashSet<CustomerAccountStatus> statuses = GetCustomerAccountStatus();
            if (statuses == null)
            {
                statuses = new HashSet<CustomerAccountStatus>() { customerAccountStatus };
            }
            else
            {
                statuses.Add(customerAccountStatus);
            }
            SetStatus(statuses);
        }

        /// <summary>
        /// Uses the same add-or-create pattern, for the funding account status set.
        /// </summary>
        public void SetStatus(FundingAccountStatus fundingAccountStatus)
        {
            HashSet<FundingAccountStatus> statuses = GetFundingAccountStatus();
            if (statuses == null)
            {
                statuses = new HashSet<FundingAccountStatus>() { fundingAccountStatus };
            }
            else
            {
                statuses.Add(fundingAccountStatus);
            }
            SetStatus(statuses);
        }

        /// <summary>
        /// Uses the same add-or-create pattern for payment statuses. It leaves the separate payment
        /// setup status set untouched.
        /// </summary>
        public void SetStatus(PaymentStatus paymentStatus)
        {
            HashSet<PaymentStatus> statuses = GetPaymentStatus();
            if (statuses == null)
            {
                statuses = new HashSet<PaymentStatus>() { paymentStatus };
            }
            else
            {
                statuses.Add(paymentStatus);
            }
            SetStatus(statuses);
        }

        /// <summary>
        /// Uses the same add-or-create pattern, for the payment setup status set.
        /// </summary>
        public void SetStatus(PaymentSetupStatus paymentSetupStatus)
        {
            HashSet<PaymentSetupStatus> statuses = GetPaymentSetupStatus();
            if (statuses == null)
            {
                statuses = new HashSet<PaymentSetupStatus>() { paymentSetupStatus };
            }
            else
            {
                statuses.Add(paymentSetupStatus);
            }
            SetStatus(statuses);
        }
    }
}
