/*
 * Edits and previews a monthly mobile report configuration (MRConfiguration) in a tree of
 * evaluations and their positions, with a browser preview beside it. Data enters through the long
 * constructor or through SetConfiguration. SetConfiguration first loads saved check states, then
 * builds the tree, fills the profiles, writes a JSON preview file and snapshots the configuration
 * for change detection. The tree's check boxes decide what gets included. GetNotSelectedNode turns
 * unchecked children into (evaluation UUID, position hash) pairs, which GetSelected,
 * CreateVorschau and GetConfigureJSON pass to ConfiguratorHelper. Saving goes through
 * ConfiguratorSaver and ConfiguratorHelper.SaveMetadata, and CSV and XML routines export or import
 * the same lists.
 */
using System;

using System.Collections.Generic;


using System.Windows.Forms;

using Microsoft.Web.WebView2.WinForms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Dorrinex.Resources.ImageCollections;
using DevExpress.XtraTreeList;
using System.Linq;
using Business.Beratung.VisualReports.Model;
using Business.Beratung.VisualReports.Helper;
using static Business.Beratung.VisualReports.Model.Constants;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.DragDrop;
using WeldeVia.Definitions.Fibu;
using DevExpress.Utils;
using WeldeVia.Definitions;
using DevExpress.XtraTreeList.Columns;
using Dorrinex.Framework.Windows.MFCUIBase;
using System.Reflection;
using System.IO;
using Dorrinex.Configuration;

namespace Business.Beratung.VisualReports.Configurator
{
    public partial class ConfigControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The configuration being edited. It stays null until SetConfiguration or the long
        /// constructor sets it, and most handlers check for null before touching it.
        /// </summary>
        private MRConfiguration _mRConfiguration;
        /// <summary>
        /// Connection handed to ConfiguratorSaver for loading and saving. It is replaced only when
        /// a non-null connection is passed, so a later SetConfiguration overload without one keeps
        /// the earlier connection.
        /// </summary>
        private IBOLibrary _connection;

        /// <summary>
        /// Must be assigned before InitControl runs, because InitializeIcons sets its list key and
        /// installs it as the bar manager's image source.
        /// </summary>
        private readonly ResourceImageCollection _imageCollection;

        /// <summary>
        /// Position currently shown in the side panel. SetDetailsEditorPanel assigns it, and the
        /// custom-name handlers write CustomizeName straight into this object. SavePositions then
        /// puts it back into the evaluation's list by POID.
        /// </summary>
        private global::Business.Beratung.VisualReports.Model.Auswertungsposition _selectedAuswertungsposition;
        /// <summary>
        /// Deep copy made by ConfiguratorHelper.CopyConfiguration on load and after each save.
        /// CloseConfiguration compares it with the live configuration to decide whether to ask
        /// about saving.
        /// </summary>
        private MRConfiguration _oldConfiguration;

        /// <summary>
        /// Decides the layout in CheckIsAddsion and CreateVorschau, the panel hiding in
        /// CreateJaPPreview, and whether ConfigControl_Enter shows the note.
        /// </summary>
        private MobileReportView _viewMode;
        /// <summary>
        /// UpdateDefaultConfiguration sets this to true, and SetConfiguration then resets it to
        /// false. It is therefore true only after a SaveConfiguration that comes after loading.
        /// Trace: load gives true then false; a later save gives true; GetSavedSinceOpen reports
        /// true.
        /// </summary>
        private bool _saveSinceOpen;

        /// <summary>
        /// Only en changes the preview URL, through GetLanguage. de and nl both produce an empty
        /// suffix.
        /// </summary>
        private MobileReportLanguage _selectedLanguage;

        /// <summary>
        /// UUID of the evaluation that owns the focused child node. FocusedNodeChanged updates it
        /// only when a child node is focused, so focusing a root node keeps the previous value.
        /// GetSelectedPosition and SavePositions read it.
        /// </summary>
        private string _selectedAuswertungsUuid;

        /// <summary>
        /// Help provider registered on this control by InitPdfHelpProvider, using a different help
        /// folder and topic depending on IsDorrinex.
        /// </summary>
        private PDFHelpProvider _pdfHelpProvider;

        /// <summary>
        /// Last presentation shown by CreateJaPPreview. While it is set, a language change rebuilds
        /// that preview instead of the monthly one.
        /// </summary>
        private JahresabschlussPraesentation _jahresabschlussPraesentation;

        /// <summary>
        /// Browser control that every preview navigates with; InitializeWebViewControl creates it
        /// and puts it in the preview tab.
        /// </summary>
        private WebViewControl _webViewControl;
        /// <summary>
        /// Preview-only mode. SetConfiguration disables the CSV buttons and hides the tab headers,
        /// and ConfigControl_Enter disables the menu and shows only the preview panel.
        /// </summary>
        private bool _onlyPreview;
        /// <summary>
        /// Path of the last JSON file written by CreateVorschau or CreateJaPPreview. Each new
        /// preview overwrites the value, and DeleteGeneratedFile deletes only the file it names.
        /// </summary>
        private string _generatedFile;
        /// <summary>
        /// Page path within the app directory. Navigate receives it together with the directory,
        /// the data file path and the language suffix.
        /// </summary>
        private readonly string _mobileReportAngularMor = @"Master\cms\OnlineReports\Monatsreporting\index.html#/onpremise/data?datarequest=../../../../";

        /// <summary>
        /// The order matters. SetComboboxLanguageItems selects item 0, so Deutsch is the default,
        /// and GetSelectedLanguageEnum only recognises these exact strings.
        /// </summary>
        private readonly string[] _languages = new string[] { "Deutsch", "Englisch" };

        /// <summary>
        /// Builds the controls with no configuration loaded. SetConfiguration must be called
        /// afterwards to fill the tree and preview. No help provider is set up on this path.
        /// </summary>
        public ConfigControl()
        {
            _imageCollection = new ResourceImageCollection();
            InitControl();
        }

        /// <summary>
        /// Builds the configuration from host strings and settings. Controls are created only when
        /// DataMonatsreporting returns a configuration. Otherwise InitializeComponent never runs
        /// and only the help provider is registered.
        /// </summary>
        public ConfigControl(string dorrinex,
            string kanzlei,
            string mandant,
            string periode,
            string jahr,
            string variante,
            string buchungskreise,
            string www,
            string kanzleitext,
            string mandanttext,
            MobileReportView viewMode,
            string kumulierungskreise,
            string buchungszustand,
            int bWARahmenID,
            BilanzSchemaGesellschaftstyp gesellschaftstyp,
            bool personenkontenumgliederung,
            bool unterkonten,
            bool kontenTaxonomieNutzen)
        {
            DataMonatsreporting dataMonatsReporting = new DataMonatsreporting();
            // bool.TryParse overwrites isDorrinex with false when parsing fails, so the initial
            // true has no effect. Any text other than "true" or "false" (case-insensitive) counts
            // as not Dorrinex.
            bool isDorrinex = true;
            bool.TryParse(dorrinex, out isDorrinex);

            // The extra data settings are passed on only in the non-Dorrinex case; for Dorrinex they
            // are ignored.
            if (!isDorrinex)
            {
                dataMonatsReporting.Kumulierungskreise = kumulierungskreise;
                dataMonatsReporting.Buchungszustand = buchungszustand;
                dataMonatsReporting.BWARahmenID = bWARahmenID;
                dataMonatsReporting.Gesellschaftstyp = gesellschaftstyp;
                dataMonatsReporting.Personenkontenumgliederung = personenkontenumgliederung;
                dataMonatsReporting.Unterkonten = unterkonten;
                dataMonatsReporting.KontenTaxonomieNutzen = kontenTaxonomieNutzen;
            }

            // Receives the raw dorrinex string rather than the parsed flag. The kanzleitext
            // parameter is not passed here; it is written into the metadata afterwards.
            var configuration = dataMonatsReporting.GetMRConfiguration(dorrinex,
            kanzlei,
            mandant,
            periode,
            jahr,
            variante,
            buchungskreise,
            www,
            mandanttext);
            if (configuration != null)
            {
                // Stores the office text in the header metadata, where buttonOpenVorbehaltstext
                // later reads it for the dialog. This step assumes MonatsReportingData, KopfDaten
                // and metadata are all present.
                configuration.MonatsReportingData.KopfDaten.metadata.akteVorbehaltTextKanzlei = kanzleitext;
                _imageCollection = new ResourceImageCollection();

                // InitControl has to come first, because SetConfiguration fills the tree, combo
                // boxes and web view that InitControl creates.
                InitControl();
                SetConfiguration(configuration, viewMode);
                _viewMode = viewMode;
                // Applies the layout rules again now that the view mode has been stored.
                CheckIsAddsion(configuration);
            }

            // Runs whether or not a configuration was produced, with the parsed flag choosing the
            // help source.
            InitPdfHelpProvider(isDorrinex);
        }

        /// <summary>
        /// Does nothing when no preview file was written or the file is already gone. The field
        /// keeps the path, so a second call finds no file and does nothing.
        /// </summary>
        public void DeleteGeneratedFile()
        {
            if (_generatedFile != null && File.Exists(_generatedFile))
            {
                File.Delete(_generatedFile);
            }
        }

        /// <summary>
        /// Changes only the layout; the preview is not regenerated. With no configuration loaded,
        /// CheckIsAddsion leaves the layout untouched.
        /// </summary>
        public void SetViewMode(MobileReportView mobileReportView)
        {
            _viewMode = mobileReportView;
            CheckIsAddsion(_mRConfiguration);
        }

        /// <summary>
        /// The order is required. InitializeComponent creates every control. The web view is then
        /// added to the existing preview tab, and the icons need the bar manager. The combo and
        /// language items need their editors to exist. The speichern item stays disabled until
        /// SetConfiguration enables it.
        /// </summary>
        private void InitControl()
        {
            InitializeComponent();
            InitializeWebViewControl();
            speichern.Enabled = false;

            InitializeIcons();
            InitializeComboBoxDaten();
            SetComboboxLanguageItems();
        }

        /// <summary>
        /// Created in code rather than in the designer, and docked to fill the preview tab page.
        /// </summary>
        private void InitializeWebViewControl()
        {
            _webViewControl = new WebViewControl();
            _webViewControl.Dock = DockStyle.Fill;
            xtraTabPageVorschau.Controls.Add(_webViewControl);
        }

