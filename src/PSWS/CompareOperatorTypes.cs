namespace WeldeMex.PriteRel.PSWS {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="www.shopdata.example")]
    public enum CompareOperatorTypes {
        
        EQUALS,
        
        NOTEQUALS,
        
        CONTAINS,
        
        NOTCONTAINS,
        
        GREATERTHAN,
        
        LESSTHAN,
    }
}
