using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Mitarbeiter der Kanzlei.
    /// </summary>
    public interface IMitarbeiter
    {
        Guid? GUID { get; }

        /// <summary>Das Mitglied im Portal, null wenn der Mitarbeiter keins ist.</summary>
        Guid? NetworkmemberId { get; }

        Guid? CpmBusinessUnitId { get; }

        uint MitarbeiterNr { get; }

        string LoginName { get; }

        bool IsPortalAdmin { get; }

        bool HasRightAOKonfigurator { get; }

        bool HasRightAOKommunikation { get; }

        bool HasRightAOVorerfassung { get; }

        DateTime? Eintritt { get; }

        DateTime? Austritt { get; }

        DateTime? Geburtstag { get; }

        Geschlecht Geschlecht { get; }

        string Vorname { get; }

        string Nachname { get; }

        string Titel { get; }

        string Kurzbezeichnung { get; }

        List<Kommunikation> Kommunikation { get; }

        List<MitarbeiterArbeitszeiten> MitarbeiterArbeitszeiten { get; }

        List<Adresse> Adressen { get; }

        List<Bankverbindung> Bankverbindungen { get; }

        /// <summary>
        /// Die Mandanten (Portal-Organisationen), auf die der Mitarbeiter zugreifen darf; <paramref name="active"/> sagt,
        /// ob die Liste gilt.
        /// </summary>
        List<Guid> ClientAccessAllowedList(out bool active);

        /// <summary>
        /// Die Mandanten (Portal-Organisationen), auf die der Mitarbeiter nicht zugreifen darf.
        /// </summary>
        List<Guid> ClientAccessDeniedList(out bool active);
    }

    /// <summary>
    /// Wochenarbeitszeit in Stunden je Tag, gültig ab einem Datum.
    /// </summary>
    public class MitarbeiterArbeitszeiten
    {
        public Guid GUID { get; set; }

        public DateTime GueltigAb { get; set; }

        public double Montag { get; set; }

        public double Dienstag { get; set; }

        public double Mittwoch { get; set; }

        public double Donnerstag { get; set; }

        public double Freitag { get; set; }

        public double Samstag { get; set; }

        public double Sonntag { get; set; }
    }
}
