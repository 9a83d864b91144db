namespace ElsterXml.Brm {
    
    
    /// <summary>
    /// NutzdatenHeader eines Nutzdatenblocks (ElsterXML v11).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NutzdatenHeaderCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NutzdatenHeaderCType {
    }
    
    /// <summary>
    /// TransferHeader einer Elster-Nachricht (ElsterXML v11).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TransferHeaderCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TransferHeaderCType {
    }
}
