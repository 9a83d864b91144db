/*
 * Row model for one client's migration state, mostly derived from EnabledAppIds and a pair of
 * document counts. Each Job property checks whether the text of EnabledAppIds contains one of the
 * Guid constants and reports Aktiv/Inaktiv or a status string. Only Completed raises
 * PropertyChanged, and it updates State from JobCancelContracts. Document counts are stored
 * through SetDocCounts and judged by JobDocumentsArchived.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace WeldeVia.Definitions
{
    public sealed class ClientMigrationInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Integer values the Job properties report for a present or absent app id.
        /// </summary>
        public const int Aktiv = 1;
        public const int Inaktiv = 0;

        /// <summary>
        /// Basecone-Vertrag ist zu kündigen
        /// </summary>
        public const string BaseCone = "2f3f2e9b-a496-4e89-a96f-8690ee46a21f";
        /// <summary>
        /// Smart Connect Box-Paket aktivieren
        /// </summary>
        public const string SmartConnectBox = "c6001bd3-65b6-4ce1-a594-18b0133109af";
        /// <summary>
        /// Smart Connect Integration-Paket aktivieren
        /// </summary>
        public const string SmartConnectIntegration = "c9557faf-6595-4c9d-b7b9-41d47deb79a9";
        /// <summary>
        /// Smart Connect Workflow-Paket deaktivieren
        /// </summary>
        public const string SmartConnectWorkflow = "315fa9a6-1a2f-4a21-90d9-7136ed65ad64";
        /// <summary>
        /// Beleg- und Dateiuploads aktivieren
        /// </summary>
        public const string BelegUndDateiUpload = "07de68af-8768-46fd-b26b-d18fb25f65b1";

        /// <summary>
        /// Belegmanager-Dienst installieren
        /// </summary>
        public const string BelegmanagerInstallieren = "913ac42c-e07e-4241-aef0-1b8529856547";
        /// <summary>
        /// OnlineBanking-Paket aktivieren
        /// </summary>
        public const string OnlineBanking = "7688db2e-5c08-42d0-b7f3-452aeb4c0fa9";
        /// <summary>
        /// Rechnungseingang deaktivieren
        /// </summary>
        public const string Rechnungseingangsbuch = "94228912-68ea-47c0-a3e1-0652f9eb2a1e";


        /// <summary>
        /// Status strings returned by the string-valued Job properties.
        /// </summary>
        public const string Offen = "Offen";
        public const string Erledigt = "Erledigt";
        public const string Optional = "Optional";

        private bool _completed;
        private DocCounts _docCounts;

		public void SetDocCounts(DocCounts docCounts)
		{
			_docCounts = docCounts;
		}

		public DocCounts GetDocCounts()
		{
			return _docCounts;
		}

        public string TenantId { get; set; }
        public Guid? ClientOrganizationId { get; set; }
        public int ClientPsId { get; set; }

        [DisplayName("Mandantennummer")]
        public uint ClientNumber { get; set; }

        [DisplayName("Mandantenname")]
        public string ClientName { get; set; }

        /// <summary>
        /// Contains is a substring test on the whole text, so the ids need no particular separator;
        /// with the empty default every such job is Inaktiv.
        /// </summary>
        [DisplayName("SMC Integration")]
        public int JobSmartConnectIntegration => this.EnabledAppIds.Contains(SmartConnectIntegration) ? Aktiv : Inaktiv;

        [DisplayName("SMC Box")]
        public int JobSmartConnectBox => this.EnabledAppIds.Contains(SmartConnectBox) ? Aktiv : Inaktiv;

        [DisplayName("SMC Workflow")]
        public int JobSmartConnectWorkflow => this.EnabledAppIds.Contains(SmartConnectWorkflow) ? Aktiv : Inaktiv;

        [DisplayName("Beleg- und Dateiupload")]
        public int JobReceiptUpload => this.EnabledAppIds.Contains(BelegUndDateiUpload) ? Aktiv : Inaktiv;

        [DisplayName("Online-Banking aktivieren")]
        public int JobOnlineBankingActivation => this.EnabledAppIds.Contains(OnlineBanking) ? Aktiv : Inaktiv;

        [DisplayName("Migration abgeschlossen")]
        public bool Completed
        {
            get => _completed;

            set
            {
                // State changes only when the value actually changes. Setting true gives Done when
                // the BaseCone id is absent from EnabledAppIds and InProcess otherwise, and
                // setting false gives InProcess. State never returns to Open here.
                if (this.SetField(ref _completed, value))
                {
                    this.State = !this._completed ? StateEnum.InProcess :
                        this.JobCancelContracts == Erledigt ? StateEnum.Done : StateEnum.InProcess;
                }
            }
        }

        [DisplayName("Dokumente archiviert")]
        public int JobDocumentsArchived
        {
            get
            {
                int docArchived = 0;

                // Negative counts give 0. Equal counts, including the default zero pair, give 1,
                // and a larger Azure count than Basecone count gives 1. Otherwise Basecone may
                // lead by at most 9: 120 and 111 give 1, while 120 and 110 give 0.
                if (_docCounts.AreValid())
                {
					docArchived = (_docCounts.AreEqual()) ? 1 : 0;
                    if (docArchived == 0)
                    {
                        if (_docCounts.Azure > _docCounts.Basecone)
                        {
                            docArchived = 1;
                        }
                        else
                        {
                            docArchived = ((_docCounts.Basecone - _docCounts.Azure) < 10) ? 1 : 0;
                        }
                    }
                }

                return docArchived;
            }
        }

        [DisplayName("Rechnungseingang deaktivieren")]
        public string JobDeactivateAcquisitionBooks => this.EnabledAppIds.Contains(Rechnungseingangsbuch) ? Optional : Erledigt;

        [DisplayName("Lieferanten übernehmen")]
        public string JobSyncInvoiceReceiptBookToSmc { get; set; } = Optional;

        [DisplayName("Basecone kündigen")]
        public string JobCancelContracts => this.EnabledAppIds.Contains(BaseCone) ? Offen : Erledigt;

        [DisplayName("Status")]
        public StateEnum State { get; set; }

        [DisplayName("OneClick Apps")]
        public string EnabledAppIds { get; set; } = string.Empty;


        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Returns false and raises no event when the value is equal under the default comparer.
        /// Otherwise it stores the value and raises PropertyChanged with the caller's property
        /// name.
        /// </summary>
        private bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }

        public enum StateEnum
        {
            [Description("Nicht relevant")]
            Open = 0,
            [Description("Bearbeitung")]
            InProcess = 1,
            [Description("Erledigt")]
            Done = 2,
            [Description("REB auf SMC migriert")]
            REB_auf_SMC_migriert = 3,
            // The migration dashboard's names for the same states
            open = Open,
            /// <summary>
            /// These aliases share the values 0 and 1, so they compare equal to Open and InProcess,
            /// and converting such a value to text may yield either name.
            /// </summary>
            Netzwerk_verbunden = InProcess,
        };

        public struct DocCounts
        {
            public int Basecone;
            public int Azure;

            /// <summary>
            /// Only non-negative counts are valid; JobDocumentsArchived reports anything else as
            /// not archived.
            /// </summary>
            public bool AreValid() => this.Basecone >= 0 && this.Azure >= 0;

            public bool AreEqual() => this.Basecone == this.Azure;
        }
    }
}
