/*
 * Builds the year-end presentation data for one client. CreateWeldeViaReport reads the header
 * data, chooses an evaluation set from the EÜR flag and the company type, and has WeldeViaHelper
 * fill in the key figures. It then computes the differences and wraps everything in a
 * JahresabschlussPraesentation. A wait form stays open for the whole run. GetJapDescription
 * instead joins every set and tags each entry with its set name.
 */
using System;
using System.Collections.Generic;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Model;
using Business.Beratung.VisualReports.Popups;
using WeldeVia.Definitions.Fibu;
using Bilanz = Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen.Bilanz;

namespace Business.Beratung.VisualReports.Business
{
    /// <summary>
    /// Baut die Jahresabschlusspräsentation eines Mandanten: Kopfdaten, die Auswertungen des Gesellschaftstyps (EÜR,
    /// Einzelunternehmen, Personengesellschaft, Kapitalgesellschaft, KapCo oder allgemeine Bilanz), ihre Kennzahlen
    /// für das Jahr und bis zu drei Vorjahre und die Abweichungen.
    /// </summary>
    public class WeldeViaAbschlussPraesentation
    {
        /// <summary>
        /// Ohne angegebene Periode werden die Jahreswerte mit Abschlussbuchungen gezeigt.
        /// </summary>
        private const int PeriodeJahreswerte = 14;

        /// <summary>
        /// Die Auswertungen aller Gesellschaftstypen, jede mit dem Namen ihres Satzes als Art.
        /// </summary>
        public List<JahresabschlussAuswertung> GetJapDescription()
        {
            var result = new List<JahresabschlussAuswertung>();
            // Each call builds its set anew, and true selects the variant used for years after
            // 2015; the result keeps the order EUR, EU, PersGes, KapGes, KapCoRiLiG, Bilanz.
            Hinzufuegen(result, EUR.GetAuswertungen(), "EUR");
            Hinzufuegen(result, EU.GetAuswertungen(true), "EU");
            Hinzufuegen(result, PersGes.GetAuswertungen(true), "PersGes");
            Hinzufuegen(result, KapGes.GetAuswertungen(true), "KapGes");
            Hinzufuegen(result, KapCoRiLiG.GetAuswertungen(true), "KapCoRiLiG");
            Hinzufuegen(result, Bilanz.GetAuswertungen(), "Bilanz");
            return result;
        }

        /// <summary>
        /// Die Präsentation des Wirtschaftsjahres, in dem <paramref name="jahr"/> liegt; null, wenn der Mandant dieses
        /// Wirtschaftsjahr nicht hat.
        /// </summary>
        public JahresabschlussPraesentation CreateWeldeViaReport(bool dorrinex, bool kanzlei, int mandant, DateTime jahr, string buchungskreise, string kumulierungskreise, string buchungszustand,
            int bwaRahmenID, int bilanzRahmenID, int kfrRahmenID, BilanzSchemaGesellschaftstyp gesellschaftstyp, bool personenkontenumgliederung, bool unterkonten, bool kontenTaxonomieNutzen, int periode)
        {
            // The form opens before any data access, and the finally block closes it on every
            // exit, including the early null return and exceptions.
            WaitFormHelper.ShowWaitForm();
            try
            {
                var helper = new WeldeViaHelper();
                var kopfDaten = helper.GetAuswertungsKopfDaten(dorrinex, mandant, kanzlei, jahr, Constants.JAHRESABSCHLUSS);
                if (kopfDaten.ListWJ == null)
                {
                    // Returns before any key figures are read.
                    return null;
                }
                if (!dorrinex)
                {
                    // For non-dorrinex clients the caller's type replaces the header's, so it
                    // drives both the choice of evaluations below and the type text stored in
                    // MandantDaten.
                    kopfDaten.Gesellschaftstyp = gesellschaftstyp;
                }
                if (periode <= 0)
                {
                    // Zero or negative values become 14, e.g. 0 gives 14, while 5 stays 5.
                    periode = PeriodeJahreswerte;
                }

                // The year decides the variant: 2016 passes true, 2015 passes false.
                var auswertungen = GetAuswertungen(kopfDaten.isEUR, kopfDaten.Gesellschaftstyp, jahr.Year > 2015);
                // A null buchungskreise is passed as an empty string; bilanzRahmenID is passed in
                // two argument positions.
                auswertungen = helper.GetKennzahlen(auswertungen, dorrinex, mandant, kanzlei, jahr, buchungskreise ?? "", kumulierungskreise, buchungszustand, bwaRahmenID, bilanzRahmenID, kfrRahmenID,
                    personenkontenumgliederung, unterkonten, kontenTaxonomieNutzen, bilanzRahmenID, periode);
                // Runs after the key figures are filled, because the differences are computed from
                // those values.
                auswertungen = CalculationHelper.GetDifferenceListposition(auswertungen);

                var result = new JahresabschlussPraesentation(Constants.JAHRESABSCHLUSS, jahr.Year);
                result.Bezeichnung = "JAHRESABSCHLUSSPRÄSENTATION";
                result.Periode = periode;
                result.Vorbehaltstext = "";
                result.KopfDaten = kopfDaten;
                result.Auswertungen = auswertungen;
                result.Mandant.MandantDaten = new MandantDaten((uint)mandant, kopfDaten.KundeName1, kopfDaten.Gesellschaftstyp.ToString(), null, kopfDaten.KundeStrasse, kopfDaten.KundePLZ, kopfDaten.KundeOrt, "");
                result.Mandant.MandantDaten.ArtUnternehmen = kopfDaten.Art;
                result.Mandant.MandantDaten.ReportingJahr = jahr.Year;
                return result;
            }
            finally
            {
                WaitFormHelper.CloseWaitForm();
            }
        }

        private static List<JahresabschlussAuswertung> GetAuswertungen(bool einnahmeUeberschuss, BilanzSchemaGesellschaftstyp typ, bool after2015)
        {
            // For EÜR clients the company type is not looked at.
            if (einnahmeUeberschuss)
            {
                return EUR.GetAuswertungen();
            }
            switch (typ)
            {
                case BilanzSchemaGesellschaftstyp.Einzelunternehmen:
                    return EU.GetAuswertungen(after2015);
                case BilanzSchemaGesellschaftstyp.Personengesellschaften:
                // Both partnership types share the PersGes set, while a Kommanditgesellschaft gets
                // KapCoRiLiG.
                case BilanzSchemaGesellschaftstyp.OffeneHandelsgesellschaft:
                    return PersGes.GetAuswertungen(after2015);
                case BilanzSchemaGesellschaftstyp.Kommanditgesellschaft:
                    return KapCoRiLiG.GetAuswertungen(after2015);
                case BilanzSchemaGesellschaftstyp.Kapitalgesellschaften:
                    return KapGes.GetAuswertungen(after2015);
                default:
                    // Every other type falls back to the general balance-sheet set, which takes no
                    // year flag.
                    return Bilanz.GetAuswertungen();
            }
        }

        private static void Hinzufuegen(List<JahresabschlussAuswertung> result, List<JahresabschlussAuswertung> auswertungen, string art)
        {
            foreach (var auswertung in auswertungen)
            {
                // Sets Art on the passed objects in place and keeps their order.
                auswertung.Art = art;
                result.Add(auswertung);
            }
        }
    }
}
