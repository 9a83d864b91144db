// Stand-in for the ELSTER servers behind ERiC (BRM / Vollmachtsdatenbank and the DIVA data retrieval).
// It keeps its state in ElsterServer.xml in the data folder (ResourceConnection.DataFolder), seeded from the file of the same
// name beside this one: the certificates it knows, every authorisation applied for with its status,
// VollmachtID and Freischaltcode (the letter the client would get), the assessments placed for
// retrieval and the receipts sent for them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Dorrinex.Business.Global.EricMtApiWrapper
{
    public static class ElsterServer
    {
        internal const string ElsterNs = "http://www.elster.de/elsterxml/schema/v11";
        private const string BrmNs = "http://finkonsens.de/elster/elsterbrm/";
        private const string DatenabholungNs = "http://finkonsens.de/elster/elsterdatenabholung/v2";
        private const string ListeNs = "http://finkonsens.de/elster/elstervollmachtdb/vmergebnislistevnsicht/v10";
        private static readonly object _Lock = new object();

        /// <summary>The payload element each Datenart version must carry.</summary>
        private static readonly Dictionary<string, XName> _Nutzdaten = new Dictionary<string, XName>
        {
            { "VMoVMVStBAnlage_10", XName.Get("VMoVMVStBAnlage", BrmNs + "vmovmvstbanlage/v10") },
            { "VMoVMVStBUpdate_10", XName.Get("VMoVMVStBUpdate", BrmNs + "vmovmvstbupdate/v10") },
            { "VMoVMVFreischaltung_1", XName.Get("VMoVMVFreischaltung", BrmNs + "vmovmvfreischaltung/v1") },
            { "AbrufvollmachtAnlage_1", XName.Get("AbrufvollmachtAnlage", BrmNs + "abrufvollmachtanlage/v1") },
            { "AbrufvollmachtUpdate_1", XName.Get("AbrufvollmachtUpdate", BrmNs + "abrufvollmachtupdate/v1") },
            { "SpezRechtStorno_4", XName.Get("SpezRechtStorno", ElsterNs) },
            { "VMErgebnisListeVNSicht_10", XName.Get("VMErgebnisListeVNSicht", ListeNs) },
            { "ElsterDIVADaten_19", XName.Get("Datenabholung", DatenabholungNs) },
        };

        /// <summary>The state file.</summary>
        public static string Datei => Path.Combine(WeldeVia.Definitions.ResourceConnection.DataFolder, "ElsterServer.xml");

        public static XDocument Lade()
        {
            lock (_Lock)
            {
                if (File.Exists(Datei))
                    return XDocument.Load(Datei);
                using (var stream = typeof(ElsterServer).Assembly.GetManifestResourceStream("Eric.ElsterServer.xml"))
                    return XDocument.Load(stream);
            }
        }

        public static void Speichere(XDocument stand)
        {
            lock (_Lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Datei));
                stand.Save(Datei);
            }
        }

        internal static XElement FindeZertifikat(string pfad)
        {
            return Lade().Root.Element("Zertifikate").Elements("Zertifikat")
                .FirstOrDefault(z => string.Equals((string)z.Attribute("pfad"), pfad, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Receives one transfer: checks that it is ELSTER XML of the Datenart named, processes every
        /// Nutzdatenblock and answers with an Elster document. A refused block refuses the transfer.
        /// </summary>
        internal static eric_fehlercode Bearbeite(string buf, string datenartVersion, string zertifikat, out string antwort)
        {
            antwort = null;
            XNamespace ns = ElsterNs;
            XDocument doc;
            try
            {
                // The buffer is read here as plain XML text. The compression and encryption that
                // ERiC applies to data before sending them to ELSTER are not added by
                // EricMt.BearbeiteVorgang and are not expected here.
                doc = XDocument.Parse(buf);
            }
            catch (XmlException)
            {
                return eric_fehlercode.ERIC_GLOBAL_XML_FEHLER;
            }
            var transferHeader = doc.Root.Element(ns + "TransferHeader");
            var datenart = (string)transferHeader?.Element(ns + "DatenArt");
            var bloecke = doc.Root.Element(ns + "DatenTeil")?.Elements(ns + "Nutzdatenblock").ToList();
            // Only the DatenArt, the payload element and its version attribute are checked. The
            // XML schema and plausibility checks that ERiC runs for each Datenart are not done, so
            // other content inside the payload passes.
            if (datenart == null || !datenartVersion.StartsWith(datenart + "_") || !_Nutzdaten.TryGetValue(datenartVersion, out var name)
                || bloecke == null || bloecke.Count == 0)
                return eric_fehlercode.ERIC_GLOBAL_XML_FEHLER;
            var version = datenartVersion.Substring(datenart.Length + 1);
            var nutzdaten = bloecke.Select(b => b.Element(ns + "Nutzdaten")?.Element(name)).ToList();
            if (nutzdaten.Any(n => n == null || (string)n.Attribute("version") != version))
                return eric_fehlercode.ERIC_GLOBAL_XML_FEHLER;

            lock (_Lock)
            {
                var stand = Lade();
                string fehler = null;
                var antworten = new List<XElement>();
                foreach (var n in nutzdaten)
                {
                    antworten.Add(Verarbeite(stand.Root, datenart, n, zertifikat, out fehler));
                    if (fehler != null)
                        break;
                }
                if (fehler == null)
                    Speichere(stand);

                var rc = new XElement(ns + "RC", new XElement(ns + "Rueckgabe",
                    new XElement(ns + "Code", fehler == null ? "0" : "1"), new XElement(ns + "Text", fehler ?? "Verarbeitung fehlerfrei.")));
                var header = new XElement(transferHeader);
                header.Add(rc);
                antwort = new XElement(ns + "Elster", header, new XElement(ns + "DatenTeil",
                    bloecke.Select((b, i) => new XElement(ns + "Nutzdatenblock",
                        new XElement(ns + "NutzdatenHeader", new XAttribute("version", "11"),
                            b.Element(ns + "NutzdatenHeader")?.Element(ns + "NutzdatenTicket"), new XElement(rc)),
                        fehler == null ? new XElement(ns + "Nutzdaten", antworten[i]) : null)))).ToString();
                return fehler == null ? eric_fehlercode.ERIC_OK : eric_fehlercode.ERIC_SERVER_ABGELEHNT;
            }
        }

        private static XElement Verarbeite(XElement stand, string datenart, XElement nutzdaten, string zertifikat, out string fehler)
        {
            fehler = null;
            var ns = nutzdaten.Name.Namespace;
            var antrag = nutzdaten.Element(nutzdaten.Name);
            var vollmachten = stand.Element("Vollmachten");
            switch (datenart)
            {
                case "VMoVMVStBAnlage":
                case "AbrufvollmachtAnlage":
                    fehler = PruefeVollmachtgeber(antrag, ns);
                    if (fehler != null)
                        return null;
                    var nr = (int)vollmachten.Attribute("naechsteNr");
                    vollmachten.SetAttributeValue("naechsteNr", nr + 1);
                    var code = Guid.NewGuid().ToString("N").ToUpperInvariant();
                    var vollmacht = new XElement("Vollmacht",
                        new XAttribute("id", "VM" + nr.ToString("D10")),
                        new XAttribute("code", code.Substring(0, 4) + "-" + code.Substring(4, 4) + "-" + code.Substring(8, 4)),
                        new XAttribute("art", datenart.Replace("Anlage", "")),
                        new XAttribute("status", "VollmachtID_beantragt"),
                        new XAttribute("anlagedatum", DateTime.Today.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture)),
                        new XAttribute("zertifikat", zertifikat));
                    Uebernimm(vollmacht, antrag, ns);
                    vollmachten.Add(vollmacht);
                    return new XElement(nutzdaten.Name, nutzdaten.Attribute("version"), new XElement(ns + "VollmachtID", (string)vollmacht.Attribute("id")));

                case "VMoVMVStBUpdate":
                case "AbrufvollmachtUpdate":
                    vollmacht = FindeVollmacht(vollmachten, (string)antrag?.Element(ns + "VollmachtID"), datenart.Replace("Update", ""), out fehler);
                    if (fehler == null && (string)vollmacht.Attribute("status") == "widerrufen")
                        fehler = "Die Vollmacht " + (string)vollmacht.Attribute("id") + " ist widerrufen.";
                    if (fehler == null)
                        fehler = PruefeSteuernummern(antrag, ns);
                    if (fehler != null)
                        return null;
                    Uebernimm(vollmacht, antrag, ns);
                    return new XElement(nutzdaten.Name, nutzdaten.Attribute("version"), new XElement(ns + "VollmachtID", (string)vollmacht.Attribute("id")));

                case "VMoVMVFreischaltung":
                    vollmacht = FindeVollmacht(vollmachten, (string)antrag?.Element(ns + "VollmachtID"), null, out fehler);
                    if (fehler == null && (string)vollmacht.Attribute("status") != "VollmachtID_beantragt")
                        fehler = "Die Vollmacht " + (string)vollmacht.Attribute("id") + " wartet nicht auf die Freischaltung.";
                    else if (fehler == null && (string)vollmacht.Attribute("code") != ((string)antrag.Element(ns + "Vollmachtcode") ?? "").ToUpperInvariant())
                        fehler = "Der Vollmachtcode zur Vollmacht " + (string)vollmacht.Attribute("id") + " ist falsch.";
                    if (fehler != null)
                        return null;
                    vollmacht.SetAttributeValue("status", "geprueft");
                    return new XElement(nutzdaten.Name, nutzdaten.Attribute("version"), new XElement(ns + "VollmachtID", (string)vollmacht.Attribute("id")));

                case "SpezRechtStorno":
                    vollmacht = FindeVollmacht(vollmachten, (string)nutzdaten.Element(ns + "AntragsID"), null, out fehler);
                    if (fehler != null)
                        return null;
                    vollmacht.SetAttributeValue("status", "widerrufen");
                    return new XElement(nutzdaten.Name, nutzdaten.Attribute("version"), new XElement(ns + "AntragsID", (string)vollmacht.Attribute("id")));

                case "VMErgebnisListeVNSicht":
                    return new XElement(nutzdaten.Name, nutzdaten.Attribute("version"), vollmachten.Elements("Vollmacht").Select(v =>
                        new XElement(ns + "Vollmacht",
                            new XElement(ns + "VollmachtID", (string)v.Attribute("id")),
                            new XElement(ns + "Vollmachtgeber", new XElement(ns + "Name", (string)v.Element("Name")),
                                v.Element("Vorname") == null ? null : new XElement(ns + "Vorname", (string)v.Element("Vorname"))),
                            v.Element("Identifikationsnummer") == null ? null : new XElement(ns + "Identifikationsnummer", (string)v.Element("Identifikationsnummer")),
                            v.Elements("Steuernummer").Select(s => new XElement(ns + "Steuernummer", s.Value)),
                            new XElement(ns + "Status", (string)v.Attribute("status")),
                            (bool?)v.Attribute("diva") == true ? new XElement(ns + "DivaTeilnahme", "Ja") : null,
                            new XElement(ns + "Anlagedatum", (string)v.Attribute("anlagedatum")))));

                case "ElsterDIVADaten":
                    return Datenabholung(stand, nutzdaten, out fehler);
            }
            fehler = "Die Datenart " + datenart + " wird nicht unterstützt.";
            return null;
        }

        /// <summary>Request: the ids ready for retrieval; retrieval: the assessment with its attachments; receipt: recorded.</summary>
        private static XElement Datenabholung(XElement stand, XElement nutzdaten, out string fehler)
        {
            fehler = null;
            XNamespace ns = DatenabholungNs;
            var bescheide = stand.Element("Bescheide").Elements("Bescheid").ToList();
            var anfrage = nutzdaten.Element(ns + "Anfrage");
            var abholung = nutzdaten.Element(ns + "Abholung");
            var bestaetigung = nutzdaten.Element(ns + "Empfangsbestaetigung");
            if (anfrage != null)
            {
                var alle = (string)anfrage.Attribute("einschraenkung") == "alle";
                var steuerart = (string)anfrage.Attribute("steuerart");
                return new XElement(nutzdaten.Name, nutzdaten.Attribute("version"), new XElement(ns + "Anfrage", anfrage.Attribute("einschraenkung"),
                    bescheide.Where(b => (alle || (bool?)b.Attribute("bestaetigt") != true) && (steuerart == null || (string)b.Attribute("steuerart") == steuerart))
                        .Select(b => new XElement(ns + "Id", b.Attribute("id"), b.Attribute("steuerart"), b.Attribute("bereitstellungsticket")))));
            }
            var id = (string)(abholung ?? bestaetigung)?.Attribute("id");
            var bescheid = bescheide.FirstOrDefault(b => (string)b.Attribute("id") == id);
            if (bescheid == null)
            {
                fehler = "Zur Id " + id + " steht kein Bescheid bereit.";
                return null;
            }
            if (bestaetigung != null)
            {
                bescheid.SetAttributeValue("bestaetigt", true);
                stand.Element("Quittungen").Add(new XElement("Quittung", new XAttribute("id", id), new XAttribute("datum", DateTime.Now.ToString("s"))));
                return new XElement(nutzdaten.Name, nutzdaten.Attribute("version"), new XElement(ns + "Empfangsbestaetigung", new XAttribute("id", id)));
            }
            return new XElement(nutzdaten.Name, nutzdaten.Attribute("version"),
                new XElement(ns + "Abholung", bescheid.Attribute("id"), bescheid.Attribute("bereitstellungsticket"), bescheid.Attribute("steuerart"),
                    new XElement(ns + "MetaInformationen", bescheid.Elements("Meta").Select(m => new XElement(ns + "Meta", m.Attribute("name"), m.Value))),
                    new XElement(ns + "Anhaenge", bescheid.Elements("Anhang").Select(a => new XElement(ns + "Anhang",
                        new XElement(ns + "Dateibezeichnung", (string)a.Attribute("dateibezeichnung")),
                        new XElement(ns + "Dateityp", (string)a.Attribute("dateityp")),
                        new XElement(ns + "Dateiinhalt", (string)a.Element("Inhalt")),
                        new XElement(ns + "MetadatenAnhang", a.Elements("Metadatum").Select(m => new XElement(ns + "MetadatumAnhang",
                            new XElement(ns + "SchluesselAnhang", (string)m.Attribute("schluessel")), new XElement(ns + "WertAnhang", m.Value)))))))));
        }

        private static string PruefeVollmachtgeber(XElement antrag, XNamespace ns)
        {
            var person = antrag?.Element(ns + "Vollmachtgeber")?.Element(ns + "NatuerlichePerson");
            var firma = antrag?.Element(ns + "Vollmachtgeber")?.Element(ns + "NichtNatuerlichePerson");
            if (person == null && string.IsNullOrEmpty((string)firma?.Element(ns + "Firmenname")))
                return "Der Vollmachtgeber fehlt.";
            if (person != null)
            {
                var idNr = (string)person.Element(ns + "Identifikationsnummer") ?? "";
                if (idNr.Length != 11 || !idNr.All(char.IsDigit) || idNr[0] == '0')
                    return "Die Identifikationsnummer '" + idNr + "' ist ungültig.";
                if (!DateTime.TryParseExact((string)person.Element(ns + "Geburtsdatum"), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                    return "Das Geburtsdatum des Vollmachtgebers fehlt.";
                if (string.IsNullOrEmpty((string)person.Element(ns + "Name")))
                    return "Der Name des Vollmachtgebers fehlt.";
            }
            return PruefeSteuernummern(antrag, ns);
        }

        private static string PruefeSteuernummern(XElement antrag, XNamespace ns)
        {
            var falsch = antrag.Descendants(ns + "Steuernummer").FirstOrDefault(s => s.Value.Length != 13 || !s.Value.All(char.IsDigit));
            return falsch == null ? null : "Die Steuernummer '" + falsch.Value + "' ist keine 13-stellige ELSTER-Steuernummer.";
        }

        private static XElement FindeVollmacht(XElement vollmachten, string id, string art, out string fehler)
        {
            var vollmacht = vollmachten.Elements("Vollmacht").FirstOrDefault(v => (string)v.Attribute("id") == id && (art == null || (string)v.Attribute("art") == art));
            fehler = vollmacht == null ? "Die Vollmacht " + id + " ist nicht bekannt." : null;
            return vollmacht;
        }

        /// <summary>Keeps the Vollmachtgeber, tax numbers and DIVA participation of an application or change.</summary>
        private static void Uebernimm(XElement vollmacht, XElement antrag, XNamespace ns)
        {
            var geber = antrag.Element(ns + "Vollmachtgeber");
            var person = geber?.Element(ns + "NatuerlichePerson");
            if (geber != null)
            {
                vollmacht.Elements("Name").Remove();
                vollmacht.Elements("Vorname").Remove();
                vollmacht.Add(new XElement("Name", (string)person?.Element(ns + "Name") ?? (string)geber.Element(ns + "NichtNatuerlichePerson")?.Element(ns + "Firmenname")),
                    person?.Element(ns + "Vorname") == null ? null : new XElement("Vorname", (string)person.Element(ns + "Vorname")));
                if (person?.Element(ns + "Identifikationsnummer") != null && vollmacht.Element("Identifikationsnummer") == null)
                    vollmacht.Add(new XElement("Identifikationsnummer", (string)person.Element(ns + "Identifikationsnummer")));
            }
            var steuernummern = antrag.Descendants(ns + "Steuernummer").ToList();
            if (steuernummern.Count > 0)
            {
                vollmacht.Elements("Steuernummer").Remove();
                vollmacht.Add(steuernummern.Select(s => new XElement("Steuernummer", s.Value)));
            }
            vollmacht.SetAttributeValue("diva", antrag.Element(ns + "Diva")?.Element(ns + "DivaTeilnahme") != null);
            vollmacht.Elements("Antrag").Remove();
            vollmacht.Add(new XElement("Antrag", antrag));
        }
    }
}
