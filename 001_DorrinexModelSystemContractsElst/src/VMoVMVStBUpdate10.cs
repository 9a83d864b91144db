/*
 * Holds the payload for changing an existing authorisation of this data type. It is reduced to the
 * identifying VollmachtID, the grantor's names or company name, the list of known tax numbers and
 * the Diva flag. The types mirror the creation payload but live in their own namespace with their
 * own JaXBaseSType, so values cannot be copied across without converting. The root writes
 * Nutzdaten in the ELSTER namespace, null sections are left out, and the Diva flag follows the
 * Specified pattern.
 */
namespace Dorrinex.ModelSystem.Contracts.Elster.VMoVMVStBUpdate10 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Nutzdaten der Datenart VMoVMVStBUpdate (Änderung einer Vollmacht für Steuerberater), Version 10.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Nutzdaten", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class NutzdatenCType_VMoVMVStBUpdate : NutzdatenCType {
        
        [System.Xml.Serialization.XmlElementAttribute("VMoVMVStBUpdate", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbupdate/v10")]
        public VMoVMVStBUpdate_CType VMoVMVStBUpdate { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("VMoVMVStBUpdate_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbupdate/v10")]
    public class VMoVMVStBUpdate_CType {
        
        /// <summary>
        /// The inner element repeats the outer name, giving two nested VMoVMVStBUpdate elements.
        /// </summary>
        public VMoVMVStBUpdate_1482111266_CType VMoVMVStBUpdate { get; set; }
        
        /// <summary>
        /// Defaults to "10" for new instances and for read documents that lack the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        public string Version { get; set; } = "10";
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("VMoVMVStBUpdate_1482111266_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbupdate/v10")]
    public class VMoVMVStBUpdate_1482111266_CType {
        
        /// <summary>
        /// A plain string naming the authorisation to change. It is not checked here, and if null
        /// it is simply not written.
        /// </summary>
        public string VollmachtID { get; set; }
        
        public Vollmachtgeber_182920225_CType Vollmachtgeber { get; set; }
        
        /// <summary>
        /// XmlArray with XmlArrayItem gives the same XML shape as the creation payload's
        /// Steuernummern class: a Steuernummern element holding BekannteSteuernummer elements, but
        /// with no NeuaufnahmeSteuernummer. A null array leaves out the whole Steuernummern
        /// element, and null entries are skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("Steuernummern")]
        [System.Xml.Serialization.XmlArrayItemAttribute("BekannteSteuernummer", IsNullable=false)]
        public BekannteSteuernummer_528011003_CType[] Steuernummern { get; set; }
        
        public Diva_182920225_CType Diva { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Vollmachtgeber_182920225_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbupdate/v10")]
    public class Vollmachtgeber_182920225_CType {
        
        /// <summary>
        /// The grantor variant is chosen by setting one of the two properties; a null one is not
        /// written.
        /// </summary>
        public NatuerlichePerson_586821902_CType NatuerlichePerson { get; set; }
        
        public NichtNatuerlichePerson_586821902_CType NichtNatuerlichePerson { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NatuerlichePerson_586821902_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbupdate/v10")]
    public class NatuerlichePerson_586821902_CType {
        
        public string Name { get; set; }
        
        public string Vorname { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NichtNatuerlichePerson_586821902_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbupdate/v10")]
    public class NichtNatuerlichePerson_586821902_CType {
        
        public string Firmenname { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("BekannteSteuernummer_528011003_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbupdate/v10")]
    public class BekannteSteuernummer_528011003_CType {
        
        /// <summary>13-stellige Steuernummer im ELSTER-Format.</summary>
        public string Steuernummer { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Diva_182920225_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbupdate/v10")]
    public class Diva_182920225_CType {
        
        /// <summary>
        /// The value can only be Ja, so DivaTeilnahmeSpecified alone decides whether the element is
        /// written.
        /// </summary>
        public JaXBaseSType DivaTeilnahme { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DivaTeilnahmeSpecified { get; set; }
    }
    
    /// <summary>
    /// This is a separate type from the creation payload's JaXBaseSType. Moving a value across
    /// needs a cast through int or a lookup by name, e.g. Enum.Parse with "Ja".
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("JaXBaseSType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbupdate/v10")]
    public enum JaXBaseSType {
        
        Ja,
    }
}
