namespace ElsterXml.Brm
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtAntragCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("SpezRechtAntrag", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DescriptionAttribute("Antrag auf Delegation eines Rechtes stellen. Resultiert bei Erfolg in einem offenen Antrag.")]
    public class SpezRechtAntragCType {
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberIdNr", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("IdNr des Dateninhabers.")]
        public string DateninhaberIdNr {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberGeburtstag", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"\d{4}-\d{2}-\d{2}")]
        [System.ComponentModel.DescriptionAttribute("Geburtstag des Dateninhabers. Datumsfeld: JJJJ-MM-TT Teilbekannte Geburtsdaten i" +
            "m Format JJJJ-MM-00 oder JJJJ-00-00 werden auch unterstützt.")]
        public string DateninhaberGeburtstag {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Recht", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DescriptionAttribute("Das spezielle Recht, über das ein Datenabrufer verfügen will. Momentan gültige Eintr" +
            "äge: AbrufEBelege")]
        public string Recht {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GueltigBis", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        [System.ComponentModel.DescriptionAttribute("Enthält das angestrebte tagesgenaue Gültigkeitsdatum des Antrags. Das Datum ist \"inkl" +
            "usive\", wird der Antrag später genehmigt, ist er bis 23:59:59 dieses Tages gültig" +
            ". Das Datum 9999-12-31 wird als unbefristet gültig interpretiert.")]
        public System.DateTime GueltigBis {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberOrdnungsbegriff", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DataAnnotations.MaxLength(30)]
        [System.ComponentModel.DescriptionAttribute("Vom Datenabrufer vergebener optionaler Ordnungsbegriff für den Dateninhaber.")]
        public string DateninhaberOrdnungsbegriff {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DatenabruferMail", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Mail-Adresse des Datenabrufers. Notwendig, wenn Testmerker gesetzt. Wird ignoriert, w" +
            "enn kein Testmerker gesetzt. Wird zu Testzwecken verwendet, um den Freischaltcod" +
            "e per Mail (anstatt per Brief) zu erhalten.")]
        public string DatenabruferMail {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EOPBenachrichtigungDA", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Flag, mit dem man steuern kann, ob im Benutzerkonto des Datenabrufers im ElsterOnline" +
            "-Portal Postfachnachrichten im Zusammenhang mit diesem Antrag eingestellt werden" +
            " sollen (Wert \"true\") oder nicht (Wert \"false\"). Ist das Element nicht angegeben" +
            ", so wird standardmäßig der Wert \"true\" verwendet.")]
        public bool EOPBenachrichtigungDA {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EOPBenachrichtigungDASpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Veranlagungszeitraum", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Veranlagungszeitraum auf den eine Berechtigung eingeschränkt werden soll.")]
        public VeranlagungszeitraumCType Veranlagungszeitraum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AntragAntwort", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        public AntragAntwortCType AntragAntwort {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DescriptionAttribute("Mit Version 3 von SpezRechtAntrag (Request und Response) ist die Angabe des Elements V" +
            "eranlagungszeitraum verpflichtend. Das Element selbst wird aber aufgrund der Abwä" +
            "rtskompatibilität als optinal geführt. Es wird ein Fehler geliefert, wenn SpezRec" +
            "htAntrag mit Version 3, aber ohne das Element Veranlagungszeitraum geliefert wird" +
            ".")]
        public SpezRechtAntragCTypeVersion Version {
            get;
            set;
        }
    }
}
