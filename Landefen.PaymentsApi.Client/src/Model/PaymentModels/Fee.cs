/*
 * Holds one fee as data-contract fields. The caller supplies only the amount through the
 * constructor, while id, url and fee type are filled through Obsolete-marked setters and read back
 * through plain getters.
 */
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using System;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Model.PaymentModels
{
    [DataContract]
    public class Fee
    {

        [DataMember]
        private string id;

        [DataMember]
        private string url;

        [DataMember]
        private string fee_amount;

        /// <summary>
        /// Nullable so an unset fee type stays null rather than taking an enum member by default.
        /// </summary>
        [DataMember]
        private FeeType? fee_type;

        /// <summary>
        /// The amount is stored exactly as given, unparsed, so a new Fee has an amount and a null
        /// id, url and type.
        /// </summary>
        public Fee(string feeAmount)
        {
            this.fee_amount = feeAmount;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetId(string id)
        {
            this.id = id;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetUrl(string url)
        {
            this.url = url;
        }

        [Obsolete("This method is for internal Purposeonly.")]
        public void SetFeeType(FeeType? feeType)
        {
            this.fee_type = feeType;
        }

        public string GetFeeAmount()
        {
            return fee_amount;
        }

        public FeeType? GetFeeType()
        {
            return fee_type;
        }

        public string GetId()
        {
            return id;
        }

        public string GetUrl()
        {
            return url;
        }
    }
}
