/*
 * Declares the MainTest class in the client's Test namespace; the class has no fields or methods,
 * so it adds no behavior to the client.
 */
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Model.RefundModels;

namespace Landefen.PaymentsApi.Client.Test
{
    class MainTest
    {
    }
}
