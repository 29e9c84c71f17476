/*
 * Holds customer and account fields sent as form parameters: identity values, account and routing
 * numbers, a reference, sets of customer, account and funding statuses and types, and one account
 * subtype. Each member is a private [DataMember] field with a get and set pair that stores or
 * returns the value as given. Sets are therefore shared with the caller, not copied, and no format
 * is checked. Unlike FilterData, this class has no single-value add method, so a caller builds
 * each status set and passes it in whole.
 */
namespace Landefen.PaymentsApi.Client.Model.BaseModel
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using Enums;

    [DataContract]
    public class FormParamData 
    {
        [DataMember]
        private string ssn;
        [DataMember]
        private string email;
        /// <summary>
        /// Customer account and funding account numbers are kept in separate fields here, whereas
        /// FilterData has a single accountNumber.
        /// </summary>
        [DataMember]
        private string customerAccountNumber;
        [DataMember]
        private string fundingAccountNumber;
        [DataMember]
        private string abaRoutingNumber;
        [DataMember]
        private string customerReference;
        /// <summary>
        /// Each set stays null until set, and each set setter replaces the whole set.
        /// </summary>
        [DataMember]
        private HashSet<CustomerStatus> customerStatus;
        [DataMember]
        private HashSet<FundingAccountType> accountType;
        [DataMember]
        private HashSet<FundingAccountStatus> fundingAccountStatus;
        /// <summary>
        /// This is a nullable single value; null means no subtype was given.
        /// </summary>
        [DataMember]
        private FundingAccountSubtype? accountSubtype;
        [DataMember]
        private HashSet<CustomerAccountStatus> customerAccountStatus;
    
        public string GetCustomerAccountNumber()
        {
            return customerAccountNumber;
        }

        public void SetCustomerAccountNumber(string customerAccountNumber)
        {
            this.customerAccountNumber = customerAccountNumber;
        }

        public string GetFundingAccountNumber()
        {
            return fundingAccountNumber;
        }

        public void SetFundingAccountNumber(string fundingAccountNumber)
        {
            this.fundingAccountNumber = fundingAccountNumber;
        }

        public HashSet<CustomerStatus> GetCustomerStatus()
        {
            return customerStatus;
        }

        /// <summary>
        /// Stores the caller's set by reference, so later changes to that set show up here too.
        /// </summary>
        public void SetCustomerStatus(HashSet<CustomerStatus> customerStatus)
        {
            this.customerStatus = customerStatus;
        }

        public HashSet<CustomerAccountStatus> GetCustomerAccountStatus()
        {
            return customerAccountStatus;
        }

        public void SetCustomerAccountStatus(HashSet<CustomerAccountStatus> customerAccountStatus)
        {
            this.customerAccountStatus = customerAccountStatus;
        }

        public HashSet<FundingAccountStatus> GetFundingAccountStatus()
        {
            return fundingAccountStatus;
        }

        public void SetFundingAccountStatus(HashSet<FundingAccountStatus> fundingAccountStatus)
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

        /// <summary>
        /// The parameter is spelled accountSubType while the field is accountSubtype, so the
        /// assignment needs no this. prefix to tell them apart.
        /// </summary>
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
    }
}
