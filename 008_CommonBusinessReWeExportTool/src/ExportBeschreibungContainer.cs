/*
 * Holds the raw entries of an export description and answers typed questions about them. Entries
 * arrive through SetExportBeschreibungProperty and are appended to one list. Each getter reads its
 * field first. If the field still holds its "unset" marker, the getter reads the value from the
 * list and keeps it. Flag getters ask ExistsKey whether an entry equals the key exactly. Value
 * getters use GetValue, which takes the text after '=' in the first entry that starts with the
 * key. A setter's value wins over the list, but only until it is set back to the marker.
 */
using System;
using System.Collections.Generic;

namespace Common.Business.ReWe.ExportTool 
{
    public class ExportBeschreibungContainer
    {
        /// <summary>
        /// Collects German error texts: one when the incoming property is null, and one when a
        /// lookup throws. Entries are only ever added.
        /// </summary>
        List<string> errorMessages = new List<string>();
        /// <summary>
        /// Raw description entries, in arrival order. There are two forms: bare flag words such as
        /// "bwa", and "key=value" pairs such as "mandant=42". Later loads append to this list and
        /// never clear it.
        /// </summary>
        private readonly List<string> values = new List<string>();
        /// <summary>
        /// Lookup keys for the entries. Case is ignored on both lookup paths, so "MANDANT=7"
        /// matches this key just as "mandant=7" does.
        /// </summary>
        public const string MANDANT = "mandant";
        public const string KANZLEIMANDANT = "Kanzleimandant";
        public const string FIRMENDATEN_FILENAME = "firmenDatenFileName";
        public const string KONTOSTAMM_FILENAME = "kontoStammFileName";
        public const string KOSTENSTELLENSTAMM_FILENAME = "kostenStellenStammFileName";
        public const string BUCHUNGEN_FILENAME = "buchungenFileName";
        public const string OPSOFFEN_FILENAME = "OPsOffenFileName";
        public const string VON = "von";
        public const string BIS = "bis";
        public const string FORCED_COMPLETECOPY = "forcedCompleteCopy";
        public const string FORCED_BWAAUSGABE_IMVORJAHR = "ForcedBWAAusgabeImVorjahr";
        public const string KOMPLETTAUSGABE_MITVORJAHR = "KomplettAusgabeMitVorjahr";
        public const string EXPORT_ONLY = "ExportOnly";
        public const string KEEPTEMPFILES = "keepTempFiles";
        public const string EXPORT_ALL = "all";
        public const string SDNTARGET_FINANZREPORT = "sdnTargetFinanzReport";
        public const string SDNTARGET_ZBR = "sdnTargetZBR";
        public const string SDNTARGET_SMARTBOX = "sdnTargetSmartBox";
        public const string MASTERDATA = "masterdata";
        public const string TWINFIELDMIGRATION = "twinfieldMigration";
        public const string FULLSYNC_SACHKONTO = "FullSyncSachKonto";
        public const string FULLSYNC_DEBITORKONTO = "FullSyncDebitorKonto";
        public const string FULLSYNC_KREDITORKONTO = "FullSyncKreditorKonto";
        public const string FULLSYNC_BUCHUNG = "FullSyncBuchung";
        public const string FULLSYNC_BUCHUNGSBELEG = "FullSyncBuchungsBeleg";
        public const string GRUSU = "grusu";
        public const string BWA = "bwa";
        public const string FIRMENDATEN = "firmendaten";
        public const string KONTENSTAMM = "kontenstamm";
        public const string KOSTENSTELLENSTAMM = "kostenstellenstamm";
        public const string AKT_BUPERIODE = "AktBuPeriode";
        public const string AUSWERTUNGSKREIS_NR = "AuswertungsKreisNr";
        public const string TILE_IMMEDIATELY = "TileImmediately";
        public const string TILE_BUCHUNGSKREISIDS = "TileBuchungskreisIDs";
        public const string TILE_BUCHUNGSZUSTAND = "TileBuchungsZustand";
        public const string TILE_KUMULIERUNGSKREISE = "TileKumulierungskreise";
        public const string TILE_BWARAHMENID = "TileBwaRahmenId";
        public const string GRUSU_FILENAME = "grusuFileName";
        public const string BWACONFIG_FILENAME = "BWAConfigFilename";
        public const string WJBEGINN = "WjBeginn";

