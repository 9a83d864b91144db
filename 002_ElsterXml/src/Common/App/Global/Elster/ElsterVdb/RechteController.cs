/*
 * Keeps a cached list of authorization records (IVollmacht) for a Windows Forms front end. It
 * loads, adds, saves and deletes them through a data provider and reports empty tax ids to
 * DevExpress controls through IDXDataErrorInfo. Each request to the ELSTER authorization database
 * follows the same steps: pick a certificate, pass the records and an empty error list to the
 * provider's ElsterBrmProvider, then let WerteFehlerlisteAus show either a success message or an
 * error dialog. GetVMErgebnisListeVNSicht fetches the server's result list as XML and hands it to
 * UpdateBerechtigungen, which matches each returned entry to a local record, updates it or creates
 * a new one, and returns what changed. The cached list is filled by VastRechteListe or Refresh,
 * and several methods read the field directly, so one of those must have run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dorrinex.Configuration;
using Dorrinex.Diagnostics;
using Dorrinex.Framework.Base;
using Common.Business.Global.Elster.ElsterVdb;
using Common.Business.Global.Elster.ElsterVdb.Contracts;
using Common.Business.Global.Elster.ElsterVdb.Mock;
using ElsterXml.Brm;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using WeldeVia.Definitions;

namespace Common.App.Global.Elster.ElsterVdb
{
    public partial class RechteController : ControllerBase, IDXDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Cached records, null until VastRechteListe or Refresh fills it. GetPropertyError,
        /// Serialize, AddNewVastRechte and UpdateVollmachtsdatenStatus read this field directly and
        /// throw a NullReferenceException while it is still null.
        /// </summary>
        private IList<IVollmacht> _RechteListe;
        /// <summary>
        /// Settings handed to LoadBerechtigungen; an entry under the key "mandant" also limits
        /// which new records UpdateVollmachtsdatenStatus creates. Null when the parameterless
        /// constructor is used.
        /// </summary>
        readonly Dictionary<string, string> _Variablen;
        /// <summary>
        /// Certificate list, filled on the first read of CertInfos and then kept for the lifetime
        /// of the controller.
        /// </summary>
        private IList<CertInfo> _CertInfos;
        /// <summary>
        /// Every load, save, delete and ELSTER call goes through this provider; it is disposed
        /// together with the controller.
        /// </summary>
        private readonly IRechteDataProvider _RechteDataProvider;
        /// <summary>
        /// When this equals Test, client lookups in UpdateVollmachtsdatenStatus are retried with
        /// true as the second argument if the first lookup finds nothing.
        /// </summary>
        private ResourceConnection.ConnectionType _ConnectionType;

        static ZertifikatHelper CreateZertifikathelper()
        {
            return new ZertifikatHelper();
        }

        /// <summary>
        /// Loads from the provider on first access and then returns the same list instance, so
        /// AddNew's Add changes the cache that the other methods read; Refresh replaces it with a
        /// freshly loaded list.
        /// </summary>
        public IList<IVollmacht> VastRechteListe
        {
            get
            {
                if(_RechteListe == null)
                    _RechteListe = _RechteDataProvider.LoadBerechtigungen(_Variablen)
                        .ToList();
                return _RechteListe;
            }
        }

        /// <summary>
        /// The helper is only built when Value is first read; Dispose reads Value.
        /// </summary>
        private Lazy<ZertifikatHelper> _Zertifikathelper = new Lazy<ZertifikatHelper>(CreateZertifikathelper);
        

        public RechteController()
        {
            // IsDesignTime comes from ControllerBase; inside the designer the test provider is
            // used instead of the real one.
            if(!IsDesignTime)
                _RechteDataProvider = new RechteDataProvider();
            else
                _RechteDataProvider = new RechteDataProviderTest();
            // The connection type is detected once here and later decides whether client lookups
            // are retried.
            _ConnectionType = ResourceConnection.DetectConnectionType();
        }


        public RechteController(Dictionary<string, string> variablen)
        {
            _Variablen = variablen;
            if (!IsDesignTime)
                _RechteDataProvider = new RechteDataProvider();
            else
                _RechteDataProvider = new RechteDataProviderTest();
        }

        /// <summary>
        /// Only "SteuerId" is checked, and it is checked across the whole cached list, not one
        /// record: if any single record has a null or empty SteuerId, the field is reported as a
        /// critical error. Any other property name leaves info untouched.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            if (propertyName == "SteuerId")
            {
                if (_RechteListe.Any(x => String.IsNullOrEmpty(x.SteuerId)))
                {
                    info.ErrorText = String.Format("The '{0}' field cannot be empty", (object) propertyName);
                    info.ErrorType = ErrorType.Critical;
                }
            }
        }

        public void GetError(ErrorInfo info)
        {
            // A scratch ErrorInfo receives the property check, so the caller's info only ever gets
            // the generic object-level message and never the field text.
            ErrorInfo info1 = new ErrorInfo();
            GetPropertyError("SteuerId", info1);
            // The object counts as faulty when the scratch check left a text that differs from the
            // empty string.
            if (info1.ErrorText != "")
            {
                info.ErrorText = "This object has errors";
            }
        }

        public void Dispose()
        {
            this._RechteDataProvider.Dispose();
            // The provider is disposed first, then the certificate helper.
            this._Zertifikathelper.Value?.Dispose();
        }

        internal void Serialize()
        {
            // Writes the cached list to a fixed file name in the temp folder, overwriting any
            // earlier dump.
            using (var writer = new StreamWriter(Path.GetTempPath() + @"\ElsterVdbRechteListe.xml"))
            {
                var xs = new XmlSerializer(typeof(List<RechtDesign>));
                // Each cached record must actually be a RechtDesign, otherwise Cast throws
                // InvalidCastException during serialization.
                xs.Serialize(writer,this._RechteListe.Cast<RechtDesign>().ToList());
                writer.Close();
            }
        }

        internal int AddNewVastRechte(IEnumerable<PersonDataViewModel> mandantenListe)
        {
            // Finds cached records whose client number and IsKanzlei flag both match an entry of
            // the input list. The query is lazy and is evaluated again each time it is enumerated.
            var bereitsAngelegt = this._RechteListe.Where(Recht =>
                mandantenListe.Any(mandant => Recht.MandantNr == mandant.MandantNr && Recht.IsKanzlei == mandant.IsKanzlei));
            if(bereitsAngelegt != null)
                if (bereitsAngelegt.Any())
                {
                    var dialogResult = MessageBox.Show(@"Für einen oder mehrere Mandanten wurden bereits Rechte beantragt. Sollen diese Mandanten noch einmal in die Liste eingefügt werden?", @"Recht bereits vorhanden", MessageBoxButtons.YesNo);
                    // Any answer other than No means the user wants duplicates, so null is passed
                    // and the provider gets no exclusions; on No the already existing matches are
                    // handed over.
                    if (dialogResult != DialogResult.No)
                        bereitsAngelegt = null;
                }


            // The IsKanzlei flag of the first input entry is used for the whole batch; an empty
            // input list makes FirstOrDefault return null and this line throw.
            var rechteListe =_RechteDataProvider.AddNewRechte(mandantenListe, bereitsAngelegt, mandantenListe.FirstOrDefault().IsKanzlei);
            // AddNew appends each new record to the cache and saves it; a failed save shows a
            // message box but the loop continues with the next record.
            foreach (var recht in rechteListe)
                this.AddNew(recht);

            var messages = _RechteDataProvider.GetSystemMessages();

            // Messages the provider collected while adding are shown in one error dialog after all
            // records are processed.
            if (messages != null && messages.Count > 0)
            {
                var dialog = new FehlerDialog("Rechte hinzufügen", messages);
                dialog.ShowDialog();
            }

            // Returns how many records the provider created, whether or not each save succeeded.
            return rechteListe.Count;
        }
        
        internal void Refresh()
        {
            Static.Trace.TraceInformation("RechteController.Refresh()");
            // Reloading discards the cached instances, so references to old records held elsewhere
            // no longer belong to the list.
            if(_RechteDataProvider != null)
                 _RechteListe = _RechteDataProvider.LoadBerechtigungen(_Variablen)
                            .ToList();
        }

        public int DeleteRecht(IVollmacht vastRecht)
        {
            // Only the provider is called; the cached list keeps the record until the next
            // Refresh.
            return _RechteDataProvider.DeleteRecht(vastRecht);
        }

        public int AddNew(IVollmacht vastRecht)
        {
            // Goes through VastRechteListe rather than the field, so the list is loaded first if
            // it has not been loaded yet.
            this.VastRechteListe.Add(vastRecht);
            return this.SaveRecht(vastRecht);
        }

        public int SaveRecht(IVollmacht vastRecht)
        {
            Static.Trace.TraceInformation("Speichern: {0}",vastRecht.Ordnungsbegriff);
            // A result of 0 means success; any other value is shown to the user as an error code
            // and returned unchanged.
            int result = _RechteDataProvider.SaveRecht(vastRecht);
            if(result != 0)
                MessageBox.Show("Fehler: " + result,"Fehler beim Speichern der Berechtigung");
            return result;
        }

        /// <summary>
        /// Aktualisieren der Vollmachten mit den aus dem Elster-Server zurück gemeldeten Daten.
        /// </summary>
        /// <param name="returnXml">Das XML der Antwort aus Elster.</param>
        /// <returns></returns>
        public List<IVollmacht> UpdateBerechtigungen(string returnXml)
        {
            // Null or empty input returns null rather than an empty list, so callers must check
            // for null.
            if (String.IsNullOrEmpty(returnXml))
                return null;

            List<IVollmacht> changedItems = new List<IVollmacht>();

            using (XmlReader reader = XmlReader.Create (new StringReader(returnXml)))
            {
                XDocument xDoc = XDocument.Load(reader);
                UpdateVollmachtsdatenStatus(changedItems, xDoc);
            }

            return changedItems;
        }

        /// <summary>
        /// Status der vorhandenen Vollmachtsdaten aktualisieren.
        /// </summary>
        /// <param name="changedItems">Geänderte Vollmachtsdaten.</param>
        /// <param name="xDoc">Das XML-Doc der Daten.</param>
        private void UpdateVollmachtsdatenStatus(List<IVollmacht> changedItems, XDocument xDoc)
        {
            // Every element lookup below uses this namespace; elements with the same local name in
            // another namespace are not matched.
            XNamespace ns = "http://finkonsens.de/elster/elstervollmachtdb/vmergebnislistevnsicht/v10";
            // Descendants matches Vollmacht elements at any depth below the root.
            var vollmachtNodes = xDoc.Root.Descendants()
                .Where(el => el.Name == ns + "Vollmacht");

            if (vollmachtNodes == null)
                return;

            // The maximum count is the number of Vollmacht nodes, which enumerates the query once
            // before the loop enumerates it again.
            var progressargs = new ProgressEventArgs("", "YYY", "Abgleich mit Vollmachtsdatenbank",
                0, vollmachtNodes.Count());
            foreach (var vollmachtNode in vollmachtNodes)
            {
                // The same args instance is raised once per node; its counters are not changed
                // inside the loop.
                ApplicationFactory.Application.OnRaiseProgress(this, progressargs);
                var vollmachtsId = vollmachtNode.Descendants(ns + "VollmachtID")?.FirstOrDefault();
                // Entries without a VollmachtID element are skipped entirely.
                if (vollmachtsId != null)
                {
                    XElement steuerid = vollmachtNode.Descendants(ns + "Identifikationsnummer")?.FirstOrDefault();
                    if (steuerid == null)
                        Static.Trace.TraceInformation("Vollmacht für '{0}' ohne SteuerId!", 
                            vollmachtNode?.Element(ns + "Vollmachtgeber")?.Element(ns + "Name")?.Value);

                    // All tax number elements of the entry are kept; when no tax id is present,
                    // the lookup further down tries them in document order until one matches a
                    // client.
                    var steuernummern = vollmachtNode.Descendants(ns + "Steuernummer");
                    if (steuernummern == null)
                        Static.Trace.TraceInformation("Vollmacht für '{0}' ohne Steuernummer!",
                            vollmachtNode?.Element(ns + "Vollmachtgeber")?.Element(ns + "Name")?.Value);

                    if (steuernummern != null || steuerid != null)
                    {
                        // A missing Status element makes MapVDBVollmachtStatus throw
                        // ArgumentNullException, for existing and new records alike, which stops
                        // the whole update.
                        var statusAntrag = vollmachtNode.Descendants(ns + "Status")?.FirstOrDefault();
                        var diva = vollmachtNode.Descendants(ns + "DivaTeilnahme")?.FirstOrDefault();

                        // Matching is by request id first; the tax id is only used as a fallback
                        // when no record has that id and the entry carries a tax id.
                        IVollmacht recht = _RechteListe.FirstOrDefault(v => v.AntragsId == vollmachtsId.Value);
                        if (recht == null && steuerid != null)
                            recht = _RechteListe.FirstOrDefault(v => v.SteuerId == steuerid.Value);
                        if (recht != null)
                        {
                            bool changed = false;
                            AntragsStatus antragsStatus = MapVDBVollmachtStatus(statusAntrag);
                            if (antragsStatus != recht.Status)
                            {
                                Static.Trace.TraceInformation("Status changed for: {0} to {1}",
                                    recht.Ordnungsbegriff, antragsStatus);
                                recht.Status = antragsStatus;
                                // A failed save throws, so the remaining nodes are not processed
                                // and the closing progress event below is not raised.
                                if (SaveRecht(recht) != 0)
                                    throw new Exception("Store nicht erfolgreich");
                                changed = true;
                            }

                            // The request id is filled only when the record has none; an existing
                            // id is never overwritten. This and the DivaTeilnahme update change
                            // only the in-memory record: they are not saved and do not mark it as
                            // changed.
                            if (!String.IsNullOrEmpty(vollmachtsId.Value) && String.IsNullOrEmpty(recht.AntragsId))
                            {
                                Static.Trace.TraceInformation("Vollmachts-ID updated to {0}", vollmachtsId.Value);
                                recht.AntragsId = vollmachtsId.Value;
                            }

                            // The flag is only ever switched from false to true here, never back.
                            if (!String.IsNullOrEmpty(diva?.Value) && !recht.DivaTeilnahme)
                            {
                                Static.Trace.TraceInformation("AuthorisationIsDigitalNotification updated to {0}", diva.Value);
                                recht.DivaTeilnahme = !String.IsNullOrWhiteSpace(diva.Value);
                            }

                            // Only records whose status changed are reported to the caller.
                            if (changed)
                                changedItems.Add(recht);
                        }
                        else // neues Recht
                        {
                            IMandant mandant = null;
                            if (steuerid != null)
                            {
                                // The lookup by tax id is tried first; on a Test connection a
                                // second lookup with true follows when the first finds nothing.
                                mandant = _RechteDataProvider.GetMandantBySteuerId(steuerid.Value, false);
                                if (mandant == null && _ConnectionType == ResourceConnection.ConnectionType.Test)
                                    mandant = _RechteDataProvider.GetMandantBySteuerId(steuerid.Value, true);
                            }
                            else if (steuernummern != null)
                            {
                                foreach (var steuernummer in steuernummern)
                                {
                                    // Each tax number is trimmed and converted with
                                    // MakeBescheidStNr before the lookup; the first number that
                                    // yields a client ends the loop.
                                    string bescheidsSteuernummer = _RechteDataProvider.ElsterBrmProvider.MakeBescheidStNr(steuernummer.Value.Trim());
                                    mandant = _RechteDataProvider.GetMandantBySteuerNummer(bescheidsSteuernummer, false);
                                    if (mandant == null && _ConnectionType == ResourceConnection.ConnectionType.Test)
                                        mandant = _RechteDataProvider.GetMandantBySteuerNummer(bescheidsSteuernummer, true);
                                    if (mandant != null)
                                        break;
                                }
                            }
                            if (mandant != null)
                            {
                                string mandantStr;
                                // Without settings, or without a "mandant" key, any found client
                                // is accepted; otherwise only the configured number, so with
                                // "mandant" = "42" client 42 gets a record and client 17 is
                                // skipped. A non-numeric setting makes UInt32.Parse throw
                                // FormatException.
                                if(_Variablen == null || !_Variablen.TryGetValue("mandant", out mandantStr) || mandant.MandantNr == UInt32.Parse(mandantStr))
                                {
                                    Static.Trace.TraceInformation("AddNew for: {0}", mandant.MandantNr);
                                    recht = _RechteDataProvider.AddNewRecht();
                                    // When the provider returns no new record, the entry is
                                    // skipped silently.
                                    if (recht != null)
                                    {
                                        var anlagedatum = vollmachtNode.Descendants(ns + "Anlagedatum").FirstOrDefault();
                                    recht.Status = MapVDBVollmachtStatus(statusAntrag);
                                    // The creation date must be present and written as
                                    // day.month.year with two-digit day and month; a missing
                                    // element throws NullReferenceException and any other layout
                                    // throws FormatException.
                                    recht.Antragsdatum = XmlConvert.ToDateTime(anlagedatum.Value, "dd.MM.yyyy");
                                    recht.SteuerId = steuerid?.Value;
                                    recht.MandantNr = mandant.MandantNr;
                                    recht.AntragsId = vollmachtsId.Value;
                                        //AuthorisationIsDigitalNotification
                                        recht.DivaTeilnahme = !String.IsNullOrWhiteSpace(diva?.Value);
                                    recht.Name = mandant.GetKurzbezeichnung();
                                    // New records created from the server list always get this
                                    // fixed version.
                                    recht.VdbVersion = VDBVersion.Brm_7_1;
                                    recht.IsKanzlei = mandant.IsKanzlei();
                                        recht.MandantenType = mandant.GetMandantenInterface(null).MandantTyp;
                                    // AddNew both appends to the cache and saves; a failed save
                                    // aborts the rest of the update.
                                    if (AddNew(recht) != 0)
                                        throw new Exception("Store nicht erfolgreich");
                                    // Newly created records are always reported as changed.
                                    changedItems.Add(recht);
                                    }
                                }
                            }
                            else
                            {
                                Static.Trace.TraceInformation("No Mandant found for Identifikationsnummer: {0}", steuerid?.Value);
                            }
                        }

                    }
                }
            }

            // After the loop a final progress event is raised with the maximum count reset to 0.
            progressargs.MaxCount = 0;
            ApplicationFactory.Application.OnRaiseProgress(this, progressargs);
        }

        /// <summary>
        /// Mappt den Vollmachtsstatus der Vollmachtsdatenbank auf unsere Antragsstati.
        /// </summary>
        /// <param name="status">Der Status der Vollmacht in der Vollmachtsdatenbank.</param>
        /// <returns>Unser Antragsstatus.</returns>
        /// <exception cref="ArgumentNullException"></exception>
        private AntragsStatus MapVDBVollmachtStatus(XElement status)
        {
            // A missing status is not mapped to Unbekannt but raises an exception.
            if (status == null)
                throw new ArgumentNullException();
            // Maps the status strings of the result list; for example "geprueft" becomes Aktiv,
            // both revocation states become Gesperrt, and any string not listed becomes Unbekannt.
            switch (status.Value)
            {
                case "VollmachtID_beantragt":
                case "in_Freischaltung":
                    return AntragsStatus.Vorbereitet;
                case "in_Pruefung":
                case "Aenderung_beantragt":
                    return AntragsStatus.GeaendertWartetAufBevollmaechtigten;
                case "geprueft":
                    return AntragsStatus.Aktiv;
                case "Widerruf_beantragt":
                case "widerrufen":
                    return AntragsStatus.Gesperrt;
                case "zurueckgewiesen":
                    return AntragsStatus.Zurueckgewiesen;
                    default:
                    return AntragsStatus.Unbekannt;
            }
        }

        /// <summary>
        /// Die zurückgegebene Liste der Meldungen abholen.
        /// </summary>
        /// <returns></returns>
        public IList<string> GetMessages()
        {
            // Returns whatever messages the provider holds at the moment of the call.
            return this._RechteDataProvider.GetSystemMessages();
        }

        /// <summary>
        /// Mappt den Status des BRM-Antrags auf unseren Status.
        /// </summary>
        /// <param name="antragsStatus">Der Status des BRM-Antrages.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        private AntragsStatus GetAntragsStatus(VDBVollmachtStatusSType antragsStatus)
        {
            // Only Aktiv, Gesperrt, Storniert and In_Stornierung are mapped, the last two both to
            // Storniert; any other value throws, so the initial Unbekannt is never returned.
            var status = AntragsStatus.Unbekannt;

            switch (antragsStatus)
            {
                case VDBVollmachtStatusSType.Aktiv:
                    status = AntragsStatus.Aktiv;
                    break;
                case VDBVollmachtStatusSType.Gesperrt:
                    status = AntragsStatus.Gesperrt;
                    break;
                case VDBVollmachtStatusSType.Storniert:
                case VDBVollmachtStatusSType.In_Stornierung:
                    status = AntragsStatus.Storniert;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(antragsStatus), antragsStatus, null);
            }

            return status;
        }

        /// <summary>
        /// Ein bestehendes Recht stornieren.
        /// </summary>
        /// <param name="antragsListe">Eine Liste der zu stornierenden Rechte.</param>
        public int RechtStornieren(IEnumerable<IVollmacht> antragsListe)
        {
            var fehlerliste = new List<string>();
            // -1 means the user selected no certificate and nothing was sent; 0 is returned even
            // when errors were reported, since those are only shown in the dialog.
            var certInfo = SelectCert(string.Empty);
            if (certInfo == null)
                return -1;

            this._RechteDataProvider.ElsterBrmProvider.StorniereRecht(antragsListe, fehlerliste, certInfo);
            
            WerteFehlerlisteAus(fehlerliste);

            return 0;
        }

        public int AbrufVollmachtBeantragen(IEnumerable<IVollmacht> antragsListe)
        {
            var fehlerliste = new List<string>();
            // Same pattern as RechtStornieren: no certificate gives -1, otherwise errors are only
            // shown and 0 is returned.
            var certInfo = SelectCert(string.Empty);
            if (certInfo == null)
                return -1;

            this._RechteDataProvider.ElsterBrmProvider.AbrufvollmachtAnlage(antragsListe, fehlerliste, certInfo);

            WerteFehlerlisteAus(fehlerliste);

            return 0;
        }

        public IEnumerable<SteuernummerFinanzamt> GetSteuernummerFinanzamtListe(IVollmacht recht)
        {
            // Passes the record straight through to the provider.
            return _RechteDataProvider.GetSteuernummerFinanzamtListe(recht);
        }

        public CertInfo SelectCert()
        {
            return SelectCert(string.Empty);
        }

        /// <summary>
        /// Schickt ein Update für die übergebene Vollmacht/en ab.
        /// </summary>
        /// <param name="vollmachten">Liste der zu aktualisierenden Vollmachten.</param>
        public void AbrufvollmachtUpdate(IEnumerable<IVollmacht> vollmachten)
        {
            var fehlerliste = new List<string>();
            // Without a certificate the method returns without sending anything or showing a
            // message.
            var certInfo = SelectCert();
            if (certInfo == null)
                return;

            this._RechteDataProvider.ElsterBrmProvider.AbrufvollmachtUpdate(vollmachten, fehlerliste, certInfo);

            WerteFehlerlisteAus(fehlerliste);
        }

        public void AnlageVollmachtStB(IEnumerable<IVollmacht> liste, VollmachtOptionsModell modell)
        {
            var fehlerliste = new List<string>();
            foreach (var recht in liste)
            {
                // The chosen options are copied onto every record and stored before the
                // certificate is chosen, so cancelling the certificate selection leaves the
                // records stored with the new options but nothing sent.
                recht.UntervollmachtenMoeglich = modell.UntervollmachtenMoeglich;
                // The excluded tax types are joined with commas, so a list of "A" and "B" is
                // stored as "A,B".
                recht.Ausschluss = String.Join(",", modell.AusschlussSteuerartenUndVerfahren);
                recht.EntgegennahmeSteuerbescheide = modell.BVEntgegennahmeSteuerbescheide;
                recht.EntgegennahmeMahnungen = modell.BVEntgegennahmeMahnungen;
                recht.GueltigVon = modell.VollmachtsDauerVon;
                recht.Gueltigkeitsdauer = modell.VollmachtsDauerBis;
                recht.ErloeschenVollmacht = modell.ErloeschenVollmacht;
                recht.UnbeschraenkteAbrufbefugnis = modell.UnbeschraenkteAbrufbefugnis;
                recht.DivaTeilnahme = modell.DivaTeilnahme;

                recht.Store();
            }

            var certInfo = SelectCert();
            if (certInfo == null)
                return;
            this._RechteDataProvider.ElsterBrmProvider.VMoVmvStBAnlage(liste, fehlerliste, certInfo);

            WerteFehlerlisteAus(fehlerliste);
        }

        public void UpdateVollmachtStB(IVollmacht vollmacht)
        {
            if (vollmacht == null)
                throw new ArgumentNullException(nameof(vollmacht));

            // The user confirms or edits the record in a dialog first; any result other than OK
            // ends the method without sending.
            using (VdbAnzeigeBerechtigungDialog dialog = new VdbAnzeigeBerechtigungDialog(vollmacht))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
            }

            var fehlerliste = new List<string>();
            // The certificate stored with the record is reused when it is still among CertInfos;
            // otherwise the user is asked to pick one.
            var certInfo = CertInfos.FirstOrDefault(c => c.Id == vollmacht.CertGuid);
            if (certInfo == null)
            {
                certInfo = SelectCert();
                if (certInfo == null)
                    return;
            }

            this._RechteDataProvider.ElsterBrmProvider.VMoVmvStBUpdate(new List<IVollmacht> { vollmacht }, fehlerliste, certInfo);

            WerteFehlerlisteAus(fehlerliste);
        }


        public void RechtFreischalten(List<IVollmacht> antraege)
        {
            // A null or empty list returns at once, before any dialog is shown.
            if(antraege == null || !antraege.Any())
                return;
            using (FreischaltDialog freischaltDialog = new FreischaltDialog(antraege))
            {
                if (freischaltDialog.ShowDialog() != DialogResult.OK)
                    return;
            }

            // All records are stored after the dialog is confirmed and before the certificate is
            // chosen, so they stay stored even if no certificate is selected.
            antraege.ForEach(a => a.Store());

            var fehlerliste = new List<string>();
            // Only the first record's certificate id is looked up; it is used for the whole batch.
            var certInfo = CertInfos.FirstOrDefault(c => c.Id == antraege.FirstOrDefault().CertGuid);
            if (certInfo == null)
            {
                certInfo = SelectCert();
                if (certInfo == null)
                    return;
            }
            this._RechteDataProvider.ElsterBrmProvider.VMoVmvFreischaltung(antraege, fehlerliste, certInfo);
            WerteFehlerlisteAus(fehlerliste);
        }

        private void WerteFehlerlisteAus(IList<string> fehlerliste)
        {
            // A null or empty error list counts as success and shows the success message;
            // otherwise all errors appear in one dialog.
            if (fehlerliste == null || !fehlerliste.Any())
            {
                MessageBox.Show("Die Aktion wurde erfolgreich ausgeführt");
            }
            else
            {
                var frm = new FehlerDialog("Elster Aktion", fehlerliste);
                frm.ShowDialog();
            }
        }

        public IList<CertInfo> CertInfos
        {
            get
            {
                if (_CertInfos == null)
                    _CertInfos = _RechteDataProvider.SelectCert(ApplicationFactory.Application.UserName,
                        CertScope.Elster);
                return _CertInfos;
            }
        }

        public void GetDivaDaten()
        {
            var fehlerliste = new List<string>();
            var certInfo = SelectCert();
            if (certInfo == null)
                return;

            // The retrieval code of the chosen certificate is cleared before the request is made.
            certInfo.Abrufcode = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                SplashScreenManager.Default.SetWaitFormCaption("Verarbeite Bescheide...");

                // Notify is passed as a callback, so the provider can change the wait form caption
                // while it works.
                var bescheide = _RechteDataProvider.GetDivaDaten(certInfo, fehlerliste, Notify);
                // Provider messages are appended to the call's own errors, so both appear in one
                // dialog.
                fehlerliste.AddRange(_RechteDataProvider.GetSystemMessages());
                if (bescheide != null)
                {
                    using (var ergebnisListe = new ErgebnisListe(bescheide))
                    {
                        ergebnisListe.ShowDialog();
                    }
                }

                // Only errors are shown here; a successful retrieval shows the result list but no
                // success message.
                if (fehlerliste.Any()) 
                    WerteFehlerlisteAus(fehlerliste);
            }
            finally
            {
                // The finally block closes the wait form and restores the cursor even when the
                // provider call throws.
                SplashScreenManager.CloseForm();
                Cursor.Current = Cursors.Default;
            }
        }

        private void Notify(string text)
        {
            // Only valid while the wait form opened by GetDivaDaten is showing.
            SplashScreenManager.Default.SetWaitFormCaption(text);
        }

        public List<IVollmacht> GetVMErgebnisListeVNSicht(IList<string> fehlerList)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var certInfo = SelectCert();
                if (certInfo == null)
                    return null;
                string returnXml = this._RechteDataProvider.ElsterBrmProvider.GetVMErgebnisListeVNSicht(certInfo, fehlerList);

                // When the local setting DumpVastBRM in section debug equals 1, the raw server
                // answer is written to a file in the temp folder.
                if (IniAccess.GetLokalenWert("debug", "DumpVastBRM", 0) == 1)
                    using (StreamWriter writer = new StreamWriter(Path.GetTempPath() + @"\VMErgebnisListeVNSicht.xml"))
                    {
                        writer.Write(returnXml);
                    }

                // The error list is shown before the update runs, so an empty list brings up the
                // success message even if processing the XML fails afterwards.
                WerteFehlerlisteAus(fehlerList);
                // Returns null when the server answer is empty; otherwise the records that changed
                // or were created.
                return UpdateBerechtigungen(returnXml);
            }
            finally
            {
                // The cursor is restored even when no certificate is chosen or the update throws.
                Cursor.Current = Cursors.Default;
            }
            
        }
    }
}
