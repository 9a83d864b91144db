namespace ElsterXml.Brm
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtGenehmigungCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("SpezRechtGenehmigung", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DescriptionAttribute("Genehmigen von offenen Anträgen seitens des Dateninhabers.")]
    public class SpezRechtGenehmigungCType {
        [System.Xml.Serialization.XmlElementAttribute("AntragsID", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("ID des Antrags, der genehmigt/abgelehnt werden soll.")]
        public string AntragsID {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberHatZugestimmt", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Soll der Antrag genehmigt oder ablehnt werden? Kann die Werte \"true\" und \"false\"" +
            " annehmen. Dieses Feld ist veraltet und soll nicht mehr mitgeliefert werden. Der" +
            " Normalfall wird dann eine Genehmigung seitens des Dateninhabers sein. Will der D" +
            "ateninhaber ablehnen, wird dies ab sofort über die SpezRechtStorno gehandhabt.")]
        public bool DateninhaberHatZugestimmt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateninhaberHatZugestimmtSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GueltigBis", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        [System.ComponentModel.DescriptionAttribute("Der Dateninhaber kann das vom Datenabrufer vorgeschlagene Ablaufdatum des Antrags ände" +
            "rn, indem er dieses Feld mit einem in der Zukunft liegenden Datum belegt. Das Dat" +
            "um 9999-12-31 wird als unbefristet gültig interpretiert. Das Datum ist \"inklusive" +
            "\". Wenn der Antrag genehmigt wird, ist er bis 23:59:59 dieses Tages gültig. Wenn " +
            "das Feld nicht gesetzt ist, bleibt das vom Datenabrufer beim Antrag stellen gesetz" +
            "te Ablaufdatum unverändert.")]
        public System.DateTime GueltigBis {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GueltigBisSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberIdNr", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Wird nicht ausgewertet und ist veraltet. Hierfür gibt es die neue Datenart SpezRechtFr" +
            "eischaltung.")]
        public string DateninhaberIdNr {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Freischaltcode", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Wird nicht ausgewertet und ist veraltet. Hierfür gibt es die neue Datenart SpezRechtFr" +
            "eischaltung.")]
        public string Freischaltcode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Veranlagungszeitraum", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Der Dateninhaber kann den vom Datenabrufer vorgeschlagenen Veranlagungszeitraum des " +
            "Antrags ändern, indem er dieses Feld mit neuen Werten belegt. Wenn das Feld nicht" +
            " gesetzt ist, bleibt der vom Datenabrufer beim Antrag stellen gesetzte Veranlagun" +
            "gszeitraum unverändert.")]
        public VeranlagungszeitraumCType Veranlagungszeitraum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GenehmigenAntwort", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        public GenehmigenAntwortCType GenehmigenAntwort {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SpezRechtGenehmigungCTypeVersion Version {
            get;
            set;
        }
    }
}
