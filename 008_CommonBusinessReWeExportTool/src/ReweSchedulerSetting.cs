/*
 * Collects the settings for one scheduler action behind plain properties. It uses two parts: a
 * DataCategoryContainer for onboarding data, and an ExportBeschreibungContainer that owns the
 * parsed export description. The three Set*Settings methods take one ReweActionProperty each and
 * route it to its part. Almost every property only forwards to the export container, which reads
 * its value from the loaded entries on the first get and keeps it. SetExportBeschreibungSettings
 * should therefore run before the properties are read. Setting a property overrides whatever the
 * description says.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrinex.Diagnostics;

namespace Common.Business.ReWe.ExportTool
{
    public class ReweSchedulerSetting{
        /// <summary>
        /// Gathers the onboarding container's errors and parameter errors from
        /// SetSaveMessageFileSettings. Errors from the export description stay in that container's
        /// own list.
        /// </summary>
        List<string> _errorMessages = new List<string>();
        /// <summary>
        /// Holds the onboarding data. The Category* properties and the IsOnboarding* checks read
        /// from it.
        /// </summary>
        private readonly DataCategoryContainer _dataCategoryContainer = new DataCategoryContainer();
        /// <summary>
        /// The one export container behind all export properties. Its stored values live as long as
        /// this object.
        /// </summary>
        private readonly ExportBeschreibungContainer _exportBeschreibung = new ExportBeschreibungContainer();

        /// <summary>
        /// Written only by SetSaveMessageFileSettings; false unless that method sees the value "1".
        /// </summary>
        private bool _saveMessageFileForTesting;

        public const string ONBOARDING = "Onboarding";
        public const string SAVE_MESSAGE_FILE = "saveMessageFileForTesting";
        public const string EXPORTBESCHREIBUNG = "ExportBeschreibung";

    
        /// <summary>
        /// Hands the property to the onboarding container first, then copies its errors into this
        /// object's list. Calling this more than once may copy errors again.
        /// </summary>
        public void SetOnboardingSettings(ReweActionProperty reweActionProperty)
        {
            _dataCategoryContainer.SetOnboardingProperty(reweActionProperty);
            if (_dataCategoryContainer.HasErrorMessages())
            {
                _errorMessages.AddRange(_dataCategoryContainer.GetErrorMessages());
            }
        }

        /// <summary>
        /// Null is ignored without an error. For a Single-type property only the exact text "1"
        /// turns the switch on; "true" or "01" leave it false. Any other type is only logged, and
        /// the previous value stays.
        /// </summary>
        public void SetSaveMessageFileSettings(ReweActionProperty reweActionProperty)
        {
            if(reweActionProperty == null)
            {
                return;
            }
            if (reweActionProperty.Type.Equals(ReweActionProperty.ValueType.Single))
            {
                _saveMessageFileForTesting = reweActionProperty.Value == "1";
            }
            else
            {
                _errorMessages.Add(" Parameterfehler in SaveMessageFileForTesting Settings,  ReweActionProperty.ValueType.Single erwartet");
            }
        }

        /// <summary>
        /// Appends the entries to the export container. A null property is recorded there rather
        /// than here and does not throw.
        /// </summary>
        public void SetExportBeschreibungSettings(ReweActionProperty reweActionProperty)
        {
            _exportBeschreibung.SetExportBeschreibungProperty(reweActionProperty);
        }

        /// <summary>
        /// Setting 0 hands the next get back to the description's "mandant=" entry.
        /// </summary>
        public uint MandantNr
        {
            set
            {
                _exportBeschreibung.SetMandantNr(value);
            }

            get
            {
                return _exportBeschreibung.GetMandantNr();
            }

        }
        /// <summary>
        /// Reads as false unless the description has "Kanzleimandant=true". The result is kept
        /// after the first read.
        /// </summary>
        public bool KanzleiMandant
        {
            set
            {
                _exportBeschreibung.SetKanzleiMandant(value);
            }
            get
            {
                return _exportBeschreibung.IsKanzleiMandant();
            }
        }
        /// <summary>
        /// The file-name properties keep "" once a lookup has found nothing. Assigning null makes
        /// the next get look again.
        /// </summary>
        public string FirmenDatenFileName
        {
            set
            {
                _exportBeschreibung.SetFirmenDatenFileName(value);
            }

            get
            {
                return _exportBeschreibung.GetFirmenDatenFileName();
            }
        }
        public string KontoStammFileName
        {
            set
            {
                _exportBeschreibung.SetKontoStammFileName(value);
            }

            get
            {
                return _exportBeschreibung.GetKontoStammFileName();
            }
        }
        public string KostenStellenStammFileName
        {
            set
            {
                _exportBeschreibung.SetKostenStellenStammFileName(value);
            }

            get
            {
                return _exportBeschreibung.GetKostenStellenStammFileName();
            }
        }
        public string BuchungenFileName
        {
            set
            {
                _exportBeschreibung.SetBuchungenFileName(value);
            }

            get
            {
                return _exportBeschreibung.GetBuchungenFileName();
            }
        }
        public string OPsOffenFileName
        {
            set
            {
                _exportBeschreibung.SetOPsOffenFileName(value);
            }

            get
            {
                return _exportBeschreibung.GetOPsOffenFileName();
            }
        }
        /// <summary>
        /// DateTime.MinValue means "not set", so assigning MinValue makes the next get read "von="
        /// from the description again.
        /// </summary>
        public DateTime VonDate
        {
            set
            {
                _exportBeschreibung.SetVonDate(value);
            }

            get
            {
                return _exportBeschreibung.GetVonDate();
            }
        }
        public DateTime BisDate
        {
            set
            {
                _exportBeschreibung.SetBisDate(value);
            }

            get
            {
                return _exportBeschreibung.GetBisDate();
            }
        }
        /// <summary>
        /// This property and the following flag properties are true only when the description holds
        /// the bare key word, unless a value has been assigned.
        /// </summary>
        public bool ForcedCompleteCopy
        {
            set
            {
                _exportBeschreibung.SetForcedCompleteCopy(value);
            }

            get
            {
                return _exportBeschreibung.IsForcedCompleteCopy();
            }

        }
        public bool KomplettAusgabeMitVorjahr
        {
            set
            {
                _exportBeschreibung.SetKomplettAusgabeMitVorjahr(value);
            }

            get
            {
                return _exportBeschreibung.IsKomplettAusgabeMitVorjahr();
            }

        }
        public bool ForcedBwaAusgabeImVorjahr
        {
            set
            {
                _exportBeschreibung.SetForcedBWAAusgabeImVorjahr(value);
            }

            get
            {
                return _exportBeschreibung.IsForcedBWAAusgabeImVorjahr();
            }

        }
        public bool ExportOnly
        {
            set
            {
                _exportBeschreibung.SetExportOnly(value);
            }

            get
            {
                return _exportBeschreibung.IsExportOnly();
            }
        }
        public bool KeepTempFiles
        {
            set
            {
                _exportBeschreibung.SetKeepTempFiles(value);
            }

            get
            {
                return _exportBeschreibung.IsKeepTempFiles();
            }
        }
        public bool ExportAll
        {
            set
            {
                _exportBeschreibung.SetExportAll(value);
            }

            get
            {
                return _exportBeschreibung.IsExportAll();
            }
        }
        public bool SdnTargetFinanzReport
        {
            set
            {
                _exportBeschreibung.SetSdnTargetFinanzReport(value);
            }

            get
            {
                return _exportBeschreibung.IsSdnTargetFinanzReport();
            }
        }
        /// <summary>
        /// Maps to the "sdnTargetZBR" key of the export container, not to a key named after
        /// SmartConnect.
        /// </summary>
        public bool SdnTargetSmartConnect
        {
            set
            {
                _exportBeschreibung.SetSdnTargetZBR(value);
            }

            get
            {
                return _exportBeschreibung.IsSdnTargetZBR();
            }
        }
        public bool SdnTargetSmartBox
        {
            set
            {
                _exportBeschreibung.SetSdnTargetSmartBox(value);
            }

            get
            {
                return _exportBeschreibung.IsSdnTargetSmartBox();
            }
        }
        public bool MasterData
        {
            set
            {
                _exportBeschreibung.SetMasterData(value);
            }

            get
            {
                return _exportBeschreibung.IsMasterData();
            }
        }
        public bool TwinfieldMigration
        {
            set
            {
                _exportBeschreibung.SetTwinfieldMigration(value);
            }

            get
            {
                return _exportBeschreibung.IsTwinfieldMigration();
            }
        }
        public bool Grusu
        {
            set
            {
                _exportBeschreibung.SetGrusu(value);
            }

            get
            {
                return _exportBeschreibung.IsGrusu();
            }
        }
        public bool Bwa
        {
            set
            {
                _exportBeschreibung.SetBwa(value);
            }

            get
            {
                return _exportBeschreibung.IsBwa();
            }
        }
        public bool Firmendaten
        {
            set
            {
                _exportBeschreibung.SetFirmendaten(value);
            }

            get
            {
                return _exportBeschreibung.IsFirmendaten();
            }
        }
        public bool Kontenstamm
        {
            set
            {
                _exportBeschreibung.SetKontenstamm(value);
            }

            get
            {
                return _exportBeschreibung.IsKontenstamm();
            }
        }
        public bool Kostenstellenstamm
        {
            set
            {
                _exportBeschreibung.SetKostenstellenstamm(value);
            }

            get
            {
                return _exportBeschreibung.IsKostenstellenstamm();
            }
        }
        /// <summary>
        /// Reads "AktBuPeriode=&lt;n&gt;". A missing or non-numeric value reads as 0 and is kept;
        /// assigning -1 starts a new lookup.
        /// </summary>
        public int AktBuPeriode
        {
            set
            {
                _exportBeschreibung.SetAktBuPeriode(value);
            }

            get
            {
                return _exportBeschreibung.GetAktBuPeriod();
            }
        }
        public int AuswertungsKreisNummer
        {
            set
            {
                _exportBeschreibung.SetAuswertungsKreisNummer(value);
            }

            get
            {
                return _exportBeschreibung.GetAuswertungsKreisNummer();
            }
        }
        /// <summary>
        /// Handled like AktBuPeriode, with -1 as the unread marker and 0 for a missing value.
        /// </summary>
        public int TileImmediately
        {
            set
            {
                _exportBeschreibung.SetTileImmediately(value);
            }

            get
            {
                return _exportBeschreibung.GetTileImmediately();
            }
        }
        /// <summary>
        /// The tile text properties keep "" once nothing was found, so a later change to the
        /// description is not seen unless null is assigned first.
        /// </summary>
        public string TileBuchungskreisIDs
        {
            set
            {
                _exportBeschreibung.SetTileBuchungskreisIDs(value);
            }

            get
            {
                return _exportBeschreibung.GetTileBuchungskreisIDs();
            }
        }
        public string TileBuchungsZustand
        {
            set
            {
                _exportBeschreibung.SetTileBuchungsZustand(value);
            }

            get
            {
                return _exportBeschreibung.GetTileBuchungsZustand();
            }
        }
        public string TileKumulierungskreise
        {
            set
            {
                _exportBeschreibung.SetTileKumulierungskreise(value);
            }

            get
            {
                return _exportBeschreibung.GetTileKumulierungskreise();
            }
        }
        /// <summary>
        /// Unlike the other tile texts, an empty result is not kept here, so a missing entry is
        /// searched for on every read.
        /// </summary>
        public string TileBwaRahmenId
        {
            set
            {
                _exportBeschreibung.SetTileBwaRahmenId(value);
            }

            get
            {
                return _exportBeschreibung.GetTileBwaRahmenId();
            }
        }
        public string GrusuFileName
        {
            set
            {
                _exportBeschreibung.SetGrusuFileName(value);
            }

            get
            {
                return _exportBeschreibung.GetGrusuFileName();
            }
        }
        public string BwaConfigFilename
        {
            set
            {
                _exportBeschreibung.SetBwaConfigFilename(value);
            }

            get
            {
                return _exportBeschreibung.GetBwaConfigFilename();
            }
        }
        /// <summary>
        /// Read from "WjBeginn=..." using the current culture. An unparsable value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime WjBeginn
        {
            set
            {
                _exportBeschreibung.SetWjBeginn(value);
            }
            get
            {
                return _exportBeschreibung.GetWjBeginn();
            }
        }

        /// <summary>
        /// True if any of the Sach-, Debitor-, Kreditorkonto or Buchung full-sync words is present;
        /// FullSyncBuchungsBeleg does not count here.
        /// </summary>
        public bool IsAnyAccountingFullSync()
        {
            return _exportBeschreibung.IsAnyAccountingFullSync();
        }
        /// <summary>
        /// These checks keep no result and scan the description entries on every call.
        /// </summary>
        public bool IsAccountingFullSyncSachKonto()
        {
            return _exportBeschreibung.IsAccountingFullSyncSachKonto();
        }
        public bool IsAccountingFullSyncDebitorKonto()
        {
            return _exportBeschreibung.IsAccountingFullSyncDebitorKonto(); ;
        }
        public bool IsAccountingFullSyncKreditorKonto()
        {
            return _exportBeschreibung.IsAccountingFullSyncKreditorKonto();
        }
        public bool IsAccountingFullSyncBuchung()
        {
            return _exportBeschreibung.IsAccountingFullSyncBuchung();
        }

        public bool IsAccountingFullSyncBuchungsBeleg()
        {
            return _exportBeschreibung.IsAccountingFullSyncBuchungsBeleg();
        }




        /// <summary>
        /// The answer depends on what SetOnboardingSettings passed to the data category container.
        /// </summary>
        public bool IsOnboardingSmartConnect()
        {
            return _dataCategoryContainer.IsOnboardingDataCategory(DataCategory.DataCategoryType.SmartConnect);
        }

        public bool IsOnboardingSmartBox()
        {
            return _dataCategoryContainer.IsOnboardingDataCategory(DataCategory.DataCategoryType.SmartBox);
        }

        /// <summary>
        /// The three Category* properties pass reads and writes straight to the data category
        /// container, with no caching in this class.
        /// </summary>
        public bool CategoryNeedKonten
        {
            get
            {
                return _dataCategoryContainer.GetNeedKonten();
            }
            set
            {
                _dataCategoryContainer.SetNeedKonten(value);
            }
        }
        public bool CategoryNeedCompany
        {
            get
            {
                return _dataCategoryContainer.GetNeedCompany();
            }
            set
            {
                _dataCategoryContainer.SetNeedCompany(value);
            }
        }
        public bool CategoryNeedBelegeAndReceipts
        {
            get
            {
                return _dataCategoryContainer.GetNeedBelegeAndReceipts();
            }
            set
            {
                _dataCategoryContainer.SetNeedBelegeAndReceipts(value);
            }

        }

    
}
}
