/*
 * Plain holder for one commission line: commission and transaction IDs, quantity, sale amount,
 * item discount, commission amount, seller SKU, a details flag and an optional product ID. It
 * carries no serialization attributes. It does not check the amounts or compute one amount from
 * another.
 */
using System.Web.Services;

namespace WeldeMex.PriteRel.Types
{
    public class CommissionRecord
    {
        private string commisisonID;
        private string transactionID;
        private int quantity;
        /// <summary>
        /// Money values are decimal, so sums avoid binary floating-point rounding.
        /// </summary>
        private decimal commissionAmount;
        private decimal amount;
        private string sellerSKU;
        private decimal itemDiscount;
        private bool hasDetails;
        /// <summary>
        /// Nullable, unlike the other numeric fields, so an unset product ID stays null rather than
        /// 0.
        /// </summary>
        private int? productID;

        public bool HasDetails
        {
            get
            {
                return hasDetails;
            }
            set
            {
                hasDetails = value;
            }
        }

        public string CommissionID
        {
            get { return commisisonID; }
            set { commisisonID = value; }
        }

        public string TransactionID
        {
            get { return transactionID; }
            set { transactionID = value; }
        }

        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        public string SellerSku
        {
            get { return sellerSKU; }
            set { sellerSKU = value; }
        }

        public decimal ItemDiscount
        {
            get { return itemDiscount; }
            set { itemDiscount = value; }
        }

        public decimal CommissionAmount
        {
            get { return commissionAmount; }
            set { commissionAmount = value; }
        }

        public int? ProductID
        {
            get { return productID; }
            set { productID = value; }
        }
    }
}
