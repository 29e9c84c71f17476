using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.ErrorModels;
using Landefen.PaymentsApi.Client.Swagger;
using System;
using System.Net;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Util;
using Landefen.PaymentsApi.Client.Constant;

namespace Landefen.PaymentsApi.Client.Exceptions
{
    /// <summary>
    /// The details of the exception raised, if Landefen API returns a error or if communication encounters an unexpected failure.
    /// </summary>
    [DataContract]
    public class LandefenApiException : Exception
    {
        /// <summary>
        /// DataMember fields are what JsonConvert picks up in GetDebugSummary, so the summary holds
        /// the errors, codes, headers and masked request.
        /// </summary>
        [DataMember] private List<Error> errors = new List<Error>();
        [DataMember] private List<ResponseCode> responseCodes = new List<ResponseCode>();
        [DataMember] private int httpResponseCode;
        [DataMember] private IDictionary<string, string> httpResponseHeaders;
        /// <summary>
        /// Only the masked form of the request is kept; the raw request passed to a constructor is
        /// never stored.
        /// </summary>
        [DataMember] private string maskedClientRequest;

        /// <summary>
        /// Returns the list of errors. In case of unexpected error this method returns a Error object with custom user friendly message and error code.
        /// </summary>
        /// <returns>Returns the list of errors returned by the payment gateway.</returns>
        public List<Error> GetErrors()
        {
            return errors;
        }

        /// <summary>
        /// Returns the response codes of the exception. Each error object returned by the method has a corresponding response code.
        /// </summary>
        /// <returns>Returns the list of response codes returned by the payment gateway.</returns>
        public List<ResponseCode> GetResponseCodes()
        {
            return responseCodes;
        }

        /// <summary>
        /// Returns the HTTP response code of the exception.
        /// </summary>
        /// <returns>Returns the HTTP response code returned by the payment gateway.</returns>
        public int GetHttpResponseCode()
        {
            return httpResponseCode;
        }

        /// <summary>
        /// Returns the client request where sensitive data are masked.
        /// </summary>
        /// <returns>Returns the masked client request.</returns>
        public string GetMaskedClientRequest()
        {
            return maskedClientRequest;
        }

        /// <summary>
        /// Returns the response header of the exception.
        /// </summary>
        /// <returns>Returns the HTTP response header returned by the payment gateway.</returns>
        public IDictionary<string, string> GetHttpResponseHeaders()
        {
            return httpResponseHeaders;
        }

        /// <summary>
        /// Both constructors pass the request through CommonUtil.MaskData before storing it.
        /// </summary>
        public LandefenApiException(string message = null, string clientRequest = null) : base(message)
        {
            maskedClientRequest = CommonUtil.MaskData(clientRequest);
        }
        /// <summary>
        /// The code argument is stored as the HTTP response code; ConstructFromHttpResponse sets it
        /// again from the service's answer.
        /// </summary>
        public LandefenApiException(string message = null, string clientRequest = null, int code = 0, Exception previous = null) :
        base(message, previous)
        {
            maskedClientRequest = CommonUtil.MaskData(clientRequest);
            httpResponseCode = code;
        }

        /// <summary>
        /// Adds field errors and response codes.
        /// </summary>
        public void AddFieldErrorAndResponseCodes(string field, string responseCode)
        {
            // The two lists grow together, so each field error added here has a response code at
            // the same index.
            errors.Add(new Error(RestConstants.ERROR_FIELD_CODE, RestConstants.ERROR_FIELD_MESSAGE, field));
            responseCodes.Add(new ResponseCode(responseCode, RestConstants.ERROR_FIELD_MESSAGE));
        }

        /// <summary>
        /// Returns the default exception with technical difficulties error.
        /// </summary>
        /// <returns>Returns the default exception of type LandefenApiException with technical difficulties error.</returns>
        public LandefenApiException GetDefaultException(string message = null, string clientRequest = null, int code = 0, Exception previous = null)
        {
            // Builds a new exception rather than changing this one, so the caller's error list is
            // left untouched.
            LandefenApiException ex = new LandefenApiException(message, clientRequest, code, previous);
            ex.errors.Add(Error.GetTechDifficultiesError());
            return ex;
        }

        /// <summary>
        /// With a null apiException the result carries no errors, a zero HTTP code, null headers
        /// and an empty response code list.
        /// </summary>
        public static LandefenApiException ConstructFromHttpResponse(ApiException apiException = null, string clientRequest = null)
        {
            // The gateway exception is kept as InnerException, and its HTTP status code is reused
            // as the exception code.
            LandefenApiException newEx = new LandefenApiException(apiException != null ? apiException.Message : null, clientRequest, apiException != null ? apiException.ErrorCode : 0, apiException);
            String[] responseCodes = null;
            String[] responseTexts = null;
            if (apiException != null)
            {
                newEx.httpResponseCode = apiException.ErrorCode;
                newEx.httpResponseHeaders = apiException.Headers;

                // Only these statuses have their body unwrapped into errors; for any other status
                // the error list stays empty.
                if (apiException.ErrorCode == (int)HttpStatusCode.BadRequest || apiException.ErrorCode == (int)HttpStatusCode.UnprocessableEntity || apiException.ErrorCode == (int)HttpStatusCode.InternalServerError || apiException.ErrorCode == (int)HttpStatusCode.Conflict)
                {
                    //Wrap the errors
                    newEx.errors = ResponseWrapper.WrapErrors(apiException);
                }
                if (apiException.Headers != null)
                {
                    //Add response codes
                    if (apiException.Headers.ContainsKey(HttpParamConstants.RESPONSE_CODES) && apiException.Headers[HttpParamConstants.RESPONSE_CODES] != null)
                    {
                        // Response codes are comma separated, for example "405,406" gives two
                        // codes.
                        responseCodes = apiException.Headers[HttpParamConstants.RESPONSE_CODES].Split(RestConstants.RESPONSE_CODES_DELIMITER);
                    }
                    else
                    {
                        // A missing or null header becomes an empty array so the length check
                        // below does not fail on null.
                        responseCodes = new string[] { };
                    }
                    if (apiException.Headers.ContainsKey(HttpParamConstants.RESPONSE_TEXT) && apiException.Headers[HttpParamConstants.RESPONSE_TEXT] != null)
                    {
                        // Response texts are separated by '|' rather than a comma, so a text can
                        // hold commas.
                        responseTexts = apiException.Headers[HttpParamConstants.RESPONSE_TEXT].Split(RestConstants.RESPONSE_TEXT_DELIMITER);
                    }
                    else
                    {
                        responseTexts = new string[] { };
                    }
                    // Codes and texts are paired by position and only when the counts match; two
                    // codes with one text add nothing.
                    if (responseCodes.Length > 0 && responseTexts.Length > 0 && responseCodes.Length == responseTexts.Length)
                    {
                        for (int i = 0; i < responseCodes.Length; i++)
                        {
                            newEx.responseCodes.Add(new ResponseCode(responseCodes[i], responseTexts[i]));
                        }
                    }
                }
            }
            return newEx;
        }

        public string GetDebugSummary()
        {
            // The serialized JSON is masked again before encoding, and Base64 keeps the summary on
            // one line for logs.
            return Base64Encode(CommonUtil.MaskData(JsonConvert.SerializeObject(this)));
        }

        private static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }
    }
}
