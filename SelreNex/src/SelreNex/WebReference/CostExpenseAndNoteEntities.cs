namespace SelreNex.WebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TicketChangeRequestApproval : Entity {
        
        private object ticketIDField;
        
        private object resourceIDField;
        
        private object contactIDField;
        
        private object approveRejectDateTimeField;
        
        private object approveRejectNoteField;
        
        private object isApprovedField;
        
        /// <remarks/>
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
            }
        }
        
        /// <remarks/>
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
            }
        }
        
        /// <remarks/>
        public object ApproveRejectDateTime {
            get {
                return this.approveRejectDateTimeField;
            }
            set {
                this.approveRejectDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ApproveRejectNote {
            get {
                return this.approveRejectNoteField;
            }
            set {
                this.approveRejectNoteField = value;
            }
        }
        
        /// <remarks/>
        public object IsApproved {
            get {
                return this.isApprovedField;
            }
            set {
                this.isApprovedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ChangeRequestLink : Entity {
        
        private object changeRequestTicketIDField;
        
        private object problemOrIncidentTicketIDField;
        
        /// <remarks/>
        public object ChangeRequestTicketID {
            get {
                return this.changeRequestTicketIDField;
            }
            set {
                this.changeRequestTicketIDField = value;
            }
        }
        
        /// <remarks/>
        public object ProblemOrIncidentTicketID {
            get {
                return this.problemOrIncidentTicketIDField;
            }
            set {
                this.problemOrIncidentTicketIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ProjectCost : Entity {
        
        private object allocationCodeIDField;
        
        private object billableAmountField;
        
        private object billableToAccountField;
        
        private object billedField;
        
        private object costTypeField;
        
        private object createDateField;
        
        private object creatorResourceIDField;
        
        private object datePurchasedField;
        
        private object descriptionField;
        
        private object extendedCostField;
        
        private object internalPurchaseOrderNumberField;
        
        private object productIDField;
        
        private object purchaseOrderNumberField;
        
        private object nameField;
        
        private object contractServiceIDField;
        
        private object contractServiceBundleIDField;
        
        private object statusField;
        
        private object statusLastModifiedByField;
        
        private object statusLastModifiedDateField;
        
        private object unitCostField;
        
        private object unitPriceField;
        
        private object unitQuantityField;
        
        private object internalCurrencyBillableAmountField;
        
        private object internalCurrencyUnitPriceField;
        
        private object businessDivisionSubdivisionIDField;
        
        private object projectIDField;
        
        private object estimatedCostField;
        
        private object notesField;
        
        /// <remarks/>
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public object BillableAmount {
            get {
                return this.billableAmountField;
            }
            set {
                this.billableAmountField = value;
            }
        }
        
        /// <remarks/>
        public object BillableToAccount {
            get {
                return this.billableToAccountField;
            }
            set {
                this.billableToAccountField = value;
            }
        }
        
        /// <remarks/>
        public object Billed {
            get {
                return this.billedField;
            }
            set {
                this.billedField = value;
            }
        }
        
        /// <remarks/>
        public object CostType {
            get {
                return this.costTypeField;
            }
            set {
                this.costTypeField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object DatePurchased {
            get {
                return this.datePurchasedField;
            }
            set {
                this.datePurchasedField = value;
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
        public object ExtendedCost {
            get {
                return this.extendedCostField;
            }
            set {
                this.extendedCostField = value;
            }
        }
        
        /// <remarks/>
        public object InternalPurchaseOrderNumber {
            get {
                return this.internalPurchaseOrderNumberField;
            }
            set {
                this.internalPurchaseOrderNumberField = value;
            }
        }
        
        /// <remarks/>
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceID {
            get {
                return this.contractServiceIDField;
            }
            set {
                this.contractServiceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceBundleID {
            get {
                return this.contractServiceBundleIDField;
            }
            set {
                this.contractServiceBundleIDField = value;
            }
        }
        
        /// <remarks/>
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public object StatusLastModifiedBy {
            get {
                return this.statusLastModifiedByField;
            }
            set {
                this.statusLastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        public object StatusLastModifiedDate {
            get {
                return this.statusLastModifiedDateField;
            }
            set {
                this.statusLastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        public object UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
            }
        }
        
        /// <remarks/>
        public object UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        public object UnitQuantity {
            get {
                return this.unitQuantityField;
            }
            set {
                this.unitQuantityField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyBillableAmount {
            get {
                return this.internalCurrencyBillableAmountField;
            }
            set {
                this.internalCurrencyBillableAmountField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyUnitPrice {
            get {
                return this.internalCurrencyUnitPriceField;
            }
            set {
                this.internalCurrencyUnitPriceField = value;
            }
        }
        
        /// <remarks/>
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
            }
        }
        
        /// <remarks/>
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
            }
        }
        
        /// <remarks/>
        public object EstimatedCost {
            get {
                return this.estimatedCostField;
            }
            set {
                this.estimatedCostField = value;
            }
        }
        
        /// <remarks/>
        public object Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ContractCost : Entity {
        
        private object allocationCodeIDField;
        
        private object billableAmountField;
        
        private object billableToAccountField;
        
        private object billedField;
        
        private object costTypeField;
        
        private object createDateField;
        
        private object creatorResourceIDField;
        
        private object datePurchasedField;
        
        private object descriptionField;
        
        private object extendedCostField;
        
        private object internalPurchaseOrderNumberField;
        
        private object productIDField;
        
        private object purchaseOrderNumberField;
        
        private object nameField;
        
        private object contractServiceIDField;
        
        private object contractServiceBundleIDField;
        
        private object statusField;
        
        private object statusLastModifiedByField;
        
        private object statusLastModifiedDateField;
        
        private object unitCostField;
        
        private object unitPriceField;
        
        private object unitQuantityField;
        
        private object internalCurrencyBillableAmountField;
        
        private object internalCurrencyUnitPriceField;
        
        private object businessDivisionSubdivisionIDField;
        
        private object contractIDField;
        
        private object notesField;
        
        /// <remarks/>
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public object BillableAmount {
            get {
                return this.billableAmountField;
            }
            set {
                this.billableAmountField = value;
            }
        }
        
        /// <remarks/>
        public object BillableToAccount {
            get {
                return this.billableToAccountField;
            }
            set {
                this.billableToAccountField = value;
            }
        }
        
        /// <remarks/>
        public object Billed {
            get {
                return this.billedField;
            }
            set {
                this.billedField = value;
            }
        }
        
        /// <remarks/>
        public object CostType {
            get {
                return this.costTypeField;
            }
            set {
                this.costTypeField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object DatePurchased {
            get {
                return this.datePurchasedField;
            }
            set {
                this.datePurchasedField = value;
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
        public object ExtendedCost {
            get {
                return this.extendedCostField;
            }
            set {
                this.extendedCostField = value;
            }
        }
        
        /// <remarks/>
        public object InternalPurchaseOrderNumber {
            get {
                return this.internalPurchaseOrderNumberField;
            }
            set {
                this.internalPurchaseOrderNumberField = value;
            }
        }
        
        /// <remarks/>
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }

        /// <remarks/>
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }

        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceID {
            get {
                return this.contractServiceIDField;
            }
            set {
                this.contractServiceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceBundleID {
            get {
                return this.contractServiceBundleIDField;
            }
            set {
                this.contractServiceBundleIDField = value;
            }
        }
        
        /// <remarks/>
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public object StatusLastModifiedBy {
            get {
                return this.statusLastModifiedByField;
            }
            set {
                this.statusLastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        public object StatusLastModifiedDate {
            get {
                return this.statusLastModifiedDateField;
            }
            set {
                this.statusLastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        public object UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
            }
        }
        
        /// <remarks/>
        public object UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        public object UnitQuantity {
            get {
                return this.unitQuantityField;
            }
            set {
                this.unitQuantityField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyBillableAmount {
            get {
                return this.internalCurrencyBillableAmountField;
            }
            set {
                this.internalCurrencyBillableAmountField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyUnitPrice {
            get {
                return this.internalCurrencyUnitPriceField;
            }
            set {
                this.internalCurrencyUnitPriceField = value;
            }
        }
        
        /// <remarks/>
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
            }
        }
        
        /// <remarks/>
        public object Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BillingItemApprovalLevel : Entity {
        
        private object timeEntryIDField;
        
        private object approvalResourceIDField;
        
        private object approvalDateTimeField;
        
        private object approvalLevelField;
        
        /// <remarks/>
        public object TimeEntryID {
            get {
                return this.timeEntryIDField;
            }
            set {
                this.timeEntryIDField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovalResourceID {
            get {
                return this.approvalResourceIDField;
            }
            set {
                this.approvalResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovalDateTime {
            get {
                return this.approvalDateTimeField;
            }
            set {
                this.approvalDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovalLevel {
            get {
                return this.approvalLevelField;
            }
            set {
                this.approvalLevelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ProjectNote : Entity {
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object lastActivityDateField;
        
        private object noteTypeField;
        
        private object publishField;
        
        private object projectIDField;
        
        private object titleField;
        
        private object announceField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object impersonatorUpdaterResourceIDField;
        
        private object createDateTimeField;
        
        private object createdByContactIDField;
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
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
        public object LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }
        
        /// <remarks/>
        public object NoteType {
            get {
                return this.noteTypeField;
            }
            set {
                this.noteTypeField = value;
            }
        }
        
        /// <remarks/>
        public object Publish {
            get {
                return this.publishField;
            }
            set {
                this.publishField = value;
            }
        }
        
        /// <remarks/>
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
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
        public object Announce {
            get {
                return this.announceField;
            }
            set {
                this.announceField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorUpdaterResourceID {
            get {
                return this.impersonatorUpdaterResourceIDField;
            }
            set {
                this.impersonatorUpdaterResourceIDField = value;
            }
        }
        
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
        public object CreatedByContactID {
            get {
                return this.createdByContactIDField;
            }
            set {
                this.createdByContactIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TaskNote : Entity {
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object lastActivityDateField;
        
        private object noteTypeField;
        
        private object publishField;
        
        private object taskIDField;
        
        private object titleField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object impersonatorUpdaterResourceIDField;
        
        private object createDateTimeField;
        
        private object createdByContactIDField;
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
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
        public object LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }
        
        /// <remarks/>
        public object NoteType {
            get {
                return this.noteTypeField;
            }
            set {
                this.noteTypeField = value;
            }
        }
        
        /// <remarks/>
        public object Publish {
            get {
                return this.publishField;
            }
            set {
                this.publishField = value;
            }
        }
        
        /// <remarks/>
        public object TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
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
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorUpdaterResourceID {
            get {
                return this.impersonatorUpdaterResourceIDField;
            }
            set {
                this.impersonatorUpdaterResourceIDField = value;
            }
        }
        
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
        public object CreatedByContactID {
            get {
                return this.createdByContactIDField;
            }
            set {
                this.createdByContactIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ExpenseItem : Entity {
        
        private object expenseReportIDField;
        
        private object descriptionField;
        
        private object expenseDateField;
        
        private object expenseCategoryField;
        
        private object gLCodeField;
        
        private object workTypeField;
        
        private object expenseAmountField;
        
        private object paymentTypeField;
        
        private object reimbursableField;
        
        private object haveReceiptField;
        
        private object billableToAccountField;
        
        private object accountIDField;
        
        private object projectIDField;
        
        private object taskIDField;
        
        private object ticketIDField;
        
        private object entertainmentLocationField;
        
        private object milesField;
        
        private object originField;
        
        private object destinationField;
        
        private object rejectedField;
        
        private object purchaseOrderNumberField;
        
        private object odometerStartField;
        
        private object odometerEndField;
        
        private object expenseCurrencyIDField;
        
        private object receiptAmountField;
        
        private object reimbursementAmountField;
        
        private object reimbursementCurrencyReimbursementAmountField;
        
        /// <remarks/>
        public object ExpenseReportID {
            get {
                return this.expenseReportIDField;
            }
            set {
                this.expenseReportIDField = value;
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
        public object ExpenseDate {
            get {
                return this.expenseDateField;
            }
            set {
                this.expenseDateField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseCategory {
            get {
                return this.expenseCategoryField;
            }
            set {
                this.expenseCategoryField = value;
            }
        }
        
        /// <remarks/>
        public object GLCode {
            get {
                return this.gLCodeField;
            }
            set {
                this.gLCodeField = value;
            }
        }
        
        /// <remarks/>
        public object WorkType {
            get {
                return this.workTypeField;
            }
            set {
                this.workTypeField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseAmount {
            get {
                return this.expenseAmountField;
            }
            set {
                this.expenseAmountField = value;
            }
        }
        
        /// <remarks/>
        public object PaymentType {
            get {
                return this.paymentTypeField;
            }
            set {
                this.paymentTypeField = value;
            }
        }
        
        /// <remarks/>
        public object Reimbursable {
            get {
                return this.reimbursableField;
            }
            set {
                this.reimbursableField = value;
            }
        }
        
        /// <remarks/>
        public object HaveReceipt {
            get {
                return this.haveReceiptField;
            }
            set {
                this.haveReceiptField = value;
            }
        }
        
        /// <remarks/>
        public object BillableToAccount {
            get {
                return this.billableToAccountField;
            }
            set {
                this.billableToAccountField = value;
            }
        }
        
        /// <remarks/>
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        /// <remarks/>
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
            }
        }
        
        /// <remarks/>
        public object TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }
        
        /// <remarks/>
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
            }
        }
        
        /// <remarks/>
        public object EntertainmentLocation {
            get {
                return this.entertainmentLocationField;
            }
            set {
                this.entertainmentLocationField = value;
            }
        }
        
        /// <remarks/>
        public object Miles {
            get {
                return this.milesField;
            }
            set {
                this.milesField = value;
            }
        }
        
        /// <remarks/>
        public object Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        public object Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        /// <remarks/>
        public object Rejected {
            get {
                return this.rejectedField;
            }
            set {
                this.rejectedField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        /// <remarks/>
        public object OdometerStart {
            get {
                return this.odometerStartField;
            }
            set {
                this.odometerStartField = value;
            }
        }
        
        /// <remarks/>
        public object OdometerEnd {
            get {
                return this.odometerEndField;
            }
            set {
                this.odometerEndField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseCurrencyID {
            get {
                return this.expenseCurrencyIDField;
            }
            set {
                this.expenseCurrencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object ReceiptAmount {
            get {
                return this.receiptAmountField;
            }
            set {
                this.receiptAmountField = value;
            }
        }
        
        /// <remarks/>
        public object ReimbursementAmount {
            get {
                return this.reimbursementAmountField;
            }
            set {
                this.reimbursementAmountField = value;
            }
        }
        
        /// <remarks/>
        public object ReimbursementCurrencyReimbursementAmount {
            get {
                return this.reimbursementCurrencyReimbursementAmountField;
            }
            set {
                this.reimbursementCurrencyReimbursementAmountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ExpenseReport : Entity {
        
        private object nameField;
        
        private object statusField;
        
        private object submitField;
        
        private object submitDateField;
        
        private object submitterIDField;
        
        private object approverIDField;
        
        private object weekEndingField;
        
        private object expenseTotalField;
        
        private object cashAdvanceAmountField;
        
        private object rejectionReasonField;
        
        private object amountDueField;
        
        private object departmentNumberField;
        
        private object quickBooksReferenceNumberField;
        
        private object approvedDateField;
        
        private object reimbursementCurrencyIDField;
        
        private object reimbursementCurrencyCashAdvanceAmountField;
        
        private object reimbursementCurrencyAmountDueField;
        
        private object businessDivisionSubdivisionIDField;
        
        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public object Submit {
            get {
                return this.submitField;
            }
            set {
                this.submitField = value;
            }
        }
        
        /// <remarks/>
        public object SubmitDate {
            get {
                return this.submitDateField;
            }
            set {
                this.submitDateField = value;
            }
        }
        
        /// <remarks/>
        public object SubmitterID {
            get {
                return this.submitterIDField;
            }
            set {
                this.submitterIDField = value;
            }
        }
        
        /// <remarks/>
        public object ApproverID {
            get {
                return this.approverIDField;
            }
            set {
                this.approverIDField = value;
            }
        }
        
        /// <remarks/>
        public object WeekEnding {
            get {
                return this.weekEndingField;
            }
            set {
                this.weekEndingField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseTotal {
            get {
                return this.expenseTotalField;
            }
            set {
                this.expenseTotalField = value;
            }
        }
        
        /// <remarks/>
        public object CashAdvanceAmount {
            get {
                return this.cashAdvanceAmountField;
            }
            set {
                this.cashAdvanceAmountField = value;
            }
        }
        
        /// <remarks/>
        public object RejectionReason {
            get {
                return this.rejectionReasonField;
            }
            set {
                this.rejectionReasonField = value;
            }
        }
        
        /// <remarks/>
        public object AmountDue {
            get {
                return this.amountDueField;
            }
            set {
                this.amountDueField = value;
            }
        }
        
        /// <remarks/>
        public object DepartmentNumber {
            get {
                return this.departmentNumberField;
            }
            set {
                this.departmentNumberField = value;
            }
        }
        
        /// <remarks/>
        public object QuickBooksReferenceNumber {
            get {
                return this.quickBooksReferenceNumberField;
            }
            set {
                this.quickBooksReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovedDate {
            get {
                return this.approvedDateField;
            }
            set {
                this.approvedDateField = value;
            }
        }
        
        /// <remarks/>
        public object ReimbursementCurrencyID {
            get {
                return this.reimbursementCurrencyIDField;
            }
            set {
                this.reimbursementCurrencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object ReimbursementCurrencyCashAdvanceAmount {
            get {
                return this.reimbursementCurrencyCashAdvanceAmountField;
            }
            set {
                this.reimbursementCurrencyCashAdvanceAmountField = value;
            }
        }
        
        /// <remarks/>
        public object ReimbursementCurrencyAmountDue {
            get {
                return this.reimbursementCurrencyAmountDueField;
            }
            set {
                this.reimbursementCurrencyAmountDueField = value;
            }
        }
        
        /// <remarks/>
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ClientPortalUser : Entity {
        
        private object securityLevelField;
        
        private object contactIDField;
        
        private object dateFormatField;
        
        private object timeFormatField;
        
        private object numberFormatField;
        
        private object userNameField;
        
        private object passwordField;
        
        private object clientPortalActiveField;
        
        /// <remarks/>
        public object SecurityLevel {
            get {
                return this.securityLevelField;
            }
            set {
                this.securityLevelField = value;
            }
        }
        
        /// <remarks/>
        public object ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
            }
        }
        
        /// <remarks/>
        public object DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
            }
        }
        
        /// <remarks/>
        public object TimeFormat {
            get {
                return this.timeFormatField;
            }
            set {
                this.timeFormatField = value;
            }
        }
        
        /// <remarks/>
        public object NumberFormat {
            get {
                return this.numberFormatField;
            }
            set {
                this.numberFormatField = value;
            }
        }
        
        /// <remarks/>
        public object UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public object Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public object ClientPortalActive {
            get {
                return this.clientPortalActiveField;
            }
            set {
                this.clientPortalActiveField = value;
            }
        }
    }
}
