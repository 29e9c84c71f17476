/*
 * Fetches one customer by id. Process validates the path id and the invocation context, then
 * CallAPI sends the get request and wraps the reply into a Customer. All validation errors are
 * gathered into one LandefenApiException, which is thrown before any request is sent. API-layer
 * errors and other failures are rethrown as LandefenApiException with the masked request JSON
 * attached.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using System;
using System.Net;

namespace Landefen.PaymentsApi.Client.Handler.CustomerHandler
{
    public class GetCustomerHandler
    {
        
        private static readonly ILog log = LogManager.GetLogger<GetCustomerHandler>();

        public Customer Process(Customer customer)
        {
            log.Debug(m => m("Process method start "));

            Validate(customer);
            return CallAPI(customer);
        }
        
        private Customer CallAPI(Customer customer)
        {
            Customer customerResponse = null;

            // The masked request text is prepared before the try block so that both catch clauses
            // can include it.
            String rqString = CommonUtil.MaskData(JsonConvert.SerializeObject(customer));

            try { 
                log.Debug(m => m("Call API Start "));


                // When reached through Process, path param data is non-null here, because Validate
                // records an error and throws when it is missing.
                ApiResponse<CustomerResponse> cusRes = APIFactory.GetCustomerApi(customer).GetCustomer(
                        customer.GetInvocationContext().GetChannel(), customer.GetInvocationContext().GetClientKey(),
                        EnumUtil.ToValue(customer.GetInvocationContext().GetProduct()), TimeUtil.GetTimeStamp(),
                        customer.GetInvocationContext().GetIdempotentRequestKey(), customer.GetInvocationContext().GetRequestor(),
                        EnumUtil.ToValue(customer.GetInvocationContext().GetRequestorType()),
                        customer.GetPathParamData().GetIdCustomer(), RequestWrapper.WrapXOPAYHeaders(customer.GetInvocationContext().GetAttributes()));
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(cusRes))));

                customerResponse = ResponseWrapper.WrapCustomerResponse(customer, cusRes);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);
                // API-layer failures keep the details that ConstructFromHttpResponse extracts from
                // the ApiException.
                throw LandefenApiException.ConstructFromHttpResponse(e, rqString);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                // Any other failure is reported as status 500, with the original exception kept as
                // the inner exception.
                throw new LandefenApiException(e.Message,rqString,(int)HttpStatusCode.InternalServerError, e);
            }

            log.Debug(m => m("Call API End "));

            return customerResponse;

            }

        private void Validate(Customer customer)
        {
            log.Debug(m => m("Validate Start "));

            String rqString = CommonUtil.MaskData(JsonConvert.SerializeObject(customer));
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.",rqString);


            // Missing path data records the same error code under "ID_CUSTOMER" as an invalid id
            // does.
            if (customer.GetPathParamData() != null)
                ValidationUtil.ValidateId(customer.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
            else
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);

            ValidationUtil.ValidateInvocationContext(customer.GetInvocationContext(), exception);

            // Invocation-context errors and id errors end up in the same exception and are thrown
            // together.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }

            log.Debug(m => m("Validate End "));
        }
    }
}
