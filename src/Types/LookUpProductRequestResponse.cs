/*
 * A data-contract record answering a product lookup: the seller ID, the seller's product page URL,
 * the matched product ID and whether the product is new.
 */
using System.Runtime.Serialization;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// DataContract serialization writes only the four DataMember properties, under their property
    /// names, through their getters and setters.
    /// </summary>
    [DataContract]
    public class LookUpProductRequestResponse
    {
        private int sellerID;
        private string sellerProductPageURL;
        private int selveriaProductID;
        private bool newProduct;

        [DataMember]
        public int SellerID
        {
            get { return this.sellerID; }
            set { this.sellerID = value; }
        }

        [DataMember]
        public string SellerProductPageURL
        {
            get { return this.sellerProductPageURL; }
            set { this.sellerProductPageURL = value; }
        }

        [DataMember]
        public int SelveRiaProductID
        {
            get { return this.selveriaProductID; }
            set { this.selveriaProductID = value; }
        }

        [DataMember]
        public bool NewProduct
        {
            get { return this.newProduct; }
            set { this.newProduct = value; }
        }
    }
}
