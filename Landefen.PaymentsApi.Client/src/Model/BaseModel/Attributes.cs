/*
 * Collects key/value pairs in a list, with each Add wrapping its two strings in a new Attribute;
 * duplicate keys are kept as separate entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Model.BaseModel
{
    [DataContract]
    public class Attributes
    {
        [DataMember] private readonly List<Attribute> list;

        public Attributes()
        {
            list = new List<Attribute>();
        }

        public Attributes(string key, string value)
        {
            list = new List<Attribute> {new Attribute(key, value)};
        }

        public void Add(string key, string value)
        {
            list.Add(new Attribute(key, value));
        }

        /// <summary>
        /// Returns the internal list itself, so any change the caller makes shows up here.
        /// </summary>
        public List<Attribute> GetList()
        {
            return list;
        }
    }
}
