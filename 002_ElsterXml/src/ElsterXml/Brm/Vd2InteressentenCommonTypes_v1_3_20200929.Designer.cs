#pragma warning disable 1591

namespace ElsterXml.Brm {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtTeilnahmeCTypeVersion", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum SpezRechtTeilnahmeCTypeVersion {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("VDBVollmachtStatusSType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Status einer Vollmacht.")]
    public enum VDBVollmachtStatusSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("aktiv")]
        [System.ComponentModel.DescriptionAttribute("Aktivieren bzw. reaktivieren einer Vollmacht, welche sich im Status gesperrt befindet." +
            "")]
        Aktiv,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("gesperrt")]
        [System.ComponentModel.DescriptionAttribute("Sperren einer aktiven Vollmacht.")]
        Gesperrt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("storniert")]
        [System.ComponentModel.DescriptionAttribute("Die Vollmacht wurde widerrufen. Dies ist der Endzustand einer Vollmacht.")]
        Storniert,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("in Stornierung")]
        [System.ComponentModel.DescriptionAttribute("Die Vollmacht wurde widerrufen. Dies ist der Endzustand einer Vollmacht.")]
        In_Stornierung,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtListeCTypeVersion", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.SerializableAttribute()]
    public enum SpezRechtListeCTypeVersion {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtGenehmigungCTypeVersion", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.SerializableAttribute()]
    public enum SpezRechtGenehmigungCTypeVersion {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtStornoCTypeVersion", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.SerializableAttribute()]
    public enum SpezRechtStornoCTypeVersion {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtFreischaltungCTypeVersion", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.SerializableAttribute()]
    public enum SpezRechtFreischaltungCTypeVersion {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
}

#pragma warning restore 1591
