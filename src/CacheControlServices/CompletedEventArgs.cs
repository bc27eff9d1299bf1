#pragma warning disable 1591

namespace WeldeMex.PriteRel.CacheControlServices {
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCachedDataStatsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCachedDataStatsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::WeldeMex.PriteRel.CachedDataManager.CachedDataStats[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::WeldeMex.PriteRel.CachedDataManager.CachedDataStats[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetClusterCachedDataStatsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetClusterCachedDataStatsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::WeldeMex.PriteRel.CachedDataManager.CachedDataStats[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::WeldeMex.PriteRel.CachedDataManager.CachedDataStats[])(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
