using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A fee payment as the service answers it; the same members as a payment.
    /// </summary>
    [DataContract]
    public class FeePaymentResponse : PaymentResponse
    {
    }
}