        /// <summary>
        /// Switches the collection to the Images24 list before giving it to the bar manager; every
        /// ImageIndex below refers to that list. Each toolbar button and its drop-down twin use the
        /// same index.
        /// </summary>
        private void InitializeIcons()
        {
            _imageCollection.ListKey = "Images24";
            barManager1.Images = _imageCollection;

            dropMenu.ImageIndex = 54;
            dropMenu.ShowMenuCaption = true;
            dropMenu.Caption = "";
            bbExportCSV.ImageIndex = 232;
            dropExportCSV.ImageIndex = 232;
            bbImportCSV.ImageIndex = 233;
            dropImportCSV.ImageIndex = 233;
            bBExportPDF.ImageIndex = 43;
            dropExportPDF.ImageIndex = 43;
            vorschau.ImageIndex = 37;
            speichernBarButton.ImageIndex = 24;
            dropImport.ImageIndex = 95;
            dropExport.ImageIndex = 77;
            dropView.ImageIndex = 37;
            dropSave.ImageIndex = 24;
        }

        /// <summary>
        /// Fills the language combo from _languages and selects the first entry. The enum field
        /// already defaults to de and item 0 is Deutsch. So if EditValueChanged fires here, the
        /// handler sees no language change and builds no preview.
        /// </summary>
        private void SetComboboxLanguageItems()
        {
            // Cleared first; the EditValueChanged handler ignores a null value.
            bEItemLanguage.EditValue = null;
            var langList = GetLanguages();
            for (int i = 0; i < langList.Length; i++)
            {
                (bEItemLanguage.Edit as RepositoryItemComboBox).Items.Add(langList[i]);
            }

            var editor = bEItemLanguage.Edit as RepositoryItemComboBox;
            // Assumes _languages is not empty; with no items, indexing item 0 would throw.
            bEItemLanguage.EditValue = editor.Items[0];
            _selectedLanguage = GetSelectedLanguageEnum(editor.Items[0].ToString());
        }

        /// <summary>
        /// Turns the display string into the enum. Anything other than the two known strings,
        /// including null, falls back to de, so nl is never returned here.
        /// </summary>
        private MobileReportLanguage GetSelectedLanguageEnum(string languageStr)
        {
            MobileReportLanguage mobileReportLanguage = MobileReportLanguage.de;
            switch (languageStr)
            {
                case "Deutsch":
                    mobileReportLanguage = MobileReportLanguage.de;
                    break;
                case "Englisch":
                    mobileReportLanguage = MobileReportLanguage.en;
                    break;
                default: break;
            }
            return mobileReportLanguage;
        }

        /// <summary>
        /// Returns the field's own array, so a caller that changes an element changes the list for
        /// this control too.
        /// </summary>
        public string[] GetLanguages()
        {
            return _languages;
        }

        /// <summary>
        /// Changes only the field. The combo box and the current preview stay as they are until the
        /// next CreateVorschau or CreateJaPPreview.
        /// </summary>
        public void SetSelectedLanguage(string language)
        {
            _selectedLanguage = GetSelectedLanguageEnum(language);
        }

        /// <summary>
        /// Builds thirteen display strings with getValueFromEnum, but only the five formatting
        /// strings reach a combo box. The tendency and display combos hold enum values and the
        /// other three hold booleans, so that SavePosition and buttonNew can cast SelectedItem
        /// directly.
        /// </summary>
        private void InitializeComboBoxDaten()
        {
            object[] comboBoxFormattingData = new object[]
            {
                Auswertungsposition.getValueFromEnum(Formatting.Fat),
                Auswertungsposition.getValueFromEnum(Formatting.FatRow),
                Auswertungsposition.getValueFromEnum(Formatting.None),
                Auswertungsposition.getValueFromEnum(Formatting.Row),
                Auswertungsposition.getValueFromEnum(Formatting.Sum),

                Auswertungsposition.getValueFromEnum(Operatoren.Plus),
                Auswertungsposition.getValueFromEnum(Operatoren.Minus),
                Auswertungsposition.getValueFromEnum(Operatoren.Equal),
                Auswertungsposition.getValueFromEnum(Operatoren.PlusMinus),
                Auswertungsposition.getValueFromEnum(Operatoren.None),

                Auswertungsposition.getValueFromEnum(DisplayType.chart),
                Auswertungsposition.getValueFromEnum(DisplayType.chartSingle),
                Auswertungsposition.getValueFromEnum(DisplayType.grid),
            };
            // Indexes 0 to 4 are the formatting entries, in the order Fat, FatRow, None, Row, Sum.
            comboBoxFormatting.Properties.Items.AddRange(new object[] { comboBoxFormattingData[0], comboBoxFormattingData[1], comboBoxFormattingData[2], comboBoxFormattingData[3] , comboBoxFormattingData[4] });
            // Holds enum values rather than strings because SavePosition casts SelectedItem to
            // Operatoren. Only Minus and Plus are offered, even though the array above also lists
            // Equal, PlusMinus and None.
            comboBoxTendency.Properties.Items.AddRange(new object[] { 
                Operatoren.Minus,
                Operatoren.Plus
            });

            comboBoxDisplay.Properties.Items.AddRange(new object[]
            {
                DisplayType.chart,
                DisplayType.chartSingle,
                DisplayType.grid
            });

            // Boxed true and false, so that SelectedItem can be cast to Boolean; the same array is
            // added to all three combos.
            var TrueFalse = new object[] { true, false };
            comboBoxPercentage.Properties.Items.AddRange(TrueFalse);
            comboBoxMonthly.Properties.Items.AddRange(TrueFalse);
            comboBoxNoHide.Properties.Items.AddRange(TrueFalse);
        }

        /// <summary>
        /// Shortcut with no connection and preview mode off; the connection from an earlier call is
        /// kept.
        /// </summary>
        public void SetConfiguration(MRConfiguration configuration, MobileReportView mobileReportView)
        {
            SetConfiguration(configuration, mobileReportView, null, false);
        }
        public void SetConfiguration(MRConfiguration configuration, MobileReportView mobileReportView, IBOLibrary connection)
        {
            SetConfiguration(configuration, mobileReportView, connection, false);
        }
        /// <summary>
        /// Main loading path, where each step feeds the next. Saved check states replace the
        /// evaluations before SetTreeList builds nodes from them. SetProfiles needs the finished
        /// tree, because choosing the default profile checks nodes by UUID. CreateVorschau reads
        /// the unchecked nodes, and the snapshot is taken last.
        /// </summary>
        public void SetConfiguration(MRConfiguration configuration, MobileReportView mobileReportView, IBOLibrary connection, bool onlyPreview)
        {
            _mRConfiguration = configuration;
            _onlyPreview = onlyPreview;
            if (connection != null)
            {
                _connection = connection;
            }
            // Null-guarded because speichern is created in InitializeComponent.
            if (speichern != null)
            {
                speichern.Enabled = true;
            }
            _viewMode = mobileReportView;

            CheckIsAddsion(_mRConfiguration);
            // From this step on the configuration must be non-null with MonatsReportingData set;
            // unlike CheckIsAddsion, this call does not guard against null.
            GetSavesAuswertungen();
            SetTreeList();
            SetProfiles();
            CreateVorschau();
            // Sets _saveSinceOpen to true, which the next step resets so that only a later save
            // reports true.
            UpdateDefaultConfiguration(_mRConfiguration);
            _saveSinceOpen = false;

            // Preview-only mode also hides the tab headers, so the user cannot leave the preview
            // tab.
            if (_onlyPreview)
            {
                bbExportCSV.Enabled = false;
                bbImportCSV.Enabled = false;
                xtraTabConfiguration.ShowTabHeader = DefaultBoolean.False;
            }
        }

        /// <summary>
        /// Null leaves the layout untouched. Dorrinex configurations only get the title. For the
        /// others the menu bar is hidden, and the full view shows the preview panel alone.
        /// </summary>
        private void CheckIsAddsion(MRConfiguration mRConfiguration)
        {
            if (mRConfiguration != null)
            {
                groupBoxBereitstellung.Text = "Mobile Report";
                if (!mRConfiguration.IsDorrinex)
                {
                    menuBar.Visible = false;
                    groupBoxBereitstellung.Text = "Mobile Report Konfigurator";
                    if (_viewMode == MobileReportView.full)
                    {
                        splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
                    }
                    else
                    {
                        splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;
                    }
                }
            }
        }

