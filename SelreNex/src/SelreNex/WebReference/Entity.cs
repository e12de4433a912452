namespace SelreNex.WebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegrationVendorWidget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketTagAssociation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TagAlias))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Tag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TagGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketCategory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketChecklistItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountPhysicalLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessDivisionSubdivisionResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessDivisionSubdivision))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessSubdivision))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessDivision))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Holiday))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HolidaySet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceRoleQueue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceRoleDepartment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListWorkTypeModifier))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListServiceBundle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListMaterialCode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListProduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketChangeRequestApproval))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeRequestLink))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectCost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractCost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BillingItemApprovalLevel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectNote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskNote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExpenseItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExpenseReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClientPortalUser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Account))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ticket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractServiceAdjustment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractServiceUnit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Service))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public abstract class Entity {
        
        private Field[] fieldsField;
        
        private long idField;

        private UserDefinedField[] userDefinedFieldsField;
        
        /// <remarks/>
        public Field[] Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
        
        /// <remarks/>
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public UserDefinedField[] UserDefinedFields {
            get {
                return this.userDefinedFieldsField;
            }
            set {
                this.userDefinedFieldsField = value;
            }
        }
    }
}
