/*
 * Carries the header data of a report: report date and fiscal-year texts, the firm's contact and
 * address block, the client's address, title and info lines, month and year choices, fiscal-year
 * bounds and flags. Nothing here is computed. Only the properties marked DataMember are
 * serialized, and their names on the wire are the property names, because no Name is set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using WeldeVia.Definitions.Fibu;
using static Business.Beratung.VisualReports.Model.Constants;

namespace Business.Beratung.VisualReports.Model
{
    /// <summary>
    /// With no Name or Namespace given, the contract takes the class name, and its namespace comes
    /// from the CLR namespace.
    /// </summary>
    [DataContract]
    public class AuswertungsKopfDaten
    {
        [DataMember] public string AuswertungsDatum { get; set; }

        [DataMember] public string AuswertungYear { get; set; }
        [DataMember] public string AuswertungYearAbweichen { get; set; }
        [DataMember] public string AuswertungPreviousYear { get; set; }
        [DataMember] public List<string> ListWJ { get; set; }

        /// <summary>
        /// MandantNr has no DataMember, so it is not part of the serialized header.
        /// </summary>
        public string MandantNr { get; set; }
        [DataMember] public bool Kanzlei { get; set; }
        [DataMember] public string KanzleiName1 { get; set; }
        [DataMember] public string KanzleiName2 { get; set; }
        [DataMember] public string KanzleiName3 { get; set; }
        [DataMember] public string KanzleiStrasse { get; set; }
        [DataMember] public string KanzleiPLZ { get; set; }
        [DataMember] public string KanzleiOrt { get; set; }
        [DataMember] public string KanzleiTel { get; set; }
        [DataMember] public string KanzleiFax { get; set; }
        [DataMember] public string KanzleiEMail { get; set; }
        [DataMember] public string KanzleiInternet { get; set; }

        [DataMember] public string KundeName1 { get; set; }
        [DataMember] public string KundeName2 { get; set; }
        [DataMember] public string KundeStrasse { get; set; }
        [DataMember] public string KundePLZ { get; set; }
        [DataMember] public string KundeOrt { get; set; }

        [DataMember] public string Art { get; set; }
        [DataMember] public string Titel { get; set; }
        [DataMember] public List<string> Informationen { get; set; }

        /// <summary>
        /// Both key/value lists have no DataMember, so they are available only to in-process code
        /// and are dropped when the header is serialized.
        /// </summary>
        public List<KeyValuePair<int, string>> dicAvailableMonth { get; set; }
        public List<KeyValuePair<int, string>> dicAvailableYear { get; set; }
        /// <summary>
        /// The current month is serialized twice: once as a number and once in the text form of
        /// AktuelleMonatString; the two are set independently.
        /// </summary>
        [DataMember] public int AktuelleMonat { get; set; }
        [DataMember] public string AktuelleMonatString { get; set; }

        [DataMember] public string WJVon { get; set; }
        [DataMember] public string WJBis { get; set; }
        [DataMember] public string VorWJVon { get; set; }
        [DataMember] public string VorWJBis { get; set; }

        [DataMember] public string DataVersion { get; set; }

        /// <summary>
        /// Gesellschaftstyp, PortalOrganizationId and metadata have no DataMember either, so a
        /// deserialized header always has them unset.
        /// </summary>
        public BilanzSchemaGesellschaftstyp Gesellschaftstyp { get; set; }

        public string PortalOrganizationId { get; set; }

        /// <summary>
        /// isEUR and isDorrinex are serialized under these lowercase-led names exactly as written.
        /// </summary>
        [DataMember] public bool isEUR { get; set; }

        [DataMember] public bool isDorrinex { get; set; }

        public Metadata metadata { get; set; }



    }
}
