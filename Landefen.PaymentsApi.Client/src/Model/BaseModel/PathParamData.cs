/*
 * Holds the resource ids that fill path segments of a request, one string each for customer,
 * customer account, funding account, payment, payment setup, fee and refund. The class is marked
 * [Serializable] rather than [DataContract], so serializers that honor that attribute include
 * every private field. Each getter and setter passes the string through unchanged, and an id that
 * is never set stays null.
 */
namespace Landefen.PaymentsApi.Client.Model.BaseModel
{
    using System;

    [Serializable]
    public class PathParamData 
    {
        /// <summary>
        /// None of these fields carries a [DataMember] attribute; under [Serializable] all seven
        /// are serialized by field name.
        /// </summary>
        private string idCustomerAccount;
        private string idPayment;
        private string idCustomer;
        private string idFundingAccount;
        private string idFee;
        private string idPaymentSetup;
        private string idRefund;

        public string GetIdFee()
        {
            return idFee;
        }

        public void SetIdFee(string idFee)
        {
            this.idFee = idFee;
        }

        public string GetIdCustomerAccount()
        {
            return idCustomerAccount;
        }

        public void SetIdCustomerAccount(string idCustomerAccount)
        {
            this.idCustomerAccount = idCustomerAccount;
        }

        public string GetIdPayment()
        {
            return idPayment;
        }

        public void SetIdPayment(string idPayment)
        {
            this.idPayment = idPayment;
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

        public string GetIdPaymentSetup()
        {
            return idPaymentSetup;
        }

        public void SetIdPaymentSetup(string idPaymentSetup)
        {
            this.idPaymentSetup = idPaymentSetup;
        }

        public string GetIdRefund()
        {
            return idRefund;
        }

        public void SetIdRefund(string idRefund)
        {
            this.idRefund = idRefund;
        }
    }
}
