#pragma warning disable 1591

namespace ElsterXml.Brm {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("VollmachtStatusSType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Definition der zulässigen Status von Anträgen in der Schnittstelle.")]
    public enum VollmachtStatusSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("aktiv")]
        Aktiv,
    }
}

#pragma warning restore 1591