        /// <summary>
        /// 0 marks "not yet read". A missing or unparsable number leaves it at 0, so the lookup
        /// repeats on every call.
        /// </summary>
        private uint _mandantNr;
        private bool? _kanzleiMandant;
        private string _firmenDatenFileName;
        private string _kontoStammFileName;
        private string _kostenStellenStammFileName;
        private string _buchungenFileName;
        private string _oPsOffenFileName;
        /// <summary>
        /// DateTime.MinValue (default(DateTime)) marks "not yet read" for the three date fields. A
        /// missing or unparsable date yields the same value, so those getters search the list again
        /// each time.
        /// </summary>
        private DateTime _vonDate;
        private DateTime _bisDate;
        /// <summary>
        /// For every nullable flag, null means ExistsKey has not been asked yet. After the first
        /// call the flag holds true or false for good, unless a setter changes it.
        /// </summary>
        private bool? _forcedCompleteCopy = null;
        private bool? _komplettAusgabeMitVorjahr = null;
        private bool? _forcedBWAAusgabeImVorjahr = null;
        private bool? _exportOnly = null;
        private bool? _keepTempFiles = null;
        private bool? _exportAll = null;
        private bool? _sdnTargetFinanzReport;
        private bool? _sdnTargetZBR;
        private bool? _sdnTargetSmartBox;
        private bool? _masterData;
        private bool? _twinfieldMigration;
        private bool? _grusu;
        private bool? _bwa;
        private bool? _firmendaten;
        private bool? _kontenstamm;
        private bool? _kostenstellenstamm;
        /// <summary>
        /// -1 marks "not yet read" for the three int fields. A missing or non-numeric value is
        /// stored as 0, which differs from -1, so that 0 is then kept.
        /// </summary>
        private int _aktBuPeriode = -1;
        private int _auswertungsKreisNummer = -1;
        private int _tileImmediately = -1;
        private string _tileBuchungskreisIDs;
        private string _tileBuchungsZustand;
        private string _tileKumulierungskreise;
        private string _tileBwaRahmenId;
        private string _grusuFileName;
        private string _bwaConfigFilename;
        private DateTime _wjBeginn;

        /// <summary>
        /// Appends the property's values. This must run before any getter, because a getter called
        /// earlier keeps its "absent" result (false, 0 or "") even after entries arrive.
        /// </summary>
        public void SetExportBeschreibungProperty(ReweActionProperty reweActionProperty)
        {
            ExtractExportBeschreibungProperty(reweActionProperty);
        }

        /// <summary>
        /// GetDateValue fills _wjBeginn directly. A missing key or a failed parse leaves MinValue,
        /// so the next call searches again.
        /// </summary>
        public DateTime GetWjBeginn()
        {
            if(!_wjBeginn.Equals(DateTime.MinValue))
            {
                return _wjBeginn;
            }
            // DateTime.TryParse uses the current culture, so how the entry's text must be written
            // depends on the machine's settings.
            GetDateValue(WJBEGINN, out _wjBeginn);
            return _wjBeginn;
        }

        public void SetWjBeginn(DateTime date)
        {
            _wjBeginn = date;
        }

        /// <summary>
        /// The emptiness check here, unlike the null checks of most string getters, means a missing
        /// key is not kept. Each call then scans the list again, and SetBwaConfigFilename("") also
        /// sends the next call back to the list.
        /// </summary>
        public string GetBwaConfigFilename()
        {
            if (!string.IsNullOrEmpty(_bwaConfigFilename))
            {
                return _bwaConfigFilename;
            }
            GetValue(BWACONFIG_FILENAME, out _bwaConfigFilename);
            return _bwaConfigFilename;
        }

        public void SetBwaConfigFilename(string fileName)
        {
            _bwaConfigFilename = fileName;
        }

        /// <summary>
        /// Uses the same emptiness check as GetBwaConfigFilename, so a missing or empty
        /// "grusuFileName" entry is looked up anew on every call.
        /// </summary>
        public string GetGrusuFileName()
        {
            if (!string.IsNullOrEmpty(_grusuFileName))
            {
                return _grusuFileName;
            }
            GetValue(GRUSU_FILENAME, out _grusuFileName);
            return _grusuFileName;
        }

        public void SetGrusuFileName(string fileName)
        {
            _grusuFileName = fileName;
        }

        public string GetTileBwaRahmenId()
        {
            if (!string.IsNullOrEmpty(_tileBwaRahmenId))
            {
                return _tileBwaRahmenId;
            }
            GetValue(TILE_BWARAHMENID, out _tileBwaRahmenId);
            return _tileBwaRahmenId;
        }

