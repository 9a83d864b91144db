// Stand-in for the business-object library's ELSTER part: the authorisations (IVollmacht / IVollmachtContainer),
// the certificates read from the certificate orders ("Zertifikatsaufträge"), the DIVA handler that files fetched
// assessments with their client, and the system messages. All but the messages are kept in the JSON data set.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Dorrinex.Framework.Base;
using Newtonsoft.Json;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    /// <summary>
    /// Store and Delete each open the data set from the data folder, add, replace or remove the
    /// record by Id, then save and close it, returning 0 on a change and 1 when Delete finds no
    /// record; Store first stamps the user and time. The container filters the given data set's
    /// authorisations by the mandant number and by whether aktentype is CheckUpKanzlei, and
    /// certificate orders whose characteristics match every parameter become CertInfo objects built
    /// from their fields, written as a Zertifikat XML element in UTF-8. The DIVA handler files each
    /// assessment once per fetch id with the first client whose lists hold its trimmed tax number
    /// and marks it OK, otherwise it adds a system message; it saves once after all. The shared
    /// message list is locked, and reading it returns a copy and empties it.
    /// </summary>
    public class Vollmacht : IVollmacht
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public string Vorname { get; set; }
        public string Titel { get; set; }
        public string SteuerId { get; set; }
        public uint MandantNr { get; set; }
        public DateTime Geburtstag { get; set; }
        public AntragsStatus Status { get; set; }
        public DateTime? Antragsdatum { get; set; }
        public string ArtdesRechts { get; set; }
        public DateTime? Gueltigkeitsdauer { get; set; }
        public string Ordnungsbegriff { get; set; }
        public string Transferticket { get; set; }
        public string Fehler { get; set; }
        public string AntragsId { get; set; }
        public string Freischaltcode { get; set; }
        public string BearbeitetVon { get; set; }
        public DateTime BearbeitetAm { get; set; }
        public string CertGuid { get; set; }
        public int Aenderungstyp { get; set; }
        public DateTime LetzterBelegabruf { get; set; }
        public bool IsKanzlei { get; set; }
        public string Firmenname { get; set; }
        public MandantenType MandantenType { get; set; }
        public bool UntervollmachtenMoeglich { get; set; }
        public string Ausschluss { get; set; }
        public bool EntgegennahmeSteuerbescheide { get; set; }
        public bool EntgegennahmeMahnungen { get; set; }
        public DateTime? GueltigVon { get; set; }
        public bool ErloeschenVollmacht { get; set; }
        public bool AbrufbefugnisNichtErteilt { get; set; }
        public bool UnbeschraenkteAbrufbefugnis { get; set; }
        public bool DivaTeilnahme { get; set; }
        public VDBVersion VdbVersion { get; set; }

        /// <summary>
        /// Writes the record into the current data set (by Id, so a record read by an earlier connection does not
        /// write back a stale data set) and notes who changed it when.
        /// </summary>
        public int Store()
        {
            BearbeitetVon = ApplicationFactory.Application?.UserName;
            BearbeitetAm = DateTime.Now;
            return Aendere(liste =>
            {
                int index = liste.FindIndex(v => v.Id == Id);
                if (index < 0)
                    liste.Add(this);
                else
                    liste[index] = this;
                return true;
            });
        }

        public int Delete()
        {
            return Aendere(liste => liste.RemoveAll(v => v.Id == Id) > 0);
        }

        public int Reorganize()
        {
            return 0;
        }

        /// <summary>The client's tax offices and numbers, and for the spouse's record the spouse's own as well.</summary>
        public List<SteuernummerFinanzamt> SteuernummerFinanzamtListe()
        {
            var bestand = Datenbestand.Oeffnen(ResourceConnection.DataFolder);
            try
            {
                var mandant = bestand.FindeMandant(MandantNr, IsKanzlei);
                var result = new List<SteuernummerFinanzamt>(mandant?.SteuernummerFinanzamtListe ?? new List<SteuernummerFinanzamt>());
                if (mandant?.Ehegatte?.SteuernummerFinanzamtListe != null && SteuerId != null && SteuerId == mandant.Ehegatte.SteuerId)
                    result.AddRange(mandant.Ehegatte.SteuernummerFinanzamtListe);
                return result;
            }
            finally
            {
                bestand.Schliessen();
            }
        }

        private static int Aendere(Func<List<Vollmacht>, bool> aenderung)
        {
            var bestand = Datenbestand.Oeffnen(ResourceConnection.DataFolder);
            try
            {
                if (!aenderung(bestand.Vollmachten))
                    return 1;
                bestand.Speichern();
                return 0;
            }
            finally
            {
                bestand.Schliessen();
            }
        }

        public void Dispose()
        {
        }
    }

    public class VollmachtContainer : IVollmachtContainer
    {
        private readonly Datenbestand _bestand;

        public VollmachtContainer(Datenbestand bestand)
        {
            _bestand = bestand;
        }

        public void Initialize(IBOLibrary boLibrary)
        {
        }

        public IList<IVollmacht> GetRechte(Dictionary<string, string> variablen)
        {
            string mandant, aktentype;
            IEnumerable<Vollmacht> rechte = _bestand.Vollmachten;
            if (variablen != null && variablen.TryGetValue("mandant", out mandant) && !string.IsNullOrEmpty(mandant))
                rechte = rechte.Where(v => v.MandantNr == uint.Parse(mandant));
            if (variablen != null && variablen.TryGetValue("aktentype", out aktentype) && !string.IsNullOrEmpty(aktentype))
                rechte = rechte.Where(v => v.IsKanzlei == ((AktenType)Enum.Parse(typeof(AktenType), aktentype) == AktenType.CheckUpKanzlei));
            return rechte.Cast<IVollmacht>().ToList();
        }

        public IVollmacht AddNewRecht()
        {
            return new Vollmacht();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>A certificate order: its characteristics (e.g. ElsterVdb) and the fields of its order XML.</summary>
    public class Zertifikatsauftrag
    {
        public string Id { get; set; }
        public Dictionary<string, string> Merkmale { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> Daten { get; set; } = new Dictionary<string, string>();

        /// <summary>Reads each matching order through <see cref="CertInfo.Initialize"/>, as the library does.</summary>
        internal static IEnumerable<CertInfo> CertInfos(List<Zertifikatsauftrag> auftraege, Dictionary<string, string> parameter)
        {
            string wert;
            return auftraege
                .Where(z => parameter.All(p => z.Merkmale.TryGetValue(p.Key, out wert) && wert == p.Value))
                .Select(z =>
                {
                    var xml = new XElement("Zertifikat", z.Daten.Select(d => new XElement(d.Key, d.Value)));
                    var certInfo = new CertInfo();
                    certInfo.Initialize(new Auftrag { Id = z.Id, AuftragDat = Encoding.UTF8.GetBytes(xml.ToString()) });
                    return certInfo;
                }).ToList();
        }
    }

    /// <summary>An assessment fetched by DIVA, filed with its client.</summary>
    public class AbgelegterBescheid
    {
        public uint MandantNr { get; set; }
        public bool IsKanzlei { get; set; }
        public DivaBescheid Bescheid { get; set; }
    }

    /// <summary>
    /// Files each assessment with the client whose tax number it names ("bescheidsteuernummer"): OK when filed (or
    /// filed before), Unknown with a message when no client has the number.
    /// </summary>
    public class DivaHandler : IDivaHandler
    {
        private readonly Datenbestand _bestand;

        public DivaHandler(Datenbestand bestand)
        {
            _bestand = bestand;
        }

        public void BescheideVerarbeiten(IList<DivaBescheid> bescheide)
        {
            foreach (var bescheid in bescheide)
            {
                string steuernummer;
                bescheid.MetaInformationen.TryGetValue("bescheidsteuernummer", out steuernummer);
                var mandant = _bestand.Mandanten.FirstOrDefault(m => HatSteuernummer(m, steuernummer));
                if (mandant == null)
                {
                    SystemMessages.Instance.AddLine("Zum Bescheid " + bescheid.IdAbholung + " mit der Steuernummer " + steuernummer + " gibt es keinen Mandanten.");
                    continue;
                }
                if (!_bestand.DivaBescheide.Any(b => b.Bescheid.IdAbholung == bescheid.IdAbholung))
                    _bestand.DivaBescheide.Add(new AbgelegterBescheid { MandantNr = mandant.MandantNr, IsKanzlei = mandant.IstKanzlei, Bescheid = bescheid });
                bescheid.ReturnCode = DivaBescheidReturnCode.OK;
            }
            _bestand.Speichern();
        }

        private static bool HatSteuernummer(Mandant mandant, string steuernummer)
        {
            return steuernummer != null && new[] { mandant.SteuernummerFinanzamtListe, mandant.Person?.SteuernummerFinanzamtListe, mandant.Ehegatte?.SteuernummerFinanzamtListe }
                .Any(liste => liste != null && liste.Any(s => s.Steuernummer?.Trim() == steuernummer));
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The messages of the process; reading them empties the list.</summary>
    public class SystemMessages : ISystemMessages
    {
        public static SystemMessages Instance { get; } = new SystemMessages();

        private readonly List<string> _zeilen = new List<string>();

        public void AddLine(string line)
        {
            lock (_zeilen)
                _zeilen.Add(line);
        }

        public IList<string> GetMessageList()
        {
            lock (_zeilen)
            {
                var result = new List<string>(_zeilen);
                _zeilen.Clear();
                return result;
            }
        }
    }
}
