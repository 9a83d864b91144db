using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Die Stammdaten eines Mandanten.
    /// </summary>
    public interface IMandantenDaten
    {
        MandantenType MandantTyp { get; }
        Rechtsform Rechtsform { get; }

        /// <summary>Finanzämter und Steuernummern des Mandanten; eine Kopie, Änderungen bleiben beim Aufrufer.</summary>
        List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; }

        /// <summary>Der Kontakt der Art, null wenn der Mandant keinen hat.</summary>
        IKontakt GetKontaktInterface(KontaktType kontaktType);
    }

    /// <summary>
    /// Ein Kontakt eines Mandanten: eine Person oder eine Firma.
    /// </summary>
    public interface IKontakt : IDisposable
    {
        bool IsPerson { get; }
        bool IsFirma { get; }
        IPersonDaten PersonDaten { get; }
        IFirmenDaten FirmenDaten { get; }

        /// <summary>Eigene Finanzämter und Steuernummern des Kontakts, null ohne.</summary>
        List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; }
    }

    public interface IPersonDaten : IDisposable
    {
        string Name { get; }
        string Vorname { get; }
        string Titel { get; }
        string SteuerIdentnummer { get; }
        DateTime? Geburtstag { get; }
    }

    public interface IFirmenDaten : IDisposable
    {
        string Bezeichnung { get; }
    }

    /// <summary>
    /// Bibliotheksweite Daten: Vollmachten, Zertifikate, DIVA-Bescheide.
    /// </summary>
    public interface IGlobalDataFactory
    {
        IVollmachtContainer GetRechtContainer();

        /// <summary>Die Zertifikate aus den Zertifikatsaufträgen, deren Merkmale die Parameter erfüllen.</summary>
        IEnumerable<CertInfo> GetCertInfos(Dictionary<string, string> parameter);

        IDivaHandler GetDivaHandler();
    }

    /// <summary>
    /// Meldungen der Bibliothek an den Benutzer.
    /// </summary>
    public interface ISystemMessages
    {
        void AddLine(string line);

        /// <summary>Die gesammelten Meldungen; danach ist die Liste leer.</summary>
        IList<string> GetMessageList();
    }
}