        public void SetTileBwaRahmenId(string s)
        {
            _tileBwaRahmenId = s;
        }

        /// <summary>
        /// Only null counts as unread here. A missing key makes GetValue store "", and that "" is
        /// returned from then on. Only SetTileKumulierungskreise(null) starts a new lookup.
        /// </summary>
        public string GetTileKumulierungskreise()
        {
            if (_tileKumulierungskreise != null)
            {
                return _tileKumulierungskreise;
            }
            GetValue(TILE_KUMULIERUNGSKREISE, out _tileKumulierungskreise);
            return _tileKumulierungskreise;
        }

        public void SetTileKumulierungskreise(string s)
        {
            _tileKumulierungskreise = s;
        }

        public string GetTileBuchungsZustand()
        {
            if (_tileBuchungsZustand != null)
            {
                return _tileBuchungsZustand;
            }
            GetValue(TILE_BUCHUNGSZUSTAND, out _tileBuchungsZustand);
            return _tileBuchungsZustand;
        }

        public void SetTileBuchungsZustand(string s)
        {
            _tileBuchungsZustand = s;
        }

        public string GetTileBuchungskreisIDs()
        {
            if (_tileBuchungskreisIDs != null)
            {
                return _tileBuchungskreisIDs;
            }
            GetValue(TILE_BUCHUNGSKREISIDS, out _tileBuchungskreisIDs);
            return _tileBuchungskreisIDs;
        }

        public void SetTileBuchungskreisIDs(string s)
        {
            _tileBuchungskreisIDs = s;
        }

        /// <summary>
        /// Example: the entry "TileImmediately=abc" fails int.TryParse, which stores 0. Later calls
        /// return that 0 without reading the list again.
        /// </summary>
        public int GetTileImmediately()
        {
            if (_tileImmediately != -1)
            {
                return _tileImmediately;
            }
            GetIntValue(TILE_IMMEDIATELY, out _tileImmediately);
            return _tileImmediately;
        }

        public void SetTileImmediately(int set)
        {
            _tileImmediately = set;
        }

        public int GetAuswertungsKreisNummer()
        {
            if (_auswertungsKreisNummer != -1)
            {
                return _auswertungsKreisNummer;
            }
            GetIntValue(AUSWERTUNGSKREIS_NR, out _auswertungsKreisNummer);
            return _auswertungsKreisNummer;
        }

        public void SetAuswertungsKreisNummer(int set)
        {
            _auswertungsKreisNummer = set;
        }

        /// <summary>
        /// Returns the value from "AktBuPeriode=&lt;n&gt;". SetAktBuPeriode(-1) puts the field back
        /// to unread.
        /// </summary>
        public int GetAktBuPeriod()
        {
            if (_aktBuPeriode != -1)
            {
                return _aktBuPeriode;
            }
            GetIntValue(AKT_BUPERIODE, out _aktBuPeriode);
            return _aktBuPeriode;
        }

        public void SetAktBuPeriode(int set)
        {
            _aktBuPeriode = set;
        }

        /// <summary>
        /// A flag is true only if some entry equals "kostenstellenstamm" as a whole, ignoring case.
        /// An entry such as "kostenstellenstamm=1" does not count.
        /// </summary>
        public bool IsKostenstellenstamm()
        {
            if (_kostenstellenstamm != null)
            {
                return (bool)_kostenstellenstamm;
            }
            _kostenstellenstamm = ExistsKey(KOSTENSTELLENSTAMM);
            return (bool)_kostenstellenstamm;
        }

        /// <summary>
        /// Once this is set, the getter never reads the list, whatever it contains.
        /// </summary>
        public void SetKostenstellenstamm(bool set)
        {
            _kostenstellenstamm = set;
        }

        public bool IsKontenstamm()
        {
            if (_kontenstamm != null)
            {
                return (bool)_kontenstamm;
            }
            // The result of the presence check is kept on the first call.
            _kontenstamm = ExistsKey(KONTENSTAMM);
            return (bool)_kontenstamm;

        }

        public void SetKontenstamm(bool set)
        {
            _kontenstamm = set;
        }

        public bool IsFirmendaten()
        {
            if (_firmendaten != null)
            {
                return (bool)_firmendaten;
            }
            _firmendaten = ExistsKey(FIRMENDATEN);
            return (bool)_firmendaten;

        }

        public void SetFirmendaten(bool set)
        {
            _firmendaten = set;
        }

