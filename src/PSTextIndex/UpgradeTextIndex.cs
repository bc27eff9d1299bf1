namespace WeldeMex.PriteRel.PSTextIndex {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.textindex.example/")]
    public class SearchJobResults : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int[] productIdsField;
        
        private int[] manufactureresField;
        
        private int[] manufactureresDistrField;
        
        private int[] categoriesField;
        
        private int[] categoriesDistrField;
        
        private int[] topLeafCategoriesField;
        
        private int[] attributesField;
        
        private int[] attributesDistrField;
        
        private decimal[] minPricesField;
        
        private decimal minPriceField;
        
        private decimal maxPriceField;
        
        private Trace[] tracesField;
        
        private string indexIdField;
        
        private float durationField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public int[] ProductIds {
            get {
                return this.productIdsField;
            }
            set {
                this.productIdsField = value;
                this.RaisePropertyChanged("ProductIds");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public int[] Manufactureres {
            get {
                return this.manufactureresField;
            }
            set {
                this.manufactureresField = value;
                this.RaisePropertyChanged("Manufactureres");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public int[] ManufactureresDistr {
            get {
                return this.manufactureresDistrField;
            }
            set {
                this.manufactureresDistrField = value;
                this.RaisePropertyChanged("ManufactureresDistr");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public int[] Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
                this.RaisePropertyChanged("Categories");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public int[] CategoriesDistr {
            get {
                return this.categoriesDistrField;
            }
            set {
                this.categoriesDistrField = value;
                this.RaisePropertyChanged("CategoriesDistr");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public int[] TopLeafCategories {
            get {
                return this.topLeafCategoriesField;
            }
            set {
                this.topLeafCategoriesField = value;
                this.RaisePropertyChanged("TopLeafCategories");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        public int[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
                this.RaisePropertyChanged("Attributes");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public int[] AttributesDistr {
            get {
                return this.attributesDistrField;
            }
            set {
                this.attributesDistrField = value;
                this.RaisePropertyChanged("AttributesDistr");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        public decimal[] MinPrices {
            get {
                return this.minPricesField;
            }
            set {
                this.minPricesField = value;
                this.RaisePropertyChanged("MinPrices");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal MinPrice {
            get {
                return this.minPriceField;
            }
            set {
                this.minPriceField = value;
                this.RaisePropertyChanged("MinPrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal MaxPrice {
            get {
                return this.maxPriceField;
            }
            set {
                this.maxPriceField = value;
                this.RaisePropertyChanged("MaxPrice");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public Trace[] Traces {
            get {
                return this.tracesField;
            }
            set {
                this.tracesField = value;
                this.RaisePropertyChanged("Traces");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string IndexId {
            get {
                return this.indexIdField;
            }
            set {
                this.indexIdField = value;
                this.RaisePropertyChanged("IndexId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public float Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
                this.RaisePropertyChanged("Duration");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.textindex.example/")]
    public class Trace : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] indexNamesField;
        
        private TraceMatch[] traceMatchesField;
        
        private double[] listMatchesField;
        
        private long rankField;
        
        private double rankFactorField;
        
        private string[] extraFactorsNamesField;
        
        private double[] extraFactorsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public string[] IndexNames {
            get {
                return this.indexNamesField;
            }
            set {
                this.indexNamesField = value;
                this.RaisePropertyChanged("IndexNames");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public TraceMatch[] TraceMatches {
            get {
                return this.traceMatchesField;
            }
            set {
                this.traceMatchesField = value;
                this.RaisePropertyChanged("TraceMatches");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public double[] ListMatches {
            get {
                return this.listMatchesField;
            }
            set {
                this.listMatchesField = value;
                this.RaisePropertyChanged("ListMatches");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long Rank {
            get {
                return this.rankField;
            }
            set {
                this.rankField = value;
                this.RaisePropertyChanged("Rank");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double RankFactor {
            get {
                return this.rankFactorField;
            }
            set {
                this.rankFactorField = value;
                this.RaisePropertyChanged("RankFactor");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public string[] ExtraFactorsNames {
            get {
                return this.extraFactorsNamesField;
            }
            set {
                this.extraFactorsNamesField = value;
                this.RaisePropertyChanged("ExtraFactorsNames");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        public double[] ExtraFactors {
            get {
                return this.extraFactorsField;
            }
            set {
                this.extraFactorsField = value;
                this.RaisePropertyChanged("ExtraFactors");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.textindex.example/")]
    public class TraceMatch : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string queryField;
        
        private double matchWeightField;
        
        private int queryLevelField;
        
        private double weightFactorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Query {
            get {
                return this.queryField;
            }
            set {
                this.queryField = value;
                this.RaisePropertyChanged("Query");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double MatchWeight {
            get {
                return this.matchWeightField;
            }
            set {
                this.matchWeightField = value;
                this.RaisePropertyChanged("MatchWeight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int QueryLevel {
            get {
                return this.queryLevelField;
            }
            set {
                this.queryLevelField = value;
                this.RaisePropertyChanged("QueryLevel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double WeightFactor {
            get {
                return this.weightFactorField;
            }
            set {
                this.weightFactorField = value;
                this.RaisePropertyChanged("WeightFactor");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.textindex.example/")]
    public class IndexStats : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string indexNameField;
        
        private string loadedTimestampField;
        
        private string lastOptimizedTimestampField;
        
        private long queryRequestsField;
        
        private string minQueryTimeField;
        
        private string maxQueryTimeField;
        
        private string averageQueryTimeField;
        
        private long updateRequestsField;
        
        private string minUpdateTimeField;
        
        private string maxUpdateTimeField;
        
        private string averageUpdateTimeField;
        
        private int updateRequestsQueueLengthField;
        
        private long priceUpdateRequestsField;
        
        private string minPriceUpdateTimeField;
        
        private string maxPriceUpdateTimeField;
        
        private string averagePriceUpdateTimeField;
        
        private long readLockRequestsField;
        
        private string averageReadLockWaitTimeField;
        
        private string maxReadLockWaitTimeField;
        
        private long writeLockRequestsField;
        
        private string averageWriteLockWaitTimeField;
        
        private string maxWriteLockWaitTimeField;
        
        private long objectLockRequestsField;
        
        private string averageObjectLockWaitTimeField;
        
        private string maxObjectLockWaitTimeField;
        
        private int queryCacheHitsField;
        
        private int queryCacheMissesField;
        
        private int innerQueryCacheHitsField;
        
        private int innerQueryCacheMissesField;
        
        private int innerListCacheHitsField;
        
        private int innerListCacheMissesField;
        
        private int countField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IndexName {
            get {
                return this.indexNameField;
            }
            set {
                this.indexNameField = value;
                this.RaisePropertyChanged("IndexName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LoadedTimestamp {
            get {
                return this.loadedTimestampField;
            }
            set {
                this.loadedTimestampField = value;
                this.RaisePropertyChanged("LoadedTimestamp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LastOptimizedTimestamp {
            get {
                return this.lastOptimizedTimestampField;
            }
            set {
                this.lastOptimizedTimestampField = value;
                this.RaisePropertyChanged("LastOptimizedTimestamp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long QueryRequests {
            get {
                return this.queryRequestsField;
            }
            set {
                this.queryRequestsField = value;
                this.RaisePropertyChanged("QueryRequests");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MinQueryTime {
            get {
                return this.minQueryTimeField;
            }
            set {
                this.minQueryTimeField = value;
                this.RaisePropertyChanged("MinQueryTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MaxQueryTime {
            get {
                return this.maxQueryTimeField;
            }
            set {
                this.maxQueryTimeField = value;
                this.RaisePropertyChanged("MaxQueryTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string AverageQueryTime {
            get {
                return this.averageQueryTimeField;
            }
            set {
                this.averageQueryTimeField = value;
                this.RaisePropertyChanged("AverageQueryTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long UpdateRequests {
            get {
                return this.updateRequestsField;
            }
            set {
                this.updateRequestsField = value;
                this.RaisePropertyChanged("UpdateRequests");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string MinUpdateTime {
            get {
                return this.minUpdateTimeField;
            }
            set {
                this.minUpdateTimeField = value;
                this.RaisePropertyChanged("MinUpdateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string MaxUpdateTime {
            get {
                return this.maxUpdateTimeField;
            }
            set {
                this.maxUpdateTimeField = value;
                this.RaisePropertyChanged("MaxUpdateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string AverageUpdateTime {
            get {
                return this.averageUpdateTimeField;
            }
            set {
                this.averageUpdateTimeField = value;
                this.RaisePropertyChanged("AverageUpdateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int UpdateRequestsQueueLength {
            get {
                return this.updateRequestsQueueLengthField;
            }
            set {
                this.updateRequestsQueueLengthField = value;
                this.RaisePropertyChanged("UpdateRequestsQueueLength");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public long PriceUpdateRequests {
            get {
                return this.priceUpdateRequestsField;
            }
            set {
                this.priceUpdateRequestsField = value;
                this.RaisePropertyChanged("PriceUpdateRequests");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string MinPriceUpdateTime {
            get {
                return this.minPriceUpdateTimeField;
            }
            set {
                this.minPriceUpdateTimeField = value;
                this.RaisePropertyChanged("MinPriceUpdateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string MaxPriceUpdateTime {
            get {
                return this.maxPriceUpdateTimeField;
            }
            set {
                this.maxPriceUpdateTimeField = value;
                this.RaisePropertyChanged("MaxPriceUpdateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string AveragePriceUpdateTime {
            get {
                return this.averagePriceUpdateTimeField;
            }
            set {
                this.averagePriceUpdateTimeField = value;
                this.RaisePropertyChanged("AveragePriceUpdateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public long ReadLockRequests {
            get {
                return this.readLockRequestsField;
            }
            set {
                this.readLockRequestsField = value;
                this.RaisePropertyChanged("ReadLockRequests");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string AverageReadLockWaitTime {
            get {
                return this.averageReadLockWaitTimeField;
            }
            set {
                this.averageReadLockWaitTimeField = value;
                this.RaisePropertyChanged("AverageReadLockWaitTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string MaxReadLockWaitTime {
            get {
                return this.maxReadLockWaitTimeField;
            }
            set {
                this.maxReadLockWaitTimeField = value;
                this.RaisePropertyChanged("MaxReadLockWaitTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public long WriteLockRequests {
            get {
                return this.writeLockRequestsField;
            }
            set {
                this.writeLockRequestsField = value;
                this.RaisePropertyChanged("WriteLockRequests");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string AverageWriteLockWaitTime {
            get {
                return this.averageWriteLockWaitTimeField;
            }
            set {
                this.averageWriteLockWaitTimeField = value;
                this.RaisePropertyChanged("AverageWriteLockWaitTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string MaxWriteLockWaitTime {
            get {
                return this.maxWriteLockWaitTimeField;
            }
            set {
                this.maxWriteLockWaitTimeField = value;
                this.RaisePropertyChanged("MaxWriteLockWaitTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public long ObjectLockRequests {
            get {
                return this.objectLockRequestsField;
            }
            set {
                this.objectLockRequestsField = value;
                this.RaisePropertyChanged("ObjectLockRequests");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string AverageObjectLockWaitTime {
            get {
                return this.averageObjectLockWaitTimeField;
            }
            set {
                this.averageObjectLockWaitTimeField = value;
                this.RaisePropertyChanged("AverageObjectLockWaitTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string MaxObjectLockWaitTime {
            get {
                return this.maxObjectLockWaitTimeField;
            }
            set {
                this.maxObjectLockWaitTimeField = value;
                this.RaisePropertyChanged("MaxObjectLockWaitTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public int QueryCacheHits {
            get {
                return this.queryCacheHitsField;
            }
            set {
                this.queryCacheHitsField = value;
                this.RaisePropertyChanged("QueryCacheHits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public int QueryCacheMisses {
            get {
                return this.queryCacheMissesField;
            }
            set {
                this.queryCacheMissesField = value;
                this.RaisePropertyChanged("QueryCacheMisses");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public int InnerQueryCacheHits {
            get {
                return this.innerQueryCacheHitsField;
            }
            set {
                this.innerQueryCacheHitsField = value;
                this.RaisePropertyChanged("InnerQueryCacheHits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public int InnerQueryCacheMisses {
            get {
                return this.innerQueryCacheMissesField;
            }
            set {
                this.innerQueryCacheMissesField = value;
                this.RaisePropertyChanged("InnerQueryCacheMisses");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public int InnerListCacheHits {
            get {
                return this.innerListCacheHitsField;
            }
            set {
                this.innerListCacheHitsField = value;
                this.RaisePropertyChanged("InnerListCacheHits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public int InnerListCacheMisses {
            get {
                return this.innerListCacheMissesField;
            }
            set {
                this.innerListCacheMissesField = value;
                this.RaisePropertyChanged("InnerListCacheMisses");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
                this.RaisePropertyChanged("Count");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.textindex.example/")]
    public class IndexStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string indexNameField;
        
        private string statusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IndexName {
            get {
                return this.indexNameField;
            }
            set {
                this.indexNameField = value;
                this.RaisePropertyChanged("IndexName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.textindex.example/")]
    public class OfferSearchResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int[] offerIdsField;
        
        private Trace[] tracesField;
        
        private string indexIdField;
        
        private float durationField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public int[] OfferIds {
            get {
                return this.offerIdsField;
            }
            set {
                this.offerIdsField = value;
                this.RaisePropertyChanged("OfferIds");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Trace[] Traces {
            get {
                return this.tracesField;
            }
            set {
                this.tracesField = value;
                this.RaisePropertyChanged("Traces");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IndexId {
            get {
                return this.indexIdField;
            }
            set {
                this.indexIdField = value;
                this.RaisePropertyChanged("IndexId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
                this.RaisePropertyChanged("Duration");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
