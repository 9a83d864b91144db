/*
 * Runs one accounting export for a single client from command-line arguments. Run turns the
 * key=value pairs and the bare words into one export description, opens the client and its Fibu
 * project, and holds an exclusive lock on the Fibu change journal while Exportiere runs; the lock
 * is released in a finally block. Exportiere picks one of three modes: Twinfield migration, ZBR,
 * or the default FinanzReport. It sends every output path through a helper that names unnamed
 * files and records them for printing. Only a successful FinanzReport export that is not
 * export-only writes the FRDWin sync state back into the journal. The exit code is 0 on success
 * and 1 otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Business.ReWe.ExportTool;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace Suite.Start
{
    /// <summary>
    /// <c>export mandant=N von=.. bis=.. [key=value ...] [flag ...]</c>: the host's part for the accounting export tool
    /// (008). The arguments are the export description (<see cref="ExportBeschreibungContainer"/>, and
    /// <see cref="ArgsHelper"/> inside <see cref="ExportToolExport"/>). It opens the library, takes the client, locks the
    /// Fibu change journal for the synchronisation, runs the writers the flags and file-name keys choose and, after a
    /// successful FinanzReport export, saves the new FRDWin sync state. Modes: FinanzReport (default),
    /// <c>sdnTargetZBR</c>, <c>twinfieldMigration</c>. Files without a file-name key go to the temp folder.
    /// </summary>
    internal static class ExportVerb
    {
        /// <summary>
        /// The three account object types, each of which receives the same account sync state in
        /// SpeichereSyncStand.
        /// </summary>
        private static readonly ActionJournalCriteria.ObjectType[] KontenObjekte =
        {
            ActionJournalCriteria.ObjectType.Account, ActionJournalCriteria.ObjectType.DebitorAccount, ActionJournalCriteria.ObjectType.CreditorAccount,
        };

        internal static int Run(Arguments args)
        {
            // Key=value pairs come first, then the bare words. The same array feeds both the
            // description container and ExportToolExport, so both read identical arguments.
            var argumente = args.Values.Select(v => v.Key + "=" + v.Value).Concat(args.Words).ToArray();
            var beschreibung = new ExportBeschreibungContainer();
            beschreibung.SetExportBeschreibungProperty(new ReweActionProperty
            {
                Name = ReweSchedulerSetting.EXPORTBESCHREIBUNG,
                Type = ReweActionProperty.ValueType.List,
                Values = argumente.ToList(),
            });

            // The connection, its lock and the client are disposed in reverse order when Run
            // returns, after the journal lock is released.
            using (var verbindung = new DorrinexWeldeVia("", ""))
            using (var kontext = verbindung.Connector.Lock())
            using (var mandant = verbindung.Connector.GetMandant(beschreibung.GetMandantNr(), beschreibung.IsKanzleiMandant()))
            {
                // A client number that the connector cannot resolve ends with exit code 1 before
                // any project is opened.
                if (mandant == null)
                {
                    Console.Error.WriteLine("Mandant {0} nicht gefunden.", beschreibung.GetMandantNr());
                    return 1;
                }
                // When the project is not an IFibuProject the cast gives null, and ?. then leaves
                // the journal null as well. Both cases end in the "hat keine Fibu" message.
                using (var projekt = mandant.GetProject(ProjektSachgebiet.Fibu) as IFibuProject)
                using (var journal = projekt?.GetFibuActionJournalManager())
                {
                    if (journal == null)
                    {
                        Console.Error.WriteLine("Mandant {0} hat keine Fibu.", mandant.MandantNr);
                        return 1;
                    }
                    // If the exclusive lock fails, nothing is exported and no unlock is attempted,
                    // because the lock was never taken.
                    if (!journal.LockForSynchronization(ActionJournalLockMode.Exclusive))
                    {
                        Console.Error.WriteLine("Das Änderungsjournal der Fibu von Mandant {0} kann nicht gesperrt werden.", mandant.MandantNr);
                        return 1;
                    }
                    try
                    {
                        return Exportiere(beschreibung, argumente, mandant, journal);
                    }
                    finally
                    {
                        // Runs even when a writer throws, so a failed export does not leave the
                        // journal locked for the next synchronisation.
                        journal.UnlockForSynchronization();
                    }
                }
            }
        }

        private static int Exportiere(ExportBeschreibungContainer beschreibung, string[] argumente, IMandant mandant, IFibuActionJournalManager journal)
        {
            // Taken before any writer runs. It becomes the TimeStamp of the stored sync state.
            var zeitstempel = DateTime.Now;
            var export = new ExportToolExport(mandant, argumente);
            var dateien = new List<string>();
            bool alle = beschreibung.IsExportAll();
            // A null or empty name gets a generated .csv name built from the pattern. Every path,
            // given or generated, is recorded so the final listing can show it.
            Func<string, string, string> datei = (name, muster) =>
            {
                var pfad = string.IsNullOrEmpty(name) ? ExportTool.GetFileNameWithPatternAndExtension(null, muster, "csv") : name;
                dateien.Add(pfad);
                return pfad;
            };
            DateTime von = beschreibung.GetVonDate(), bis = beschreibung.GetBisDate();

            bool erfolg;
            // The Twinfield migration always writes all four files, whatever the flags. Its
            // control file always gets a generated name.
            if (beschreibung.IsTwinfieldMigration())
            {
                export.WriteTwinfieldMigrationControlFile(datei(null, "twinfield"));
                export.WriteFirmenDatenMandant(datei(beschreibung.GetFirmenDatenFileName(), "firmendaten"));
                export.WriteKontenStammdatenForTwinfieldMigration(datei(beschreibung.GetKontoStammFileName(), "kontenstamm"));
                export.WriteBuchungenForTwinfieldMigration(datei(beschreibung.GetBuchungenFileName(), "buchungen"));
                erfolg = export.IsExportSuccessfulForTwinfieldMigration();
            }
            else if (beschreibung.IsSdnTargetZBR())
            {
                // ZBR writes only the account master data and the bookings, both limited to the
                // von..bis range.
                export.WriteKontenStammdatenForZBR(datei(beschreibung.GetKontoStammFileName(), "kontenstamm"), von, bis);
                export.WriteBuchungenForZBR(datei(beschreibung.GetBuchungenFileName(), "buchungen"), von, bis);
                // ZBR needs no analysis either: success is that no id came twice.
                erfolg = export.IsExportSuccessfulForTwinfieldMigration();
            }
            else
            {
                // Only the FinanzReport mode runs this analysis, and it runs before any of that
                // mode's writers.
                export.AnalyzeDataForCompleteCopyToFinanzReport();
                // Each writer runs when all is requested, when its flag is set, or when its
                // file-name key is given. Bookings and open items have no flag of their own, so
                // only all or a file name triggers them.
                if (alle || beschreibung.IsFirmendaten() || !string.IsNullOrEmpty(beschreibung.GetFirmenDatenFileName()))
                    export.WriteFirmenDatenMandant(datei(beschreibung.GetFirmenDatenFileName(), "firmendaten"));
                if (alle || beschreibung.IsKontenstamm() || !string.IsNullOrEmpty(beschreibung.GetKontoStammFileName()))
                    export.WriteKontenStammdatenToFinanzReport(datei(beschreibung.GetKontoStammFileName(), "kontenstamm"));
                if (alle || !string.IsNullOrEmpty(beschreibung.GetBuchungenFileName()))
                    export.WriteBuchungenToFinanzReport(datei(beschreibung.GetBuchungenFileName(), "buchungen"));
                if (alle || beschreibung.IsGrusu() || !string.IsNullOrEmpty(beschreibung.GetGrusuFileName()))
                    export.WriteGruppensummen(datei(beschreibung.GetGrusuFileName(), "grusu"), false);
                if (alle || !string.IsNullOrEmpty(beschreibung.GetOPsOffenFileName()))
                    export.WriteOPDatenOffen(datei(beschreibung.GetOPsOffenFileName(), "opsoffen"));
                if (alle || beschreibung.IsKostenstellenstamm() || !string.IsNullOrEmpty(beschreibung.GetKostenStellenStammFileName()))
                {
                    var pfad = datei(beschreibung.GetKostenStellenStammFileName(), "kostenstellen");
                    // When the cost-centre writer reports false, its path is dropped from the
                    // list, so it is not printed even if a file exists.
                    if (!export.WriteKostenStellenStammdaten(pfad))
                        dateien.Remove(pfad);
                }
                // BWAs run only for all or the BWA flag and have no file-name key. SchreibeBwas
                // returns the paths of the files it wrote into the temp folder.
                if (alle || beschreibung.IsBwa())
                    dateien.AddRange(SchreibeBwas(beschreibung, export, mandant, bis));

                erfolg = export.IsExportSuccessful();
                // The sync state is saved only after a successful FinanzReport export without the
                // export-only option. The Twinfield and ZBR branches never touch it.
                if (erfolg && !beschreibung.IsExportOnly())
                    SpeichereSyncStand(export, journal, zeitstempel);
            }

            // Lists only the recorded paths that exist on disk, so skipped or failed writers leave
            // no line.
            foreach (var pfad in dateien.Where(File.Exists))
                Console.WriteLine(pfad);
            if (export.GetMessages().Length > 0)
                Console.WriteLine(export.GetMessages());
            Console.WriteLine("Komplettkopie: {0}, Änderungen im Vorjahr: {1}, erfolgreich: {2}",
                export.WasCompleteCopyRecognized(), export.WhereChangesInPrevWjRecognized(), erfolg);
            // Exit code 1 whenever the mode's success check fails, even if some files were
            // written.
            return erfolg ? 0 : 1;
        }

        /// <summary>
        /// The BWAs of the fiscal year (WjBeginn, else the one of bis) up to AktBuPeriode (else the period of bis), with the BWA
        /// configuration BWAConfigFilename (else the sample one), beside the other files.
        /// </summary>
        private static IList<string> SchreibeBwas(ExportBeschreibungContainer beschreibung, ExportToolExport export, IMandant mandant, DateTime bis)
        {
            var wjBeginn = beschreibung.GetWjBeginn();
            // DateTime.MinValue means no fiscal-year start was given. The start then comes from
            // the fiscal year containing bis, or bis itself when the project has no such year.
            if (wjBeginn == DateTime.MinValue)
                using (var projekt = (IFibuProject)mandant.GetProject(ProjektSachgebiet.Fibu))
                using (var wj = projekt.GetWJ(bis))
                    wjBeginn = wj?.Beginn ?? bis;
            var konfiguration = beschreibung.GetBwaConfigFilename();
            if (string.IsNullOrEmpty(konfiguration))
                konfiguration = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BwaKonfiguration.xml");
            // Without AktBuPeriode, the period is the count of months from wjBeginn to bis
            // inclusive. For a year starting in month 7 of year Y and bis in month 3 of year Y+1:
            // (1)*12 + 3 - 7 + 1 = 9.
            int periode = beschreibung.GetAktBuPeriod() > 0 ? beschreibung.GetAktBuPeriod() : (bis.Year - wjBeginn.Year) * 12 + bis.Month - wjBeginn.Month + 1;
            // The last argument is true when either the complete-output-with-previous-year option
            // or the forced previous-year BWA option is set.
            return export.WriteBWAs(Path.GetTempPath(), konfiguration, wjBeginn, periode, beschreibung.GetAuswertungsKreisNummer(),
                beschreibung.IsKomplettAusgabeMitVorjahr() || beschreibung.IsForcedBWAAusgabeImVorjahr());
        }

        /// <summary>
        /// The FRDWin sync state after the export: the periods written and the time the journal was locked, so the
        /// next run sends what changed since.
        /// </summary>
        private static void SpeichereSyncStand(ExportToolExport export, IFibuActionJournalManager journal, DateTime zeitstempel)
        {
            // The bookings state is stored only when the bookings part reported success, under the
            // AccountingRecord type with the bookings period.
            if (export.LastSyncSuccessBuchungen)
                journal.SetLastSyncStatus(SynchronizationPartner.FRDWin, ActionJournalCriteria.ObjectType.AccountingRecord, new SynchronizationState
                {
                    PeriodStart = export.LastVonBuchungsDate, PeriodEnd = export.LastBisBuchungsDate, TimeStamp = zeitstempel,
                });
            // The account period is stored once for each of the three account object types, all
            // with the same timestamp.
            if (export.LastSyncSuccessKonten)
                foreach (var objekt in KontenObjekte)
                    journal.SetLastSyncStatus(SynchronizationPartner.FRDWin, objekt, new SynchronizationState
                    {
                        PeriodStart = export.LastVonKontenDate, PeriodEnd = export.LastBisKontenDate, TimeStamp = zeitstempel,
                    });
        }
    }
}