        public bool IsBwa()
        {
            if (_bwa != null)
            {
                return (bool)_bwa;
            }
            // Exact match only. An entry "bwaConfigFilename=x" does not make IsBwa true, because
            // ExistsKey compares whole entries.
            _bwa = ExistsKey(BWA);
            return (bool)_bwa;
        }

        public void SetBwa(bool set)
        {
            _bwa = set;
        }

        public bool IsGrusu()
        {
            if (_grusu != null)
            {
                return (bool)_grusu;
            }
            // The bare word "grusu" is matched whole, so an entry "grusuFileName=..." does not set
            // this flag.
            _grusu = ExistsKey(GRUSU);
            return (bool)_grusu;

        }

        public void SetGrusu(bool set)
        {
            _grusu = set;
        }

        public bool IsTwinfieldMigration()
        {
            if (_twinfieldMigration != null)
            {
                return (bool)_twinfieldMigration;
            }
            _twinfieldMigration = ExistsKey(TWINFIELDMIGRATION);
            return (bool)_twinfieldMigration;
        }

        public void SetTwinfieldMigration(bool set)
        {
            _twinfieldMigration = set;
        }

        public bool IsMasterData()
        {
            if (_masterData != null)
            {
                return (bool)_masterData;
            }
            _masterData = ExistsKey(MASTERDATA);
            return (bool)_masterData;
        }

        public void SetMasterData(bool set)
        {
            _masterData = set;
        }

        public bool IsSdnTargetZBR()
        {
            if (_sdnTargetZBR != null)
            {
                return (bool)_sdnTargetZBR;
            }
            _sdnTargetZBR = ExistsKey(SDNTARGET_ZBR);
            return (bool)_sdnTargetZBR;
        }

        public void SetSdnTargetZBR(bool set)
        {
            _sdnTargetZBR = set;
        }

        public bool IsSdnTargetSmartBox()
        {
            if (_sdnTargetSmartBox != null)
            {
                return (bool)_sdnTargetSmartBox;
            }
            _sdnTargetSmartBox = ExistsKey(SDNTARGET_SMARTBOX);
            return (bool)_sdnTargetSmartBox;
        }

        public void SetSdnTargetSmartBox(bool set)
        {
            _sdnTargetSmartBox = set;
        }

        public bool IsSdnTargetFinanzReport()
        {
            if (_sdnTargetFinanzReport != null)
            {
                return (bool)_sdnTargetFinanzReport;
            }
            _sdnTargetFinanzReport = ExistsKey(SDNTARGET_FINANZREPORT);
            return (bool)_sdnTargetFinanzReport;
        }
        public void SetSdnTargetFinanzReport(bool set)
        {
            _sdnTargetFinanzReport = set;
        }

        public bool IsExportAll()
        {
            if (_exportAll != null)
            {
                return (bool)_exportAll;
            }
            // The key is the bare word "all".
            _exportAll = ExistsKey(EXPORT_ALL);
            return (bool)_exportAll;
        }

        public void SetExportAll(bool set)
        {
            _exportAll = set;
        }

        public bool IsExportOnly()
        {
            if (_exportOnly != null)
            {
                return (bool)_exportOnly;
            }
            _exportOnly = ExistsKey(EXPORT_ONLY);
            return (bool)_exportOnly;
        }

        public void SetExportOnly(bool set)
        {
            _exportOnly = set;
        }

        public bool IsKeepTempFiles()
        {
            if (_keepTempFiles != null)
            {
                return (bool)_keepTempFiles;
            }
            _keepTempFiles = ExistsKey(KEEPTEMPFILES);
            return (bool)_keepTempFiles;
        }

        public void SetKeepTempFiles(bool set)
        {
            _keepTempFiles = set;
        }
        /// <summary>
        /// The following two flags have the same cached, exact-match behaviour.
        /// </summary>
        public bool IsForcedBWAAusgabeImVorjahr()
        {
            if (_forcedBWAAusgabeImVorjahr != null)
            {
                return (bool)_forcedBWAAusgabeImVorjahr;
            }
            _forcedBWAAusgabeImVorjahr = ExistsKey(FORCED_BWAAUSGABE_IMVORJAHR);
            return (bool)_forcedBWAAusgabeImVorjahr;
        }

