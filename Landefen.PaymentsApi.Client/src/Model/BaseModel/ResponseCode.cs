/*
 * A serializable pair of a response code and its text, with plain getters and setters.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Model.BaseModel
{
    [DataContract]
    public class ResponseCode
    {
        /// <summary>
        /// DataContractSerializer includes these private fields because they carry DataMember, so
        /// renaming them changes the serialized member names.
        /// </summary>
        [DataMember]
        private string code;
        [DataMember]
        private string text;

        public ResponseCode(string code, string text)
        {
            this.code = code;
            this.text = text;
        }

        public string GetCode()
        {
            return this.code;
        }

        public void SetCode(string code)
        {
            this.code = code;
        }

        public string GetText()
        {
            return this.text;
        }

        public void SetText(string text)
        {
            this.text = text;
        }
    }
}
