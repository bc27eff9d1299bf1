namespace WeldeMex.PriteRel.PSWS {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quanelor.com")]
    public partial class _ProductAttribute {
        
        private int productAttributeTypeIDField;
        
        private string productAttributeDescriptionField;
        
        public int ProductAttributeTypeID {
            get {
                return this.productAttributeTypeIDField;
            }
            set {
                this.productAttributeTypeIDField = value;
            }
        }
        
        public string ProductAttributeDescription {
            get {
                return this.productAttributeDescriptionField;
            }
            set {
                this.productAttributeDescriptionField = value;
            }
        }
    }
}