        /// <summary>
        /// Ignores a null configuration, leaving both the snapshot and the flag unchanged.
        /// </summary>
        private void UpdateDefaultConfiguration(MRConfiguration configuration)
        {
            if (configuration != null)
            {
                _oldConfiguration = ConfiguratorHelper.CopyConfiguration(configuration);
                _saveSinceOpen = true;
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from _mRConfiguration. Each evaluation becomes a root node with
        /// its Name and UUID, and each position becomes a child through SetNode. A root is checked
        /// only when all its children are.
        /// </summary>
        private void SetTreeList()
        {
            // Clearing first keeps repeated calls from after moves, edits and imports from
            // stacking duplicate nodes.
            auswertungsTreeList.ClearNodes();
            if (_mRConfiguration != null)
            {
                // Read only for evaluations that have nothing but projection (Hochrechnung)
                // positions.
                Metadata metadata = null;
                if (_mRConfiguration.MonatsReportingData != null
                    && _mRConfiguration.MonatsReportingData.KopfDaten != null
                    && _mRConfiguration.MonatsReportingData.KopfDaten.metadata != null)
                {
                    metadata = _mRConfiguration.MonatsReportingData.KopfDaten.metadata;
                }
                foreach (var auswertung in _mRConfiguration.MonatsReportingData.Auswertungen)
                {
                    // Parent id -1 creates a root node. The value order matches the two columns,
                    // display name then ID.
                    var parentNode = auswertungsTreeList.AppendNode(new object[] { auswertung.Name, auswertung.UUID }, -1);
                    var allChildNodesChecked = true;
                    comboBoxAuswertung.Properties.Items.Add(auswertung);

                    var nodeVisible = true;

                    // Positionen wins. PositionenHochrechnung is used only when Positionen is null
                    // or empty, and an evaluation with neither gets a childless, checked root.
                    if (auswertung.Positionen != null && auswertung.Positionen.Count > 0)
                    {
                        foreach (var item in auswertung.Positionen)
                        {
                            allChildNodesChecked = SetNode(item, parentNode, allChildNodesChecked, nodeVisible);
                        }
                    }
                    else if (auswertung.PositionenHochrechnung != null && auswertung.PositionenHochrechnung.Count > 0)
                    {
                        foreach (var item in auswertung.PositionenHochrechnung)
                        {
                            if (metadata != null)
                            {
                                // Resets the running value to wwwBWA before every position. Trace:
                                // with wwwBWA true and children checked true, false, true, the
                                // root ends checked, because only the last child is combined with
                                // wwwBWA.
                                allChildNodesChecked = metadata.wwwBWA;
                            }
                            // Projection children are added with visibility off, so they exist for
                            // check state and lookups but are not shown.
                            allChildNodesChecked = SetNode(item, parentNode, allChildNodesChecked, false);
                        }
                    }

                    parentNode.Checked = allChildNodesChecked;
                }
            }
        }

        /// <summary>
        /// Refills the profile list. Selecting a default profile raises SelectedIndexChanged when
        /// the selection changes, which checks or unchecks that profile's node. When several
        /// profiles are marked as default, the last one stays selected.
        /// </summary>
        private void SetProfiles()
        {
            comboBoxEditProfile.Properties.Items.Clear();
            // Needs MonatsReportingData to be non-null, since only KopfDaten is tested.
            if (_mRConfiguration != null && _mRConfiguration.MonatsReportingData.KopfDaten != null)
            {
                AuswertungsKopfDaten kopfDaten = _mRConfiguration.MonatsReportingData.KopfDaten;
                if (kopfDaten.metadata != null)
                {
                    Metadata metadata = kopfDaten.metadata;
                    var profileList = ConfiguratorHelper.GetConfigurationsprofile(_mRConfiguration.MonatsReportingData.Auswertungen,
                                                                                kopfDaten.Gesellschaftstyp,
                                                                                metadata.nummer_des_Kontenrahmen,
                                                                                metadata.variante,
                                                                                metadata.wwwBWA,
                                                                                metadata.einnahmeUeberschuss);
                    foreach (var profile in profileList)
                    {

                        comboBoxEditProfile.Properties.Items.Add(profile);
                        if (profile.DefaultProfile)
                        {
                            comboBoxEditProfile.SelectedItem = profile;
                        }
                    }

                    // Without a projection evaluation the check box is disabled and left
                    // unchanged. Otherwise setting Checked to a new value raises
                    // checkBoxWWWBWA_CheckedChanged, which writes the flag back to the
                    // configuration.
                    if (ConfiguratorHelper.GetHochrechnungAuswertung(_mRConfiguration) != null)
                    {
                        checkBoxWWWBWA.Checked = ConfiguratorHelper.CheckHochrechnungsAuswertungExist(_mRConfiguration, metadata.wwwBWA);
                    }
                    else
                    {
                        checkBoxWWWBWA.Enabled = false;
                    }

                    // A changed value raises checkBoxVorbehaltstext_CheckStateChanged, which may
                    // replace the configuration's Vorbehaltstext.
                    checkBoxVorbehaltstext.Checked = metadata.vorbehaltText;
                }
            }
        }

        /// <summary>
        /// Shows the note dialog only while hinweisCheck is false. If the dialog's "don't show"
        /// choice differs, the flag is flipped and saved right away. Trace: false flag, box ticked
        /// in the dialog, flag becomes true and is saved, and later Enter events skip the note.
        /// </summary>
        private void DisplayConfiguratorNote()
        {
            if (_mRConfiguration != null && _mRConfiguration.MonatsReportingData != null && _mRConfiguration.MonatsReportingData.KopfDaten != null && _mRConfiguration.MonatsReportingData.KopfDaten.metadata != null && !_mRConfiguration.MonatsReportingData.KopfDaten.metadata.hinweisCheck)
            {
                ConfiguratorNote configuratorNote = new ConfiguratorNote();
                configuratorNote.ShowDialog();
                if (_mRConfiguration.MonatsReportingData.KopfDaten.metadata.hinweisCheck != configuratorNote.GetCheckNotShow())
                {
                    _mRConfiguration.MonatsReportingData.KopfDaten.metadata.hinweisCheck = !_mRConfiguration.MonatsReportingData.KopfDaten.metadata.hinweisCheck;
                    ConfiguratorHelper.SaveMetadata(_mRConfiguration.MonatsReportingData.KopfDaten.metadata, (uint)_mRConfiguration.MandantNr, _mRConfiguration.IsKanzlei, _mRConfiguration.IsDorrinex);
                }
            }
        }

        /// <summary>
        /// Adds one child node and folds its check state into the caller's running all-checked
        /// flag. The ID column holds the position's GetHashCode as a string. GetNotSelectedNode,
        /// GetSelected and the selection helpers match on that string, so the hash must stay the
        /// same between building the tree and looking it up.
        /// </summary>
        private bool SetNode(Auswertungsposition auswertungsPosition, TreeListNode parentNode, bool allChildNodesChecked, bool nodeVisible)
        {
            // A non-empty CustomizeName replaces PositionName in the tree; null or empty falls
            // back to PositionName.
            var name = auswertungsPosition.CustomizeName != null && auswertungsPosition.CustomizeName.Length > 0 ? auswertungsPosition.CustomizeName : auswertungsPosition.PositionName;

            var childNode = auswertungsTreeList.AppendNode(new object[] { name, auswertungsPosition.GetHashCode().ToString() }, parentNode.Id);
            childNode.Checked = auswertungsPosition.Checked;
            childNode.Visible = nodeVisible;

            // Once false, the flag stays false. Trace: children checked true, false, true give
            // true, then false, then false.
            if (allChildNodesChecked)
            {
                allChildNodesChecked = auswertungsPosition.Checked;
            }
            return allChildNodesChecked;
        }

        /// <summary>
        /// Replaces the evaluation list with the one from ConfiguratorSaver, which carries the
        /// saved check states. An empty list skips the call and stays as it is.
        /// </summary>
        private void GetSavesAuswertungen()
        {
            if (_mRConfiguration.MonatsReportingData.Auswertungen.Count > 0)
            {
                ConfiguratorSaver configuratorSaver = new ConfiguratorSaver();
                _mRConfiguration.MonatsReportingData.Auswertungen = configuratorSaver.GetSavedCheckedAuswertungen((uint)_mRConfiguration.MandantNr, _mRConfiguration.IsKanzlei, _mRConfiguration.IsDorrinex, _mRConfiguration.MonatsReportingData.Auswertungen, _connection);
            }
        }

        /// <summary>
        /// Copies the tree's check states into the positions' Checked properties and reports
        /// whether any position ended up checked. The given list is changed in place and returned
        /// as the pair's value. Each evaluation uses Positionen or PositionenHochrechnung by the
        /// same priority as SetTreeList.
        /// </summary>
        private KeyValuePair<bool, List<global::Business.Beratung.VisualReports.Model.Auswertung>> GetSelected(List<global::Business.Beratung.VisualReports.Model.Auswertung> auswertungen)
        {
            var nodeList = GetNotSelectedNode(auswertungsTreeList);
            bool isChecked = false;

            foreach (var auswertung in auswertungen)
            {
                if (auswertung.Positionen != null && auswertung.Positionen.Count > 0)
                {
                    foreach (var position in auswertung.Positionen)
                    {
                        // Looks the position up by evaluation UUID and position hash, the same
                        // pair that SetTreeList wrote into the ID column and GetNotSelectedNode
                        // collects.
                        position.Checked = ConfiguratorHelper.GetNotCheckedProperty(auswertung.UUID, position.GetHashCode().ToString(), nodeList);
                        if (!isChecked && position.Checked)
                        {
                            isChecked = true;
                        }
                    }
                }
                else if (auswertung.PositionenHochrechnung != null && auswertung.PositionenHochrechnung.Count > 0)
                {
                    foreach (var position in auswertung.PositionenHochrechnung)
                    {
                        position.Checked = ConfiguratorHelper.GetNotCheckedProperty(auswertung.UUID, position.GetHashCode().ToString(), nodeList);
                        if (!isChecked && position.Checked)
                        {
                            isChecked = true;
                        }
                    }
                }
            }
            return new KeyValuePair<bool, List<global::Business.Beratung.VisualReports.Model.Auswertung>>(isChecked, auswertungen);
        }

        /// <summary>
        /// Goes through roots and their direct children only, and returns (root ID, child ID) for
        /// every unchecked child. A root's own check state is ignored, so an evaluation is excluded
        /// only through its children.
        /// </summary>
        private List<KeyValuePair<string, string>> GetNotSelectedNode(TreeList treeList)
        {
            var enumerator = treeList.Nodes.GetEnumerator();
            var column = treeList.Columns["ID"];
            List<KeyValuePair<string, string>> keyValues = new List<KeyValuePair<string, string>>();
            while (enumerator.MoveNext())
            {
                var current = (TreeListNode)enumerator.Current;
                var parentId = current.GetDisplayText(column);
                var childEnumerator = current.Nodes.GetEnumerator();
                while (childEnumerator.MoveNext())
                {
                    var node = (TreeListNode)childEnumerator.Current;
                    if (!node.Checked)
                    {
                        var childId = node.GetDisplayText(column);
                        keyValues.Add(new KeyValuePair<string, string>(parentId, childId));
                    }
                }
            }
            return keyValues;
        }

        /// <summary>
        /// Adds every descendant of parentNode to the list, each node before its own children, by
        /// recursing into nodes that have children.
        /// </summary>
        private void GetChildNodes(TreeListNode parentNode, List<TreeListNode> list)
        {
            if (parentNode.Nodes.Count > 0)
            {
                foreach (TreeListNode node in parentNode.Nodes)
                {
                    list.Add(node);
                    if (node.Nodes.Count > 0)
                    {
                        GetChildNodes(node, list);
                    }
                }
            }
        }

        /// <summary>
        /// The non-Dorrinex full view shows the complete data and ignores unchecked tree nodes;
        /// every other case leaves unchecked nodes out. The written file is remembered so
        /// DeleteGeneratedFile can remove it.
        /// </summary>
        public void CreateVorschau()
        {
            if (_mRConfiguration != null)
            {
                // The filtered JSON leaves out unchecked positions, while the complete JSON below
                // ignores the tree. The complete one is used only in the full view when IsDorrinex
                // is false.
                string dorrinexDirectory = ConfiguratorHelper.GetDorrinexDestination();
                string jsonString = ConfiguratorHelper.GetDataMonatsreportingJson(_mRConfiguration, GetNotSelectedNode(auswertungsTreeList));
                string jsonStringComplete = ConfiguratorHelper.GetDataMonatsreportingJson(_mRConfiguration);
                if (!_mRConfiguration.IsDorrinex)
                {
                    if (_viewMode == MobileReportView.full)
                    {
                        splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
                        jsonString = jsonStringComplete;
                    }
                    else
                    {
                        splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;
                    }
                }
                // A null JSON writes nothing and leaves the current preview as it was.
                if (jsonString != null)
                {
                    // The app folder is created if it is missing, and the file always has the same
                    // name. Each preview therefore overwrites the previous data before the web
                    // view loads it with the current language suffix.
                    string filePath = ConfiguratorHelper.CheckFolderExistReturnPath(dorrinexDirectory + Constants.MobileReportsAppPath()) + Constants.MobileReportsFilename();
                    ConfiguratorHelper.WriteStringToFile(filePath, jsonString);
                    _generatedFile = filePath;
                    _webViewControl.Navigate(dorrinexDirectory, _mobileReportAngularMor, filePath, GetLanguage());
                }
            }
        }

        /// <summary>
        /// Shows a file that already exists without writing or recording it, so DeleteGeneratedFile
        /// will not remove it.
        /// </summary>
        public void CreateForExistingFile(string file)
        {
            string dorrinexDirectory = ConfiguratorHelper.GetDorrinexDestination();
            _webViewControl.Navigate(dorrinexDirectory, _mobileReportAngularMor, file, GetLanguage());
        }

        /// <summary>
        /// Shows a presentation preview in the same web view. The presentation is stored for
        /// language changes, CSV import and export are disabled and the tab headers are hidden. The
        /// data goes to a separate file name, but _generatedFile still moves to it.
        /// </summary>
        public void CreateJaPPreview(JahresabschlussPraesentation jahresabschlussPraesentation)
        {
            if (jahresabschlussPraesentation != null || _jahresabschlussPraesentation != null)
            {
                _jahresabschlussPraesentation = jahresabschlussPraesentation;
                string dorrinexDirectory = ConfiguratorHelper.GetDorrinexDestination();
                string jsonString = ConfiguratorHelper.GetJsonFromJap(_jahresabschlussPraesentation);
                bbExportCSV.Enabled = false;
                bbImportCSV.Enabled = false;
                xtraTabConfiguration.ShowTabHeader = DefaultBoolean.False;

                // Only the akte view hides the tree panel and the menu bar; other views keep the
                // current layout.
                if (_viewMode == MobileReportView.akte)
                {
                    splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
                    menuBar.Visible = false;
                }

                if (jsonString != null)
                {
                    string filePath = ConfiguratorHelper.CheckFolderExistReturnPath(dorrinexDirectory + Constants.MobileReportsAppPath()) + Constants.MobileReportsJapFilename();
                    ConfiguratorHelper.WriteStringToFile(filePath, jsonString);
                    _generatedFile = filePath;
                    _webViewControl.Navigate(dorrinexDirectory, _mobileReportAngularMor, filePath, GetLanguage());
                }
            }
        }

        /// <summary>
        /// Query suffix added to the preview URL. English gives "&amp;lang=en"; every other
        /// language gives an empty string, so the page uses its default.
        /// </summary>
        private string GetLanguage()
        {
            if (_selectedLanguage == MobileReportLanguage.en)
            {
                return "&lang=en";
            }
            return "";
        }

        /// <summary>
        /// Returns the same filtered JSON the preview uses, without writing a file, or null when no
        /// configuration is loaded. Unlike CreateVorschau, it never switches to the complete data
        /// in the full view.
        /// </summary>
        public string GetConfigureJSON()
        {
            string jsonString = null;
            if (_mRConfiguration != null)
            {
                jsonString = ConfiguratorHelper.GetDataMonatsreportingJson(_mRConfiguration, GetNotSelectedNode(auswertungsTreeList));
            }
            return jsonString;
        }

        /// <summary>
        /// Cascaded check/uncheck of Tree Nodes 
        /// </summary>
        private void auswertungsTreeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            TreeListNode node = e.Node;
            // BeforeCheckNode runs before the toggle, so Checked is still the old state.
            // Unchecking therefore clears all descendants and checking sets them all in advance.
            if (node.Checked)
            {
                node.UncheckAll();
            }
            else
            {
                node.CheckAll();
            }

            // Walks up to the root and recomputes each ancestor from its direct children:
            // Unchecked if any child is unchecked, otherwise Checked.
            while (node.ParentNode != null)
            {
                node = node.ParentNode;
                if (OneOfChildsIsNotChecked(node))
                {
                    node.CheckState = CheckState.Unchecked;
                }
                else
                {
                    node.CheckState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// True if any direct child is exactly Unchecked; Indeterminate children count as checked.
        /// A node with no children returns false, so it is set Checked.
        /// </summary>
        private bool OneOfChildsIsNotChecked(TreeListNode node)
        {
            bool checkState = false;
            foreach (TreeListNode child in node.Nodes)
            {
                if (child.CheckState == CheckState.Unchecked)
                {
                    checkState = true;
                }
            }
            return checkState;
        }

        private void auswertungsTreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Everytime an child node is set to unchecked, the parent is unchecked.
            if (!e.Node.Checked && e.Node.ParentNode != null)
            {
                e.Node.ParentNode.Checked = e.Node.Checked;
            }


            // After the check change, the profile combo and the projection check box are brought
            // in line with this node, and then the new check state is saved.
            global::DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = e.Node;
            if (selectedNode != null)
            {
                var column = auswertungsTreeList.Columns["ID"];
                string id = (string)selectedNode.GetValue(column);

                var nodeList = GetNotSelectedNode(auswertungsTreeList);
                
                // Only nodes that ConfiguratorHelper marks as profile-relevant switch the profile
                // combo.
                if (ConfiguratorHelper.IsEntnahmeOrErfolgsrechnung(id))
                {
                    SetComboBoxItemText(id, selectedNode.Checked);
                }

                if (ConfiguratorHelper.IsWWWBWA(_mRConfiguration, id) && ConfiguratorHelper.GetHochrechnungAuswertung(_mRConfiguration) != null)
                {
                    checkBoxWWWBWA.Checked = ConfiguratorHelper.GetHochrechnungsAuswertungCheck(_mRConfiguration, nodeList);
                }

                // Every check change is saved at once through ConfiguratorSaver; nothing waits for
                // the Save button.
                SavePositions();
            }
        }
        /// <summary>
        /// Writes the selected profile into metadata before comparing, so a profile change alone
        /// counts as a change. Yes saves and returns Yes, Cancel returns Cancel, and No or no
        /// change returns OK. GetUploadMoR continues only on OK.
        /// </summary>
        public DialogResult CloseConfiguration()
        {
            if (_mRConfiguration != null)
            {
                _mRConfiguration.MonatsReportingData.KopfDaten.metadata.variante = comboBoxEditProfile.SelectedItem.ToString();
                if (ConfiguratorHelper.ConfigurationHasChanged(_oldConfiguration, _mRConfiguration))
                {
                    switch (MessageBox.Show("Möchten Sie Ihre Änderungen speichern?", "Mobile Reports Konfigurator", MessageBoxButtons.YesNoCancel))
                    {
                        case DialogResult.Cancel:
                            return DialogResult.Cancel;
                        case DialogResult.Yes:
                            SaveConfiguration();
                            return DialogResult.Yes;
                    }
                }
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// Replaces the report data with evaluations read from a fixed file path and rebuilds the
        /// tree.
        /// </summary>
        private void ImportTestData()
        {
            if (_mRConfiguration == null)
            {
                _mRConfiguration = new MRConfiguration();
            }
            _mRConfiguration.MonatsReportingData = new Model.MonatsReporting();
            _mRConfiguration.MonatsReportingData.Auswertungen = ConfiguratorHelper.DeserializeFileObject(@"D:\MobileApps\Products\MobileReports\test.xml");
            SetTreeList();
        }

        /// <summary>
        /// Replaces the whole MonatsReporting with a fresh object that has only the imported
        /// evaluations; header data is not carried over. Cancelling the dialog changes nothing.
        /// </summary>
        private void ImportData()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML |*.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (_mRConfiguration == null)
                {
                    _mRConfiguration = new MRConfiguration();
                }
                _mRConfiguration.MonatsReportingData = new Model.MonatsReporting();
                _mRConfiguration.MonatsReportingData.Auswertungen = ConfiguratorHelper.DeserializeFileObject(openFileDialog.FileName);
                SetTreeList();
            }
        }

        /// <summary>
        /// GetSelected first copies the tree's check states into the positions, so the exported XML
        /// reflects the current check boxes.
        /// </summary>
        private void ExportData()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "XML | *.xml";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var xmlString = ConfiguratorHelper.SerializeObjectXML(GetSelected(_mRConfiguration.MonatsReportingData.Auswertungen).Value);
                ConfiguratorHelper.WriteStringToFile(saveFileDialog.FileName, xmlString);
            }
        }

        /// <summary>
        /// Writes a translation list. It starts with one header row, then the monthly report
        /// positions without duplicate POIDs, then the annual presentation positions. Fields are
        /// separated by semicolons.
        /// </summary>
        private void ExportTranslationsCSV()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "csv | *.csv";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var dataMonatsreporting = new DataMonatsreporting();
                List<global::Business.Beratung.VisualReports.Model.Auswertung> auswertungsList = new List<global::Business.Beratung.VisualReports.Model.Auswertung>();
                auswertungsList = dataMonatsreporting.GetAllMonatsreportDescription();

                string csvString = String.Format("Kennzahl;Quelle;Poeditor;German term;English tranlation;Individuelle Bezeichnung") + Environment.NewLine;
                csvString += WriteStringFromAuswertungsPosition(GetFilteredPosition(auswertungsList));

                var weldeviaJAP = new Business.WeldeViaAbschlussPraesentation();
                List<JahresabschlussAuswertung> jahresabschlussAuswertungs = new List<JahresabschlussAuswertung>();
                jahresabschlussAuswertungs = weldeviaJAP.GetJapDescription();
                csvString += WriteStringFromAuswertungsPosition(GetFilteredAuswertung(jahresabschlussAuswertungs));

                ConfiguratorHelper.WriteStringToFile(saveFileDialog.FileName, csvString);
            }
        }

        /// <summary>
        /// Writes the settings CSV. Only positions that are unchecked or have a custom name get a
        /// row, plus a ".neg" row when a negative label exists. The eight fields follow the header
        /// order. Example: Schema 1 and PositionNr 20 give the key KZ.1.20.
        /// </summary>
        public void ExportCSV()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "csv | *.csv";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string csvString = String.Format("Kennzahl;Quelle;Auswertungs-ID;Position-Hash;POID;Ausgewählt;Bezeichnung;Individuelle Bezeichnung") + Environment.NewLine;
                csvString += WriteStringFromAuswertung(GetSavedSettings());
                ConfiguratorHelper.WriteStringToFile(saveFileDialog.FileName, csvString);
            }
        }

        /// <summary>
        /// Builds the settings base list from every report description, overlaid with the saved
        /// check states. Evaluations in the current configuration, with tree check states applied,
        /// then replace the entries with the same UUID.
        /// </summary>
        private List<Auswertung> GetSavedSettings()
        {
            var dataMonatsreporting = new DataMonatsreporting();
            List<Auswertung> auswertungsList = new List<Auswertung>();
            auswertungsList = dataMonatsreporting.GetAllMonatsreportDescription();
            ConfiguratorSaver configuratorSaver = new ConfiguratorSaver();
            var savedSettings = configuratorSaver.GetSavedCheckedAuswertungen((uint)_mRConfiguration.MandantNr, _mRConfiguration.IsKanzlei, _mRConfiguration.IsDorrinex, auswertungsList, _connection);
            return CopyReporting(GetSelected(_mRConfiguration.MonatsReportingData.Auswertungen).Value, savedSettings);
        }

        /// <summary>
        /// ExtracTranslations is called even when the dialog is cancelled, and then gets an empty
        /// list.
        /// </summary>
        private void ImportTranslationCSV()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "csv | *.csv";
            List<Translation> translations = new List<Translation>();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                translations = ConfiguratorHelper.ReadCSVFile(openFileDialog.FileName);
            }
            ConfiguratorHelper.ExtracTranslations(translations);
        }

        /// <summary>
        /// Reads the CSV against the full saved-settings list, copies the result over the current
        /// evaluations by UUID and rebuilds the tree. Nothing is saved until the user saves or
        /// changes a check box.
        /// </summary>
        public void ImportCSV()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "csv | *.csv";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<Auswertung> auswertungens = new List<Auswertung>();
                auswertungens = ConfiguratorHelper.ReadSettingsCSVFile(openFileDialog.FileName, GetSavedSettings());
                _mRConfiguration.MonatsReportingData.Auswertungen = CopyReporting(auswertungens, _mRConfiguration.MonatsReportingData.Auswertungen);
                SetTreeList();
            }
        }

        /// <summary>
        /// Each destination entry whose UUID equals a source entry's UUID is replaced by that
        /// source object. The destination list is changed in place and its order is kept, and
        /// sources without a match are dropped. Example: source B and destination A, B, C give A,
        /// the source's B, C.
        /// </summary>
        private static List<Auswertung> CopyReporting(List<Auswertung> sourceReports, List<Auswertung> destinationReports)
        {
            sourceReports.ForEach(sourceReport =>
            {
                List<Auswertung> result = destinationReports.FindAll(report => report.UUID.Equals(sourceReport.UUID));
                if (result.Count > 0)
                {
                    result.ForEach(report =>
                    {
                        int index = destinationReports.IndexOf(report);
                        destinationReports[index] = sourceReport;
                    }
                    );
                }
            });
            return destinationReports;
        }

        private void MergeTranslationCSV()
        {
            ConfiguratorHelper.MergeTranslation();
        }

        /// <summary>
        /// Keeps the first position for each POID, checking every kept entry for each candidate.
        /// The Art of each kept position is overwritten with its evaluation's Art, so the input
        /// objects are changed.
        /// </summary>
        private List<Auswertungsposition> GetFilteredPosition(List<Auswertung> auswertungen)
        {
            List<Auswertungsposition> auswertungspositions = new List<Auswertungsposition>();
            if (auswertungen != null && auswertungen.Count > 0)
            {
                foreach (var auswertung in auswertungen)
                {
                    if (auswertung.Positionen != null && auswertung.Positionen.Count > 0)
                    {
                        foreach (var position in auswertung.Positionen)
                        {
                            bool positionExist = false;
                            foreach (var definedPosition in auswertungspositions)
                            {
                                if (position.POID == definedPosition.POID)
                                {
                                    positionExist = true;
                                }
                            }
                            if (!positionExist)
                            {
                                // Damit in der Übersetzungsdatei nachvollzogen werden kann, dass es sich hier um Auswertungstypenpositionen handelt, wird deren Typ im Feld Art gespeichert
                                position.Art = auswertung.Art;
                                auswertungspositions.Add(position);
                            }
                        }
                    }
                }
            }
            return auswertungspositions;
        }

        /// <summary>
        /// Only Positionen are written; projection positions never appear in the settings CSV.
        /// Signs are removed from both names with GetStringWithoutSign.
        /// </summary>
        private string WriteStringFromAuswertung(List<Auswertung> auswertungen)
        {
            string csvString = "";
            foreach (var auswertung in auswertungen)
            {
                foreach (var position in auswertung.Positionen)
                {
                    if (position.Checked == false || (position.CustomizeName != null && position.CustomizeName.Length > 0))
                    {
                        csvString += string.Format("KZ.{1}.{2};{3};{6};{7};{8};{4};{0};{5}", position.PositionName.GetStringWithoutSign(position.SignString), position.Schema, position.PositionNr, position.Art, position.Checked, position.CustomizeName.GetStringWithoutSign(position.SignString),auswertung.UUID, position.GetHashCode() , position.POID) + Environment.NewLine;
                        if (position.NegativBezeichnung != null && position.NegativBezeichnung.Length > 0)
                        {
                            csvString += string.Format("KZ.{1}.{2}.neg;{3};{6};{7};{8};{4};{0};{5}", position.NegativBezeichnung.GetStringWithoutSign(position.SignString), position.Schema, position.PositionNr, position.Art, position.Checked, position.CustomizeName.GetStringWithoutSign(position.SignString), auswertung.UUID, position.GetHashCode(), position.POID) + Environment.NewLine;
                        }
                    }
                }
            }
            return csvString;
        }
        /// <summary>
        /// Row layout is key KZ.schema.nr, Art, POID, name, custom name, with a ".neg" row added
        /// when a negative label exists.
        /// </summary>
        private string WriteStringFromAuswertungsPosition(List<Auswertungsposition> positionen)
        {
            string csvString = "";
            foreach (var position in positionen)
            {
                csvString += string.Format("KZ.{1}.{2};{3};{4};{0};{5}", position.PositionName.GetStringWithoutSign(position.SignString), position.Schema, position.PositionNr, position.Art, position.POID, position.CustomizeName.GetStringWithoutSign(position.SignString)) + Environment.NewLine;
                if(position.NegativBezeichnung != null && position.NegativBezeichnung.Length>0)
                {
                    csvString += string.Format("KZ.{1}.{2}.neg;{3};{4};{0};{5}", position.NegativBezeichnung.GetStringWithoutSign(position.SignString), position.Schema, position.PositionNr, position.Art, position.POID, position.CustomizeName.GetStringWithoutSign(position.SignString)) + Environment.NewLine;
                }
            }
            return csvString;
        }

        /// <summary>
        /// Collects presentation positions and their sub-positions, skipping any whose Schema,
        /// PositionNr, PositionName and Art match an entry already kept. It then adds positions
        /// referenced by the overview sections Top, Middle, Bottom and the flattened
        /// OverviewDetails.
        /// </summary>
        private List<Auswertungsposition> GetFilteredAuswertung(List<JahresabschlussAuswertung> jahresabschlussAuswertungs)
        {
            List<Auswertungsposition> filteredPositions = new List<Auswertungsposition>();

            foreach (var jahresabschlussAuswertung in jahresabschlussAuswertungs)
            {
                foreach (var position in jahresabschlussAuswertung.DataSource)
                {
                    bool positionExist = false;
                    foreach (var definedPosition in filteredPositions)
                    {
                        if (position.Schema == definedPosition.Schema && position.PositionNr == definedPosition.PositionNr && position.PositionName == definedPosition.PositionName && position.Art == definedPosition.Art)
                        {
                            positionExist = true;
                        }
                    }
                    if (!positionExist)
                    {
                        // Damit in der Übersetzungsdatei nachvollzogen werden kann, dass es sich hier um Auswertungstypenpositionen handelt, wird deren Typ im Feld Art gespeichert
                        position.Art = jahresabschlussAuswertung.Art;
                        filteredPositions.Add(position);
                    }

                    //unterPositionen
                    if (position.UnterPositionen != null && position.UnterPositionen.Count > 0)
                    {
                        foreach (var unterPosition in position.UnterPositionen)
                        {
                            bool unterPositionExist = false;
                            foreach (var definedPosition in filteredPositions)
                            {
                                if (unterPosition.Schema == definedPosition.Schema && unterPosition.PositionNr == definedPosition.PositionNr && unterPosition.PositionName == definedPosition.PositionName && unterPosition.Art == definedPosition.Art)
                                {
                                    unterPositionExist = true;
                                }
                            }
                            if (!unterPositionExist)
                            {
                                unterPosition.Art = jahresabschlussAuswertung.Art;
                                filteredPositions.Add(unterPosition);
                            }
                        }
                    }
                }
            }

            // Runs after every data source has been collected, so overview details can match
            // positions from any presentation.
            foreach (var jahresabschlussAuswertung in jahresabschlussAuswertungs)
            {
                getPositionFromDetails(ref filteredPositions, jahresabschlussAuswertung.Overview.Top, jahresabschlussAuswertung.Art);
                getPositionFromDetails(ref filteredPositions, jahresabschlussAuswertung.Overview.Middle, jahresabschlussAuswertung.Art);
                getPositionFromDetails(ref filteredPositions, jahresabschlussAuswertung.Overview.Bottom, jahresabschlussAuswertung.Art);
                getPositionFromDetails(ref filteredPositions, getDetailsFromOverview(jahresabschlussAuswertung.Overview.OverviewDetails), jahresabschlussAuswertung.Art);
            }

            return filteredPositions;
        }

        /// <summary>
        /// Concatenates the Details of each OverviewDetails entry in order; an empty input gives an
        /// empty list.
        /// </summary>
        private List<Details> getDetailsFromOverview(List<OverviewDetails> overviewDetails)
        {
            List<Details> detailsList = new List<Details>();
            foreach (var item in overviewDetails)
            {
                detailsList.AddRange(item.Details);
            }

            return detailsList;
        }

        /// <summary>
        /// Compares each detail with every collected position by Schema and position number, and a
        /// match takes the given Art. A detail whose ReplaceName is empty or equal to the position
        /// name counts as already present. A different ReplaceName overwrites that position's name.
        /// </summary>
        private void getPositionFromDetails(ref List<Auswertungsposition> result, List<Details> details, string auswertungsArt)
        {
            foreach (var detailItem in details)
            {
                var positionExist = false;
                Auswertungsposition foundPosition = new Auswertungsposition();

                foreach (var resultItem in result)
                {
                    string positionName = resultItem.PositionName;
                    if (detailItem.ReplaceName != null && detailItem.ReplaceName.Length > 0 && detailItem.ReplaceName != resultItem.PositionName)
                    {
                        positionName = detailItem.ReplaceName;
                    }
                    if (detailItem.Schema == resultItem.Schema && detailItem.Positionsnummer == resultItem.PositionNr)
                    {
                        foundPosition = resultItem;
                        foundPosition.Art = auswertungsArt;
                        if (positionName == resultItem.PositionName)
                        {
                            // Schreibe nichts
                            positionExist = true;
                        }
                        else
                        {
                            foundPosition.PositionName = positionName;
                            positionExist = false;
                        }
                    }
                }
                if (!positionExist)
                {
                    result.Add(foundPosition);
                }
            }
        }

        private string getStringFromJahresabschlussAuswertung(List<JahresabschlussAuswertung> auswertungen)
        {
            return new System.Text.StringBuilder().ToString();
        }

        /// <summary>
        /// Copies the tree's check states into the positions, then saves. The evaluations are
        /// stored only when at least one position is checked. The Vorbehaltstext flag and the
        /// selected profile go into the metadata, and a fresh snapshot makes CloseConfiguration see
        /// no change.
        /// </summary>
        public void SaveConfiguration()
        {
            if (_mRConfiguration != null)
            {
                var result = GetSelected(_mRConfiguration.MonatsReportingData.Auswertungen);
                if (result.Key)
                {
                    ConfiguratorSaver configuratorSaver = new ConfiguratorSaver();
                    configuratorSaver.SaveAuswertungen((uint)_mRConfiguration.MandantNr, _mRConfiguration.IsKanzlei, _mRConfiguration.IsDorrinex, result.Value, _connection);
                }
                if (_mRConfiguration.MonatsReportingData.KopfDaten.metadata != null)
                {
                    _mRConfiguration.MonatsReportingData.KopfDaten.metadata.vorbehaltText = checkBoxVorbehaltstext.Checked;
                    // Throws if the profile combo has no value, because EditValue is read with
                    // ToString.
                    _mRConfiguration.MonatsReportingData.KopfDaten.metadata.variante = comboBoxEditProfile.EditValue.ToString();
                    ConfiguratorHelper.SaveMetadata(_mRConfiguration.MonatsReportingData.KopfDaten.metadata, (uint)_mRConfiguration.MandantNr, _mRConfiguration.IsKanzlei, _mRConfiguration.IsDorrinex);
                }
                UpdateDefaultConfiguration(_mRConfiguration);
            }
        }

        /// <summary>
        /// Goes through CloseConfiguration, so the user may be asked about unsaved changes. Data is
        /// returned only when that gives OK, meaning nothing changed or the user chose No.
        /// </summary>
        public MonatsReporting GetUploadMoR()
        {
            if (_mRConfiguration != null && CloseConfiguration() == DialogResult.OK)
            {
                return ConfiguratorHelper.GetDataMonatsreporting(_mRConfiguration).Data;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the live object that this control keeps changing, not a copy.
        /// </summary>
        public MRConfiguration GetConfiguration()
        {
            return _mRConfiguration;
        }

        #region Eventhandler
        private void barButtonItemImportieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportData();
        }

        private void barButtonItemExportieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportData();
        }

        private void vorschau_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Requires exactly Ctrl and Shift with no other modifier; then the status form opens
            // instead of the preview being rebuilt.
            if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
            {
                ShowCheckedStatus();
            }
            else
            {
                CreateVorschau();
            }
        }

        private void speichernBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveConfiguration();
        }

        private void dropImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportData();
        }

        private void dropExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportData();
        }

        private void dropView_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateVorschau();
        }

        private void dropSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveConfiguration();
        }

        /// <summary>
        /// A child node keeps its parent's UUID and selects that evaluation in the combo; a root
        /// node looks the evaluation up by its own ID. Leaf nodes, including childless roots, fill
        /// the side panel, and nodes with children clear it.
        /// </summary>
        private void auswertungsTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeListNode selectedNode = e.Node;
            if (selectedNode != null)
            {
                TreeListColumn column = auswertungsTreeList.Columns["ID"];
                string id = (string)selectedNode.GetValue(column);
                if (_mRConfiguration != null)
                {
                    if (selectedNode.ParentNode != null)
                    {
                        TreeListNode parentNode = selectedNode.ParentNode;
                        // Stored here for later use by GetSelectedPosition and SavePositions.
                        _selectedAuswertungsUuid = (string)parentNode.GetValue(column);
                        var item = ConfiguratorHelper.GetAuswertungWithID(_selectedAuswertungsUuid, _mRConfiguration.MonatsReportingData.Auswertungen);
                        if (item != null)
                        {
                            comboBoxAuswertung.SelectedItem = item;
                        }
                    }
                    else
                    {
                        Auswertung selectedAuswertung = GetSelectedAuswertung();
                        if (selectedAuswertung != null)
                        {
                            comboBoxAuswertung.SelectedItem = selectedAuswertung;
                        }
                    }

                    if (!selectedNode.HasChildren)
                    {
                        SetDetailsEditorPanel(GetSelectedPosition());
                    }
                    else
                    {
                        ClearEditorPanel();
                    }
                }

            }
        }

        /// <summary>
        /// Null leaves both the panel and _selectedAuswertungsposition as they were. Setting the
        /// custom-name box raises its TextChanged handler when the text changes. With non-empty
        /// text, that handler writes the name back and rebuilds the tree.
        /// </summary>
        private void SetDetailsEditorPanel(Auswertungsposition auswertungsposition)
        {
            if (auswertungsposition != null)
            {
                _selectedAuswertungsposition = auswertungsposition;
                tEKennzahl.Text = auswertungsposition.Schema.ToString();
                tEPositionsnummer.Text = auswertungsposition.PositionNr.ToString();
                rTBPosName.Text = auswertungsposition.PositionName;
                rTBCustomizeName.Text = auswertungsposition.CustomizeName;
            }
        }

        /// <summary>
        /// Clearing the custom-name box raises TextChanged, but its handler ignores empty text.
        /// </summary>
        private void ClearEditorPanel()
        {
            tEKennzahl.Text = "";
            tEPositionsnummer.Text = "";
            rTBPosName.Text = "";
            rTBCustomizeName.Text = "";
        }

        /// <summary>
        /// Copies the editor tab's fields into the selected position and rebuilds the tree.
        /// Convert.ToInt32 throws on empty or non-numeric text, so callers validate first. The
        /// casts need the combos to hold the enum and boolean items added in
        /// InitializeComboBoxDaten.
        /// </summary>
        private void SavePosition()
        {
            if (_selectedAuswertungsposition != null)
            {
                int parentNodeID = auswertungsTreeList.FocusedNode.ParentNode.Id.GetHashCode();
                _selectedAuswertungsposition.PositionName = textEditName.Text;
                _selectedAuswertungsposition.PositionNr = Convert.ToInt32(textEditPositionNr.Text);
                _selectedAuswertungsposition.Schema = Convert.ToInt32(textEditKeyScheme.Text);
                _selectedAuswertungsposition.QuoteNr = Convert.ToInt32(textEditKeyPercent.Text);
                _selectedAuswertungsposition.PositionNrMonat = Convert.ToInt32(textEditKeyMonthly.Text);
                _selectedAuswertungsposition.decimalAwayfromZero = Convert.ToInt32(textEditDecimal.Text);
                _selectedAuswertungsposition.FormattingString = comboBoxFormatting.SelectedItem.ToString();
                _selectedAuswertungsposition.Tendency = (Operatoren)comboBoxTendency.SelectedItem;
                _selectedAuswertungsposition.type = (DisplayType)comboBoxDisplay.SelectedItem;
                _selectedAuswertungsposition.Prozent = (Boolean)comboBoxPercentage.SelectedItem;
                _selectedAuswertungsposition.MonatsUebersicht = (Boolean)comboBoxMonthly.SelectedItem;
                _selectedAuswertungsposition.ProzentwertAusblenden = (Boolean)comboBoxNoHide.SelectedItem;
                _selectedAuswertungsposition.Checked = checkEditShow.Checked;
                _selectedAuswertungsposition.CustomizeName = rTBCustomizeName.Text;

                SetTreeList();
            }
        }

        /// <summary>
        /// labelIdValue is compared with the position's hash string. When they match, the position
        /// is validated and saved. Otherwise a blank node is first appended under the focused
        /// node's parent. Either way the focus is restored afterwards with offset 0.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            TreeListNode selectedNode = auswertungsTreeList.FocusedNode;

            if (_selectedAuswertungsposition.GetHashCode().ToString() == labelIdValue.Text)
            {
                // Value Validation
                if (dxValidationProvider1.Validate())
                {
                    SavePosition();
                }
            }
            else
            {
                auswertungsTreeList.AppendNode(new Auswertungsposition(), auswertungsTreeList.FocusedNode.ParentNode.Id);

                // Value Validation
                if (dxValidationProvider1.Validate())
                {
                    SavePosition();
                }
            }
            ExpandAndFocusNode(0, selectedNode);
        }

        /// <summary>
        /// Saves nothing unless validation passes, an evaluation is selected and it has a
        /// Positionen list. The new position is appended to the end of that list and the tree is
        /// rebuilt.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            var selectedAuswertung = (Auswertung)comboBoxAuswertung.SelectedItem;
            if (dxValidationProvider1.Validate() && comboBoxAuswertung.SelectedIndex != -1 && selectedAuswertung.Positionen != null)
            {
                Auswertungsposition newPosition = new Auswertungsposition();
                newPosition.PositionName = textEditName.Text;
                newPosition.PositionNr = Convert.ToInt32(textEditPositionNr.Text);
                newPosition.Schema = Convert.ToInt32(textEditKeyScheme.Text);
                newPosition.QuoteNr = Convert.ToInt32(textEditKeyPercent.Text);
                newPosition.PositionNrMonat = Convert.ToInt32(textEditKeyMonthly.Text);
                newPosition.decimalAwayfromZero = Convert.ToInt32(textEditDecimal.Text);
                newPosition.Formatierung = comboBoxFormatting.SelectedItem.ToString();
                newPosition.Tendency = (Operatoren)comboBoxTendency.SelectedItem;
                newPosition.type = (DisplayType)comboBoxDisplay.SelectedItem;
                newPosition.Prozent = (Boolean)comboBoxPercentage.SelectedItem;
                newPosition.MonatsUebersicht = (Boolean)comboBoxMonthly.SelectedItem;
                newPosition.NieAusblenden = (Boolean)comboBoxNoHide.SelectedItem;
                newPosition.Checked = checkEditShow.Checked;

                selectedAuswertung.Positionen.Add(newPosition);
                SetTreeList();
            }
        }

        private void ButtonIndexChangeUp_Click(object sender, EventArgs e)
        {
            indexChange(-1);
        }

        private void ButtonIndexChangeDown_Click(object sender, EventArgs e)
        {
            indexChange(1);
        }

        /// <summary>
        /// GetNodeIndex gives the focused node's index among its siblings; moving up from index 0
        /// is ignored. Root nodes move evaluations, and level-1 nodes move positions within their
        /// own list. After each move the tree is rebuilt and focus follows the moved item.
        /// </summary>
        private void indexChange(int offset)
        {
            var myindex = auswertungsTreeList.GetNodeIndex(auswertungsTreeList.FocusedNode);
            if (myindex == 0 && offset < 0)
            {
                return;
            }

            if (auswertungsTreeList.FocusedNode.Level == 0)
            {
                var auswertungen = _mRConfiguration.MonatsReportingData.Auswertungen;


                // Checks the upper bound only. Example: three evaluations, index 2, offset 1: 3 is
                // not below 3, so nothing moves. Index 2, offset -1: removed at 2 and inserted at
                // 1.
                if (myindex < auswertungen.Count && offset + myindex < auswertungen.Count)
                {
                    var auswertung = GetSelectedAuswertung();
                    auswertungen.RemoveAt(myindex);
                    auswertungen.Insert(myindex + offset, auswertung);

                    SetTreeList();
                    // Focus is found again by UUID, because SetTreeList recreated every node.
                    auswertungsTreeList.FocusedNode = auswertungsTreeList.FindNodeByFieldValue("ID", auswertung.UUID);
                }

            }

            if (auswertungsTreeList.FocusedNode.Level == 1)
            {
                var auswertungsPosition = GetSelectedPosition();
                var auswertungsPositionHochrechnung = GetSelectedHochrechnung();

                var column = auswertungsTreeList.Columns["ID"];
                global::DevExpress.XtraTreeList.Nodes.TreeListNode parentOfFocussedNode = auswertungsTreeList.FocusedNode.ParentNode;
                global::DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode = auswertungsTreeList.FocusedNode;
                var auswertung = ConfiguratorHelper.GetAuswertungWithID((string)parentOfFocussedNode.GetValue(column), _mRConfiguration.MonatsReportingData.Auswertungen);

                // A hash matches either a regular position or a projection position, so normally
                // only one of these two blocks runs.
                if (auswertungsPosition != null && myindex < auswertung.Positionen.Count && offset + myindex < auswertung.Positionen.Count)
                {
                    auswertung.Positionen.RemoveAt(myindex);
                    auswertung.Positionen.Insert(myindex + offset, auswertungsPosition);

                    SetTreeList();
                    ExpandAndFocusNode(offset, focusedNode);
                }

                if (auswertungsPositionHochrechnung != null && myindex < auswertung.PositionenHochrechnung.Count && offset + myindex < auswertung.PositionenHochrechnung.Count)
                {
                    auswertung.PositionenHochrechnung.RemoveAt(myindex);
                    auswertung.PositionenHochrechnung.Insert(myindex + offset, auswertungsPositionHochrechnung);

                    SetTreeList();
                    ExpandAndFocusNode(offset, focusedNode);
                }
            }
        }

        /// <summary>
        /// Expand Element before moving it and move the treenode to visible element
        /// </summary>
        private void ExpandAndFocusNode(int offset, TreeListNode focusedNode)
        {
            // Expands the parent and focuses the node whose Id is the old Id plus offset, which is
            // the slot the moved position went to.
            var parentId = focusedNode.ParentNode.Id;
            var nodeId = focusedNode.Id;
            auswertungsTreeList.FindNodeByID(parentId).Expand();
            auswertungsTreeList.FocusedNode = auswertungsTreeList.FindNodeByID(nodeId + offset);
        }

        /// <summary>
        /// Uses the focused node's own ID as an evaluation UUID, so it finds something only when a
        /// root node is focused.
        /// </summary>
        private Auswertung GetSelectedAuswertung()
        {
            return ConfiguratorHelper.GetAuswertungWithID(GetNodeColumnID(), _mRConfiguration.MonatsReportingData.Auswertungen);
        }

        /// <summary>
        /// Matches the focused node's hash within the evaluation in _selectedAuswertungsUuid.
        /// </summary>
        private Auswertungsposition GetSelectedPosition()
        {
            return ConfiguratorHelper.GetSelectedPosition(_mRConfiguration, GetNodeColumnID(), _selectedAuswertungsUuid);
        }

        /// <summary>
        /// Looks the focused node's hash up among projection positions, without an evaluation UUID.
        /// </summary>
        private AuswertungspositionHochrechnung GetSelectedHochrechnung()
        {
            return ConfiguratorHelper.GetSelectedPositionHochrechnung(_mRConfiguration, GetNodeColumnID());
        }

        /// <summary>
        /// Needs a focused node; the ID column holds a UUID for roots and a position hash for
        /// children.
        /// </summary>
        private string GetNodeColumnID()
        {
            var focusedNode = auswertungsTreeList.FocusedNode;
            var column = auswertungsTreeList.Columns["ID"];
            return (string)focusedNode.GetValue(column);
        }

        private void buttonOpenVorbehaltstext_Click(object sender, EventArgs e)
        {
            if (_mRConfiguration != null)
            {
                Metadata metadata = new Metadata();
                if (_mRConfiguration != null
                    && _mRConfiguration.MonatsReportingData != null
                    && _mRConfiguration.MonatsReportingData.KopfDaten != null
                    && _mRConfiguration.MonatsReportingData.KopfDaten.metadata != null)
                {
                    metadata = _mRConfiguration.MonatsReportingData.KopfDaten.metadata;
                }

                // Opens the dialog with the current check box state and the office text from the
                // constructor. A non-null result replaces the configuration's Vorbehaltstext; null
                // leaves it unchanged.
                var vorbehaltText = ConfiguratorHelper.OpenVorbehaltDialog(metadata, (uint)_mRConfiguration.MandantNr, _mRConfiguration.IsKanzlei, _mRConfiguration.IsDorrinex, checkBoxVorbehaltstext.Checked, _mRConfiguration.MonatsReportingData.KopfDaten.metadata.akteVorbehaltTextKanzlei);
                if (vorbehaltText != null)
                {
                    _mRConfiguration.MonatsReportingData.Vorbehaltstext = vorbehaltText;
                }
            }
        }

        /// <summary>
        /// Modal form built from the header metadata; it is reached with Ctrl+Shift and a click on
        /// the preview button.
        /// </summary>
        public void ShowCheckedStatus()
        {
            if (_mRConfiguration != null)
            {
                StatusCheckerForm statusCheckerForm = new StatusCheckerForm(_mRConfiguration.MonatsReportingData.KopfDaten.metadata);
                statusCheckerForm.ShowDialog();
            }
        }

        private void checkBoxWWWBWA_CheckedChanged(object sender, EventArgs e)
        {
            if (_mRConfiguration != null)
            {
                // The helper returns the state actually reached, which can differ from the
                // request. The metadata first takes the requested value. When the check box is
                // then set to a different result, this handler runs again and the metadata
                // follows. Trace: check requested, helper returns false, metadata true then false.
                var result = ConfiguratorHelper.SetCheckWWWBwa(_mRConfiguration, checkBoxWWWBWA.Checked);
                _mRConfiguration.MonatsReportingData.KopfDaten.metadata.wwwBWA = checkBoxWWWBWA.Checked;
                checkBoxWWWBWA.Checked = result;
                var auswertungsHoch = ConfiguratorHelper.GetHochrechnungAuswertung(_mRConfiguration);
                if (auswertungsHoch != null)
                {
                    CheckNodeInTreeList(auswertungsHoch.UUID, result);
                }
            }
        }

        /// <summary>
        /// A profile stands for one evaluation UUID and the state it wants; choosing it checks or
        /// unchecks that node and its children.
        /// </summary>
        private void comboBoxEditProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_mRConfiguration != null)
            {
                Profile profile = (Profile)((ComboBoxEdit)sender).EditValue;
                if (profile != null)
                {
                    CheckNodeInTreeList(profile.UUID, profile.Selected);
                }
            }
        }

        /// <summary>
        /// Moves the focus to the node with that ID, so FocusedNodeChanged also refreshes the side
        /// panel. Then the node and all its children get the requested state. A null ID does
        /// nothing.
        /// </summary>
        private void CheckNodeInTreeList(string NodeID, bool checkstate)
        {
            if (NodeID != null)
            {
                auswertungsTreeList.FocusedNode = auswertungsTreeList.FindNodeByFieldValue("ID", NodeID);
                if (auswertungsTreeList.FocusedNode != null)
                {
                    auswertungsTreeList.FocusedNode.Checked = checkstate;
                    if (auswertungsTreeList.FocusedNode.HasChildren)
                    {
                        if (checkstate)
                        {
                            auswertungsTreeList.FocusedNode.CheckAll();
                        }
                        else
                        {
                            auswertungsTreeList.FocusedNode.UncheckAll();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the last profile whose UUID and Selected flag match the node's new state; with no
        /// match the combo keeps its selection. Example: unchecking node X selects the profile for
        /// X with Selected false.
        /// </summary>
        private void SetComboBoxItemText(string uuid, bool checkState)
        {
            Profile profile = null;
            foreach (Profile item in comboBoxEditProfile.Properties.Items)
            {
                if (item.UUID == uuid && item.Selected == checkState)
                {
                    profile = item;
                }
            }
            if (profile != null)
            {
                comboBoxEditProfile.SelectedItem = profile;
            }
        }

        private void checkBoxVorbehaltstext_CheckStateChanged(object sender, EventArgs e)
        {
            if (_mRConfiguration != null)
            {
                // The helper gets the new check state; a non-null result becomes the
                // configuration's Vorbehaltstext.
                string result = ConfiguratorHelper.HandleVorbehaltText(_mRConfiguration.MonatsReportingData.KopfDaten.metadata, (uint)_mRConfiguration.MandantNr, _mRConfiguration.IsKanzlei, _mRConfiguration.IsDorrinex, checkBoxVorbehaltstext.Checked);
                if (result != null)
                {
                    _mRConfiguration.MonatsReportingData.Vorbehaltstext = result;
                }
            }
        }
        #endregion

        /// <summary>
        /// Enter fires each time focus moves into the control, so the note keeps appearing until it
        /// is dismissed for good. Dorrinex configurations always show it; others only in configure
        /// view. Without a configuration, or in preview-only mode, the menu is disabled and only
        /// the preview panel is shown.
        /// </summary>
        private void ConfigControl_Enter(object sender, EventArgs e)
        {
            if (_mRConfiguration != null && !_onlyPreview)
            {
                if (!_mRConfiguration.IsDorrinex)
                {
                    if (_viewMode == MobileReportView.configure)
                    {
                        DisplayConfiguratorNote();
                    }
                }
                else
                {
                    DisplayConfiguratorNote();
                }
            }
            else
            {
                this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
                this.dropMenu.Enabled = false;
                this.vorschau.Enabled = false;
                this.speichernBarButton.Enabled = false;
                this.dropImport.Enabled = false;
                this.dropExport.Enabled = false;
                this.dropView.Enabled = false;
                this.dropSave.Enabled = false;
            }
        }

        /// <summary>
        /// Reports whether a save happened after the configuration was loaded.
        /// </summary>
        public bool GetSavedSinceOpen()
        {
            return _saveSinceOpen;
        }

        private void bbExportCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportCSV();
        }

        private void bBExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportPDF();
        }

        private void ExportPDF()
        {
        }

        /// <summary>
        /// Saves right after a check change, but only when at least one position is checked and a
        /// position is shown in the side panel. In the focused evaluation, the regular position
        /// with the same POID is replaced by the panel's object. Then the whole list is saved.
        /// </summary>
        private void SavePositions()
        {
            var result = GetSelected(_mRConfiguration.MonatsReportingData.Auswertungen);
            if (result.Key && _selectedAuswertungsposition != null )
            {
                foreach (var auswertung in result.Value)
                {
                    if (auswertung.UUID.Equals(_selectedAuswertungsUuid))
                    {
                        if (auswertung.Positionen != null)
                        {
                            for (int i = 0; i < auswertung.Positionen.Count; i++)
                            {
                                if (auswertung.Positionen[i].POID.Equals(_selectedAuswertungsposition.POID))
                                {
                                    auswertung.Positionen[i] = _selectedAuswertungsposition;
                                    break;
                                }
                            }
                        }
                        if (auswertung.PositionenHochrechnung != null)
                        {
                            for (int i = 0; i < auswertung.PositionenHochrechnung.Count; i++)
                            {
                                if (auswertung.PositionenHochrechnung[i].POID.Equals(_selectedAuswertungsposition.POID))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                ConfiguratorSaver configuratorSaver = new ConfiguratorSaver();
                configuratorSaver.SaveAuswertungen((uint)_mRConfiguration.MandantNr, _mRConfiguration.IsKanzlei, _mRConfiguration.IsDorrinex, result.Value, _connection);
            }
        }

        /// <summary>
        /// Takes the focused position out and puts it back at the same index without moving it. The
        /// tree is then rebuilt and the focus restored, which redraws the changed custom name. Root
        /// nodes and a negative index are skipped.
        /// </summary>
        private void UpdateFocusedNote()
        {
            var myindex = auswertungsTreeList.GetNodeIndex(auswertungsTreeList.FocusedNode);
            if (myindex < 0)
            {
                return;
            }

            if (auswertungsTreeList.FocusedNode.Level == 1)
            {
                var auswertungsPosition = GetSelectedPosition();
                var auswertungsPositionHochrechnung = GetSelectedHochrechnung();

                var column = auswertungsTreeList.Columns["ID"];
                global::DevExpress.XtraTreeList.Nodes.TreeListNode parentOfFocussedNode = auswertungsTreeList.FocusedNode.ParentNode;
                global::DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode = auswertungsTreeList.FocusedNode;
                var auswertung = ConfiguratorHelper.GetAuswertungWithID((string)parentOfFocussedNode.GetValue(column), _mRConfiguration.MonatsReportingData.Auswertungen);

                // Example: the position at index 3 is removed and reinserted at 3, so the list
                // order is unchanged.
                if (auswertungsPosition != null && myindex < auswertung.Positionen.Count && myindex < auswertung.Positionen.Count)
                {
                    auswertung.Positionen.RemoveAt(myindex);
                    auswertung.Positionen.Insert(myindex, auswertungsPosition);

                    SetTreeList();
                    ExpandAndFocusNode(0, focusedNode);
                }

                if (auswertungsPositionHochrechnung != null && myindex < auswertung.PositionenHochrechnung.Count && myindex < auswertung.PositionenHochrechnung.Count)
                {
                    auswertung.PositionenHochrechnung.RemoveAt(myindex);
                    auswertung.PositionenHochrechnung.Insert(myindex, auswertungsPositionHochrechnung);

                    SetTreeList();
                    ExpandAndFocusNode(0, focusedNode);
                }
            }
        }

        /// <summary>
        /// Wired to the import button of the bar (bbImportCSV).
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportCSV();
        }

        /// <summary>
        /// Wired to the hidden Merge CSV button.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            MergeTranslationCSV();
        }

        /// <summary>
        /// Ignores null, as set during initialisation. An actual language change rebuilds the
        /// presentation preview if one was shown, and the monthly preview otherwise.
        /// </summary>
        private void bEItemLanguage_EditValueChanged(object sender, EventArgs e)
        {
            if (bEItemLanguage != null && bEItemLanguage.EditValue != null)
            {
                var selectedLanguage = GetSelectedLanguageEnum(bEItemLanguage.EditValue.ToString());
                if (_selectedLanguage != selectedLanguage)
                {
                    _selectedLanguage = selectedLanguage;
                    if (_jahresabschlussPraesentation != null)
                    {
                        CreateJaPPreview(_jahresabschlussPraesentation);
                    }
                    else
                    {
                        CreateVorschau();
                    }
                }
            }
        }

        private void dropImportCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportCSV();
        }

        /// <summary>
        /// For Dorrinex the help folder is "Hilfe" next to the assembly's folder. Example: an
        /// assembly in C:\App\bin gives C:\App\Hilfe. Otherwise the folder comes from the
        /// configured add-on path.
        /// </summary>
        private void InitPdfHelpProvider(bool isDorrinex)
        {
            if (isDorrinex)
            {
                var path = Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).ToString(), "Hilfe");
                _pdfHelpProvider = new PDFHelpProvider(path);
                _pdfHelpProvider.HelpNamespaceXml = "ZADPlusMobile.xml";
                _pdfHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                _pdfHelpProvider.SetHelpString(this, "HID_PLUS_MOBILEREPORTS_INDEX");
            }
            else
            {
                _pdfHelpProvider = new PDFHelpProvider(Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.AddonZadPlutMobileReports), "Hilfe"));
                _pdfHelpProvider.HelpNamespaceXml = "akte_fibu.xml";
                _pdfHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                _pdfHelpProvider.DefaultHelpString = "HID_AKTE_FIBU_MOBILEREPORTS_INDEX";
                _pdfHelpProvider.SetHelpString(this, "HID_AKTE_FIBU_MOBILEREPORTS_INDEX");
            }
        }

        /// <summary>
        /// Empty text is ignored, so clearing the box does not clear the custom name; only the
        /// reset button does that. Non-empty text is written into the shown position and the tree
        /// is refreshed.
        /// </summary>
        private void rTBCustomizeName_Leave(object sender, EventArgs e)
        {
            if (rTBCustomizeName.Text != null && _selectedAuswertungsposition != null && rTBCustomizeName.Text.Length > 0)
            {
                _selectedAuswertungsposition.CustomizeName = rTBCustomizeName.Text;
                UpdateFocusedNote();
            }
        }

        /// <summary>
        /// Shows the original name again and empties the custom name in the position. The empty
        /// text does not start the TextChanged path.
        /// </summary>
        private void sBResetCustomizeName_Click(object sender, EventArgs e)
        {
            if (_selectedAuswertungsposition != null)
            {
                rTBPosName.Text = _selectedAuswertungsposition.PositionName;
                rTBCustomizeName.Text = "";
                _selectedAuswertungsposition.CustomizeName = "";
                UpdateFocusedNote();
            }
        }

        /// <summary>
        /// Each non-empty change is written through at once, which rebuilds the tree. The caret is
        /// then put back at the end of the text, so typing continues there.
        /// </summary>
        private void rTBCustomizeName_TextChanged(object sender, EventArgs e)
        {
            if (rTBCustomizeName.Text != null && rTBCustomizeName.Text.Length > 0)
            {
                rTBCustomizeName_Leave(sender, e);
                rTBCustomizeName.Select(rTBCustomizeName.Text.Length, 0);
            }
        }

        /// <summary>
        /// nl has no entry in _languages and GetSelectedLanguageEnum never returns it; GetLanguage
        /// would give an empty suffix for it.
        /// </summary>
        private enum MobileReportLanguage
        {
            de,
            en,
            nl
        };
        /// <summary>
        /// full shows only the preview with complete data for non-Dorrinex configurations. akte
        /// hides the menu in the JaP preview. configure shows the note for non-Dorrinex
        /// configurations.
        /// </summary>
        public enum MobileReportView
        {
            configure,
            full,
            akte
        };
    }
}
