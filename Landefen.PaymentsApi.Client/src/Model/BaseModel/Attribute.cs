/*
 * Holds one key/value string pair for data-contract serialization; either part can be replaced
 * later through its setter.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Model.BaseModel
{
    [DataContract]
    public class Attribute
    {
        [DataMember] private string key;

        [DataMember] private string value;

        /// <summary>
        /// Leaves both key and value null until SetKey and SetValue are called.
        /// </summary>
        public Attribute() { }

        public Attribute(string key, string value)
        {
            this.key = key;
            this.value = value;
        }

        public string GetKey()
        {
            return key;
        }

        public void SetKey(string key)
        {
            this.key = key;
        }

        public string GetValue()
        {
            return value;
        }

        public void SetValue(string value)
        {
            this.value = value;
        }
    }
}
