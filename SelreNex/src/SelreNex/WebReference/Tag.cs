namespace SelreNex.WebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Tag : Entity {
        
        private object createDateTimeField;
        
        private object isActiveField;
        
        private object isExcludedFromAutomaticTaggingField;
        
        private object isSystemField;
        
        private object labelField;
        
        private object lastModifiedDateTimeField;

        private object tagGroupIDField;
        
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
        public object IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public object IsExcludedFromAutomaticTagging {
            get {
                return this.isExcludedFromAutomaticTaggingField;
            }
            set {
                this.isExcludedFromAutomaticTaggingField = value;
            }
        }
        
        /// <remarks/>
        public object IsSystem {
            get {
                return this.isSystemField;
            }
            set {
                this.isSystemField = value;
            }
        }
        
        /// <remarks/>
        public object Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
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
        public object TagGroupID {
            get {
                return this.tagGroupIDField;
            }
            set {
                this.tagGroupIDField = value;
            }
        }
    }
}
