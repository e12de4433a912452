namespace SelreNex.WebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class EntityReturnInfo {
        
        private long entityIdField;
        
        private EntityReturnInfoDatabaseAction databaseActionField;
        
        private EntityDuplicateStatus duplicateStatusField;
        
        private string messageField;
        
        /// <remarks/>
        public long EntityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }
        
        /// <remarks/>
        public EntityReturnInfoDatabaseAction DatabaseAction {
            get {
                return this.databaseActionField;
            }
            set {
                this.databaseActionField = value;
            }
        }
        
        /// <remarks/>
        public EntityDuplicateStatus DuplicateStatus {
            get {
                return this.duplicateStatusField;
            }
            set {
                this.duplicateStatusField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
