/*
 * Pairs a search term with a retailer ID.
 */
namespace WeldeMex.PriteRel.Types
{
    public class _AdditionalSearchTerms
    {
        /// <summary>
        /// Defaults to an empty term and retailer 0, so SearchTerm is null only if null is passed
        /// in through the property or the other constructor.
        /// </summary>
        public _AdditionalSearchTerms()
        {
            this.searchTerm = string.Empty;
            this.retailerID = 0;
        }

        public _AdditionalSearchTerms(int retailerID, string searchTerm)
        {
            this.searchTerm = searchTerm;
            this.retailerID = retailerID;
        }

        private string searchTerm;

        public string SearchTerm
        {
            get { return searchTerm; }
            set { searchTerm = value; }
        }

        private int retailerID;

        public int RetailerID
        {
            get { return retailerID; }
            set { retailerID = value; }
        }
    }
}