        public void SetForcedBWAAusgabeImVorjahr(bool set)
        {
            _forcedBWAAusgabeImVorjahr = set;
        }
        public bool IsKomplettAusgabeMitVorjahr()
        {
            if (_komplettAusgabeMitVorjahr != null)
            {
                return (bool)_komplettAusgabeMitVorjahr;
            }
            _komplettAusgabeMitVorjahr = ExistsKey(KOMPLETTAUSGABE_MITVORJAHR);
            return (bool)_komplettAusgabeMitVorjahr;
        }

        public void SetKomplettAusgabeMitVorjahr(bool set)
        {
            _komplettAusgabeMitVorjahr = set;
        }
        public bool IsForcedCompleteCopy()
        {
            if (_forcedCompleteCopy != null)
            {
                return (bool)_forcedCompleteCopy;
            }
            _forcedCompleteCopy = ExistsKey(FORCED_COMPLETECOPY);
            return (bool)_forcedCompleteCopy;
        }

        public void SetForcedCompleteCopy(bool set)
        {
            _forcedCompleteCopy = set;
        }

        public DateTime GetBisDate()
        {
            if (!_bisDate.Equals(DateTime.MinValue))
            {
                return _bisDate;
            }
            // A failed parse leaves the field at MinValue. The getter then returns MinValue and
            // searches the list again on later calls.
            GetDateValue(BIS, out _bisDate);
            return _bisDate;
        }

        public void SetBisDate(DateTime date)
        {
            _bisDate = date;
        }

        public DateTime GetVonDate()
        {
            if (!_vonDate.Equals(DateTime.MinValue))
            {
                return _vonDate;
            }
            GetDateValue(VON, out _vonDate);
            return _vonDate;
        }

        public void SetVonDate(DateTime date)
        {
            _vonDate = date;
        }

        /// <summary>
        /// Checks for null. After a failed lookup this getter keeps returning "" and does not
        /// search again.
        /// </summary>
        public string GetOPsOffenFileName()
        {
            if(_oPsOffenFileName != null)
            {
                return _oPsOffenFileName;
            }
            GetValue(OPSOFFEN_FILENAME, out _oPsOffenFileName);
            return _oPsOffenFileName;
        }

        public void SetOPsOffenFileName(string fileName)
        {
            _oPsOffenFileName = fileName;
        }

        public string GetBuchungenFileName()
        {
            if (_buchungenFileName != null)
            {
                return _buchungenFileName;
            }
            GetValue(BUCHUNGEN_FILENAME, out _buchungenFileName);
            return _buchungenFileName;
        }

        public void SetBuchungenFileName(string fileName)
        {
            _buchungenFileName = fileName;
        }

        public string GetKostenStellenStammFileName()
        {
            if (_kostenStellenStammFileName != null)
            {
                return _kostenStellenStammFileName;
            }
            GetValue(KOSTENSTELLENSTAMM_FILENAME, out _kostenStellenStammFileName);
            return _kostenStellenStammFileName;
        }

        public void SetKostenStellenStammFileName(string fileName)
        {
            _kostenStellenStammFileName = fileName;
        }

        public string GetKontoStammFileName()
        {
            if (_kontoStammFileName != null)
            {
                return _kontoStammFileName;
            }
            GetValue(KONTOSTAMM_FILENAME, out _kontoStammFileName);
            return _kontoStammFileName;
        }

        public void SetKontoStammFileName(string fileName)
        {
            _kontoStammFileName = fileName;
        }

        public string GetFirmenDatenFileName()
        {
            if (_firmenDatenFileName != null)
            {
                return _firmenDatenFileName;
            }
            GetValue(FIRMENDATEN_FILENAME, out _firmenDatenFileName);
            return _firmenDatenFileName;
        }

        public void SetFirmenDatenFileName(string fileName)
        {
            _firmenDatenFileName = fileName;
        }

        /// <summary>
        /// Example: "Kanzleimandant=true" (any letter case) gives true. "Kanzleimandant=1", a bare
        /// "Kanzleimandant" without '=', or no entry at all gives false. The result is kept after
        /// the first call.
        /// </summary>
        public bool IsKanzleiMandant()
        {
            if (_kanzleiMandant != null)
            {
                return (bool)_kanzleiMandant;
            }
            var kanzleiMandant = false;
            if (GetValue(KANZLEIMANDANT, out string value))
            {
                bool.TryParse(value, out kanzleiMandant);
            }
            _kanzleiMandant = kanzleiMandant;
            return (bool)_kanzleiMandant;
        }

        public void SetKanzleiMandant(bool kanzleiMandant)
        {
            _kanzleiMandant = kanzleiMandant;
        }

