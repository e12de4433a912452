namespace SelreNex.WebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public enum EntityReturnInfoDatabaseAction {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Created,
        
        /// <remarks/>
        Updated,
        
        /// <remarks/>
        Deleted,
    }
}
