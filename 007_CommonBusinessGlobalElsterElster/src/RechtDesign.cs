using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using System.Collections.Generic;

namespace Common.Business.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Plain authorisation record used where an IVollmacht is needed without persistence; the
    /// storage members only return fixed values.
    /// </summary>
    public class RechtDesign : IVollmacht
    {
        #region Public Constructors

        /// <summary>
        /// Every new record starts with the right type "AbrufEBelege"; callers that need another
        /// type must overwrite ArtdesRechts.
        /// </summary>
        public RechtDesign()
        {
            ArtdesRechts = "AbrufEBelege";
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary
        /// Name des Kunden
        /// </summary>
        public string Name { get; set; }

        /// <summary
        /// Vorname des Kunden
        /// </summary>
        public string Vorname { get; set; }

        /// <summary
        /// Steueridentifikationsnummer des Kunden
        /// </summary>
        public string SteuerId { get; set; }

        /// <summary
        /// Mandantennummer des Mandanten bzw der Org-Einheit
        /// </summary
        public uint MandantNr { get; set; }

        /// <summary
        /// Geburtstag des Kunden
        /// </summary
        public DateTime Geburtstag { get; set; }

        /// <summary
        /// Status des Rechtes
        /// </summary
        public AntragsStatus Status { get; set; }

        /// <summary
        /// Antragsdatum des Rechtes
        /// </summary
        public DateTime? Antragsdatum { get; set; }

        /// <summary
        /// Art des Rechtes, bsp WebEsB
        /// </summary
        public string ArtdesRechts { get; set; }

        /// <summary
        /// Gueltigkeitsende des Rechtes
        /// </summary
        public DateTime? Gueltigkeitsdauer { get; set; }

        /// <summary
        /// zb Finanzamt des Rechtes
        /// </summary
        public string Ordnungsbegriff { get; set; }

        /// <summary
        /// zb Ticket mit dem das Recht im System vergeben wird
        /// </summary
        public string Transferticket { get; set; }

        /// <summary
        /// Eine Fehlerbeschreibung im Fehlerfall
        /// </summary
        public string Fehler { get; set; }

        /// <summary
        /// Antragsnummer des Rechts 
        /// </summary
        public string AntragsId { get; set; }

        /// <summary
        /// Freischaltcode des Rechts
        /// </summary
        public string Freischaltcode { get; set; }

        /// <summary
        /// Name des Users der das Recht "prozessiert" hat
        /// </summary
        public string BearbeitetVon { get; set; }

        /// <summary
        /// Datum an dem das Recht zuletzt "prozessiert" wurde
        /// </summary
        public DateTime BearbeitetAm { get; set; }

        /// <summary
        /// Zertifikat mit dem das Recht beantragt wurde
        /// </summary
        public string CertGuid { get; set; }

        /// <summary
        /// Änderungstyp des Datensatzes. LocalImport, LocalAdd, LocalStore, ServerUpdate, ServerImport, ServerDelete, ServerDeletePermitted
        /// </summary
        public int Aenderungstyp { get; set; }

        /// <summary>
        /// Identifier of the item; nothing in this class reads or sets it.
        /// </summary>
        public string ItemId { get; set; }

        /// <summary
        /// Zeitpunkt des letzten Abrufes von Bescheid- und Mahnungsdaten
        /// </summary
        public DateTime LetzterBelegabruf { get; set; }

        /// <summary
        /// ist das Recht für einen Kanzlei-Mandanten?
        /// </summary
        public bool IsKanzlei { get; set; }

        /// <summary
        /// Name der Firma
        /// </summary
        public string Firmenname { get; set; }

        /// <summary>
        /// Decides which Vollmachtgeber branch the request builders fill: natural person (including
        /// NatPersonMitArZ) or non-natural person.
        /// </summary>
        public MandantenType MandantenType { get; set; }

        /// <summary
        /// Untervollmachten möglich?
        /// </summary
        public bool UntervollmachtenMoeglich { get; set; }

        /// <summary
        /// Ausgeschlossene Steuerarten und Verfahren
        /// </summary
        public string Ausschluss { get; set; }

        /// <summary
        /// Enstgegennahme ST-Bescheide ja/nein
        /// </summary
        public bool EntgegennahmeSteuerbescheide { get; set; }

        /// <summary
        /// Enstgegennahme Mahnungensja/nein
        /// </summary
        public bool EntgegennahmeMahnungen { get; set; }

        /// <summary
        /// Zeitliche Vertretung
        /// - ab wann gültig
        /// </summary
        public DateTime? GueltigVon { get; set; }

        /// <summary
        /// Erlöschen der Vollmacht
        /// </summary
        public bool ErloeschenVollmacht { get; set; }

        /// <summary
        /// - Abrufbefugnis nicht erteilt
        /// </summary
        public bool AbrufbefugnisNichtErteilt { get; set; }

        /// <summary
        /// - Unbeschraenkte Abrufbefugnis
        /// </summary
        public bool UnbeschraenkteAbrufbefugnis { get; set; }

        /// <summary>
        /// When true, the Anlage and Update requests add a Diva element with DivaTeilnahme set to
        /// Ja; when false the element is left out.
        /// </summary>
        public bool DivaTeilnahme { get; set; }

        #endregion Public Properties

        #region Implementation of IVollmacht

        /// <summary>
        /// Persists nothing; always returns 0.
        /// </summary>
        public int Delete()
        {
            return 0;
        }

        /// <summary>
        /// Persists nothing; always returns 0.
        /// </summary>
        public int Store()
        {
            return 0;
        }

        /// <summary>
        /// Does nothing; always returns 0.
        /// </summary>
        public int Reorganize()
        {
            return 0;
        }

        /// <summary>
        /// Always returns null, so VollmachtDatensatzAnlage and VollmachtDatensatzUpdate throw on
        /// this record, because they read Count from this list.
        /// </summary>
        List<SteuernummerFinanzamt> IVollmacht.SteuernummerFinanzamtListe()
        {
            return null;
        }

        public VDBVersion VdbVersion { get; set; }

        #endregion Implementation of IVollmacht

        #region Public Properties

        public string Titel { get; set; }

        /// <summary>
        /// Get-only with no initialiser, so it is always null on this class.
        /// </summary>
        public string Bezeichnung { get; }

        #endregion Public Properties

        #region Implementation of IDisposable

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion Implementation of IDisposable
    }
}
