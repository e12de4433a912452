namespace SelreNex.WebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ATWSIntegrationCodeCheckResponse {
        
        private int returnCodeField;
        
        private ATWSError[] errorsField;
        
        private bool isApiUserField;

        private bool isApiUserFieldSpecified;
        
        private bool isIntegrationCodeAssociatedField;

        private bool isIntegrationCodeAssociatedFieldSpecified;
        
        /// <remarks/>
        public int ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
            }
        }
        
        /// <remarks/>
        public ATWSError[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        public bool IsApiUser {
            get {
                return this.isApiUserField;
            }
            set {
                this.isApiUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsApiUserSpecified {
            get {
                return this.isApiUserFieldSpecified;
            }
            set {
                this.isApiUserFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool IsIntegrationCodeAssociated {
            get {
                return this.isIntegrationCodeAssociatedField;
            }
            set {
                this.isIntegrationCodeAssociatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIntegrationCodeAssociatedSpecified {
            get {
                return this.isIntegrationCodeAssociatedFieldSpecified;
            }
            set {
                this.isIntegrationCodeAssociatedFieldSpecified = value;
            }
        }
    }
}
