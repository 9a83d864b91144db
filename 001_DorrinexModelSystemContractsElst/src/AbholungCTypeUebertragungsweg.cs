namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("AbholungCTypeUebertragungsweg", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public enum AbholungCTypeUebertragungsweg {
        [System.Xml.Serialization.XmlEnumAttribute("direkt")]
        Direkt,

        [System.Xml.Serialization.XmlEnumAttribute("link")]
        Link,

        [System.Xml.Serialization.XmlEnumAttribute("sammellink")]
        Sammellink,
    }
}
