namespace SelreNex.WebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class IntegrationVendorWidget : Entity {
        
        private object createDateTimeField;
        
        private object descriptionField;
        
        private object isActiveField;
        
        private object lastModifiedDateTimeField;
        
        private object referenceUrlField;
        
        private object secretField;
        
        private object titleField;
        
        private object vendorSuppliedIDField;
        
        private object widgetKeyField;

        private object widthField;
        
        /// <remarks/>
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public object LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ReferenceUrl {
            get {
                return this.referenceUrlField;
            }
            set {
                this.referenceUrlField = value;
            }
        }
        
        /// <remarks/>
        public object Secret {
            get {
                return this.secretField;
            }
            set {
                this.secretField = value;
            }
        }
        
        /// <remarks/>
        public object Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public object VendorSuppliedID {
            get {
                return this.vendorSuppliedIDField;
            }
            set {
                this.vendorSuppliedIDField = value;
            }
        }
        
        /// <remarks/>
        public object WidgetKey {
            get {
                return this.widgetKeyField;
            }
            set {
                this.widgetKeyField = value;
            }
        }
        
        /// <remarks/>
        public object Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    }
}
