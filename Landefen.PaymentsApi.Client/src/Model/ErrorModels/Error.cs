/*
 * Holds one API error as three serialized data-contract fields (code, message and the offending
 * field), read and written through get/set pairs. Two static factories build preset errors by
 * creating an empty instance and filling it through the setters.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Model.ErrorModels
{
    /// <summary>
    /// The error object should be available in the exception handling flow from calling Landefen’s API.
    /// </summary>
    [DataContract]
    public class Error
    {
        /// <summary>
        /// Error Code.
        /// </summary>
        [DataMember]
        private string code;

        /// <summary>
        /// Error Message.
        /// </summary>
        [DataMember]
        private string message;

        /// <summary>
        /// The specific error field that has the error.
        /// </summary>
        [DataMember]
        private string field;

        public Error()
        {
        }

        /// <summary>
        /// Stores the three values as given, without checks, so any of them may be null.
        /// </summary>
        public Error(string code, string message, string field)
        {
            this.code = code;
            this.message = message;
            this.field = field;
        }

        public string GetCode()
        {
            return code;
        }

        public void SetCode(string code)
        {
            this.code = code;
        }

        public string GetMessage()
        {
            return message;
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        public string GetField()
        {
            return field;
        }

        public void SetField(string field)
        {
            this.field = field;
        }

        /// <summary>
        /// Builds a new instance on every call, so callers can change the result without affecting
        /// later calls; field stays null here.
        /// </summary>
        public static Error GetTechDifficultiesError()
        {
            Error error = new Error();
            error.SetCode("error_tech_difficulties");
            error.SetMessage("There is a problem processing this request due to technical difficulties.");
            return error;
        }

        public static Error GetFieldError(string field)
        {
            Error error = new Error();
            error.SetCode("error_field");
            error.SetMessage("The error returned if a mandatory field is missing value or if the value is invalid. This is accompanied by the field that caused the error.");
            // The argument is stored unchecked, so passing null yields a field error with no field
            // named.
            error.SetField(field);
            return error;
        }

    }

}
