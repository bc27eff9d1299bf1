using System;
using System.Web.Services;
using System.Xml.Serialization;
using System.ServiceModel;

namespace WeldeMex.PriteRel.PSTextIndex {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.shopdata.example/", ConfigurationName="PSTextIndex.TextIndexServiceSoap")]
    public interface TextIndexServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopdata.example/Search1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchJobResults Search1(string query, string[] keywords, CountryTypes country, bool trace);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopdata.example/Search2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchJobResults Search2(string query, string[] keywords, CountryTypes country, int maxCount, bool trace);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopdata.example/Search3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchJobResults Search3(string query, string[] keywords, CountryTypes country, int maxCount, int[] manufactureres, WeldeMex.PriteRel.PSTextIndex.IDListType manufactureresListType, int[] categories, WeldeMex.PriteRel.PSTextIndex.IDListType categoriesListType, int[] attributes, WeldeMex.PriteRel.PSTextIndex.IDListType attributesListType, decimal minPrice, decimal maxPrice, bool trace);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopdata.example/OfferSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        OfferSearchResult OfferSearch(string[] keywords, CountryTypes country, int maxCount, int[] manufactureres, IDListType manufactureresListType, int[] categories, IDListType categoriesListType, int[] products, IDListType productsListType, int[] sellers, IDListType sellersListType, bool trace);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.shopdata.example/StartOptimize")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StartOptimize();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.shopdata.example/StartSyncProductInfo")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StartSyncProductInfo(int productId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.shopdata.example/StartSync")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StartSync(int id);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.shopdata.example/StartSyncProductPrice")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StartSyncProductPrice(int productId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.shopdata.example/StartSyncProductRank")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StartSyncProductRank(int productId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopdata.example/Status", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexStatus[] Status();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopdata.example/Stat", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexStats[] Stat();
    }
    
  
}
