using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Fachbereich der Kanzlei (Fibu, Lohn, Bilanz ...).
    /// </summary>
    public class Fachbereich
    {
        public Guid GUID { get; set; }

        public string Name { get; set; }

        public string Beschreibung { get; set; }

        /// <summary>Der Fachbereich des Hauptansprechpartners eines Mandanten.</summary>
        public bool IsHauptansprechpartner { get; set; }
    }

    /// <summary>
    /// Daten, die für die ganze Kanzlei gelten.
    /// </summary>
    public interface IGlobalDataFactory
    {
        List<Fachbereich> GetFachbereiche();

        Dictionary<CpmHelpUrlTypes, string> GetCpmHelpUrls();

        /// <summary>Die ELSTER-Vollmachten.</summary>
        IVollmachtContainer GetRechtContainer();

        /// <summary>Die Zertifikate aus den Zertifikatsaufträgen, deren Merkmale die Parameter erfüllen.</summary>
        IEnumerable<CertInfo> GetCertInfos(Dictionary<string, string> parameter);

        /// <summary>Legt per DIVA abgeholte Bescheide beim Mandanten ab.</summary>
        IDivaHandler GetDivaHandler();
    }
}
