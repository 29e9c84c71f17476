/*
 * Carries three strings from a payment response: an auth code, a response code and a message. Each
 * is a data-contract member with a public setter and getter, and nothing is parsed or checked.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Model.PaymentModels
{
    /// <summary>
    /// DataMember on the private fields lets the serializer fill them directly, without calling the
    /// setters.
    /// </summary>
    [DataContract]
    public class PaymentNetworkResponse
    {
        [DataMember]
        private string payment_auth_code;
        [DataMember]
        private string payment_response_code;
        [DataMember]
        private string payment_response_msg;

        public void SetPaymentAuthCode(string payment_auth_code)
        {
            this.payment_auth_code = payment_auth_code;
        }

        public void SetPaymentResponseCode(string payment_response_code)
        {
            this.payment_response_code = payment_response_code;
        }

        public void SetPaymentResponseMsg(string payment_response_msg)
        {
            this.payment_response_msg = payment_response_msg;
        }

        public string GetPaymentAuthCode()
        {
            return payment_auth_code;
        }

        public string GetPaymentResponseCode()
        {
            return payment_response_code;
        }

        public string GetPaymentResponseMsg()
        {
            return payment_response_msg;
        }
    }
}
