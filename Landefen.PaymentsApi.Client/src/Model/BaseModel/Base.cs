/*
 * Holds the request state that the API model objects share: an invocation mode, the endpoint URL
 * derived from it, an InvocationContext, and holders for path, query and form parameters.
 * Subclasses chain the protected helpers VideChannel, RequestedBy and ForClient. Each helper
 * creates the context on first use and then sets one part of it. WithContext resolves the endpoint
 * and merges request-level data into that same context. No helper replaces an existing context, so
 * the calls can come in any order without losing earlier values, and each returns this for
 * chaining.
 */
namespace Landefen.PaymentsApi.Client.Model.BaseModel
{

    using RestSharp;
    using System;
    using Enums;
    using System.Runtime.Serialization;

    [DataContract]
    public class Base 
    {
        private const int MODE_LIVE = 1;
        private const int MODE_SAND_BOX = 2;
        private const int MODE_TEST = 3;

        [DataMember]
        public InvocationMode? invocationMode;
        [DataMember]
        public InvocationContext invocationContext;
        /// <summary>
        /// This field has no [DataMember], so a DataContractSerializer leaves the endpoint out of
        /// the serialized object; SetAPIEndpoint is the shown code that fills it.
        /// </summary>
        public String apiEndPoint;
        [DataMember]
        public PathParamData pathParamData;
        [DataMember]
        public QueryParamData queryParamData;
        [DataMember]
        public FormParamData formParamData;

        public InvocationMode? GetInvocationMode()
        {
            return invocationMode;
        }

        [Obsolete("Internal purpose only")]
        public void SetInvocationMode(InvocationMode? invocationMode = null)
        {
            this.invocationMode = invocationMode;
        }
    
        public InvocationContext GetInvocationContext()
        {
            return invocationContext;
        }

        public void SetInvocationContext(InvocationContext invocationContext)
        {
            this.invocationContext = invocationContext;
        }

        public string GetApiEndPoint()
        {
            return apiEndPoint;
        }

        /// <summary>
        /// If a context is already set, only its channel is overwritten and every other value
        /// stays. The method returns this, typed as Base, so a subclass can keep chaining.
        /// </summary>
        protected Base VideChannel(string channel)
        {
            InvocationContext context = GetInvocationContext();
            if(context == null)
            {
                context = new InvocationContext();
            }
            context.SetChannel(channel);
            SetInvocationContext(context);
            return this;
        }

        /// <summary>
        /// The requestor and its type are always written together, so passing a null requestorType
        /// clears any type set earlier.
        /// </summary>
        protected Base RequestedBy(string requestor, RequestorType? requestorType)
        {
            InvocationContext context = GetInvocationContext();
            if (context == null)
            {
                context = new InvocationContext();
            }
            context.SetRequestor(requestor);
            context.SetRequestorType(requestorType);
            SetInvocationContext(context);
            return this;
        }

        /// <summary>
        /// This follows the same lazy-create pattern as VideChannel, touching only the client key.
        /// </summary>
        protected Base ForClient(string clientKey)
        {
            InvocationContext context = GetInvocationContext();
            if (context == null)
            {
                context = new InvocationContext();
            }
            context.SetClientKey(clientKey);
            SetInvocationContext(context);
            return this;
        }
    
        /// <summary>
        /// Maps the mode to a URL. Null, and any mode other than TEST and SAND_BOX, get the live
        /// host; SAND_BOX gets the sandbox host; only TEST uses the caller's apiEndPoint. For
        /// example, SetAPIEndpoint(InvocationMode.SAND_BOX, "x") ignores "x".
        /// </summary>
        protected Base SetAPIEndpoint(InvocationMode? invocationMode = null, String apiEndPoint = null)
        {
            // The mode is stored even when it is null, so a later call without a mode clears a
            // mode set earlier.
            SetInvocationMode(invocationMode);
            if (invocationMode == null)
            {
                // default to live
                this.apiEndPoint = "https://api.payments-service.example/payments/v1";
            }
            else if (invocationMode == InvocationMode.TEST)
            {
                // With TEST and no apiEndPoint argument, the stored endpoint becomes null.
                this.apiEndPoint = apiEndPoint;
            }
            else if (invocationMode == InvocationMode.SAND_BOX)
            {
                this.apiEndPoint = "https://sbapi.payments-service.example/payments/v1";
            }
            else
            {
                this.apiEndPoint = "https://api.payments-service.example/payments/v1";
            }

            return this;
        }
    
        /// <summary>
        /// The endpoint is resolved first, and request data is then merged into the existing
        /// context, so any channel, client key or requestor set earlier is kept. When request is
        /// null, only the endpoint changes, and the context is left as it was or created empty.
        /// </summary>
        public Base WithContext(InvocationContext request, InvocationMode? invocationMode = null, String apiEndPoint = null)
        {
            SetAPIEndpoint(invocationMode, apiEndPoint);
            InvocationContext context = GetInvocationContext();
            if (context == null)
            {
                context = new InvocationContext();
            }
            if(request != null)
            {
                context.SetAttributes(request.GetAttributes());
                context.SetIdempotentRequestKey(request.GetIdempotentRequestKey());
                // The product is fixed here whatever the request's own product is, and it is set
                // only when a request is given.
                context.SetProduct(Product.LANDEFEN_PAYMENTS);
                context.SetSecret(request.GetSecret());
            }
            SetInvocationContext(context);
            return this;
        }

        public PathParamData GetPathParamData()
        {
            return pathParamData;
        }

        public void SetPathParamData(PathParamData pathParamData)
        {
            this.pathParamData = pathParamData;
        }

        public FormParamData GetFormParamData()
        {
            return formParamData;
        }

        public void SetFormParamData(FormParamData formParamData)
        {
            this.formParamData = formParamData;
        }

        public QueryParamData GetQueryParamData()
        {
            return queryParamData;
        }

        public void SetQueryParamData(QueryParamData queryParamData)
        {
            this.queryParamData = queryParamData;
        }
    }
}
