/*
 * Holds the payload for changing an existing data-retrieval authorisation, in the same
 * XmlSerializer layout as the creation payload. The types are separate and live in their own
 * namespace, so instances of the two payloads cannot be mixed. The change is tied to an existing
 * authorisation by VollmachtID. The natural person carries only names, and a tax number can only
 * be given as a known number. Null reference properties are left out of the XML, so the grantor
 * variant is chosen by setting one of its two properties.
 */
namespace Dorrinex.ModelSystem.Contracts.Elster.AbrufvollmachtUpdate1 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Nutzdaten der Datenart AbrufvollmachtUpdate (Änderung einer Vollmacht zum Datenabruf), Version 1.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Nutzdaten", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class NutzdatenCType_AbrufvollmachtUpdate : NutzdatenCType {
        
        [System.Xml.Serialization.XmlElementAttribute("AbrufvollmachtUpdate", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtupdate/v1")]
        public AbrufvollmachtUpdate_CType AbrufvollmachtUpdate { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("AbrufvollmachtUpdate_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtupdate/v1")]
    public class AbrufvollmachtUpdate_CType {
        
        /// <summary>
        /// As in the creation payload, the inner element has the same name as its parent, giving
        /// two nested AbrufvollmachtUpdate elements.
        /// </summary>
        public AbrufvollmachtUpdate_426471656_CType AbrufvollmachtUpdate { get; set; }
        
        /// <summary>
        /// Defaults to "1" for new instances and for read documents that lack the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        public string Version { get; set; } = "1";
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("AbrufvollmachtUpdate_426471656_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtupdate/v1")]
    public class AbrufvollmachtUpdate_426471656_CType {
        
        /// <summary>
        /// A string that identifies the authorisation to change. This class does not check it, and
        /// a null value is simply not written.
        /// </summary>
        public string VollmachtID { get; set; }
        
        public Vollmachtgeber_762191073_CType Vollmachtgeber { get; set; }
        
        public Steuernummern_762191073_CType Steuernummern { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Vollmachtgeber_762191073_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtupdate/v1")]
    public class Vollmachtgeber_762191073_CType {
        
        public NatuerlichePerson_1166092750_CType NatuerlichePerson { get; set; }
        
        public NichtNatuerlichePerson_1166092750_CType NichtNatuerlichePerson { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NatuerlichePerson_1166092750_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtupdate/v1")]
    public class NatuerlichePerson_1166092750_CType {
        
        public string Name { get; set; }
        
        public string Vorname { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NichtNatuerlichePerson_1166092750_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtupdate/v1")]
    public class NichtNatuerlichePerson_1166092750_CType {
        
        public string Firmenname { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Steuernummern_762191073_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtupdate/v1")]
    public class Steuernummern_762191073_CType {
        
        /// <summary>
        /// Unlike the creation payload, this holds a single BekannteSteuernummer and offers no way
        /// to register a new number at a Finanzamt.
        /// </summary>
        public BekannteSteuernummer_1107281851_CType BekannteSteuernummer { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("BekannteSteuernummer_1107281851_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtupdate/v1")]
    public class BekannteSteuernummer_1107281851_CType {
        
        /// <summary>13-stellige Steuernummer im ELSTER-Format.</summary>
        public string Steuernummer { get; set; }
    }
}
