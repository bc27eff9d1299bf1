namespace WeldeMex.PriteRel.PSTextIndex {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TextIndexServiceSoapClient : System.ServiceModel.ClientBase<TextIndexServiceSoap>, TextIndexServiceSoap {
        
        public TextIndexServiceSoapClient() {
        }
        
        public SearchJobResults Search1(string query, string[] keywords, CountryTypes country, bool trace) {
            return base.Channel.Search1(query, keywords, country, trace);
        }
        
        public SearchJobResults Search2(string query, string[] keywords, CountryTypes country, int maxCount, bool trace) {
            return base.Channel.Search2(query, keywords, country, maxCount, trace);
        }
        
        public SearchJobResults Search3(string query, string[] keywords, CountryTypes country, int maxCount, int[] manufactureres, WeldeMex.PriteRel.PSTextIndex.IDListType manufactureresListType, int[] categories, WeldeMex.PriteRel.PSTextIndex.IDListType categoriesListType, int[] attributes, WeldeMex.PriteRel.PSTextIndex.IDListType attributesListType, decimal minPrice, decimal maxPrice, bool trace) {
            return base.Channel.Search3(query, keywords, country, maxCount, manufactureres, manufactureresListType, categories, categoriesListType, attributes, attributesListType, minPrice, maxPrice, trace);
        }
        
        public OfferSearchResult OfferSearch(string[] keywords, CountryTypes country, int maxCount, int[] manufactureres, IDListType manufactureresListType, int[] categories, IDListType categoriesListType, int[] products, IDListType productsListType, int[] sellers, IDListType sellersListType, bool trace) {
            return base.Channel.OfferSearch(keywords, country, maxCount, manufactureres, manufactureresListType, categories, categoriesListType, products, productsListType, sellers, sellersListType, trace);
        }
        
        public void StartOptimize() {
            base.Channel.StartOptimize();
        }
        
        public void StartSyncProductInfo(int productId) {
            base.Channel.StartSyncProductInfo(productId);
        }
        
        public void StartSync(int id) {
            base.Channel.StartSync(id);
        }
        
        public void StartSyncProductPrice(int productId) {
            base.Channel.StartSyncProductPrice(productId);
        }
        
        public void StartSyncProductRank(int productId) {
            base.Channel.StartSyncProductRank(productId);
        }
        
        public IndexStatus[] Status() {
            return base.Channel.Status();
        }
        
        public IndexStats[] Stat() {
            return base.Channel.Stat();
        }
    }
}
