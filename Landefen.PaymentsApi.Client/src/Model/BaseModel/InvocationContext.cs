/*
 * Carries per-call metadata for a request: secret, timestamp, idempotency key, channel, client
 * key, requestor and its type, product and attributes, plus fields for a request UUID, response
 * codes and response text. Base creates one lazily and fills it piecemeal through its chaining
 * helpers and WithContext, which copies the secret, key and attributes from a context the caller
 * supplies. The class only stores and returns values; it validates nothing and sets no defaults.
 */
namespace Landefen.PaymentsApi.Client.Model.BaseModel
{
    using System.Runtime.Serialization;
    using Enums;

    [DataContract]
    public class InvocationContext 
    {
        /// <summary>
        /// The secret has no [DataMember], so a DataContractSerializer omits it from serialized
        /// output, even though Base.WithContext copies it in.
        /// </summary>
        private string secret;
        [DataMember]
        private string timeStamp;
        [DataMember]
        private string idempotentRequestKey;
        [DataMember]
        private string channel;
        [DataMember]
        private string clientKey;
        [DataMember]
        private string requestor;
        /// <summary>
        /// The product is nullable so that an unset product can be told apart from any enum value;
        /// Base.WithContext fills it.
        /// </summary>
        [DataMember]
        private Product? product;
        [DataMember]
        private RequestorType? requestorType;
        /// <summary>
        /// Attributes is held by reference; Base.WithContext passes the same object from the
        /// request's context into this one.
        /// </summary>
        [DataMember]
        private Attributes attributes;
        [DataMember]
        private string requestUUID;
        [DataMember]
        private string responseCodes;
        [DataMember]
        private string responseText;

        /// <summary>
        /// Leaves every field null, which is the empty state Base's helpers start from when they
        /// create a context on demand.
        /// </summary>
        public InvocationContext()
        {
        }

        /// <summary>
        /// Sets only the secret, key and attributes; every other field stays null.
        /// </summary>
        public InvocationContext(string secret, string idempotentRequestKey, Attributes attributes)
        {
            this.secret = secret;
            this.idempotentRequestKey = idempotentRequestKey;
            this.attributes = attributes;
        }

        public string GetTimeStamp()
        {
            return timeStamp;
        }

        public void SetTimeStamp(string timeStamp)
        {
            this.timeStamp = timeStamp;
        }

        public string GetIdempotentRequestKey()
        {
            return idempotentRequestKey;
        }

        public void SetIdempotentRequestKey(string idempotentRequestKey)
        {
            this.idempotentRequestKey = idempotentRequestKey;
        }

        public Attributes GetAttributes()
        {
            return attributes;
        }

        public void SetAttributes(Attributes attributes)
        {
            this.attributes = attributes;
        }

        public string GetRequestUUID()
        {
            return requestUUID;
        }

        public void SetRequestUUID(string requestUUID)
        {
            this.requestUUID = requestUUID;
        }

        public string GetResponseCodes()
        {
            return responseCodes;
        }

        public void SetResponseCodes(string responseCodes)
        {
            this.responseCodes = responseCodes;
        }

        public string GetResponseText()
        {
            return responseText;
        }

        public void SetResponseText(string responseText)
        {
            this.responseText = responseText;
        }

        public string GetSecret()
        {
            return secret;
        }

        public void SetSecret(string secret)
        {
            this.secret = secret;
        }

        public string GetChannel()
        {
            return channel;
        }

        public void SetChannel(string channel)
        {
            this.channel = channel;
        }

        public string GetClientKey()
        {
            return clientKey;
        }

        public void SetClientKey(string clientKey)
        {
            this.clientKey = clientKey;
        }

        public string GetRequestor()
        {
            return requestor;
        }

        public void SetRequestor(string requestor)
        {
            this.requestor = requestor;
        }

        public Product? GetProduct()
        {
            return product;
        }

        public void SetProduct(Product? product)
        {
            this.product = product;
        }

        public RequestorType? GetRequestorType()
        {
            return requestorType;
        }

        public void SetRequestorType(RequestorType? requestorType)
        {
            this.requestorType = requestorType;
        }
    }
}