        /// <summary>
        /// Example: "mandant=42" gives 42. "mandant=-5" or "mandant=x" fails uint.TryParse and
        /// leaves 0, so the lookup runs again on the next call.
        /// </summary>
        public uint GetMandantNr()
        {
            if (_mandantNr != 0)
            {
                return _mandantNr;
            }
            if (GetValue(MANDANT, out string value))
            {
                uint.TryParse(value, out _mandantNr);
            }
            return _mandantNr;
        }

        public void SetMandantNr(uint mandantNr)
        {
            _mandantNr = mandantNr;
        }

        /// <summary>
        /// Combines four full-sync keys with ||, stopping at the first true one.
        /// FullSyncBuchungsBeleg is not among them and is only reported by its own method.
        /// </summary>
        public bool IsAnyAccountingFullSync()
        {
            return IsAccountingFullSyncSachKonto() ||
                IsAccountingFullSyncDebitorKonto() ||
                IsAccountingFullSyncKreditorKonto() ||
                IsAccountingFullSyncBuchung();
        }

        /// <summary>
        /// The full-sync checks keep no result: each call scans the whole list again.
        /// </summary>
        public bool IsAccountingFullSyncSachKonto()
        {
            return ExistsKey(FULLSYNC_SACHKONTO);
        }

        public bool IsAccountingFullSyncDebitorKonto()
        {
            return ExistsKey(FULLSYNC_DEBITORKONTO);
        }

        public bool IsAccountingFullSyncKreditorKonto()
        {
            return ExistsKey(FULLSYNC_KREDITORKONTO);
        }

        public bool IsAccountingFullSyncBuchung()
        {
            return ExistsKey(FULLSYNC_BUCHUNG);
        }

        public bool IsAccountingFullSyncBuchungsBeleg()
        {
            return ExistsKey(FULLSYNC_BUCHUNGSBELEG);
        }

        /// <summary>
        /// A null property only adds an error message and returns. The list stays as it was and no
        /// exception is raised.
        /// </summary>
        private void ExtractExportBeschreibungProperty(ReweActionProperty reweActionProperty)
        {
            if (reweActionProperty == null)
            {
                errorMessages.Add("ReweActionProperty \"ExportBeschreibung\" ist null");
                return;
            }
            values.AddRange(reweActionProperty.Values);
        }

        /// <summary>
        /// Finds the first entry whose lowercased start equals the lowercased key. Matching is by
        /// prefix, so key "bis" would also accept an entry "bisX=7". Only the part between the
        /// first and second '=' is returned: "grusuFileName=a=b" gives "a". If no entry matches, or
        /// the matching entry has no '=', the result is false and the value is "".
        /// </summary>
        private bool GetValue(string key, out string value)
        {
            var valueFound = false;
            value = "";

            try
            {
                // A null entry in the list makes ToLower throw. The catch below handles that case.
                var item = values.Find(item => item.ToLower().StartsWith(key.ToLower()));

                if (!string.IsNullOrEmpty(item))
                {
                    var splitItem = item.Split('=');
                    if (splitItem.Length > 1)
                    {
                        value = splitItem[1];
                        valueFound = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is both recorded and rethrown, wrapped with a fixed message, so
                // callers still see the exception.
                errorMessages.Add("Fehler in ReweSchedulerSetting beim Auslesen der Exportbeschreibung");
                throw new Exception("GetValueFromExportDS(string, string)", ex);
            }
            return valueFound;
        }
        /// <summary>
        /// Returns false only when the key is missing. An unparsable text still returns true, with
        /// date set to MinValue by TryParse.
        /// </summary>
        private bool GetDateValue(string key, out DateTime date)
        {
            date = new DateTime();
            if (!GetValue(key, out string value))
            {
                return false;
            }
            DateTime.TryParse(value, out date);
            return true;
        }
        /// <summary>
        /// Always returns true. A missing key and a failed parse both give 0.
        /// </summary>
        private bool GetIntValue(string key, out int intValue)
        {
            intValue = 0;

            if (GetValue(key, out string value))
            {
                int.TryParse(value, out intValue);
            }
            return true;
        }

        /// <summary>
        /// Compares the whole entry with the key, ignoring case, so "keepTempFiles" matches but
        /// "keepTempFiles=1" does not.
        /// </summary>
        private bool ExistsKey(string key)
        {
            return values.Exists(item => string.Equals(item, key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
