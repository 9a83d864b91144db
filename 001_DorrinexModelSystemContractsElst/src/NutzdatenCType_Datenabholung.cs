/*
 * Adds a Datenabholung element to the base NutzdatenCType so XmlSerializer can read and write it
 * as a Nutzdaten root in the ElsterXML v11 namespace.
 */
namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlRootAttribute("Nutzdaten", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class NutzdatenCType_Datenabholung : NutzdatenCType {
        /// <summary>
        /// The child element takes the Datenabholung namespace, not the root's namespace, so the
        /// serialized XML mixes both namespaces.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Datenabholung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Datenabholung Datenabholung {
            get;
            set;
        }
    }
}
