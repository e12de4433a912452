namespace SelreNex.WebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ATWSResponse {

        private int returnCodeField;

        private Entity[] entityResultsField;

        private string entityResultTypeField;

        private ATWSError[] errorsField;

        private EntityReturnInfo[] entityReturnInfoResultsField;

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
        public Entity[] EntityResults {
            get {
                return this.entityResultsField;
            }
            set {
                this.entityResultsField = value;
            }
        }
        
        /// <remarks/>
        public string EntityResultType {
            get {
                return this.entityResultTypeField;
            }
            set {
                this.entityResultTypeField = value;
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
        public EntityReturnInfo[] EntityReturnInfoResults {
            get {
                return this.entityReturnInfoResultsField;
            }
            set {
                this.entityReturnInfoResultsField = value;
            }
        }
    }
}
