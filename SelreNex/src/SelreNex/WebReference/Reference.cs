namespace SelreNex.WebReference {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TicketCategory : Entity {
        
        private object nameField;
        
        private object nicknameField;
        
        private object activeField;
        
        private object displayColorRGBField;
        
        private object globalDefaultField;
        
        private object apiOnlyField;
        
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
        public object Nickname {
            get {
                return this.nicknameField;
            }
            set {
                this.nicknameField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        public object DisplayColorRGB {
            get {
                return this.displayColorRGBField;
            }
            set {
                this.displayColorRGBField = value;
            }
        }
        
        /// <remarks/>
        public object GlobalDefault {
            get {
                return this.globalDefaultField;
            }
            set {
                this.globalDefaultField = value;
            }
        }
        
        /// <remarks/>
        public object ApiOnly {
            get {
                return this.apiOnlyField;
            }
            set {
                this.apiOnlyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TicketChecklistItem : Entity {
        
        private object completedField;
        
        private object completedByResourceIDField;
        
        private object completedDateTimeField;
        
        private object importantField;
        
        private object itemNameField;
        
        private object knowledgebaseArticleIDField;
        
        private object positionField;
        
        private object ticketIDField;
        
        /// <remarks/>
        public object Completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
            }
        }
        
        /// <remarks/>
        public object CompletedByResourceID {
            get {
                return this.completedByResourceIDField;
            }
            set {
                this.completedByResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object CompletedDateTime {
            get {
                return this.completedDateTimeField;
            }
            set {
                this.completedDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object Important {
            get {
                return this.importantField;
            }
            set {
                this.importantField = value;
            }
        }
        
        /// <remarks/>
        public object ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        /// <remarks/>
        public object KnowledgebaseArticleID {
            get {
                return this.knowledgebaseArticleIDField;
            }
            set {
                this.knowledgebaseArticleIDField = value;
            }
        }
        
        /// <remarks/>
        public object Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class AccountPhysicalLocation : Entity {
        
        private object accountIDField;
        
        private object nameField;
        
        private object descriptionField;
        
        private object address1Field;
        
        private object address2Field;
        
        private object cityField;
        
        private object stateField;
        
        private object postalCodeField;
        
        private object countryIDField;
        
        private object phoneField;
        
        private object alternatePhone1Field;
        
        private object alternatePhone2Field;
        
        private object faxField;
        
        private object roundtripDistanceField;
        
        private object activeField;
        
        private object primaryField;
        
        private object overrideAccountTaxSettingsField;
        
        private object isTaxExemptField;
        
        private object taxRegionIDField;
        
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
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        public object Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public object Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public object City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public object State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public object PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        public object CountryID {
            get {
                return this.countryIDField;
            }
            set {
                this.countryIDField = value;
            }
        }
        
        /// <remarks/>
        public object Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public object AlternatePhone1 {
            get {
                return this.alternatePhone1Field;
            }
            set {
                this.alternatePhone1Field = value;
            }
        }
        
        /// <remarks/>
        public object AlternatePhone2 {
            get {
                return this.alternatePhone2Field;
            }
            set {
                this.alternatePhone2Field = value;
            }
        }
        
        /// <remarks/>
        public object Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public object RoundtripDistance {
            get {
                return this.roundtripDistanceField;
            }
            set {
                this.roundtripDistanceField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        public object Primary {
            get {
                return this.primaryField;
            }
            set {
                this.primaryField = value;
            }
        }
        
        /// <remarks/>
        public object OverrideAccountTaxSettings {
            get {
                return this.overrideAccountTaxSettingsField;
            }
            set {
                this.overrideAccountTaxSettingsField = value;
            }
        }
        
        /// <remarks/>
        public object IsTaxExempt {
            get {
                return this.isTaxExemptField;
            }
            set {
                this.isTaxExemptField = value;
            }
        }
        
        /// <remarks/>
        public object TaxRegionID {
            get {
                return this.taxRegionIDField;
            }
            set {
                this.taxRegionIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BusinessDivisionSubdivisionResource : Entity {
        
        private object businessDivisionSubdivisionIDField;
        
        private object resourceIDField;
        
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
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BusinessDivisionSubdivision : Entity {
        
        private object businessDivisionIDField;
        
        private object businessSubdivisionIDField;
        
        private object activeField;
        
        /// <remarks/>
        public object BusinessDivisionID {
            get {
                return this.businessDivisionIDField;
            }
            set {
                this.businessDivisionIDField = value;
            }
        }
        
        /// <remarks/>
        public object BusinessSubdivisionID {
            get {
                return this.businessSubdivisionIDField;
            }
            set {
                this.businessSubdivisionIDField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BusinessSubdivision : Entity {
        
        private object nameField;
        
        private object descriptionField;
        
        private object activeField;
        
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
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BusinessDivision : Entity {
        
        private object nameField;
        
        private object descriptionField;
        
        private object activeField;
        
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
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BusinessLocation : Entity {
        
        private object nameField;
        
        private object address1Field;
        
        private object address2Field;
        
        private object cityField;
        
        private object stateField;
        
        private object postalCodeField;
        
        private object additionalAddressInfoField;
        
        private object countryIDField;
        
        private object holidaySetIDField;
        
        private object noHoursOnHolidaysField;
        
        private object defaultField;
        
        private object firstDayOfWeekField;
        
        private object dateFormatField;
        
        private object timeFormatField;
        
        private object numberFormatField;
        
        private object timeZoneIDField;
        
        private object sundayBusinessHoursStartTimeField;
        
        private object sundayBusinessHoursEndTimeField;
        
        private object sundayExtendedHoursStartTimeField;
        
        private object sundayExtendedHoursEndTimeField;
        
        private object mondayBusinessHoursStartTimeField;
        
        private object mondayBusinessHoursEndTimeField;
        
        private object mondayExtendedHoursStartTimeField;
        
        private object mondayExtendedHoursEndTimeField;
        
        private object tuesdayBusinessHoursStartTimeField;
        
        private object tuesdayBusinessHoursEndTimeField;
        
        private object tuesdayExtendedHoursStartTimeField;
        
        private object tuesdayExtendedHoursEndTimeField;
        
        private object wednesdayBusinessHoursStartTimeField;
        
        private object wednesdayBusinessHoursEndTimeField;
        
        private object wednesdayExtendedHoursStartTimeField;
        
        private object wednesdayExtendedHoursEndTimeField;
        
        private object thursdayBusinessHoursStartTimeField;
        
        private object thursdayBusinessHoursEndTimeField;
        
        private object thursdayExtendedHoursStartTimeField;
        
        private object thursdayExtendedHoursEndTimeField;
        
        private object fridayBusinessHoursStartTimeField;
        
        private object fridayBusinessHoursEndTimeField;
        
        private object fridayExtendedHoursStartTimeField;
        
        private object fridayExtendedHoursEndTimeField;
        
        private object saturdayBusinessHoursStartTimeField;
        
        private object saturdayBusinessHoursEndTimeField;
        
        private object saturdayExtendedHoursStartTimeField;
        
        private object saturdayExtendedHoursEndTimeField;
        
        private object holidayHoursTypeField;
        
        private object holidayHoursStartTimeField;
        
        private object holidayHoursEndTimeField;
        
        private object holidayExtendedHoursStartTimeField;
        
        private object holidayExtendedHoursEndTimeField;
        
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
        public object Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public object Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public object City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public object State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public object PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        public object AdditionalAddressInfo {
            get {
                return this.additionalAddressInfoField;
            }
            set {
                this.additionalAddressInfoField = value;
            }
        }
        
        /// <remarks/>
        public object CountryID {
            get {
                return this.countryIDField;
            }
            set {
                this.countryIDField = value;
            }
        }
        
        /// <remarks/>
        public object HolidaySetID {
            get {
                return this.holidaySetIDField;
            }
            set {
                this.holidaySetIDField = value;
            }
        }
        
        /// <remarks/>
        public object NoHoursOnHolidays {
            get {
                return this.noHoursOnHolidaysField;
            }
            set {
                this.noHoursOnHolidaysField = value;
            }
        }
        
        /// <remarks/>
        public object Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <remarks/>
        public object FirstDayOfWeek {
            get {
                return this.firstDayOfWeekField;
            }
            set {
                this.firstDayOfWeekField = value;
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
        public object TimeZoneID {
            get {
                return this.timeZoneIDField;
            }
            set {
                this.timeZoneIDField = value;
            }
        }
        
        /// <remarks/>
        public object SundayBusinessHoursStartTime {
            get {
                return this.sundayBusinessHoursStartTimeField;
            }
            set {
                this.sundayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SundayBusinessHoursEndTime {
            get {
                return this.sundayBusinessHoursEndTimeField;
            }
            set {
                this.sundayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SundayExtendedHoursStartTime {
            get {
                return this.sundayExtendedHoursStartTimeField;
            }
            set {
                this.sundayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SundayExtendedHoursEndTime {
            get {
                return this.sundayExtendedHoursEndTimeField;
            }
            set {
                this.sundayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object MondayBusinessHoursStartTime {
            get {
                return this.mondayBusinessHoursStartTimeField;
            }
            set {
                this.mondayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object MondayBusinessHoursEndTime {
            get {
                return this.mondayBusinessHoursEndTimeField;
            }
            set {
                this.mondayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object MondayExtendedHoursStartTime {
            get {
                return this.mondayExtendedHoursStartTimeField;
            }
            set {
                this.mondayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object MondayExtendedHoursEndTime {
            get {
                return this.mondayExtendedHoursEndTimeField;
            }
            set {
                this.mondayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object TuesdayBusinessHoursStartTime {
            get {
                return this.tuesdayBusinessHoursStartTimeField;
            }
            set {
                this.tuesdayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object TuesdayBusinessHoursEndTime {
            get {
                return this.tuesdayBusinessHoursEndTimeField;
            }
            set {
                this.tuesdayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object TuesdayExtendedHoursStartTime {
            get {
                return this.tuesdayExtendedHoursStartTimeField;
            }
            set {
                this.tuesdayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object TuesdayExtendedHoursEndTime {
            get {
                return this.tuesdayExtendedHoursEndTimeField;
            }
            set {
                this.tuesdayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object WednesdayBusinessHoursStartTime {
            get {
                return this.wednesdayBusinessHoursStartTimeField;
            }
            set {
                this.wednesdayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object WednesdayBusinessHoursEndTime {
            get {
                return this.wednesdayBusinessHoursEndTimeField;
            }
            set {
                this.wednesdayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object WednesdayExtendedHoursStartTime {
            get {
                return this.wednesdayExtendedHoursStartTimeField;
            }
            set {
                this.wednesdayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object WednesdayExtendedHoursEndTime {
            get {
                return this.wednesdayExtendedHoursEndTimeField;
            }
            set {
                this.wednesdayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ThursdayBusinessHoursStartTime {
            get {
                return this.thursdayBusinessHoursStartTimeField;
            }
            set {
                this.thursdayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ThursdayBusinessHoursEndTime {
            get {
                return this.thursdayBusinessHoursEndTimeField;
            }
            set {
                this.thursdayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ThursdayExtendedHoursStartTime {
            get {
                return this.thursdayExtendedHoursStartTimeField;
            }
            set {
                this.thursdayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ThursdayExtendedHoursEndTime {
            get {
                return this.thursdayExtendedHoursEndTimeField;
            }
            set {
                this.thursdayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object FridayBusinessHoursStartTime {
            get {
                return this.fridayBusinessHoursStartTimeField;
            }
            set {
                this.fridayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object FridayBusinessHoursEndTime {
            get {
                return this.fridayBusinessHoursEndTimeField;
            }
            set {
                this.fridayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object FridayExtendedHoursStartTime {
            get {
                return this.fridayExtendedHoursStartTimeField;
            }
            set {
                this.fridayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object FridayExtendedHoursEndTime {
            get {
                return this.fridayExtendedHoursEndTimeField;
            }
            set {
                this.fridayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SaturdayBusinessHoursStartTime {
            get {
                return this.saturdayBusinessHoursStartTimeField;
            }
            set {
                this.saturdayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SaturdayBusinessHoursEndTime {
            get {
                return this.saturdayBusinessHoursEndTimeField;
            }
            set {
                this.saturdayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SaturdayExtendedHoursStartTime {
            get {
                return this.saturdayExtendedHoursStartTimeField;
            }
            set {
                this.saturdayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SaturdayExtendedHoursEndTime {
            get {
                return this.saturdayExtendedHoursEndTimeField;
            }
            set {
                this.saturdayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayHoursType {
            get {
                return this.holidayHoursTypeField;
            }
            set {
                this.holidayHoursTypeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayHoursStartTime {
            get {
                return this.holidayHoursStartTimeField;
            }
            set {
                this.holidayHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayHoursEndTime {
            get {
                return this.holidayHoursEndTimeField;
            }
            set {
                this.holidayHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayExtendedHoursStartTime {
            get {
                return this.holidayExtendedHoursStartTimeField;
            }
            set {
                this.holidayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayExtendedHoursEndTime {
            get {
                return this.holidayExtendedHoursEndTimeField;
            }
            set {
                this.holidayExtendedHoursEndTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Holiday : Entity {
        
        private object holidayNameField;
        
        private object holidayDateField;
        
        private object holidaySetIDField;
        
        /// <remarks/>
        public object HolidayName {
            get {
                return this.holidayNameField;
            }
            set {
                this.holidayNameField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayDate {
            get {
                return this.holidayDateField;
            }
            set {
                this.holidayDateField = value;
            }
        }
        
        /// <remarks/>
        public object HolidaySetID {
            get {
                return this.holidaySetIDField;
            }
            set {
                this.holidaySetIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class HolidaySet : Entity {
        
        private object holidaySetNameField;
        
        private object holidaySetDescriptionField;
        
        /// <remarks/>
        public object HolidaySetName {
            get {
                return this.holidaySetNameField;
            }
            set {
                this.holidaySetNameField = value;
            }
        }
        
        /// <remarks/>
        public object HolidaySetDescription {
            get {
                return this.holidaySetDescriptionField;
            }
            set {
                this.holidaySetDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ResourceRoleQueue : Entity {
        
        private object resourceIDField;
        
        private object roleIDField;
        
        private object queueIDField;
        
        private object activeField;
        
        private object defaultField;
        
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
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
            }
        }
        
        /// <remarks/>
        public object QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        public object Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ResourceRoleDepartment : Entity {
        
        private object departmentIDField;
        
        private object resourceIDField;
        
        private object roleIDField;
        
        private object activeField;
        
        private object defaultField;
        
        private object departmentLeadField;
        
        /// <remarks/>
        public object DepartmentID {
            get {
                return this.departmentIDField;
            }
            set {
                this.departmentIDField = value;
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
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        public object Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <remarks/>
        public object DepartmentLead {
            get {
                return this.departmentLeadField;
            }
            set {
                this.departmentLeadField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PriceListWorkTypeModifier : Entity {
        
        private object workTypeModifierIDField;
        
        private object modifierValueField;
        
        private object modifierTypeField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        /// <remarks/>
        public object WorkTypeModifierID {
            get {
                return this.workTypeModifierIDField;
            }
            set {
                this.workTypeModifierIDField = value;
            }
        }
        
        /// <remarks/>
        public object ModifierValue {
            get {
                return this.modifierValueField;
            }
            set {
                this.modifierValueField = value;
            }
        }
        
        /// <remarks/>
        public object ModifierType {
            get {
                return this.modifierTypeField;
            }
            set {
                this.modifierTypeField = value;
            }
        }
        
        /// <remarks/>
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PriceListServiceBundle : Entity {
        
        private object serviceBundleIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object unitPriceField;
        
        /// <remarks/>
        public object ServiceBundleID {
            get {
                return this.serviceBundleIDField;
            }
            set {
                this.serviceBundleIDField = value;
            }
        }
        
        /// <remarks/>
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PriceListRole : Entity {
        
        private object roleIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object hourlyRateField;
        
        /// <remarks/>
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
            }
        }
        
        /// <remarks/>
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
            }
        }
        
        /// <remarks/>
        public object HourlyRate {
            get {
                return this.hourlyRateField;
            }
            set {
                this.hourlyRateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PriceListMaterialCode : Entity {
        
        private object allocationCodeIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object unitPriceField;
        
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
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PriceListProduct : Entity {
        
        private object productIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object unitPriceField;
        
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
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PriceListService : Entity {
        
        private object serviceIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object unitPriceField;
        
        /// <remarks/>
        public object ServiceID {
            get {
                return this.serviceIDField;
            }
            set {
                this.serviceIDField = value;
            }
        }
        
        /// <remarks/>
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }
}
