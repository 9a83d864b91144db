/*
 * Writes semicolon-separated export files from a client's accounting project: company and
 * fiscal-year settings, account master data, bookings, group sums, open items and cost centres,
 * plus a migration control file and BWA output through BWAExport. The constructor reads the period
 * dates and mode flags from command-line arguments. For the FinanzReport path,
 * AnalyzeDataForCompleteCopyToFinanzReport must run first. It sets _didDataAnalysis, which gates
 * the company, account and booking writers, and _needProjectDelete, which chooses a complete
 * export from the project over an incremental one from the action journal. WriteSachKonto fills
 * _kontoDataCache, which WriteBuchung and WriteOPDatenOffen read back for account columns. Hash
 * sets and flags shared across calls track GUID uniqueness; after the first duplicate, lines of
 * that kind stop being written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Dorrinex.Framework.Base;
using System.IO;
using WeldeVia.Definitions;
using Enums = WeldeVia.Definitions.Enums;
using Common.Business.ReWe.ExportTool;
using WeldeVia.Definitions.Fibu;
using System.Diagnostics;

namespace Common.Business.ReWe.ExportTool
{
  /// <summary>
  /// Keeps state across calls: the analysis result, GUID hash sets, uniqueness flags, the collected
  /// message text and the Last* results. One instance therefore covers one export run, and the
  /// writers rely on the order in which they are called.
  /// </summary>
  public class ExportToolExport
  {
    // Important when adding new exported fields for current Connect single player version
    public const int ExportVersion = 1;

    /// <summary>
    /// Taken from the "von" argument. AnalyzeDataForCompleteCopyToFinanzReport treats
    /// DateTime.MinValue in this field or in _bisDate as missing input and refuses to analyse.
    /// </summary>
    DateTime _vonDate = DateTime.MinValue;
    /// <summary>
    /// Taken from the "bis" argument. It sets the end of every period filter and picks the current
    /// period in the Wj line of the company file.
    /// </summary>
    DateTime _bisDate = DateTime.MinValue;
    /// <summary>
    /// Chart numbers whose group sums WriteGruppensummen has already written. The set lives for the
    /// whole instance, so repeated calls skip those charts too.
    /// </summary>
    HashSet<int> _hashSetKR = new HashSet<int>(); // Kontenrahmen
    /// <summary>
    /// Booking GUIDs written so far. A second occurrence clears _AllBuchungsGuidsWhereUnique.
    /// </summary>
    HashSet<Guid> _hashSetBuchungsGuids = new HashSet<Guid>(); // Uniqueue BuchungsGuids
    /// <summary>
    /// Booking detail IDs written so far. A second occurrence clears _AllKZGuidsWhereUnique.
    /// </summary>
    HashSet<Guid> _hashSetKZGuids = new HashSet<Guid>(); // Uniqueue BuchungsdetailGuids
    /// <summary>
    /// Account GUIDs shared by Sach and personal accounts. The same GUID seen in either kind, or in
    /// two fiscal years, counts as a duplicate.
    /// </summary>
    HashSet<Guid> _hashSetKontoGuids = new HashSet<Guid>(); // Uniqueue KontoGuids
    /// <summary>
    /// These three flags start true and are only ever set to false. Once one is false, every later
    /// line of that kind is skipped and both IsExportSuccessful methods return false.
    /// </summary>
    bool _AllBuchungsGuidsWhereUnique = true;
    bool _AllKZGuidsWhereUnique = true;
    bool _AllKontoGuidsWhereUnique = true;

    /// <summary>
    /// Kept after the constructor so WriteTwinfieldMigrationControlFile can read further arguments
    /// later.
    /// </summary>
    private readonly ArgsHelper _argsHelper;
    private readonly IMandant _mandant;
    /// <summary>
    /// Start of the current fiscal year from the "WjBeginn" argument. Journal entries that fall
    /// before it set _recognizedChangesInPrevWj.
    /// </summary>
    private readonly DateTime _wjBeginn;
    /// <summary>
    /// When set, AnalyzeDataForCompleteCopyToFinanzReport ignores the action journal and always
    /// requests a complete copy.
    /// </summary>
    private readonly bool _forcedCompleteCopy;
    /// <summary>
    /// Written only by WriteSachKonto. Read by WriteBuchung and WriteOPDatenOffen for account ID,
    /// type, long name and flags, so those columns have data only for accounts already cached.
    /// </summary>
    private readonly KontoDataCache _kontoDataCache = new KontoDataCache(); // Zum chachen von Kontonummer, TransaktionsID und KOntobezeichnung pro erzeugter Buchung
    /// <summary>
    /// Collects one text per duplicate GUID, each ending with "|". It is returned unchanged by
    /// GetMessages.
    /// </summary>
    private StringBuilder _Messages = new StringBuilder();
    /// <summary>
    /// Set only by AnalyzeDataForCompleteCopyToFinanzReport. The FinanzReport writers return at
    /// once, after a trace line, while it is false.
    /// </summary>
    private bool _didDataAnalysis;

    private const string SEPARATOR = ";";
    private const string GRUSU_SEPARATOR = ",";

    /// <summary>
    /// Indicates whether all requested data needs to be updated (complete copy).
    /// Only valid after AnalyzeDataForCompleteCopyToFinanzReport has been called.
    /// </summary>
    private bool _needProjectDelete = false;
    /// <summary>
    /// Set to true by the journal-based writers when a changed account or booking belongs before
    /// _wjBeginn. Nothing in this class resets it.
    /// </summary>
    private bool _recognizedChangesInPrevWj;

    /// <summary>
    /// From the "twinfieldMigration" flag. It lets WriteFirmenDatenMandant run without the data
    /// analysis.
    /// </summary>
    private readonly bool _isTwinfieldMigration;


    public string FileName { get; set; }

    /// <summary>
    /// Complete or Partial, depending on the branch WriteKontenStammdatenToFinanzReport took. A run
    /// that takes none of the branches leaves it unchanged.
    /// </summary>
    public SynchronizationVariant LastSyncVarianteKonto { get; private set; }
    public SynchronizationVariant LastSyncVarianteBuchungen { get; private set; }
    /// <summary>
    /// Both success flags are set only after the matching FinanzReport writer finishes its file
    /// without an exception.
    /// </summary>
    public bool LastSyncSuccessBuchungen { get; private set; }
    public bool LastSyncSuccessKonten { get; private set; }
    /// <summary>
    /// These four dates hold the normalised ranges actually used: month starts for bookings,
    /// fiscal-year start dates for accounts.
    /// </summary>
    public DateTime LastVonBuchungsDate { get; private set; }
    public DateTime LastBisBuchungsDate { get; private set; }
    public DateTime LastVonKontenDate { get; private set; }
    public DateTime LastBisKontenDate { get; private set; }

    /// <summary>
    /// Fixed German culture for dates in dd.MM.yyyy form and decimals with a comma, so output does
    /// not depend on the machine's culture.
    /// </summary>
    static readonly CultureInfo _germanCultureInfo = new CultureInfo("de-DE");
    /// <summary>
    /// UTF-8 with the byte-order mark turned off, so the first header line starts directly with its
    /// text.
    /// </summary>
    public static readonly Encoding UTF8WITHOUTBOM = new UTF8Encoding(false);

    /// <summary>
    /// A null mandant is only traced here. Most writers use _mandant without a check, so the
    /// failure shows up in the first of them that is called; only WriteGruppensummen and
    /// WriteOPDatenOffen test for null.
    /// </summary>
    public ExportToolExport(IMandant mandant, string[] args)
    {
      Static.Trace.TraceInformation("Entering Common.Business.ReWe.ExportTool ExportToolExeBo");

      _mandant = mandant;
      if (_mandant == null)
      {
        Static.Trace.TraceInformation("ExportToolExport: Mandant is null!");
      }

      _argsHelper = new ArgsHelper(args);

      // GetValueFromArgs assigns the out fields directly, so the field initializers above are
      // replaced by whatever the helper returns for a missing argument.
      _argsHelper.GetValueFromArgs("WjBeginn", out this._wjBeginn);
      _argsHelper.GetValueFromArgs("von", out this._vonDate);
      _argsHelper.GetValueFromArgs("bis", out this._bisDate);
      // IsExportFromArgs tests for presence of the named switch.
      this._forcedCompleteCopy = _argsHelper.IsExportFromArgs("forcedCompleteCopy");
      this._isTwinfieldMigration = _argsHelper.IsExportFromArgs("twinfieldMigration");

      _needProjectDelete = false;
      _didDataAnalysis = false;
      this.LastSyncSuccessBuchungen = false;
      this.LastSyncSuccessKonten = false;
      this.LastVonBuchungsDate = DateTime.MinValue;
      this.LastBisBuchungsDate = DateTime.MinValue;
      this.LastVonKontenDate = DateTime.MinValue;
      this.LastBisKontenDate = DateTime.MinValue;
    }

    public string GetMessages()
    {
      return _Messages.ToString();
    }

    /// <summary>
    /// Finanzreport version
    /// </summary>
    public bool IsExportSuccessful()
    {
      // Requires both the data analysis and unique booking, detail and account GUIDs. A run that
      // skipped the analysis reports failure even if every GUID was unique.
      return _didDataAnalysis &&
        _AllBuchungsGuidsWhereUnique && _AllKZGuidsWhereUnique && _AllKontoGuidsWhereUnique;
    }
    
    public bool IsExportSuccessfulForTwinfieldMigration()
    {
      // Skips the analysis check because the Twinfield migration path does not call
      // AnalyzeDataForCompleteCopyToFinanzReport.
      return _AllBuchungsGuidsWhereUnique && _AllKZGuidsWhereUnique && _AllKontoGuidsWhereUnique;
    }

    /// <summary>
    /// Analyse des historischen Migrationsstatus zur Berechnung der Übergabe der Datensätze.
    /// </summary>
    public bool AnalyzeDataForCompleteCopyToFinanzReport()
    {
      // Reset first, so every early exit below, from bad dates to a missing lock or a failed
      // sync-status lookup, returns false.
      _didDataAnalysis = false;
      // Both dates must differ from DateTime.MinValue; otherwise the method only traces the values
      // and returns false.
      if (_vonDate != DateTime.MinValue && _bisDate != DateTime.MinValue)
      {
        using (var project = _mandant.GetProject(ProjektSachgebiet.Fibu, 0))
        {
          if (project != null && !project.IsAbstract)
          {
            using (var actionJournalManager = ((IFibuProject)project).GetFibuActionJournalManager())
            {
              if (actionJournalManager != null)
              {
                // The caller must already hold the exclusive synchronisation lock on the journal.
                // Without it nothing is analysed and the result stays false.
                if (actionJournalManager.IsLockedForSynchronization(ActionJournalLockMode.Exclusive))
                {
                  // Any day is moved to the first of its month, so the 15th and the 1st of the
                  // same month compare equal against the month-based sync period.
                  var wireTransferCorrectedVonDate = new DateTime(_vonDate.Year, _vonDate.Month, 1);
                  var wireTransferCorrectedBisDate = new DateTime(_bisDate.Year, _bisDate.Month, 1);

                  // An incremental export is only possible when the journal records bookings for
                  // this partner and no complete copy was forced. Otherwise the else branch
                  // requests a full copy.
                  if (actionJournalManager.IsActionJournalActive(SynchronizationPartner.FRDWin, ActionJournalCriteria.ObjectType.AccountingRecord) &&
                    !_forcedCompleteCopy)
                  {
                    SynchronizationState sync_state;
                    // If the last sync status cannot be read, _didDataAnalysis stays false, and
                    // the three FinanzReport writers later refuse to run.
                    if (actionJournalManager.GetLastSyncStatus(SynchronizationPartner.FRDWin, ActionJournalCriteria.ObjectType.AccountingRecord, out sync_state) == RetCode.OK)
                    {
                      // The stored sync period is cut to month starts the same way, so only year
                      // and month are compared.
                      var stamp_start_date = new DateTime(sync_state.PeriodStart.Year, sync_state.PeriodStart.Month, 1);
                      var stamp_end_date = new DateTime(sync_state.PeriodEnd.Year, sync_state.PeriodEnd.Month, 1);

                      // A different start month means the earlier data no longer matches the new
                      // range, so the receiver must drop it and take a complete copy.
                      if (stamp_start_date != wireTransferCorrectedVonDate)
                      {
                        // Start-Datum hat sich geändert!
                        _needProjectDelete = true;
                      }
                      else if (stamp_end_date > wireTransferCorrectedBisDate)
                      {
                        _needProjectDelete = true;
                      }
                      _didDataAnalysis = true;
                    }
                  }
                  else
                  {
                    // No usable journal, or a forced copy, leads to a complete copy. The analysis
                    // still counts as done, so the writers proceed.
                    _needProjectDelete = true;
                    _didDataAnalysis = true;
                  }
                }
                else
                {
                  Static.Trace.TraceInformation(
                    "AnalyzeDataForCompleteCopy: ActionJournal nicht für Synchronisierung gelockt.");
                }
              }
              else
              {
                Static.Trace.TraceInformation(
                  "AnalyzeDataForCompleteCopy: ActionJournal konnte nicht geladen werden.");
              }
            }
          }
          else
          {
            // Only selects the word for the trace text, depending on whether the mandant is an
            // office or a client.
            var type = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
            Static.Trace.TraceInformation(
              $"Kein Zugriff auf das Fibuprojekt fuer {type} Nr: {_mandant.MandantNr}.");
          }
        }
      }
      else
      {
        Static.Trace.TraceInformation(
          $"AnalyzeDataForCompleteCopy: Von- oder Bis-Datum wurde nicht korrekt übergeben: {_vonDate}-{_bisDate}");
      }
      return _didDataAnalysis;
    }

    /// <summary>
    /// Returns the text in double quotes. Backslash, semicolon and double quote are each prefixed
    /// with a backslash; null becomes "". The input a;b"c gives "a\;b\"c". Backslashes are escaped
    /// first, so the ones added for ; and " are not doubled again.
    /// </summary>
    private static string PrepareStringForCSVOutput(string fieldContent)
    {
      fieldContent = fieldContent ?? String.Empty;
      var stringForCSVOutput = new StringBuilder("\"");
      stringForCSVOutput.Append(fieldContent.Replace("\\", "\\\\").Replace(SEPARATOR, "\\" + SEPARATOR).Replace("\"", "\\\""));
      stringForCSVOutput.Append("\"");
      return stringForCSVOutput.ToString();
    }

    /// <summary>
    /// Returns the first address when it is non-null, otherwise a new empty Adresse, so callers
    /// never receive null.
    /// </summary>
    Adresse GetHauptAdresse(IKontakt kontakt)
    {
      Adresse addr = null;
      List<Adresse> lst_addr = kontakt.Adresse;
      if (lst_addr.Count > 0)
      {
        addr = lst_addr[0];
        if (addr != null)
          return addr;
      }
      return new Adresse();
    }

    /// <summary>
    /// Appends the 13 contact columns that follow the KontoGuid in record types 2 and 3: Anrede,
    /// four names, five address parts, two phones and an e-mail. A contact with data and a missing
    /// contact both yield 13 separated fields. A null account or missing personal account appends
    /// nothing.
    /// </summary>
    void WriteKontoStammDatenPersKontoAdressDaten(IKonto kto, StringBuilder exportLine)
    {
      if (kto != null)
      {
        using (IPersKonto per_Kto = kto.GetPersKonto())
        {
          if (per_Kto != null)
          {
            using (IKontakt kontakt = per_Kto.GetKontakt())
            {
              if (kontakt != null)
              {
                // A separator is added only when the line already has content; WritePersKonto
                // always passes a line that ends with the GUID.
                if (exportLine.Length > 0)
                  exportLine.Append(SEPARATOR);

                // Anrede
                using (IKontaktPerson kPers = kontakt.PersonDaten)
                {
                  // With no person data the Anrede field stays empty, but the separator after it
                  // is still written, so the columns stay aligned.
                  if (kPers != null)
                  {
                    exportLine.Append(PrepareStringForCSVOutput(kPers.Anrede));
                  }
                }
                exportLine.Append(SEPARATOR);

                // Name
                exportLine.Append(PrepareStringForCSVOutput(kontakt.Name));
                exportLine.Append(SEPARATOR);

                // Name2
                exportLine.Append(PrepareStringForCSVOutput(kontakt.Name2));
                exportLine.Append(SEPARATOR);

                // Name3
                exportLine.Append(PrepareStringForCSVOutput(kontakt.Name3));
                exportLine.Append(SEPARATOR);

                // Name4
                exportLine.Append(PrepareStringForCSVOutput(kontakt.Name4));

                // Land
                // Bundesland
                // PLZ
                // Ort
                // Strasse
                Adresse adr = GetHauptAdresse(kontakt);
                // The address columns go through the CSV quoting; the empty branch writes only
                // separators to keep the five columns.
                if (adr != null)
                {
                  exportLine.Append(SEPARATOR);
                  exportLine.Append(PrepareStringForCSVOutput(adr.Land));
                  exportLine.Append(SEPARATOR);

                  exportLine.Append(PrepareStringForCSVOutput(adr.Bundesland));
                  exportLine.Append(SEPARATOR);

                  // Postleitzahl
                  exportLine.Append(PrepareStringForCSVOutput(adr.Plz));
                  exportLine.Append(SEPARATOR);

                  // Ort
                  exportLine.Append(PrepareStringForCSVOutput(adr.Ort));
                  exportLine.Append(SEPARATOR);
                  exportLine.Append(PrepareStringForCSVOutput(adr.Strasse));
                }
                else
                {
                  exportLine.Append(SEPARATOR); // Land
                  exportLine.Append(SEPARATOR); // Bundesland
                  exportLine.Append(SEPARATOR); // PLZ
                  exportLine.Append(SEPARATOR); // Ort
                  exportLine.Append(SEPARATOR); // Strasse
                }

                // Phone numbers and e-mail are appended as they are, without quoting or escaping.
                string Tel1 = String.Empty;
                string Tel2 = String.Empty;
                string Email = String.Empty;
                // Tel1
                // Tel2
                // Email
                var lstKomm = kontakt.Kommunikation;
                // Tel1 is the preferred phone entry if there is one, otherwise the first phone
                // entry in the list.
                var TelObj =
                  lstKomm.FirstOrDefault(
                    kom =>
                      kom.Typ == Enums.KommunikationsTyp.Telefon &&
                      kom.Bevorzugt == true);
                if (TelObj == null)
                  TelObj = lstKomm.FirstOrDefault(kom => kom.Typ == Enums.KommunikationsTyp.Telefon);
                if (TelObj != null)
                  Tel1 = TelObj.Nummer;
                // Tel2 is the first phone entry that is not the object chosen for Tel1, compared
                // by reference. With a single phone entry Tel2 stays empty.
                var Tel2Obj = lstKomm.FirstOrDefault(kom => kom.Typ == Enums.KommunikationsTyp.Telefon && kom != TelObj);
                if (Tel2Obj != null)
                  Tel2 = Tel2Obj.Nummer;
                // E-mail follows the same rule as Tel1: preferred entry first, then the first of
                // its type.
                var EmailObj =
                  lstKomm.FirstOrDefault(
                    kom =>
                      kom.Typ == Enums.KommunikationsTyp.Email &&
                      kom.Bevorzugt == true);
                if (EmailObj == null)
                  EmailObj = lstKomm.FirstOrDefault(kom => kom.Typ == Enums.KommunikationsTyp.Email);
                if (EmailObj != null)
                  Email = EmailObj.Nummer;

                exportLine.Append(SEPARATOR);
                exportLine.Append(Tel1);
                exportLine.Append(SEPARATOR);
                exportLine.Append(Tel2);
                exportLine.Append(SEPARATOR);
                exportLine.Append(Email);

                // Returns here so the empty-column block below is written only when the contact is
                // missing.
                return;
              }

              // Contact missing: 13 separators keep the column count equal to the filled case.
              exportLine.Append(SEPARATOR); // Anrede
              exportLine.Append(SEPARATOR); // Name
              exportLine.Append(SEPARATOR); // Name2
              exportLine.Append(SEPARATOR); // Name3
              exportLine.Append(SEPARATOR); // Name4
              exportLine.Append(SEPARATOR); // Land
              exportLine.Append(SEPARATOR); // Bundesland
              exportLine.Append(SEPARATOR); // PLZ
              exportLine.Append(SEPARATOR); // Ort
              exportLine.Append(SEPARATOR); // Strasse
              exportLine.Append(SEPARATOR); // Tel1
              exportLine.Append(SEPARATOR); // Tel2
              exportLine.Append(SEPARATOR); // Email
            }
          }
        }
      }
    }

    /// <summary>
    /// Firmendaten schreiben
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="ignoreDataAnalysisState"></param>
    public void WriteFirmenDatenMandant(string fileName, bool ignoreDataAnalysisState = false)
    {
      // Blocked without analysis, unless this is a Twinfield migration or the caller passes
      // ignoreDataAnalysisState.
      if (!_didDataAnalysis && !_isTwinfieldMigration && !ignoreDataAnalysisState)
      {
        Static.Trace.TraceInformation("Export Firmendaten: Datenanalyse fehlt!");
        return;
      }

      // Load all available Auswertungskreise for this Mandant for caching purposes.
      _mandant.GetAuswertungskreisHandelsbilanz(DateTime.MinValue);
      _mandant.GetAuswertungskreisSteuerbilanz(DateTime.MinValue);

      try
      {
        // The file is created or truncated before the project is checked, so an unreachable
        // project leaves an empty file behind.
        using (var outfile = new StreamWriter(fileName, false, UTF8WITHOUTBOM))
        {
          using (var project = _mandant.GetProject(ProjektSachgebiet.Fibu, 0))
          {
            if (project != null)
            {
              if (!project.IsAbstract)
              {
                var sb = new StringBuilder();

                // First line, for example
                // type=Firma;mandNr=<number>;needDomainDelete=0;exportVersion=1. needDomainDelete
                // carries the analysis result.
                sb.Append("type=Firma");
                sb.Append(SEPARATOR);
                sb.Append("mandNr=");
                sb.Append(_mandant.MandantNr);
                sb.Append(SEPARATOR);
                sb.Append("needDomainDelete=");
                sb.Append(_needProjectDelete ? "1" : "0");
                sb.Append(SEPARATOR);
                // Needed for finance report.
                sb.Append($"exportVersion={ExportVersion}");

                Console.WriteLine("Line:{0}", sb);
                Static.Trace.TraceInformation("Line:{0}", sb);

                outfile.WriteLine(sb.ToString());
                sb.Clear();
                IFibuProject fibuProject = (IFibuProject)project;
                // Holds the last fiscal year. Only the year with the same Beginn gets its current
                // period from _bisDate, and only when _bisDate lies inside it.
                IWirtschaftsjahr firstWJ = fibuProject.GetLastWJ();
                foreach (IWirtschaftsjahr wj in fibuProject)
                {
                  // Planning years are left out of the file but still disposed in the else branch.
                  if (wj.Typ != WirtschaftsjahrTyp.Planung)
                  {
                    // Default is the period stored in the fiscal year itself.
                    int aktMonth = wj.AktuellePeriode;
                    if ((wj.Beginn == firstWJ.Beginn) && (wj.Beginn <= _bisDate) && (_bisDate <= wj.Ende))
                    {
                      aktMonth = _bisDate.Month;
                      if (aktMonth > 12)
                      {
                        aktMonth = _bisDate.Month;
                      }
                      else
                      {
                        // 1-based month offset within the fiscal year, with wrap-around. A year
                        // starting in month 7 and a bis date in month 3 gives 3-7=-4, +12=8, +1=9.
                        // A calendar year with bis in month 5 gives 5.
                        aktMonth = _bisDate.Month - wj.Beginn.Month;
                        if (aktMonth < 0)
                          aktMonth += 12;
                        aktMonth++;
                      }
                    }

                    int krNummer = 0;
                    string kontenrahmenBezeichnung = String.Empty;
                    // Without a chart of accounts, number 0 and an empty name are written.
                    var kr = wj.GetKontenrahmen();
                    if (kr != null)
                    {
                      krNummer = kr.Nummer;
                      kontenrahmenBezeichnung = kr.Bezeichnung;
                    }

                    // Wj line with key=value pairs. The von and bis dates use ToShortDateString,
                    // so their format follows the current culture, unlike the German-formatted
                    // dates elsewhere.
                    sb.Append("type=Wj");
                    sb.Append(SEPARATOR);

                    sb.Append("von=");
                    sb.Append(wj.Beginn.ToShortDateString());
                    sb.Append(SEPARATOR);

                    sb.Append("bis=");
                    sb.Append(wj.Ende.ToShortDateString());
                    sb.Append(SEPARATOR);

                    sb.Append("aktPeriode=");
                    sb.Append(aktMonth.ToString());
                    sb.Append(SEPARATOR);

                    sb.Append("krNummer=");
                    sb.Append(krNummer.ToString());
                    sb.Append(SEPARATOR);

                    sb.Append("krBezeichnung=");
                    sb.Append(kontenrahmenBezeichnung.ToString());
                    sb.Append(SEPARATOR);

                    // HasOPVerwaltung becomes 1 or 0.
                    if (wj.HasOPVerwaltung())
                      sb.Append("opVerwaltung=1");
                    else
                      sb.Append("opVerwaltung=0");
                    sb.Append(SEPARATOR);

                    // The ABC analysis limits for creditors and debtors follow. The gross flags
                    // are written as 1 or 0.
                    var abcAuswSettings = wj.GetAbcAnalyseEinstellung();
                    sb.Append("kredGrenzeA=");
                    sb.Append(abcAuswSettings.KreditorGruppeA);
                    sb.Append(SEPARATOR);
                    sb.Append("kredGrenzeB=");
                    sb.Append(abcAuswSettings.KreditorGruppeB);
                    sb.Append(SEPARATOR);
                    sb.Append("kredGrenzeC=");
                    sb.Append(abcAuswSettings.KreditorGruppeC);
                    sb.Append(SEPARATOR);
                    sb.Append("kredGrenzeD=");
                    sb.Append(abcAuswSettings.KreditorGruppeD);
                    sb.Append(SEPARATOR);
                    sb.Append("kredBrutto=");
                    sb.Append(abcAuswSettings.KreditorBrutto ? "1" : "0");
                    sb.Append(SEPARATOR);

                    sb.Append("debGrenzeA=");
                    sb.Append(abcAuswSettings.DebitorGruppeA);
                    sb.Append(SEPARATOR);
                    sb.Append("debGrenzeB=");
                    sb.Append(abcAuswSettings.DebitorGruppeB);
                    sb.Append(SEPARATOR);
                    sb.Append("debGrenzeC=");
                    sb.Append(abcAuswSettings.DebitorGruppeC);
                    sb.Append(SEPARATOR);
                    sb.Append("debGrenzeD=");
                    sb.Append(abcAuswSettings.DebitorGruppeD);
                    sb.Append(SEPARATOR);
                    sb.Append("debBrutto=");
                    sb.Append(abcAuswSettings.DebitorBrutto ? "1" : "0");
                    sb.Append(SEPARATOR);

                    // Last field with no trailing separator, unlike the Buchungskreis and
                    // Auswertungskreis lines.
                    int krNummerUrsprung = kr != null ? kr.UrsprungsKontenrahmenNr : 0;
                    sb.Append("ursprungsKrNummer=");
                    sb.Append(krNummerUrsprung.ToString());

                    Console.WriteLine("Line:{0}", sb.ToString());
                    Static.Trace.TraceInformation("Line:{0}", sb.ToString());

                    outfile.WriteLine(sb.ToString());
                    sb.Clear();
                    wj.Dispose();
                  }
                  else
                  {
                    wj.Dispose();
                  }
                }


                sb.Clear();
                // Buchungskreise are loaded for the start date of the last fiscal year only. With
                // no fiscal year at all, this block is skipped.
                var lastWJ = fibuProject.GetLastWJ();
                if (lastWJ != null)
                {
                  foreach (var bk in _mandant.LoadBuchungskreise(lastWJ.Beginn))
                  {
                    sb.Append("type=Buchungskreis");
                    sb.Append(SEPARATOR);

                    sb.Append("nummer=");
                    sb.Append(bk.Nummer.ToString());
                    sb.Append(SEPARATOR);

                    sb.Append("bezeichnung=");
                    sb.Append(bk.Bezeichnung);
                    sb.Append(SEPARATOR);

                    sb.Append("kostAnbindung=");
                    // bool.ToString() gives "True" or "False", lower-cased here to true or false.
                    sb.Append(bk.KostAnbindung.ToString().ToLower());
                    sb.Append(SEPARATOR);

                    sb.Append("opVerwaltung=");
                    sb.Append(bk.OPVerwaltung.ToString().ToLower());
                    sb.Append(SEPARATOR);

                    sb.Append("useColor=");
                    sb.Append(bk.UseColor.ToString().ToLower());
                    sb.Append(SEPARATOR);

                    sb.Append("RGB_Red=");
                    sb.Append(bk.RGBColor_Red);
                    sb.Append(SEPARATOR);
                    sb.Append("RGB_Green=");
                    sb.Append(bk.RGBColor_Green);
                    sb.Append(SEPARATOR);
                    sb.Append("RGB_Blue=");
                    sb.Append(bk.RGBColor_Blue);
                    sb.Append(SEPARATOR);

                    Console.WriteLine("Line:{0}", sb.ToString());
                    Static.Trace.TraceInformation("Line:{0}", sb.ToString());

                    outfile.WriteLine(sb.ToString());
                    sb.Clear();
                  }
                  lastWJ.Dispose();
                }

                sb.Clear();
                // Auswertungskreise aus Mandanten-Cache. 
                // Bevorzugt werden die vom Mandanten geladenen Auswertungskreise, dann erst die des Fibuprojekts.
                List<Auswertungskreis> awkList = _mandant.LoadAuswertungskreise();
                if (awkList == null)
                  awkList = fibuProject.GetAuswertungskreise(TargetTopic.Undefined);
                if (awkList != null)
                {
                  foreach (var az in awkList)
                  {
                    sb.Append("type=Auswertungskreis");
                    sb.Append(SEPARATOR);

                    sb.Append("id=");
                    sb.Append(az.AuswertungskreisID.ToString());
                    sb.Append(SEPARATOR);

                    sb.Append("bezeichnung=");
                    sb.Append(az.Bezeichnung);
                    sb.Append(SEPARATOR);

                    sb.Append("bilanzierungsArt=");
                    sb.Append((int)(az.BilanzierungsArt));
                    sb.Append(SEPARATOR);

                    sb.Append("isStartUp=");
                    sb.Append(az.IsStartUp.ToString().ToLower());
                    sb.Append(SEPARATOR);

                    sb.Append("isStartUpBilanz=");
                    sb.Append(az.IsStartUpBilanz.ToString().ToLower());
                    sb.Append(SEPARATOR);

                    List<Buchungskreis> buKreise = az.Buchungskreise;
                    StringBuilder sbBuKreis = new StringBuilder();
                    // Joins the Buchungskreis numbers with commas, for example
                    // auswertungsKreisBuKreise=1,2,5. With no Buchungskreise the key is left out
                    // of the line.
                    foreach (var bk in buKreise)
                    {
                      if (sbBuKreis.Length == 0)
                        sbBuKreis.Append("auswertungsKreisBuKreise=");
                      else
                        sbBuKreis.Append(GRUSU_SEPARATOR);
                      sbBuKreis.Append(bk.Nummer);
                    }
                    if (sbBuKreis.Length > 0)
                    {
                      sb.Append(sbBuKreis.ToString());
                      sb.Append(SEPARATOR);
                    }

                    sb.Append("useColor=");
                    sb.Append(az.UseColor.ToString().ToLower());
                    sb.Append(SEPARATOR);

                    sb.Append("RGB_Red=");
                    sb.Append(az.RGBColor_Red);
                    sb.Append(SEPARATOR);
                    sb.Append("RGB_Green=");
                    sb.Append(az.RGBColor_Green);
                    sb.Append(SEPARATOR);
                    sb.Append("RGB_Blue=");
                    sb.Append(az.RGBColor_Blue);
                    sb.Append(SEPARATOR);

                    Console.WriteLine("Line:{0}", sb.ToString());
                    Static.Trace.TraceInformation("Line:{0}", sb.ToString());

                    outfile.WriteLine(sb.ToString());
                    sb.Clear();
                  }
                  sb.Clear();
                }

                // Kontenbereich lines come last, after all Wj, Buchungskreis and Auswertungskreis
                // lines.
                WriteGeltendeKontenbereiche(fibuProject, sb, outfile);

                sb.Clear();
              }
            }
            else
            {
              Static.Trace.TraceInformation("Kein Zugriff auf das Fibuprojekt fuer Mandant Nr: {0}. Benutzerdaten ok?", _mandant.MandantNr);
            }
          }
          outfile.Close();
        }
      }
      catch (Exception ex)
      {
        // Only the text of the innermost exception goes into the new message; callers receive a
        // general Exception.
        throw new Exception(
          string.Format("Fehler beim Schreiben der Firmenstamm-Export-Datei: {0}", ex.GetBaseException()));
      }
    }

    private void WriteGeltendeKontenbereiche(IFibuProject fibuProject, StringBuilder sb, TextWriter outfile)
    {
      // The local function shares sb and outfile with the enclosing method and clears sb after
      // each line, so it relies on sb being empty on entry.
      void WriteKontenbereich(string bereich, Kontenbereich kontenbereich)
      {
        // Writes lines like type=Kontenbereich;bereich=sach;von=<from>;bis=<to>, with no trailing
        // separator.
        sb.Append("type=Kontenbereich;");
        sb.Append("bereich=" + bereich + ";");
        sb.Append($"von={kontenbereich.KontoVon};");
        sb.Append($"bis={kontenbereich.KontoBis}");

        Console.WriteLine("Line:{0}", sb);
        Static.Trace.TraceInformation("Line:{0}", sb);

        outfile.WriteLine(sb.ToString());
        sb.Clear();
      }

      // One Sach range, then every valid debtor range, then every valid creditor range, in that
      // order.
      WriteKontenbereich("sach", fibuProject.GetGeltendenSachkontenbereich());
      foreach (var kontenbereich in fibuProject.GetGeltendeDebitorkontenbereiche())
      {
        WriteKontenbereich("debitor", kontenbereich);
      }
      foreach (var kontenbereich in fibuProject.GetGeltendeKreditorkontenbereiche())
      {
        WriteKontenbereich("kreditor", kontenbereich);
      }
    }

    /// <summary>
    /// TwinfieldMigrationControlFile schreiben
    /// </summary>
    /// <param name="twinfieldMigrationFileName"></param>
    public void WriteTwinfieldMigrationControlFile(string twinfieldMigrationFileName)
    {
      try
      {
        // Three more arguments are read here, not in the constructor, since only this file needs
        // them.
        _argsHelper.GetValueFromArgs("clientMailForProvisioning", out string clientMail);
        _argsHelper.GetValueFromArgs("twinfieldAOCOrganizationIdForTesting", out string twinfieldAOCOrganizationIdForTesting);
        _argsHelper.GetValueFromArgs("SevDeskAccessAPIKeyForTesting", out string sevDeskAccessAPIKeyForTesting);

        using (var outfile = new StreamWriter(twinfieldMigrationFileName, false, UTF8WITHOUTBOM))
        {
          // Two header lines describe the Prov and Testing records that follow.
          outfile.WriteLine($"Satzart Prov{SEPARATOR}MandEMail");
          outfile.WriteLine($"Satzart Testing{SEPARATOR}TwinfieldAOCOrganizationIdForTesting{SEPARATOR}SevDeskAccessAPIKeyForTesting");

          var stringBuilder = new StringBuilder();
          stringBuilder.Append($"Prov{SEPARATOR}");
          // AppendLine ends each record. Passing the result to WriteLine adds one more line break,
          // so the file ends with an empty line.
          stringBuilder.AppendLine(clientMail);
          stringBuilder.Append($"Testing{SEPARATOR}");
          stringBuilder.Append(twinfieldAOCOrganizationIdForTesting);
          stringBuilder.Append(SEPARATOR);
          stringBuilder.AppendLine(sevDeskAccessAPIKeyForTesting);
          outfile.WriteLine(stringBuilder.ToString());
          stringBuilder.Clear();
          outfile.Close();
        }
      }
      catch (Exception ex)
      {
        throw new Exception("Fehler beim Schreiben der TwinfieldMigrations-Steuerungsdatei: " + ex.GetBaseException());
      }
    }

    public void WriteKontenStammdatenToFinanzReport(string fileName)
    {
      // Needs the analysis result, because the branch choice below reads _needProjectDelete.
      if (!_didDataAnalysis)
      {
        Static.Trace.TraceInformation("Export Kontenstamm: Datenanalyse fehlt!");
        return;
      }

      using (var project = _mandant.GetProject(ProjektSachgebiet.Fibu, 0))
      {
        if (project != null)
        {
          if (!project.IsAbstract)
          {
            try
            {
              var fibuProject = (IFibuProject)project;

              using (var actionJournalManager = fibuProject.GetFibuActionJournalManager())
              {
                // Without the exclusive lock nothing is written, no file is created and
                // LastSyncSuccessKonten stays false.
                if (actionJournalManager != null && actionJournalManager.IsLockedForSynchronization(ActionJournalLockMode.Exclusive))
                {
                  try
                  {
                    using (var outfile = new StreamWriter(fileName, false, UTF8WITHOUTBOM))
                    {
                      // Datei schreiben
                      WriteKontenStammdatenHeaderLines(outfile);

                      // The raw dates remain only if either fiscal-year lookup fails. Accounts are
                      // compared by fiscal-year start, not by month as bookings are.
                      var correctedOldVonDate = _vonDate;
                      var correctedOldBisDate = _bisDate;

                      // Wirtschaftsjahr-Beginndatum der Export-Zeitspanne (von-bis) ermitteln. Normalerweise 1.1. bzw. vom ausgewählten WJ.
                      var wj_fromDateForExport = fibuProject.GetWJ(_vonDate);
                      var wj_toDateForExport = fibuProject.GetWJ(_bisDate);
                      if (wj_fromDateForExport != null && wj_toDateForExport != null)
                      {
                        // Both ends are replaced by fiscal-year start dates. A bis date inside a
                        // fiscal year therefore maps to that year's Beginn.
                        correctedOldVonDate = wj_fromDateForExport.Beginn;
                        correctedOldBisDate = wj_toDateForExport.Beginn;

                        // The incremental path needs an active account journal and no complete
                        // copy from the analysis; otherwise the else branch exports everything in
                        // range.
                        if (actionJournalManager.IsActionJournalActive(SynchronizationPartner.FRDWin, ActionJournalCriteria.ObjectType.Account) &&
                            !_needProjectDelete)
                        {
                          SynchronizationState sync_state;
                          if (actionJournalManager.GetLastSyncStatus(SynchronizationPartner.FRDWin, ActionJournalCriteria.ObjectType.Account, out sync_state) == RetCode.OK)
                          {
                            // The last synced period is mapped to the fiscal years that contain
                            // its start and end.
                            var wj_lastExportFrom = fibuProject.GetWJ(sync_state.PeriodStart);
                            var wj_lastExportTo = fibuProject.GetWJ(sync_state.PeriodEnd);
                            if (wj_lastExportTo != null && wj_lastExportFrom != null)
                            {
                              DateTime exportFrom = wj_lastExportFrom.Beginn;
                              DateTime exportTo = wj_lastExportTo.Beginn;
                              // Another start year means a complete export of the new range.
                              if (exportFrom != correctedOldVonDate)
                              {
                                // Start-Datum hat sich geändert!
                                WriteKontenFromProject(outfile, fibuProject, correctedOldVonDate,
                                  correctedOldBisDate);
                                LastSyncVarianteKonto = SynchronizationVariant.Complete;
                              }
                              else if (exportTo < correctedOldBisDate)
                              {
                                // Bis-Datum ist größer!
                                var correctFilterDate = wj_lastExportTo.Ende.AddDays(1);
                                WriteKontenFromProject(outfile, fibuProject, correctFilterDate,
                                  correctedOldBisDate);
                                WriteKontenFromActionJournalToFinanzReport(outfile, actionJournalManager, sync_state.TimeStamp,
                                  sync_state.TimeStampNanoSecondsPart, exportFrom, exportTo);
                                LastSyncVarianteKonto = SynchronizationVariant.Partial;
                              }
                              else if (exportTo > correctedOldBisDate)
                              {
                                // Bis-Datum ist kleiner, nachträgliche Änderungen der letzten exportierten Monate würden durch die Synchronisation nicht berücksichtigt werden!
                                // Deshalb für diesen Fall einen Komplett-Export auslösen.
                                WriteKontenFromProject(outfile, fibuProject, correctedOldVonDate,
                                  correctedOldBisDate);
                                LastSyncVarianteKonto = SynchronizationVariant.Complete;
                              }
                              else
                              {
                                // Hier sollte die Von- und BisDate des ZeitstempelItems mit den alten Datumswerten übereinstimmen.
                                WriteKontenFromActionJournalToFinanzReport(outfile, actionJournalManager, sync_state.TimeStamp,
                                  sync_state.TimeStampNanoSecondsPart, exportFrom, exportTo);
                                LastSyncVarianteKonto = SynchronizationVariant.Partial;
                              }
                            }
                          }
                        }
                        else
                        {
                          // No Kontenrahmen change data available, so we assume all is new.
                          WriteKontenFromProject(outfile, fibuProject, correctedOldVonDate, correctedOldBisDate);
                          LastSyncVarianteKonto = SynchronizationVariant.Complete;
                        }
                      }
                      // The fiscal-year objects are disposed here in every case; the
                      // null-conditional covers failed lookups.
                      wj_fromDateForExport?.Dispose();
                      wj_toDateForExport?.Dispose();

                      // The dates and the success flag are set even when a failed status lookup
                      // meant only headers were written.
                      this.LastVonKontenDate = correctedOldVonDate;
                      this.LastBisKontenDate = correctedOldBisDate;

                      outfile.Close();
                    }
                    this.LastSyncSuccessKonten = true;
                  }
                  catch (Exception ex)
                  {
                    // Every exception is wrapped here, and the outer catch wraps it again, so the
                    // message can contain the prefix twice.
                    throw new Exception(
                      string.Format("Fehler beim Schreiben der Kontenstamm-Export-Datei: {0}", ex.GetBaseException()));
                  }
                }
              }
            }
            catch (Exception ex)
            {
              throw new Exception(
                string.Format("Fehler beim Schreiben der Kontenstamm-Export-Datei: {0}", ex.GetBaseException()));
            }
          }
        }
        else
        {
          Static.Trace.TraceInformation("Kein Zugriff auf das Fibuprojekt fuer Mandant Nr: {0}.", _mandant.MandantNr);
        }
      }
    }

    /// <summary>
    /// ZBR export without the analysis gate or journal lock. It always writes every account of the
    /// fiscal years from the one containing fromDateForZBR to the one containing toDateForZBR.
    /// </summary>
    public void WriteKontenStammdatenForZBR(string kontenStammFileName, DateTime fromDateForZBR, DateTime toDateForZBR)
    {
      using (var project = _mandant.GetProject(ProjektSachgebiet.Fibu, 0))
      {
        if (project != null)
        {
          if (!project.IsAbstract)
          {
            try
            {
              var fibuProject = (IFibuProject)project;

              try
              {
                using (var outfile = new StreamWriter(kontenStammFileName, false, UTF8WITHOUTBOM))
                {
                  // Datei schreiben
                  WriteKontenStammdatenHeaderLines(outfile);

                  // ZBR only: Reset epected WJ handling
                  var wj_fromDateForZBR = fibuProject.GetWJ(fromDateForZBR);
                  var wj_toDateForZBR = fibuProject.GetWJ(toDateForZBR);
                  if (wj_fromDateForZBR != null && wj_toDateForZBR != null)
                  {
                    var vonDate = wj_fromDateForZBR.Beginn;
                    var bisDate = wj_toDateForZBR.Beginn;
                    WriteKontenFromProject(outfile, fibuProject, vonDate, bisDate);
                  }
                  wj_fromDateForZBR?.Dispose();
                  wj_toDateForZBR?.Dispose();

                  outfile.Close();
                }
              }
              catch (Exception ex)
              {
                throw new Exception("Fehler beim Schreiben der Kontenstamm-Export-Datei für ZBR: " + ex.GetBaseException());
              }
            }
            catch (Exception ex)
            {
              throw new Exception("Fehler beim Schreiben der Kontenstamm-Export-Datei für ZBR: " + ex.GetBaseException());
            }
          }
        }
        else
        {
          Static.Trace.TraceInformation(
            $"Kein Zugriff auf das Fibuprojekt fuer Mandant Nr: {_mandant.MandantNr}. Bei Kontenstamm-Export für ZBR");
        }
      }
    }

    /// <summary>
    /// Always a complete export of the fiscal years that contain _vonDate and _bisDate, with no
    /// journal and no analysis needed.
    /// </summary>
    public void WriteKontenStammdatenForTwinfieldMigration(string fileName)
    {
      using (var project = _mandant.GetProject(ProjektSachgebiet.Fibu, 0))
      {
        if (project != null)
        {
          if (!project.IsAbstract)
          {
            try
            {
              var fibuProject = (IFibuProject)project;

              try
              {
                using (var outfile = new StreamWriter(fileName, false, UTF8WITHOUTBOM))
                {
                  // Datei schreiben
                  WriteKontenStammdatenHeaderLines(outfile);

                  var correctedOldVonDate = _vonDate;
                  var correctedOldBisDate = _bisDate;



                  // Wirtschaftsjahr-Beginndatum der Export-Zeitspanne (von-bis) ermitteln. Normalerweise 1.1. bzw. vom ausgewählten WJ.
                  var wj_fromDateForExport = fibuProject.GetWJ(_vonDate);
                  var wj_toDateForExport = fibuProject.GetWJ(_bisDate);
                  if (wj_fromDateForExport != null && wj_toDateForExport != null)
                  {
                    correctedOldVonDate = wj_fromDateForExport.Beginn;
                    correctedOldBisDate = wj_toDateForExport.Beginn;

                    // Bei Twinfield-Migration immer komplettes Wirtschaftsjahr exportieren
                    WriteKontenFromProject(outfile, fibuProject, correctedOldVonDate, correctedOldBisDate);
                  }
                  wj_fromDateForExport?.Dispose();
                  wj_toDateForExport?.Dispose();

                  outfile.Close();
                }
              }
              catch (Exception ex)
              {
                throw new Exception("Fehler beim Schreiben der Kontenstamm-Export-Datei: " + ex.GetBaseException());
              }
            }
            catch (Exception ex)
            {
              throw new Exception("Fehler beim Schreiben der Kontenstamm-Export-Datei: " + ex.GetBaseException());
            }
          }
        }
        else
        {
          Static.Trace.TraceInformation($"Kein Zugriff auf das Fibuprojekt fuer Mandant Nr: {_mandant.MandantNr}.");
        }
      }
    }

    /// <summary>
    /// Header lines naming the columns of record types 1 (Sach), 2 (debtor), 3 (creditor) and the
    /// account delete record. Data lines start with the type number alone, and delete lines with a
    /// prefix such as 1KtoDelete.
    /// </summary>
    private static void WriteKontenStammdatenHeaderLines(StreamWriter outfile)
    {
      outfile.WriteLine(
        "Satzart 1;" +
        "WJ;" +             // WJ-Beginn
        "Kontonummer;" +
        "KurzBezeichnung;" +
        "LangBezeichnung;" +
        "KontoGuid;" +
        "IsFinanzkonto;" +
        "IsSteuerkonto;" +
        "Bilanzbereich"
      );
      outfile.WriteLine(
        "Satzart 2;" +
        "WJ;" +             // WJ-Beginn
        "Kontonummer;" +    // Kontonummer
        "KurzBezeichnung;" +
        "LangBezeichnung;" +
        "KontoGuid;" +
        "Anrede;" +
        "Nachname;" +       // Nachname
        "Vorname;" +        // Vorname
        "Aresszeile3;" +
        "Branche;" +        // Branche
        "Land;" +           // Land
        "Bundesland;" +     // Bundesland
        "Plz;" +            // Postleitzahl
        "Ort;" +            // Ort
        "Strasse;" +        // Strasse
        "Tel1;" +           // Telefon(erste) - Bevorzugte wird verwendet wenn gesetzt
        "Tel2;" +           // Telefon(zweite)
        "Email"             // E-Mail-Adresse - Bevorzugte wird verwendet wenn gesetzt
        );
      outfile.WriteLine(
        "Satzart 3;" +
        "WJ;" +             // WJ-Beginn
        "Kontonummer;" +    // Kontonummer
        "KurzBezeichnung;" +
        "LangBezeichnung;" +
        "KontoGuid;" +
        "Anrede;" +
        "Nachname;" +       // Nachname
        "Vorname;" +        // Vorname
        "Aresszeile3;" +
        "Branche;" +        // Branche
        "Land;" +           // Land
        "Bundesland;" +     // Bundesland
        "Plz;" +            // Postleitzahl
        "Ort;" +            // Ort
        "Strasse;" +        // Strasse
        "Tel1;" +           // Telefon(erste) - Bevorzugte wird verwendet wenn gesetzt
        "Tel2;" +           // Telefon(zweite)
        "Email"             // E-Mail-Adresse - Bevorzugte wird verwendet wenn gesetzt
      );
      outfile.WriteLine(
        "Satzart KtoDelete;" +
        "KontoGuid"
      );
    }

    /// <summary>
    /// Änderungen gemäß ActionJournal checken
    /// </summary>
    private void WriteKontenFromActionJournalToFinanzReport(StreamWriter outfile,
      IFibuActionJournalManager actionJournalManager, DateTime timeStamp, int timeStampNanoSeconds, DateTime correctedOldVonDate, DateTime correctedOldBisDate)
    {
      // Null arguments throw. A missing lock makes the method return without writing.
      if (outfile != null && actionJournalManager != null)
      {
        if (actionJournalManager.IsLockedForSynchronization(ActionJournalLockMode.Exclusive))
        {
          // One progress object is shared by the three passes below, so its count keeps rising
          // across Sach, debtor and creditor accounts.
          ProgressEventArgs progress = new ProgressEventArgs("", "", "Export Konten...", 0, 1000);
          WriteKontenFromActionJournalKontoArtToFinanzReport(outfile, actionJournalManager, timeStamp, timeStampNanoSeconds, ActionJournalCriteria.ObjectType.Account, KontoArt.Sach, correctedOldVonDate, correctedOldBisDate, progress);
          WriteKontenFromActionJournalKontoArtToFinanzReport(outfile, actionJournalManager, timeStamp, timeStampNanoSeconds, ActionJournalCriteria.ObjectType.DebitorAccount, KontoArt.Debitor, correctedOldVonDate, correctedOldBisDate, progress);
          WriteKontenFromActionJournalKontoArtToFinanzReport(outfile, actionJournalManager, timeStamp, timeStampNanoSeconds, ActionJournalCriteria.ObjectType.CreditorAccount, KontoArt.Kreditor, correctedOldVonDate, correctedOldBisDate, progress);
          // A last progress event with MaxCount set to 0 closes the run, the same pattern every
          // progress loop in this class follows.
          progress.MaxCount = 0;
          ApplicationFactory.Application.OnRaiseProgress(this, progress);
        }
      }
      else
      {
        throw new ArgumentNullException("outfile oder actionJournalManager ist null!");
      }
    }

    /// <summary>
    /// Änderungen gemäß ActionJournal checken
    /// </summary>
    private void WriteKontenFromActionJournalKontoArtToFinanzReport(StreamWriter outfile,
      IFibuActionJournalManager actionJournalManager,
      DateTime timeStamp, int timeStampNanoSeconds,
      ActionJournalCriteria.ObjectType objectType,
      KontoArt kontoArt,
      DateTime correctedOldVonDate,
      DateTime correctedOldBisDate,
      ProgressEventArgs progress)
    {
      // Selects journal entries of the given object type logged after the last sync timestamp,
      // nanosecond part included. Entries without a period are also included, and the result is
      // restricted to the old export range.
      ActionJournalCriteria criteria = new ActionJournalCriteria();
      criteria.ObjektTypeCriteria = objectType;
      criteria.TimeStampFilterModeCriteria = ActionJournalCriteria.TimeStampFilterMode.After;
      criteria.TimeStamp = timeStamp;
      criteria.TimeStampNanoSeconds = timeStampNanoSeconds;
      criteria.FilterOnEntryWithoutPeriod = true;

      // Do filtering for ZeitstempelItems for reactivated domain on WJ-Level. (Wirtschaftsjahr changes intervalls)
      criteria.FilterPeriod1From = correctedOldVonDate;
      criteria.FilterPeriod1To = correctedOldBisDate;

      // Change the ZeitstempelItems given by sync data to ActionJournalCriteria/ActionJournalCriteria.Container query.
      using (var actionJournalContainer = actionJournalManager.GetContainer(criteria))
      {
        if (actionJournalContainer != null)
        {
          foreach (var entry in actionJournalContainer)
          {
            // Unlike the project loops, progress is raised for every entry, not every hundredth.
            ApplicationFactory.Application.OnRaiseProgress(this, progress);
            progress.Current++;
            // Entries of another object type, or with a date outside the range, are only traced as
            // errors and skipped.
            if (IsKontoEntryWithinFinanzReportSynchronizationPeriod(entry, correctedOldVonDate, correctedOldBisDate))
            {
              if (entry.ActionType == ActionJournalCriteria.ActionType.New ||
                  entry.ActionType == ActionJournalCriteria.ActionType.EntryChanged)
              {
                IKonto konto = null;
                // If the account cannot be loaded, the entry is ignored, so changes to accounts
                // that no longer exist produce no line.
                if (entry.TryGetKonto(ref konto))
                {
                  // Only accounts of the kind this pass handles are written, so each account kind
                  // is handled in its own pass.
                  if (kontoArt == konto.KontoArt)
                  {
                    IWirtschaftsjahr wj = konto.GetWJ();
                    if (wj != null)
                    {
                      // A change in a fiscal year before _wjBeginn is reported through
                      // WhereChangesInPrevWjRecognized.
                      if (wj.Beginn < _wjBeginn)
                      {
                        _recognizedChangesInPrevWj = true;
                      }
                      wj.Dispose();
                    }

                    // Sach accounts become type 1 and also fill the cache; debtor and creditor
                    // accounts become types 2 and 3.
                    switch (konto.KontoArt)
                    {
                      case KontoArt.Sach:
                        WriteSachKonto(outfile, konto);
                        break;

                      case KontoArt.Debitor:
                        WritePersKonto(outfile, "2", konto);
                        break;

                      case KontoArt.Kreditor:
                        WritePersKonto(outfile, "3", konto);
                        break;
                    }
                  }
                }
              }
              else if (entry.ActionType == ActionJournalCriteria.ActionType.EntryDeleted)
              {
                // Delete record: the type prefix plus KtoDelete, then the object GUID. An unknown
                // object type gives just ";" followed by the GUID.
                StringBuilder stb = new StringBuilder();
                switch (entry.ObjectType)
                {
                  case ActionJournalCriteria.ObjectType.Account:
                    stb.Append("1KtoDelete;");
                    break;
                  case ActionJournalCriteria.ObjectType.DebitorAccount:
                    stb.Append("2KtoDelete;");
                    break;
                  case ActionJournalCriteria.ObjectType.CreditorAccount:
                    stb.Append("3KtoDelete;");
                    break;
                  default:
                    stb.Append(";");
                    break;
                }
                stb.AppendLine(entry.ObjectGuid.ToString());
                outfile.Write(stb.ToString());
                stb.Clear();
              }
            }
            else
            {
              Static.Trace.TraceEvent(TraceEventType.Error, 0,
                $"{nameof(ExportToolExport)}.{nameof(WriteKontenFromActionJournalKontoArtToFinanzReport)}(): Error, got wrong ActionJournalEntry from ActionJournalContainer!");
            }

            // Every entry is disposed, including skipped ones.
            entry.Dispose();
          }
        }
        else
        {
          // A null container is an error for this path, unlike a missing lock.
          throw new NullReferenceException("Es konnte kein FibuActionJournalContainer geladen werden.");
        }
      }
    }

    /// <summary>
    /// True only for Sach, debtor or creditor entries whose Time1 value lies in the inclusive
    /// range. An empty or blank Time1 also counts as in range, so such entries are exported rather
    /// than lost.
    /// </summary>
    private static bool IsKontoEntryWithinFinanzReportSynchronizationPeriod(IFibuActionJournalEntry actionJournalEntry,
      DateTime correctedOldVonDate, DateTime correctedOldBisDate)
    {
      bool isWithin = false;

      if (actionJournalEntry.ObjectType == ActionJournalCriteria.ObjectType.Account ||
        actionJournalEntry.ObjectType == ActionJournalCriteria.ObjectType.DebitorAccount ||
        actionJournalEntry.ObjectType == ActionJournalCriteria.ObjectType.CreditorAccount)
      {
        // Zeitstempelitems (DataFieldType.Time1) von Konto.New, Konto.EntryChanged vergleichen
        string aktuellerWert = actionJournalEntry.GetDataField(ActionJournalEntryDataFieldType.Time1);

        // Datenfehler im Zeitstempeljournal führen zu einer Exportierung der Konten! Sonderfall:
        DateTime kontoActionDatum = DateTime.MinValue;
        if (!string.IsNullOrWhiteSpace(aktuellerWert))
        {
          // Parsed with German culture. A non-empty value that does not parse throws a
          // FormatException, which ends the export through the callers' catch blocks.
          kontoActionDatum = DateTime.Parse(aktuellerWert,
            CultureInfo.CreateSpecificCulture("de-DE"));
        }

        if (kontoActionDatum.Equals(DateTime.MinValue) ||
            correctedOldVonDate <= kontoActionDatum && kontoActionDatum <= correctedOldBisDate)
        {
          // Konto im Bereich des letzten Synchronisationszeitraum geändert worden?
          isWithin = true;
        }
      }

      return isWithin;
    }

    /// <summary>
    /// Writes every account of each non-planning fiscal year that overlaps the inclusive range, in
    /// the order Sach, debtor, creditor. Null arguments throw an ArgumentNullException.
    /// </summary>
    private void WriteKontenFromProject(StreamWriter outfile, IFibuProject iFibuProject, DateTime correctedVonDate,
      DateTime correctedBisDate)
    {
      if (outfile != null && iFibuProject != null)
      {
        var progress = new ProgressEventArgs("", "", "Export Konten...", 0, 1000);
        foreach (IWirtschaftsjahr wj in iFibuProject)
        {
          if (wj.Typ == WirtschaftsjahrTyp.Planung)
          {
            wj.Dispose();
            continue;
          }

          // Nur exportierte Bereiche bearbeiten.
          if ((wj.Beginn <= correctedVonDate && correctedVonDate <= wj.Ende ||
               wj.Beginn <= correctedBisDate && correctedBisDate <= wj.Ende ||
               correctedVonDate <= wj.Beginn && wj.Beginn <= correctedBisDate ||
               correctedVonDate <= wj.Ende && wj.Ende <= correctedBisDate))
          {
            using (var kontenSach = wj.GetSachkonten())
            {
              if (kontenSach != null)
              {
                int i = 0;
                foreach (IKonto kto in kontenSach)
                {
                  i++;
                  // Progress is raised once per 100 accounts. The counter restarts for each
                  // account list, but the progress count keeps rising.
                  if (i % 100 == 0)
                  {
                    ApplicationFactory.Application.OnRaiseProgress(this, progress);
                    progress.Current++;
                  }
                  WriteSachKonto(outfile, kto);
                  // Each account is disposed right after its line is written.
                  kto.Dispose();
                }
              }
            }

            using (var kontenDebitor = wj.GetDebitorkonten())
            {
              if (kontenDebitor != null)
              {
                int i = 0;
                foreach (IKonto kto in kontenDebitor)
                {
                  i++;
                  if (i % 100 == 0)
                  {
                    ApplicationFactory.Application.OnRaiseProgress(this, progress);
                    progress.Current++;
                  }
                  WritePersKonto(outfile, "2", kto);
                  kto.Dispose();
                }
              }
            }

            using (var kontenKreditor = wj.GetKreditorkonten())
            {
              if (kontenKreditor != null)
              {
                int i = 0;
                foreach (IKonto kto in kontenKreditor)
                {
                  i++;
                  if (i % 100 == 0)
                  {
                    ApplicationFactory.Application.OnRaiseProgress(this, progress);
                    progress.Current++;
                  }
                  WritePersKonto(outfile, "3", kto);
                  kto.Dispose();
                }
              }
            }
          }

          wj.Dispose();
        }

        progress.MaxCount = 0;
        ApplicationFactory.Application.OnRaiseProgress(this, progress);
      }
      else
      {
        throw new ArgumentNullException("outfile oder iFibuProject ist null!");
      }
    }

    /// <summary>
    /// Write Stammdaten für Sachkonten
    /// </summary>
    private void WriteSachKonto(StreamWriter outfile, IKonto kto)
    {
      // The account's fiscal year is required; without it a NullReferenceException is thrown and
      // the export stops.
      ISachKonto sach = kto.GetSachKonto();
      IWirtschaftsjahr wj = kto.GetWJ();
      if (wj != null)
      {
        var guid = kto.GetCreateKontoGuid(true);

        // Add konto motherdata to cache object. Get it later without fetching it from Fibu datareader twice!
        _kontoDataCache.AddKontoData(wj, kto);

        // Uniqueness and valididty check
        if (_hashSetKontoGuids.Contains(guid))
        {
          _AllKontoGuidsWhereUnique = false;
          _Messages.Append("Sachkonto kann wegen mehrdeutiger Konto-Guid {");
          _Messages.Append(guid.ToString());
          _Messages.Append("} nicht übertragen werden. ");
          _Messages.Append("WJ: ");
          _Messages.Append(wj.Beginn.ToString("d", _germanCultureInfo));
          _Messages.Append(" Sachkonto: ");
          _Messages.Append(kto.Nummer);
          _Messages.Append("|");
        }
        else
        {
          _hashSetKontoGuids.Add(guid);
        }

        if (_AllKontoGuidsWhereUnique)
        {
          StringBuilder exportLine = new StringBuilder();
          // Satzart
          exportLine.Append("1");
          exportLine.Append(SEPARATOR);

          // WJ-Beginn
          exportLine.Append(wj.Beginn.ToString("d", _germanCultureInfo));
          exportLine.Append(SEPARATOR);

          // Kontonummer
          exportLine.Append(kto.Nummer);
          exportLine.Append(SEPARATOR);

          // KurzBezeichnung
          exportLine.Append(PrepareStringForCSVOutput(kto.Kurzbezeichnung));
          exportLine.Append(SEPARATOR);

          // LangBezeichnung
          exportLine.Append(PrepareStringForCSVOutput(kto.Langbezeichnung));
          exportLine.Append(SEPARATOR);

          // KontoGuid
          exportLine.Append(guid.ToString());
          exportLine.Append(SEPARATOR);

          //Finanzkontoflag
          exportLine.Append(sach.IsFinanzkonto() ? 1 : 0);
          exportLine.Append(SEPARATOR);

          //Steuerkontoflag
          exportLine.Append(sach.IsSteuerkonto() ? 1 : 0);
          exportLine.Append(SEPARATOR);

          //Bilanzbereich
          exportLine.Append((int)sach.GetBilanzBereichSimple());

          outfile.WriteLine(exportLine.ToString());

          exportLine.Clear();
        }

        sach?.Dispose();
        wj.Dispose();
      }
      else
      {
        throw new NullReferenceException("WJ konnte nicht von Konto gelesen werden.");
      }
    }

    /// <summary>
    /// Write Stammdaten für Personenkonten
    /// </summary>
    private void WritePersKonto(StreamWriter outfile, string satzart, IKonto kto)
    {
      IWirtschaftsjahr wj = kto.GetWJ();

      if (wj != null)
      {
        var guid = kto.GetCreateKontoGuid(true);

        // Uniqueness and valididty check
        if (_hashSetKontoGuids.Contains(guid))
        {
          _AllKontoGuidsWhereUnique = false;
          _Messages.Append("Personenkonto kann wegen mehrdeutiger Konto-Guid {");
          _Messages.Append(guid.ToString());
          _Messages.Append("} nicht übertragen werden. ");
          _Messages.Append("WJ: ");
          _Messages.Append(wj.Beginn.ToString("d", _germanCultureInfo));
          _Messages.Append(" Personenkonto: ");
          _Messages.Append(kto.Nummer);
          _Messages.Append("|");
        }
        else
        {
          _hashSetKontoGuids.Add(guid);
        }

        if (_AllKontoGuidsWhereUnique)
        {
          StringBuilder exportLine = new StringBuilder();
          // Satzart
          exportLine.Append(satzart);
          exportLine.Append(SEPARATOR);
          // WJ-Beginn
          exportLine.Append(wj.Beginn.ToShortDateString());
          exportLine.Append(SEPARATOR);
          // Kontonummer
          exportLine.Append(kto.Nummer);
          exportLine.Append(SEPARATOR);
          // KurzBezeichnung
          exportLine.Append(PrepareStringForCSVOutput(kto.Kurzbezeichnung));
          exportLine.Append(SEPARATOR);
          // LangBezeichnung
          exportLine.Append(PrepareStringForCSVOutput(kto.Langbezeichnung));
          exportLine.Append(SEPARATOR);
          // KontoGuid
          exportLine.Append(kto.GetCreateKontoGuid(true).ToString());

          // Appends the 13 contact columns after the KontoGuid.
          WriteKontoStammDatenPersKontoAdressDaten(kto, exportLine);
          outfile.WriteLine(exportLine.ToString());

          exportLine.Clear();
        }

        wj.Dispose();
      }
      else
      {
        throw new NullReferenceException("WJ konnte nicht von Konto gelesen werden.");
      }
    }

    /// <summary>
    /// Buchungen exportieren
    /// </summary>
    /// <param name="fileName"></param>
    public void WriteBuchungenToFinanzReport(string fileName)
    {
      // Depends on the analysis for _needProjectDelete, as the account writer does.
      if (!_didDataAnalysis)
      {
        Static.Trace.TraceInformation("Export Buchungen: Datenanalyse fehlt!");
        return;
      }

      using (var project = _mandant.GetProject(ProjektSachgebiet.Fibu, 0))
      {
        if (project != null)
        {
          if (!project.IsAbstract)
          {
            IFibuProject fibuProject = (IFibuProject)project;

            using (var actionJournalManager = fibuProject.GetFibuActionJournalManager())
            {
              // Without the exclusive lock, no file is created and the success flag stays false.
              if (actionJournalManager != null && actionJournalManager.IsLockedForSynchronization(ActionJournalLockMode.Exclusive))
              {
                // Bookings are compared by month: both ends become the first day of their month.
                var wireTransferCorrectedVonDate = new DateTime(_vonDate.Year, _vonDate.Month, 1);
                var wireTransferCorrectedBisDate = new DateTime(_bisDate.Year, _bisDate.Month, 1);
                try
                {
                  using (var outfile = new StreamWriter(fileName, false, UTF8WITHOUTBOM))
                  {
                    WriteBuchungenHeaderLines(outfile);

                    // The incremental path needs an active booking journal and no complete copy
                    // from the analysis.
                    if (actionJournalManager.IsActionJournalActive(SynchronizationPartner.FRDWin, ActionJournalCriteria.ObjectType.AccountingRecord) &&
                      !_needProjectDelete)
                    {
                      SynchronizationState sync_state;
                      if (actionJournalManager.GetLastSyncStatus(SynchronizationPartner.FRDWin, ActionJournalCriteria.ObjectType.AccountingRecord, out sync_state) == RetCode.OK)
                      {
                        var stamp_start_date = new DateTime(sync_state.PeriodStart.Year, sync_state.PeriodStart.Month, 1);
                        var stamp_end_date = new DateTime(sync_state.PeriodEnd.Year, sync_state.PeriodEnd.Month, 1);

                        // Another start month means a complete export of the new month range.
                        if (stamp_start_date != wireTransferCorrectedVonDate)
                        {
                          // Start-Datum hat sich geändert!
                          // Weil Änderungen am Konto-Objekt nicht nachvollzogen werden können, Gesamtexport!
                          WriteBuchungenFromProject(outfile, fibuProject, wireTransferCorrectedVonDate, wireTransferCorrectedBisDate);
                          LastSyncVarianteBuchungen = SynchronizationVariant.Complete;
                        }
                        else if (stamp_end_date < wireTransferCorrectedBisDate)
                        {
                          // Hier davon ausgehen, dass nur die Änderungen zu exportieren sind, welche nach dem letzten
                          // Synchronisationsvorgang angefallen sind. (Zeitdiff zwischen Monaten im WJ, For-Zyklus bis zum letzten gesynchten Monat mit beginn des Folgemonats bis BisDatum des exportierten Filterbereiches.
                          var tmpStampEndDate = new DateTime(stamp_end_date.Year, stamp_end_date.Month, 1).Date.AddMonths(1);
                          WriteBuchungenFromProject(outfile, fibuProject, tmpStampEndDate, wireTransferCorrectedBisDate);
                          WriteBuchungenFromActionJournalToFinanzReport(outfile, actionJournalManager, sync_state.TimeStamp, sync_state.TimeStampNanoSecondsPart, stamp_start_date, stamp_end_date, fibuProject);
                          LastSyncVarianteBuchungen = SynchronizationVariant.Partial;
                        }
                        else if (stamp_end_date > wireTransferCorrectedBisDate)
                        {
                          // Bis-Datum ist kleiner, nachträgliche Änderungen der letzten exportierten Monate würden durch die Synchronisation nicht berücksichtigt werden!
                          // Deshalb für diesen Fall einen Komplett-Export auslösen.
                          WriteBuchungenFromProject(outfile, fibuProject, wireTransferCorrectedVonDate, wireTransferCorrectedBisDate);
                          LastSyncVarianteBuchungen = SynchronizationVariant.Complete;
                        }
                        else
                        {
                          // Hier sollte die Von- und BisDate des ZeitstempelItems mit den alten Datumswerten übereinstimmen.
                          WriteBuchungenFromActionJournalToFinanzReport(outfile, actionJournalManager, sync_state.TimeStamp, sync_state.TimeStampNanoSecondsPart, stamp_start_date, stamp_end_date, fibuProject);
                          LastSyncVarianteBuchungen = SynchronizationVariant.Partial;
                        }
                      }
                    }
                    else
                    {
                      WriteBuchungenFromProject(outfile, fibuProject, wireTransferCorrectedVonDate, wireTransferCorrectedBisDate);
                      LastSyncVarianteBuchungen = SynchronizationVariant.Complete;
                    }
                    outfile.Close();
                  }

                  // Set after the file is closed. They are also set when a failed status lookup
                  // meant only headers were written.
                  this.LastVonBuchungsDate = wireTransferCorrectedVonDate;
                  this.LastBisBuchungsDate = wireTransferCorrectedBisDate;
                  LastSyncSuccessBuchungen = true;
                  return;
                }
                catch (Exception ex)
                {
                  throw new Exception(
                    string.Format("Fehler beim Schreiben der Buchungsexport-Datei: {0}", ex.GetBaseException()));
                }
              }
            }
          }
        }
        else
        {
          Static.Trace.TraceInformation("Kein Zugriff auf das Fibuprojekt fuer Mandant Nr: {0}.", _mandant.MandantNr);
        }
      }
    }


    /// <summary>
    /// Buchungen für ZBR exportieren
    /// </summary>
    /// <param name="buchungenFileName"></param>
    /// <param name="fromDateForZBR"></param>
    /// <param name="toDateForZBR"></param>
    public void WriteBuchungenForZBR(string buchungenFileName, DateTime fromDateForZBR, DateTime toDateForZBR)
    {
      using (var project = _mandant.GetProject(ProjektSachgebiet.Fibu, 0))
      {
        if (project != null)
        {
          if (!project.IsAbstract)
          {
            IFibuProject fibuProject = (IFibuProject)project;            
            // Both dates are cut to month starts, so the check below compares months only.
            var corFromDateForZBR = new DateTime(fromDateForZBR.Year, fromDateForZBR.Month, 1);
            var corToDateForZBR = new DateTime(toDateForZBR.Year, toDateForZBR.Month, 1);

            try
            {
              using (var outfile = new StreamWriter(buchungenFileName, false, UTF8WITHOUTBOM))
              {
                ProgressEventArgs progress = new ProgressEventArgs("", "", "Export Buchungen...", 0, 1000);
                WriteBuchungenHeaderLines(outfile);
                foreach (IWirtschaftsjahr wj in fibuProject)
                {
                  if (wj.Typ == WirtschaftsjahrTyp.Planung)
                  {
                    wj.Dispose();
                    continue;
                  }

                  // These adjusted dates feed only the overlap test. Individual bookings are
                  // filtered against corFromDateForZBR and corToDateForZBR.
                  var vonDate = (corFromDateForZBR.Month != wj.Beginn.Month || corFromDateForZBR.Year != wj.Beginn.Year) ? corFromDateForZBR : wj.Beginn;
                  var bisDate = (corToDateForZBR.Month != wj.Ende.Month || corToDateForZBR.Year != wj.Ende.Year) ? corToDateForZBR : wj.Ende;
                  // Nur die für diesen ZBR-Export benötigte Teilmenge exportieren
                  if ((wj.Beginn <= vonDate && vonDate <= wj.Ende ||
                   wj.Beginn <= bisDate && bisDate <= wj.Ende ||
                   vonDate <= wj.Beginn && wj.Beginn <= bisDate ||
                   vonDate <= wj.Ende && wj.Ende <= bisDate)
                  )
                  {
                    using (var buchungen = wj.GetBuchungen())
                    {
                      if (buchungen != null)
                      {
                        int i = 0;
                        foreach (IBuchung buchung in buchungen)
                        {
                          // Bookings of another origin are disposed and skipped before they reach
                          // the progress counter.
                          if (buchung.Herkunft != Buchungsherkunft.ZE)
                          {
                            buchung.Dispose();
                            continue;
                          }

                          // Day 1 of the booking's year and month, for the inclusive month
                          // comparison.
                          var checkDate = new DateTime(buchung.BuchungsJahr, buchung.BuchungsMonat, 1);
                          i++;
                          if (i % 100 == 0)
                          {
                            ApplicationFactory.Application.OnRaiseProgress(this, progress);
                            progress.Current++;
                          }
                          if (corFromDateForZBR <= checkDate && checkDate <= corToDateForZBR)
                            WriteBuchung(outfile, buchung, wj);
                          buchung.Dispose();
                        }
                      }
                    }

                  }
                  wj.Dispose();
                }

                progress.MaxCount = 0;
                ApplicationFactory.Application.OnRaiseProgress(this, progress);

                outfile.Close();
              }
            }
            catch (Exception ex)
            {
              throw new Exception("Fehler beim Schreiben der Buchungsexport-Datei für ZBR: " + ex.GetBaseException());
            }
          }
        }
        else
        {
          Static.Trace.TraceInformation("Kein Zugriff auf das Fibuprojekt fuer Mandant Nr: {0} bei ZBR.", _mandant.MandantNr);
        }
      }
    }

    /// <summary>
    /// Twinfield migration export. It follows the ZBR method but uses _vonDate and _bisDate and
    /// keeps only bookings whose origin is E.
    /// </summary>
    public void WriteBuchungenForTwinfieldMigration(string fileName)
    {
      using (var project = _mandant.GetProject(ProjektSachgebiet.Fibu, 0))
      {
        if (project != null)
        {
          if (!project.IsAbstract)
          {
            IFibuProject fibuProject = (IFibuProject)project;
            var corFromDate = new DateTime(_vonDate.Year, _vonDate.Month, 1);
            var corToDate = new DateTime(_bisDate.Year, _bisDate.Month, 1);

            try
            {
              using (var outfile = new StreamWriter(fileName, false, UTF8WITHOUTBOM))
              {
                ProgressEventArgs progress = new ProgressEventArgs("", "", "Export Buchungen...", 0, 1000);
                WriteBuchungenHeaderLines(outfile);
                foreach (IWirtschaftsjahr wj in fibuProject)
                {
                  if (wj.Typ == WirtschaftsjahrTyp.Planung)
                  {
                    wj.Dispose();
                    continue;
                  }


                  var vonDate = (corFromDate.Month != wj.Beginn.Month || corFromDate.Year != wj.Beginn.Year)
                    ? corFromDate
                    : wj.Beginn;
                  var bisDate = (corToDate.Month != wj.Ende.Month || corToDate.Year != wj.Ende.Year) ? corToDate : wj.Ende;
                  // Nur die für diesen Export benötigte Teilmenge exportieren
                  if ((wj.Beginn <= vonDate && vonDate <= wj.Ende ||
                       wj.Beginn <= bisDate && bisDate <= wj.Ende ||
                       vonDate <= wj.Beginn && wj.Beginn <= bisDate ||
                       vonDate <= wj.Ende && wj.Ende <= bisDate)
                  )
                  {
                    using (var buchungen = wj.GetBuchungen())
                    {
                      if (buchungen != null)
                      {
                        int i = 0;
                        foreach (IBuchung buchung in buchungen)
                        {
                          if (buchung.Herkunft != Buchungsherkunft.E)
                          {
                            buchung.Dispose();
                            continue;
                          }

                          var checkDate = new DateTime(buchung.BuchungsJahr, buchung.BuchungsMonat, 1);
                          i++;
                          if (i % 100 == 0)
                          {
                            ApplicationFactory.Application.OnRaiseProgress(this, progress);
                            progress.Current++;
                          }
                          if (corFromDate <= checkDate && checkDate <= corToDate)
                            WriteBuchung(outfile, buchung, wj);
                          buchung.Dispose();
                        }
                      }
                    }
                  }
                  wj.Dispose();
                }

                progress.MaxCount = 0;
                ApplicationFactory.Application.OnRaiseProgress(this, progress);

                outfile.Close();
              }
            }
            catch (Exception ex)
            {
              throw new Exception("Fehler beim Schreiben der Buchungsexport-Datei: " + ex.GetBaseException() + " bei Twinfield-Migration.");
            }
          }
        }
        else
        {
          Static.Trace.TraceInformation("Kein Zugriff auf das Fibuprojekt fuer Mandant Nr: {0} bei Twinfield-Migration.", _mandant.MandantNr);
        }
      }
    }

    /// <summary>
    /// Header lines for record types B (booking), BF (free field), BL (receipt link), BDelete, KZ
    /// (account line) and KO (cost split), in the order WriteBuchung writes them.
    /// </summary>
    private static void WriteBuchungenHeaderLines(StreamWriter outfile)
    {
      outfile.WriteLine(
        "Satzart B;" +
        "Nr;" +
        "BuDat;" +
        "BuKreis;" +
        "BelegDatum;" +
        "IsAB;" +
        "IsStorno;" +
        "IsAufhebungSLAuto;" +
        "IsOhneWU;" +
        "BuSL;" +
        "Herkunft;" +
        "Herkunftstext;" +
        "BuchArt;" +
        "AnlageDurch;" +
        "AnlageAmTag;" +
        "AnlageAmUhrzeit;" +
        "ÄnderungDurch;" +
        "ÄnderungAmTag;" +
        "ÄnderungAmUhrzeit;" +
        "FreiesFeldKat;" +
        "BuchungsGuid;" +
        "ReceiptId");

      outfile.WriteLine("Satzart BF;FeldNr;FeldInhalt");

      outfile.WriteLine("Satzart BL;BelegLink");

      outfile.WriteLine("Satzart BDelete;BuchungsGuid");

      outfile.WriteLine(
        "Satzart KZ;" +
        "KontoNr;" +
        "GegenKontoNr;" +
        "UnterKontoNr;" +
        "BelegNr1;" +
        "BelegNr2;" +
        "Betrag;" +
        "SteuerschluesselNr;" +
        "Buchungstext;" +
        "BuchungsDetailId;" +
        "UStId;" +
        "AbweichenderSortierschluessel;" +
        "IsBruttoKZ;" +
        "IsKostRelevant;" +
        "KontoId;" +
        "KontoTyp;" +
        "KontoLangbezeichnung;" +
        "KontoIsFinanzkonto;" +
        "KontoIsSteuerkonto;" +
        "KontoBilanzbereich;" +
        "GKontoId;" +
        "GKontoTyp;" +
        "GKontoLangbezeichnung;" +
        "GKontoIsFinanzkonto;" +
        "GKontoIsSteuerkonto;" +
        "GKontoBilanzbereich");

      outfile.WriteLine(
        "Satzart KO;" +
        "Kreis;" +
        "Kostenstelle;" +
        "Betrag;" +
        "Menge");
    }

    /// <summary>
    /// Buchungen aus Fibu-Projekt exportieren
    /// </summary>
    private void WriteBuchungenFromProject(StreamWriter outfile, IFibuProject project, DateTime vonDate, DateTime bisDate)
    {
      // Null arguments make this method write nothing and return without an exception.
      if (outfile != null && project != null)
      {
        ProgressEventArgs progress = new ProgressEventArgs("", "", "Export Buchungen...", 0, 1000);
        foreach (IWirtschaftsjahr wj in project)
        {
          if (wj.Typ == WirtschaftsjahrTyp.Planung)
          {
            wj.Dispose();
            continue;
          }

          // Temporäre Exportzeitbereiche (Zeitbereichsgrenzen == wj.Beginn/wj.Ende) durch die Filterwerte übersteuern.
          DateTime correctedFilterFromDate = (vonDate.Month != wj.Beginn.Month || vonDate.Year != wj.Beginn.Year) ? vonDate : wj.Beginn;
          DateTime correctedFilterToDate = (bisDate.Month != wj.Ende.Month || bisDate.Year != wj.Ende.Year) ? bisDate : wj.Ende;

          // Nur die für diesen Export benötigte Teilmenge exportieren
          if ((wj.Beginn <= correctedFilterFromDate && correctedFilterFromDate <= wj.Ende ||
              wj.Beginn <= correctedFilterToDate && correctedFilterToDate <= wj.Ende ||
              correctedFilterFromDate <= wj.Beginn && wj.Beginn <= correctedFilterToDate ||
              correctedFilterFromDate <= wj.Ende && wj.Ende <= correctedFilterToDate)
             )
          {
            using (var buchungen = wj.GetBuchungen())
            {
              if (buchungen != null)
              {
                int i = 0;
                foreach (IBuchung buchung in buchungen)
                {
                  DateTime checkDate = new DateTime(buchung.BuchungsJahr, buchung.BuchungsMonat, 1);
                  i++;
                  if (i % 100 == 0)
                  {
                    ApplicationFactory.Application.OnRaiseProgress(this, progress);
                    progress.Current++;
                  }
                  // The actual filter is on month starts. With bisDate on the 1st of month 5,
                  // bookings in month 5 are written and those in month 6 are not.
                  if (vonDate <= checkDate && checkDate <= bisDate)
                    WriteBuchung(outfile, buchung, wj);
                  buchung.Dispose();
                }
              }
            }
          }
          wj.Dispose();
        }

        progress.MaxCount = 0;
        ApplicationFactory.Application.OnRaiseProgress(this, progress);
      }
    }

    private void WriteBuchungenFromActionJournalToFinanzReport(StreamWriter outfile, IFibuActionJournalManager actionJournalManager, DateTime timeStamp, int timeStampNanoSeconds,
      DateTime vonDate, DateTime bisDate, IFibuProject project)
    {
      // Writes nothing when an argument is null or the lock is missing.
      if (outfile != null && actionJournalManager != null && actionJournalManager.IsLockedForSynchronization(ActionJournalLockMode.Exclusive))
      {

        // Criteria as for accounts, but for booking records, starting from the last sync
        // timestamp.
        var criteria = new ActionJournalCriteria();
        criteria.ObjektTypeCriteria = ActionJournalCriteria.ObjectType.AccountingRecord;
        criteria.TimeStampFilterModeCriteria = ActionJournalCriteria.TimeStampFilterMode.After;
        criteria.TimeStamp = timeStamp;
        criteria.TimeStampNanoSeconds = timeStampNanoSeconds;
        criteria.FilterOnEntryWithoutPeriod = true;

        // Do filtering for ZeitstempelItems for reactivated domain on WJ-Level. (Wirtschaftsjahr changes intervalls)
        criteria.FilterPeriod1From = vonDate;
        criteria.FilterPeriod1To = bisDate;

        // Change the ZeitstempelItems given by sync data to ActionJournalCriteria/ActionJournalCriteria.Container query.
        using (var actionJournalContainer = actionJournalManager.GetContainer(criteria))
        {
          if (actionJournalContainer != null)
          {
            ProgressEventArgs progress = new ProgressEventArgs("", "", "Export Buchungen...", 0, 1000);
            foreach (var entry in actionJournalContainer)
            {
              ApplicationFactory.Application.OnRaiseProgress(this, progress);
              progress.Current++;
              // Entries of another type, or with a date outside the range, are traced as errors
              // and skipped.
              if (IsBuchungEntryWithinFinanzReportSynchronizationPeriod(entry, vonDate, bisDate))
              {
                if (entry.ActionType == ActionJournalCriteria.ActionType.New ||
                  entry.ActionType == ActionJournalCriteria.ActionType.EntryChanged)
                {
                  IBuchung buchung = null;
                  // Bookings that can no longer be loaded are skipped. Loaded bookings are written
                  // only if their month lies in the old range.
                  if (entry.TryGetBuchung(ref buchung))
                  {
                    DateTime buchungsDatum = new DateTime(buchung.BuchungsJahr, buchung.BuchungsMonat, 1);
                    if (vonDate <= buchungsDatum && buchungsDatum <= bisDate)
                    {
                      // The fiscal year is looked up from the booking month, so WriteBuchung can
                      // resolve account data from the cache.
                      IWirtschaftsjahr wj = project.GetWJ(buchungsDatum);
                      WriteBuchung(outfile, buchung, wj);
                      wj?.Dispose();

                      // Changes to bookings before the current fiscal year are reported through
                      // WhereChangesInPrevWjRecognized.
                      if (buchungsDatum < _wjBeginn)
                      {
                        _recognizedChangesInPrevWj = true;
                      }
                    }
                    buchung.Dispose();
                  }
                }
                else if (entry.ActionType == ActionJournalCriteria.ActionType.EntryDeleted)
                {
                  // Delete record: BDelete;<guid>. AppendLine supplies the line break.
                  StringBuilder stb = new StringBuilder();
                  stb.Append("BDelete;");
                  stb.AppendLine(entry.ObjectGuid.ToString());
                  outfile.Write(stb.ToString());
                  stb.Clear();
                }
              }
              else
              {
                Static.Trace.TraceEvent(TraceEventType.Error, 0, "ExportToolExport.WriteBuchungenFromActionJournalToFinanzReport(): Error, got wrong ActionJournalEntry from ActionJournalContainer!");
              }
              entry.Dispose();
            }

            progress.MaxCount = 0;
            ApplicationFactory.Application.OnRaiseProgress(this, progress);
          }
        }
      }

      return;
    }

    /// <summary>
    /// True only for booking entries whose Time2 value lies in the inclusive month range. A blank
    /// Time2 counts as in range. A value that does not parse throws a FormatException.
    /// </summary>
    private static bool IsBuchungEntryWithinFinanzReportSynchronizationPeriod(
      IFibuActionJournalEntry actionJournalEntry, DateTime correctedOldVonDate, DateTime correctedOldBisDate)
    {
      // Checks only for ObjectType = AccountingRecord.
      bool isWithin = false;

      if (actionJournalEntry.ObjectType == ActionJournalCriteria.ObjectType.AccountingRecord)
      {
        // Zeitstempelitems (DataFieldType.Time2) von Buchung.New, Buchung.EntryChanged vergleichen
        string aktuellerWert = actionJournalEntry.GetDataField(ActionJournalEntryDataFieldType.Time2);

        DateTime buchungsActionDatum = DateTime.MinValue;
        if (!string.IsNullOrWhiteSpace(aktuellerWert))
        {
          buchungsActionDatum = DateTime.Parse(aktuellerWert,
            CultureInfo.CreateSpecificCulture("de-DE"));
        }

        if (buchungsActionDatum.Equals(DateTime.MinValue) || (correctedOldVonDate <= buchungsActionDatum && buchungsActionDatum <= correctedOldBisDate))
        {
          isWithin = true;

        }
      }
      return isWithin;
    }


    /// <summary>
    /// Builds one booking block: the B line, BF lines for free fields, BL lines for receipt links,
    /// then a KZ line per detail, each followed by its KO lines. Nothing is written unless the
    /// booking and detail GUIDs are still unique, so a single duplicate suppresses this booking and
    /// every later one.
    /// </summary>
    private void WriteBuchung(StreamWriter outfile, IBuchung buchung, IWirtschaftsjahr wj)
    {
      var buchungsGuid = buchung.GetCreateBuchungsGuid(true);
      var receiptId = buchung.GetReceiptId();

      StringBuilder exportLineHeader = new StringBuilder();
      exportLineHeader.Append("B;");              // 1 Satzart
      exportLineHeader.Append(buchung.BuchungsNr);  // 2 Nr
      exportLineHeader.Append(";");
      // The booking date has no zero padding and always uses day 1: month 3 gives 1.3.<year>.
      exportLineHeader.Append("1.");                  // 3 Buchungsdatum
      exportLineHeader.Append(buchung.BuchungsMonat);
      exportLineHeader.Append(".");
      exportLineHeader.Append(buchung.BuchungsJahr);
      exportLineHeader.Append(";");

      exportLineHeader.Append(buchung.BuchungskreisNr);  // 4 BuKreis
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchung.BelegDatum.ToString("d", _germanCultureInfo));   // 5 BelegDatum
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchung.IsABBuchung ? "1" : "0");   // 6 IsAB
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchung.IsStornoBuchung ? "1" : "0");   // 7 IsStorno
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchung.IsAufhebungSteuerschluesselAutomatik ? "1" : "0");   // 8 IsAufhebungSLAuto
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchung.IsBuchungOhneWarenumsatz ? "1" : "0");   // 9 IsOhneWU
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchung.BuchungsschluesselNr);  // 10 BuSL
      exportLineHeader.Append(";");
      exportLineHeader.Append((int)(buchung.Herkunft));   // 11 Herkunft
      exportLineHeader.Append(";");
      exportLineHeader.Append(PrepareStringForCSVOutput(buchung.Herkunftstext));   // 12 Herkunftstext
      exportLineHeader.Append(";");
      exportLineHeader.Append((int)(buchung.Art));  // 13 Buchart
      exportLineHeader.Append(";");

      exportLineHeader.Append(PrepareStringForCSVOutput(buchung.AnlageBenutzer));  // 14 AnlageDurch
      exportLineHeader.Append(";");
      // Creation date and time are written only when the value is set. "d" gives dd.MM.yyyy and
      // "T" gives HH:mm:ss in German culture.
      exportLineHeader.Append(buchung.AnlageDatum != null ? buchung.AnlageDatum.Value.ToString("d", _germanCultureInfo) : "");  // 15 AnlaueAmTag
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchung.AnlageDatum != null ? buchung.AnlageDatum.Value.ToString("T", _germanCultureInfo) : "");  // 16 AnlageUhrzeit
      exportLineHeader.Append(";");

      exportLineHeader.Append(PrepareStringForCSVOutput(buchung.LetzteAenderungBenutzer));  // 17 AenderungDurch
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchung.LetzteAenderungDatum != null ? buchung.LetzteAenderungDatum.Value.ToString("d", _germanCultureInfo) : "");  // 18 AenderungAmTag
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchung.LetzteAenderungDatum != null ? buchung.LetzteAenderungDatum.Value.ToString("T", _germanCultureInfo) : "");  // 19 AenderungUhrzeit
      exportLineHeader.Append(";");

      exportLineHeader.Append(PrepareStringForCSVOutput(buchung.GetFreiesFeldKategorie()));  // 20 FreiesFeldKat
      exportLineHeader.Append(";");
      exportLineHeader.Append(buchungsGuid.ToString());  // 21 BuchungsGuid
      exportLineHeader.Append(";");
      // AppendLine ends the B line, so the lines appended next each begin on a new line.
      exportLineHeader.AppendLine(receiptId.ToString()); // 22 ReceiptId

      // Free fields 1 to 20 are read. Only non-empty ones produce a line of the form
      // BF;<index>;<quoted text>.
      const int max_mfelder = 20;
      for (int i = 1; i <= max_mfelder; i++)
      {
        string medienfreiesFeld = buchung.GetFreiesFeld(i);
        if (!string.IsNullOrEmpty(medienfreiesFeld))
        {
          exportLineHeader.AppendLine(string.Format("BF;{0};{1}", i, PrepareStringForCSVOutput(medienfreiesFeld)));
        }
      }

      // Belegbilder
      var gBelegbilder = buchung.Beleglinks;
      int count = gBelegbilder.Count();
      if (count > 0)
      {
        for (int i = 0; i < count; i++)
        {
          exportLineHeader.Append("BL");
          exportLineHeader.Append(SEPARATOR);
          string beleglink = gBelegbilder.ElementAt(i);
          // Backslashes are doubled, but the link is not quoted and semicolons are not escaped.
          beleglink = beleglink.Replace("\\", "\\\\");
          exportLineHeader.AppendLine(beleglink);
        }
      }

      StringBuilder exportLines = new StringBuilder();

      // Kontozeilen
      var kzLines = new StringBuilder();
      // The first non-empty BelegNr1 and its amount are kept only for the duplicate message about
      // the booking GUID.
      string belegNr1 = string.Empty;
      decimal betrag = 0;
      foreach (IBuchungsDetail kz in buchung)
      {
        var buchungsDetailId = kz.GetCreateBuchungsDetailId(true);
        if (belegNr1.Length == 0)
        {
          belegNr1 = kz.BelegNr1;
          betrag = kz.Betrag;
        }

        kzLines.Append("KZ;");
        kzLines.Append(kz.KontoNr);
        kzLines.Append(";");
        kzLines.Append(kz.GegenKontoNr);
        kzLines.Append(";");
        kzLines.Append(kz.UnterKontoNr);
        kzLines.Append(";");
        kzLines.Append(PrepareStringForCSVOutput(kz.BelegNr1));
        kzLines.Append(";");
        kzLines.Append(PrepareStringForCSVOutput(kz.BelegNr2));
        kzLines.Append(";");
        // Amounts use German culture, so the decimal separator is a comma.
        kzLines.Append(kz.Betrag.ToString(_germanCultureInfo));
        kzLines.Append(";");
        kzLines.Append(kz.SteuerschluesselNr);
        kzLines.Append(";");
        // The booking text is percent-encoded instead of quoted, so a semicolon appears as %3B and
        // a space as %20.
        kzLines.Append(Uri.EscapeDataString(kz.Buchungstext));
        kzLines.Append(";");
        kzLines.Append(buchungsDetailId);
        kzLines.Append(";");
        kzLines.Append(kz.UStId);
        kzLines.Append(";");
        kzLines.Append(kz.AbweichenderSortierschluessel);
        kzLines.Append(";");
        kzLines.Append(kz.IsBrutto() ? "1" : "0");
        kzLines.Append(";");
        kzLines.Append(kz.IsKostRelevant() ? "1" : "0");
        // Extra Konto Felder
        Guid kontoId = Guid.Empty;
        // Defaults for a cache miss: empty GUID, type 1, no name, flags 0 and Bilanzbereich
        // Ignore. The cached account kind is written offset by one.
        int kontoTyp = 1;
        string kontoLangbz = string.Empty;
        bool kontoFinFlag = false;
        bool kontoSteuerFlag = false;
        KontoBilanzBereichV2 kontoBilanzbereich = KontoBilanzBereichV2.Ignore;

        // The account is looked up by fiscal year and account number. A miss leaves the defaults
        // and writes a trace line.
        KontoData kontoData = _kontoDataCache.GetKontoData(wj, kz.KontoNr);
        if (kontoData != null)
        {
          kontoId = kontoData.KontoId;
          kontoTyp = (int)kontoData.KontoArt + 1;
          kontoLangbz = kontoData.Langbezeichnung;
          kontoFinFlag = kontoData.IsFinanzkonto;
          kontoSteuerFlag = kontoData.IsSteuerkonto;
          kontoBilanzbereich = kontoData.BilanzBereich;
        }
        else
        {
          Static.Trace.TraceInformation(
            $"{nameof(ExportToolExport)}.{nameof(WriteBuchung)}(): Error getting kontoData for konto {kz.KontoNr}.");
        }

        kzLines.Append(SEPARATOR);
        kzLines.AppendFormat("{0}{1}", kontoId, SEPARATOR);
        kzLines.AppendFormat("{0}{1}", kontoTyp, SEPARATOR);
        kzLines.AppendFormat("{0}{1}", PrepareStringForCSVOutput(kontoLangbz), SEPARATOR);
        kzLines.AppendFormat("{0}{1}", kontoFinFlag ? "1" : "0", SEPARATOR);
        kzLines.AppendFormat("{0}{1}", kontoSteuerFlag ? "1" : "0", SEPARATOR);
        kzLines.AppendFormat("{0}", (int)kontoBilanzbereich);

        // Extra GegenKonto Felder
        kontoId = Guid.Empty;
        kontoTyp = 1;
        kontoLangbz = string.Empty;
        kontoFinFlag = false;
        kontoSteuerFlag = false;
        kontoBilanzbereich = KontoBilanzBereichV2.Ignore;

        kontoData = _kontoDataCache.GetKontoData(wj, kz.GegenKontoNr);
        if (kontoData != null)
        {
          kontoId = kontoData.KontoId;
          kontoTyp = (int)kontoData.KontoArt + 1;
          kontoLangbz = kontoData.Langbezeichnung;
          kontoFinFlag = kontoData.IsFinanzkonto;
          kontoSteuerFlag = kontoData.IsSteuerkonto;
          kontoBilanzbereich = kontoData.BilanzBereich;
        }
        else
        {
          Static.Trace.TraceInformation(
            $"{nameof(ExportToolExport)}.{nameof(WriteBuchung)}(): Error getting kontoData for gegenkonto {kz.GegenKontoNr}.");
        }

        kzLines.Append(SEPARATOR);
        kzLines.AppendFormat("{0}{1}", kontoId, SEPARATOR);
        kzLines.AppendFormat("{0}{1}", kontoTyp, SEPARATOR);
        kzLines.AppendFormat("{0}{1}", PrepareStringForCSVOutput(kontoLangbz), SEPARATOR);
        kzLines.AppendFormat("{0}{1}", kontoFinFlag ? "1" : "0", SEPARATOR);
        kzLines.AppendFormat("{0}{1}", kontoSteuerFlag ? "1" : "0", SEPARATOR);
        kzLines.AppendFormat("{0}", (int)kontoBilanzbereich);

        // Linebreak
        kzLines.AppendLine();

        // The detail ID is checked after its line has been built. A duplicate clears the flag, and
        // the block is dropped at the end.
        if (_hashSetKZGuids.Contains(buchungsDetailId))
        {
          _AllKZGuidsWhereUnique = false;
          _Messages.Append("Buchung kann wegen mehrdeutiger KZ-Guid {");
          _Messages.Append(buchungsDetailId.ToString());
          _Messages.Append("} nicht übertragen werden. ");
          _Messages.Append("Buchungsdatum: ");
          _Messages.Append(buchung.BuchungsMonat);
          _Messages.Append(".");
          _Messages.Append(buchung.BuchungsJahr);
          _Messages.Append(" Belegdatum: ");
          _Messages.Append(buchung.BelegDatum.ToString("d", _germanCultureInfo));
          _Messages.Append(" Belegnr.: ");
          _Messages.Append(kz.BelegNr1);
          _Messages.Append(" Betrag: ");
          _Messages.Append(kz.Betrag.ToString(_germanCultureInfo));
          _Messages.Append("|");
        }
        else
        {
          _hashSetKZGuids.Add(buchungsDetailId);
        }

        // Kostenstellen und Mengen
        for (int ii = 1; ii <= 2; ii++)
        {
          foreach (var ks in kz.GetKostaufteilungen(ii))
          {
            kzLines.Append("KO;");
            kzLines.Append(ii);
            kzLines.Append(";");
            kzLines.Append(ks.Kostenstelle);
            kzLines.Append(";");
            kzLines.Append(ks.Betrag.ToString(_germanCultureInfo));
            kzLines.Append(";");
            kzLines.Append(ks.Menge.ToString(_germanCultureInfo));
            kzLines.AppendLine();
            ks.Dispose();
          }
        }

        kz.Dispose();
      }

      // Booking GUID check. Its message uses the first BelegNr1 and the amount kept above.
      if (_hashSetBuchungsGuids.Contains(buchungsGuid))
      {
        _AllBuchungsGuidsWhereUnique = false;
        _Messages.Append("Buchung kann wegen mehrdeutiger BuchungsGuid {");
        _Messages.Append(buchungsGuid.ToString());
        _Messages.Append("} nicht übertragen werden. ");
        _Messages.Append("Buchungsdatum: ");
        _Messages.Append(buchung.BuchungsMonat);
        _Messages.Append(".");
        _Messages.Append(buchung.BuchungsJahr);
        _Messages.Append(" Belegdatum: ");
        _Messages.Append(buchung.BelegDatum.ToString("d", _germanCultureInfo));
        _Messages.Append(" Belegnr.: ");
        _Messages.Append(belegNr1);
        _Messages.Append(" Betrag: ");
        _Messages.Append(betrag.ToString(_germanCultureInfo));
        _Messages.Append("|");
      }
      else
      {
        _hashSetBuchungsGuids.Add(buchungsGuid);
      }

      // Header and detail lines are written in a single call, so a suppressed booking leaves no
      // partial block behind.
      if (_AllBuchungsGuidsWhereUnique && _AllKZGuidsWhereUnique)
      {
        // Buchungszeilen aus String/Stringbuilder später für eine Sammelausgabe abfassen.
        exportLines.Append(exportLineHeader);
        exportLines.Append(kzLines);
        outfile.Write(exportLines.ToString());
      }

      exportLines.Clear();
    }

    /// <summary>
    /// GruSu-Export
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="append"></param>
    public void WriteGruppensummen(string fileName, bool append)
    {
      if (_mandant != null)
      {
        using (var project = (IFibuProject)_mandant.GetProject(ProjektSachgebiet.Fibu, 0))
        {
          if (project != null && !project.IsAbstract)
          {
            bool grusuFileWritten = false;
            foreach (IWirtschaftsjahr wj in project)
            {
              using (var kontenRahmen = wj.GetKontenrahmen())
              {
                // The hash set makes a chart used by several fiscal years produce its lines only
                // once.
                if (kontenRahmen != null && !_hashSetKR.Contains(kontenRahmen.Nummer))
                {
                  _hashSetKR.Add(kontenRahmen.Nummer);
                  // gruppensummen ausgeben
                  int cnt_grusu = 0;
                  // The file is opened once for each new chart of accounts, using the given append
                  // mode for the first chart and appending for later ones.
                  using (var outfile = new StreamWriter(fileName, append || grusuFileWritten, UTF8WITHOUTBOM))
                  {
                    // Line format: chart number, target account, quoted name, from account and to
                    // account, each followed by a comma. The name is quoted but not escaped.
                    foreach (Gruppensumme grusu in kontenRahmen.GetGruppensummen())
                    {
                      StringBuilder sb = new StringBuilder();
                      sb.Append(kontenRahmen.Nummer).Append(GRUSU_SEPARATOR);
                      sb.Append(grusu.NachKonto).Append(GRUSU_SEPARATOR);
                      sb.Append("\"").Append(grusu.Bezeichnung).Append("\"").Append(GRUSU_SEPARATOR);
                      sb.Append(grusu.VonKonto).Append(GRUSU_SEPARATOR);
                      sb.Append(grusu.BisKonto).Append(GRUSU_SEPARATOR);
                      outfile.WriteLine(sb.ToString());
                      cnt_grusu++;
                    }

                    outfile.Flush();
                    outfile.Close();
                  }

                  grusuFileWritten = true;
                  // Logs how many group sums were written for this chart.
                  Static.TraceMessage("{0} Gruppensummen für Kontenrahmen {1} geschrieben.", cnt_grusu, kontenRahmen.Nummer);

                }
              }
              wj.Dispose();
            }
          }
        }
      }
    }

    /// <summary>
    /// Offene Posten Verarbeitung
    /// </summary>
    /// <param name="fileName"></param>
    public void WriteOPDatenOffen(string fileName)
    {
      if (_mandant != null)
      {
        using (var project = (IFibuProject)_mandant.GetProject(ProjektSachgebiet.Fibu, 0))
        {
          if (project != null && !project.IsAbstract)
          {
            using (IOPs ops = project.GetOPs())
            {
              ProgressEventArgs progress = new ProgressEventArgs("", "", "Export OPs...", 0, 1000);
              // Restricts the item list to items that are not cleared.
              ops.SetFilter(new OPFilter() { Ausgeziffert = false });
              using (var outfile = new StreamWriter(fileName, false, UTF8WITHOUTBOM))
              {
                StringBuilder stb = new StringBuilder();
                stb.Append(
                  "0;" +
                  "kontierZeileId;" +
                  "datumMahnung1;" +
                  "datumMahnung2;" +
                  "datumMahnung3;" +
                  "datumMahnung4;" +
                  "datumMahnung5;" +
                  "datumMahnung6;" +
                  "datumMahnung7;" +
                  "datumMahnung8;" +
                  "datumMahnung9;" +
                  "datumMahnung10;" +
                  "mahnstufe;" +
                  "isFreigabeMahnung;" +
                  "zahlstatus;" +
                  "restBetrag;" +
                  "errechneteFaelligkeit;" +
                  "buchungsDatumYear;" +
                  "buchungsDatumMonth;" +
                  "kontoNr;" +
                  "gegenkontoNr;" +
                  "belegDatum;" +
                  "belegNr1;" +
                  "belegNr2;" +
                  "buchungsBetrag;" +
                  "buchungsText;" +
                  "kontoId;" +
                  "kontoTyp;" +
                  "kontoLangbezeichnung;" +
                  "gegenkontoId"
                );
                outfile.WriteLine(stb.ToString());
                int i = 0;
                foreach (IOP op in ops)
                {
                  i++;
                  if (i % 100 == 0)
                  {
                    ApplicationFactory.Application.OnRaiseProgress(this, progress);
                    progress.Current++;
                  }
                  stb.Clear();
                  stb.AppendFormat("{0}{1}", "1", SEPARATOR);
                  var buchungsDetail = op.GetBuchungsDetail();
                  if (buchungsDetail != null)
                  {
                    stb.AppendFormat("{0}{1}", buchungsDetail.GetCreateBuchungsDetailId(true), SEPARATOR);
                    // Ten reminder dates are written; an unset date, DateTime.MinValue, gives an
                    // empty field.
                    for (int j = 1; j <= 10; j++)
                    {
                      DateTime mahndatum = op.GetDatumLetzteMahnung(j);
                      stb.AppendFormat("{0}{1}", mahndatum != DateTime.MinValue ? mahndatum.ToShortDateString() : "",
                        SEPARATOR);
                    }

                    // mahnstufe
                    stb.AppendFormat("{0}{1}", op.Mahnstufe, SEPARATOR);
                    // mahnung gesperrt?
                    stb.AppendFormat("{0}{1}", op.IsMahnungGesperrt(DateTime.Now) ? 2 : 0, SEPARATOR);
                    stb.AppendFormat("{0}{1}", (int)(op.Zahlstatus), SEPARATOR);

                    // The remaining amount uses en-US culture with a dot as decimal separator,
                    // unlike the German amounts in the booking file.
                    stb.AppendFormat("{0}{1}", op.GetRestbetragProBelegNr1().ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")), SEPARATOR);
              
                    stb.AppendFormat("{0}", op.GetErrechneteFaelligkeit().ToShortDateString());

                    // Statt Transaktionlink wichtige Stammdaten wie Buchung und Konto mit ausgeben
                    var buchung = op.GetBuchung();
                    // When the booking cannot be loaded, this block is skipped and the later
                    // fields move left in the row.
                    if (buchung != null)
                    {
                      stb.Append(SEPARATOR);
                      stb.AppendFormat("{0}{1}", op.BuchungsdatumJahr, SEPARATOR);
                      stb.AppendFormat("{0}{1}", op.BuchungsdatumMonat, SEPARATOR);
                      stb.AppendFormat("{0}{1}", op.KontoNr, SEPARATOR);
                      stb.AppendFormat("{0}{1}", buchungsDetail.GegenKontoNr, SEPARATOR);
                      stb.AppendFormat("{0}{1}", buchung.BelegDatum.ToShortDateString(), SEPARATOR);
                      stb.AppendFormat("{0}{1}", PrepareStringForCSVOutput(buchungsDetail.BelegNr1), SEPARATOR);
                      stb.AppendFormat("{0}{1}", PrepareStringForCSVOutput(buchungsDetail.BelegNr2), SEPARATOR);
                      stb.AppendFormat("{0}{1}", buchungsDetail.Betrag.ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")), SEPARATOR);
                      stb.AppendFormat("{0}", Uri.EscapeDataString(buchungsDetail.Buchungstext));
                      buchung.Dispose();
                    }

                    // The account is looked up by project, booking year and month, and account
                    // number, then again for the contra account. A miss skips that part and writes
                    // a trace line.
                    var kontoData = _kontoDataCache.GetKontoData(project, op.BuchungsdatumJahr, op.BuchungsdatumMonat, op.KontoNr);
                    if (kontoData != null)
                    {
                      stb.Append(SEPARATOR);
                      stb.AppendFormat("{0}{1}", kontoData.KontoId, SEPARATOR);
                      stb.AppendFormat("{0}{1}", (int)kontoData.KontoArt + 1, SEPARATOR);
                      stb.AppendFormat("{0}", PrepareStringForCSVOutput(kontoData.Langbezeichnung));
                    }
                    else
                    {
                      Static.Trace.TraceInformation(
                        $"{nameof(ExportToolExport)}.{nameof(WriteOPDatenOffen)}(): Error getting kontoData for konto {op.KontoNr}.");
                    }

                    kontoData = _kontoDataCache.GetKontoData(project, op.BuchungsdatumJahr, op.BuchungsdatumMonat,
                      buchungsDetail.GegenKontoNr);
                    if (kontoData != null)
                    {
                      stb.Append(SEPARATOR);
                      stb.AppendFormat("{0}", kontoData.KontoId);
                    }
                    else
                    {
                      Static.Trace.TraceInformation(
                        $"{nameof(ExportToolExport)}.{nameof(WriteOPDatenOffen)}(): Error getting kontoData for konto {buchungsDetail.GegenKontoNr}.");
                    }

                    buchungsDetail.Dispose();
                  }

                  outfile.WriteLine(stb.ToString());
                  op.Dispose();
                }
                progress.MaxCount = 0;
                ApplicationFactory.Application.OnRaiseProgress(this, progress);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Hands BWA generation to BWAExport and returns its list of exported files. On failure an
    /// empty list is returned.
    /// </summary>
    public IList<string> WriteBWAs(string outputPath, string configFileBWA, DateTime wjBegin, int periodeNr, int awkNr,
      bool prevYear)
    {
      IList<string> retval = new List<string>();
      var ex = new BWAExport();
      if (ex.Start(_mandant, DorrinexWeldeVia.ConnectionType, outputPath, configFileBWA, wjBegin, periodeNr, awkNr, prevYear))
      {
        retval = ex.ExportedFiles;
      }

      return retval;
    }
    
    /// <summary>
    /// Writes the cost centres of every cost circle in the cost-accounting project. It returns true
    /// only if at least one line was written. A missing or abstract project, or no cost circles,
    /// returns false before any file is created.
    /// </summary>
    public bool WriteKostenStellenStammdaten(string fileName)
    {
      bool retval = false;
      // controlling Domäne wird abgefragt und wenn vorhanden in die Export-Datei geschrieben
      using (var project = _mandant.GetProject(ProjektSachgebiet.Kostenrechnung, 0))
      {
        if (project == null || project.IsAbstract)
        {
          return false;
        }

        if (!(project is WeldeVia.Definitions.Controlling.IControllingProject controllingProject))
          return false;

        // If a non-planning fiscal year contains _bisDate, that date is used for the cost-centre
        // query; otherwise null is passed.
        DateTime? wjDateForCompletePeriod = null;
        if (controllingProject.AnzahlWJ >= 0)
        {
          for (int i = 0; i < controllingProject.AnzahlWJ; i++)
          {
            var wj = controllingProject.GetWJAt(i);
            if (!wj.Planjahr && wj.Beginn <= _bisDate && wj.Ende >= _bisDate)
            {
              wjDateForCompletePeriod = _bisDate;
              wj.Dispose();
              break;
            }

            wj.Dispose();
          }
        }

        if (controllingProject.AnzahlKostkreise <= 0)
          return false;
        using (var outfile = new StreamWriter(fileName, false, UTF8WITHOUTBOM))
        {
          ProgressEventArgs progress = new ProgressEventArgs("", "", "Export Kostenstellen...", 0, 1000);
          outfile.WriteLine("Kost;Kostenstelle;KStBez;Verantwortlich;KStKurzBez;");

          var buffer = new StringBuilder();
          for (int j = 0; j < controllingProject.AnzahlKostkreise; j++)
          {
            var kostkreis = controllingProject.GetKostkreisAt(j);
            if (kostkreis != null)
            {
              var kostStellenV = kostkreis.GetKostenstellen(wjDateForCompletePeriod);
              if (kostStellenV != null)
              {
                // Entries with Bereich set are skipped. Each remaining cost centre gives one line
                // with circle, number and three quoted texts, ending with a separator.
                foreach (var kostStelle in kostStellenV.Where(kostenStelle => !kostenStelle.Bereich))
                {
                  ApplicationFactory.Application.OnRaiseProgress(this, progress);
                  progress.Current++;
                  buffer.Clear();
                  buffer.AppendFormat("{0}{1}", kostkreis.KostKreisNr, SEPARATOR);
                  buffer.AppendFormat("{0}{1}", kostStelle.Nummer, SEPARATOR);
                  buffer.AppendFormat("{0}{1}", PrepareStringForCSVOutput(kostStelle.GetBezeichnung()), SEPARATOR);
                  buffer.AppendFormat("{0}{1}", PrepareStringForCSVOutput(kostStelle.Verantwortlicher), SEPARATOR);
                  buffer.AppendFormat("{0}{1}", PrepareStringForCSVOutput(kostStelle.GetKurzBezeichnung()), SEPARATOR);
                  outfile.WriteLine(buffer.ToString());
                  retval = true;
                }
              }
            }
          }

          progress.MaxCount = 0;
          ApplicationFactory.Application.OnRaiseProgress(this, progress);
        }
      }
      return retval;
    }

    /// <summary>
    /// Returns the analysis result: true when the receiver must drop its earlier data and take a
    /// complete copy.
    /// </summary>
    public bool WasCompleteCopyRecognized()
    {
      return this._needProjectDelete;
    }

    /// <summary>
    /// True once a journal-based export has seen a change dated before _wjBeginn.
    /// </summary>
    public bool WhereChangesInPrevWjRecognized()
    {
      return this._recognizedChangesInPrevWj;
    }

  }
}
