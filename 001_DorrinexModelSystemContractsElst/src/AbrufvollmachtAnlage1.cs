/*
 * Holds the payload for creating a data-retrieval authorisation in the shape XmlSerializer
 * expects. The root class writes the element Nutzdaten in the ELSTER schema namespace, and every
 * nested class carries its own type name in the data type's own namespace. A caller builds the
 * tree from NutzdatenCType_AbrufvollmachtAnlage through the version wrapper down to the grantor
 * and tax-number parts, then serializes the root. The classes hold no logic. Each property not
 * marked as an attribute becomes a child element named after the property, and a null reference
 * property is left out of the output.
 */
namespace Dorrinex.ModelSystem.Contracts.Elster.AbrufvollmachtAnlage1 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Nutzdaten der Datenart AbrufvollmachtAnlage (Anlage einer Vollmacht zum Datenabruf), Version 1.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Nutzdaten", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class NutzdatenCType_AbrufvollmachtAnlage : NutzdatenCType {
        
        /// <summary>
        /// The payload element is named and namespaced explicitly because it sits under the
        /// Nutzdaten root but belongs to the data type's namespace, not the root's.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AbrufvollmachtAnlage", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtanlage/v1")]
        public AbrufvollmachtAnlage_CType AbrufvollmachtAnlage { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("AbrufvollmachtAnlage_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtanlage/v1")]
    public class AbrufvollmachtAnlage_CType {
        
        /// <summary>
        /// The inner element repeats the outer name, so the written XML nests two
        /// AbrufvollmachtAnlage elements.
        /// </summary>
        public AbrufvollmachtAnlage_m147720481_CType AbrufvollmachtAnlage { get; set; }
        
        /// <summary>
        /// Initialised in the declaration, so a new instance writes version="1" without further
        /// setup. When a document is read without the attribute, the value also stays "1", because
        /// the serializer runs the initializer before filling properties.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        public string Version { get; set; } = "1";
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("AbrufvollmachtAnlage_m147720481_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtanlage/v1")]
    public class AbrufvollmachtAnlage_m147720481_CType {
        
        public Vollmachtgeber_m432088127_CType Vollmachtgeber { get; set; }
        
        public Steuernummern_m432088127_CType Steuernummern { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Vollmachtgeber_m432088127_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtanlage/v1")]
    public class Vollmachtgeber_m432088127_CType {
        
        /// <summary>
        /// The caller picks the grantor variant by setting one of NatuerlichePerson and
        /// NichtNatuerlichePerson, because a null one is not written.
        /// </summary>
        public NatuerlichePerson_m28186450_CType NatuerlichePerson { get; set; }
        
        public NichtNatuerlichePerson_m28186450_CType NichtNatuerlichePerson { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NatuerlichePerson_m28186450_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtanlage/v1")]
    public class NatuerlichePerson_m28186450_CType {
        
        /// <summary>
        /// These are plain strings written exactly as given, so formats such as the date pattern
        /// below are up to the caller.
        /// </summary>
        public string Identifikationsnummer { get; set; }
        
        /// <summary>TT.MM.JJJJ</summary>
        public string Geburtsdatum { get; set; }
        
        public string Name { get; set; }
        
        public string Vorname { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NichtNatuerlichePerson_m28186450_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtanlage/v1")]
    public class NichtNatuerlichePerson_m28186450_CType {
        
        public string Firmenname { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Steuernummern_m432088127_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtanlage/v1")]
    public class Steuernummern_m432088127_CType {
        
        /// <summary>
        /// BekannteSteuernummer and NeuaufnahmeSteuernummer are chosen the same way: only the
        /// non-null one appears in the XML.
        /// </summary>
        public BekannteSteuernummer_m86997349_CType BekannteSteuernummer { get; set; }
        
        public NeuaufnahmeSteuernummer_m86997349_CType NeuaufnahmeSteuernummer { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("BekannteSteuernummer_m86997349_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtanlage/v1")]
    public class BekannteSteuernummer_m86997349_CType {
        
        /// <summary>13-stellige Steuernummer im ELSTER-Format.</summary>
        public string Steuernummer { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NeuaufnahmeSteuernummer_m86997349_CType", Namespace="http://finkonsens.de/elster/elsterbrm/abrufvollmachtanlage/v1")]
    public class NeuaufnahmeSteuernummer_m86997349_CType {
        
        /// <summary>Vierstellige Finanzamtsnummer.</summary>
        public string Finanzamt { get; set; }
    }
}
