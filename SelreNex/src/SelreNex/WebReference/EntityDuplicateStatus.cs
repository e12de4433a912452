namespace SelreNex.WebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class EntityDuplicateStatus {
        
        private bool foundField;
        
        private string matchInfoField;
        
        private bool ignoredField;
        
        /// <remarks/>
        public bool Found {
            get {
                return this.foundField;
            }
            set {
                this.foundField = value;
            }
        }
        
        /// <remarks/>
        public string MatchInfo {
            get {
                return this.matchInfoField;
            }
            set {
                this.matchInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool Ignored {
            get {
                return this.ignoredField;
            }
            set {
                this.ignoredField = value;
            }
        }
    }
}
