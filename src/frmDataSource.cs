/*
 * Provides a dialog that edits an existing data source or, as a step-by-step wizard, creates a new
 * one. The kinds are a TempNu station feed, a character-separated or fixed-position flat file, an
 * XML file, device, sensor or raw events picked from duoEventList1, and values injected over REST.
 * In edit mode the Load handler fetches the stored source, converts it to its typed subclass and
 * moves the step panels onto a five-page TabControl; in wizard mode each OK click advances
 * _wizStep and builds a typed source with Init* defaults once the kind is known.
 * LoadDataSourceControls copies _dataSource into the controls, ValidateInput checks them all at
 * every step, and SaveInput writes them back, converts the source to its generic form and stores
 * it through the Server singleton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DataSources.FlatFiles;
using WelreRel.Common.Entities.DataSources.Xml;
using WelreRel.Common.Entities.DataSources.EventDriven;
using WelreRel.Common.Entities.Monitoring;
using WelreRel.Common.Entities.DataSources.ValueInjected;
using WelreRel.Common.Entities.DeviceTypes;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Members used here but not declared in this class, such as pnlMain, infoControl1,
    /// _clientSettings, Title, OKButtonText and HasApplyButton, come from frmDialogBase.
    /// OKButtonClicked and ApplyButtonClicked override its button hooks.
    /// </summary>
    public class frmDataSource : frmDialogBase
    {
        /// <summary>
        /// Stays -1 for a new source until SaveInput stores it and keeps the ID the server returns,
        /// so a later Apply updates instead of adding again. Edit mode receives the stored ID
        /// through the constructor. LoadValueInjectedControls treats any value above 0 as an
        /// already saved source.
        /// </summary>
        private int _dataSourceID = -1;
        /// <summary>
        /// The shared Server instance used for every read and write of data sources and device
        /// types, and for the service queries the station list and closest-station defaults rely
        /// on.
        /// </summary>
        private Server _server = Server.Instance;
        /// <summary>
        /// The source being edited, shared by every step. It is replaced several times: by the
        /// typed subclass after loading or an Init* call, by a freshly typed copy at the start of
        /// SaveInput, and by the generic object from GetGenericDataSource just before storing. The
        /// type-specific loaders cast it, so its runtime type must match its TypeName and
        /// SourceType.
        /// </summary>
        private WelreRel.Common.Entities.DataSource _dataSource;
        /// <summary>
        /// Read from the DecimalPlaces parameter, default 1, in LoadDataSourceControls and used to
        /// format the min, max, failure and max-difference values as they are shown.
        /// </summary>
        private int _decimalPlaces = 1;
        /// <summary>
        /// Set each time the station combo gains focus; true while the name box is empty or still
        /// equals the selected station's short name, so picking another station renames the source.
        /// It starts false, so selecting the stored station during load leaves the name alone.
        /// </summary>
        private bool _tempNuFollowCombo = false;
        /// <summary>
        /// Created only for device-event sources by LoadTelldusDeviceEventControls; ValidateInput
        /// and SaveInput read the device type and code back from it, so those calls depend on it
        /// having been created first.
        /// </summary>
        private WelreRel.Client.GUI.UserControls.DeviceTypeControlTC2 _telldusDeviceEventControl;
        /// <summary>
        /// NoWizard means edit mode; the parameterless constructor starts at STEP00 and
        /// OKButtonClicked advances it from there.
        /// </summary>
        private WizardStep _wizStep = WizardStep.NoWizard;

        /// <summary>
        /// A Tab key press in a TextBox without AcceptsTab moves focus, so lnkInsertTab writes this
        /// token instead. Loading turns each real tab in FieldSeparator into the token and
        /// SaveInput turns it back, so a stored "a\tb" shows as "a&lt;TAB&gt;b".
        /// </summary>
        private const string sTabCharacter = "<TAB>";

        /// <summary>
        /// Edit-mode constructor: _wizStep stays NoWizard, so the Load handler fetches this ID from
        /// the server and shows the tabbed editor.
        /// </summary>
        public frmDataSource(int dataSourceID)
        {
            InitializeComponent();
            this._dataSourceID = dataSourceID;
        }

        /// <summary>
        /// Wizard constructor for a new source: _dataSourceID stays -1 and the Load handler shows
        /// the source-type selection panel first.
        /// </summary>
        public frmDataSource()
        {
            InitializeComponent();
            this._wizStep = WizardStep.STEP00_SelectDataSourceType;
        }

        /// <summary>
        /// Runs once when the form loads. Any exception, including a source missing from the
        /// database, is logged and closes the form; the wait cursor is reset in finally on every
        /// path.
        /// </summary>
        private void frmDataSource_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Fix:Scale for DPI
                this.PanelGeneralHeight = this._clientSettings.ScaledPixels(this.PanelGeneralHeight);
                // The PanelGeneral* geometry is scaled here, before any Load*Controls method
                // copies it onto a type panel. It must be scaled only once; a second pass would
                // apply the factor again.
                this.PanelGeneralLeft = this._clientSettings.ScaledPixels(this.PanelGeneralLeft);                
                this.PanelGeneralTop = this._clientSettings.ScaledPixels(this.PanelGeneralTop);
                this.PanelGeneralWidth = this._clientSettings.ScaledPixels(this.PanelGeneralWidth);
                this.tmeExpirationLimit.SetTimeFormat(eTimeFormat.HHmmss);
                // TimeSpan normalizes 99 h 99 min 99 s to 100:40:39, raising the 23:59:59 MaxTime
                // set in InitializeComponent so expiration limits longer than a day can be
                // entered.
                this.tmeExpirationLimit.MaxTime = new TimeSpan(99, 99, 99);                                 
                this.tmePollRate.SetTimeFormat(eTimeFormat.HHmmss);
                // Settings
                this.tmePollRate.MaxTime = new TimeSpan(24, 00, 00);
                // Poll rate and expiration limit always show hh:mm:ss, while the poll-time and
                // history-resolution labels below follow the application-wide time format.
                this.lblPollRateUnit.Text = "hh:mm:ss";
                this.lblExpirationLimitUnit.Text = this.lblPollRateUnit.Text;
                this.tmeHistoryResolutionTime.MaxTime = new TimeSpan(99, 99, 99);

                // AppTimeFormat changes only the unit text of the poll-time and history-resolution
                // labels; the time format of those controls is not set here.
                eTimeFormat currTimeFormat = this._clientSettings.AppTimeFormat;                
                if (currTimeFormat == eTimeFormat.HHmmss)
                {
                    this.lblPollTimeUnit.Text = "hh:mm:ss";
                    this.lblHistoryResolutionTime.Text = "hh:mm:ss";
                }
                else
                {
                    this.lblPollTimeUnit.Text = "hh:mm";
                    this.lblHistoryResolutionTime.Text = "hh:mm";
                }
                
                // Fix:Help texts
                this.helpIconSeparatorCharacter.HelpHeader = this.lblFieldSeparator.Text;
                this.helpIconSeparatorCharacter.HelpBody = this._clientSettings.GetLanguageString("helpDataSourceSeparatorsBody");
                this.helpIconFilePathCharSeparated.HelpHeader = this.lblAddressPath.Text;
                this.helpIconFilePathCharSeparated.HelpBody = this._clientSettings.GetLanguageString("helpDataSourceFilePathBody");
                // The XML path help icon reuses the flat-file path help, so both icons show the
                // same header and body.
                this.helpIconFilePathXML.HelpHeader = this.helpIconFilePathCharSeparated.HelpHeader;
                this.helpIconFilePathXML.HelpBody = this.helpIconFilePathCharSeparated.HelpBody;

                // Edit mode: the stored source must exist and is converted to its typed subclass,
                // so the casts in the Load*Controls methods succeed.
                if (this._wizStep == WizardStep.NoWizard)
                {
                    this._dataSource = this._server.GetDataSourceByID(this._dataSourceID);

                    if (this._dataSource == null)
                    {
                        // Thrown inside the try, so the outer catch logs it and closes the form
                        // instead of showing empty controls.
                        throw new Exception("Data source does not exist in database");
                    }
                    else
                    {
                        this._dataSource = Common.Helpers.ExternalData.DataSourceHelper.GetTypedDataSource(this._dataSource);
                    }
                    
                    // The title, the ID label and the enable checkbox are set up only in edit
                    // mode; the wizard never shows the ID or the enable checkbox.
                    this.Title = this._dataSource.Name + " - " + this._clientSettings.GetLanguageString("frmDataSourceTitle");
                    this.lblDataSourceID.Text += " " + this._dataSourceID.ToString();
                    this.lblDataSourceID.Visible = true;
                    this.chkEnableDataSource.Visible = true; 
                    
                    // Builds the tab view at runtime and moves each step panel onto its own page.
                    // The page order (general, polling, evaluation, presentation, history) matches
                    // the order in which the wizard shows the same panels.
                    TabControl tabControl = new TabControl();
                    this.pnlMain.Controls.Add(tabControl);
                    tabControl.Dock = DockStyle.Fill;
                    tabControl.TabPages.Add(this._clientSettings.GetLanguageString("lblGeneral"));
                    tabControl.TabPages.Add(this._clientSettings.GetLanguageString("lblPollingAndPresentation"));
                    tabControl.TabPages.Add(this._clientSettings.GetLanguageString("lblEvaluation"));
                    tabControl.TabPages.Add(this._clientSettings.GetLanguageString("lblPresentation"));
                    tabControl.TabPages.Add(this._clientSettings.GetLanguageString("lblHistory"));
                    tabControl.TabPages[0].Controls.Add(this.pnlGeneral);
                    this.pnlGeneral.Dock = DockStyle.Fill;
                    this.pnlGeneral.Visible = true;
                    tabControl.TabPages[1].Controls.Add(this.pnlPollingAndPresentation);
                    this.pnlPollingAndPresentation.Dock = DockStyle.Fill;
                    this.pnlPollingAndPresentation.Visible = true;
                    tabControl.TabPages[2].Controls.Add(this.pnlEvaluation);
                    this.pnlEvaluation.Dock = DockStyle.Fill;
                    this.pnlEvaluation.Visible = true;
                    tabControl.TabPages[3].Controls.Add(this.pnlPresentation);
                    this.pnlPresentation.Dock = DockStyle.Fill;
                    this.pnlPresentation.Visible = true;
                    tabControl.TabPages[4].Controls.Add(this.pnlHistory);
                    this.pnlHistory.Dock = DockStyle.Fill;
                    this.pnlHistory.Visible = true;

                    // Offset applied only in edit mode; in the wizard the picture keeps the
                    // position set in InitializeComponent.
                    this.picDevice.Left -= 5;
                    this.picDevice.Top += 20;

                    // Fills every tab from _dataSource and shows the one type-specific panel
                    // inside the general tab.
                    this.LoadDataSourceControls();
                }
                else
                {
                    // Wizard mode: only the type selection panel is shown now; the other step
                    // panels stay inside pnlMain and OKButtonClicked shows them one at a time.
                    this.pnlSelectDataSourceType.Dock = DockStyle.Fill;
                    this.pnlSelectDataSourceType.Visible = true;

                    bool tellstickDuoConnected = false;
                    // Reading the hardware state may throw. That case is logged, treated as not
                    // connected, and replaces the help text with the unknown-hardware message.
                    try
                    {
                        tellstickDuoConnected = this._server.TelldusTellStickDuoConnected;
                    }
                    catch (Exception ex)
                    {
                        tellstickDuoConnected = false;
                        this.lblTellStickDuoHelp.Text = this._clientSettings.GetLanguageString("lblDuoHelpUnknownHw");
                        ErrHandler.Instance.LogError(eSeverity.Error, "Error when checking connected hardware", ex, true, true);
                    }

                    // Preselects rbtnValuesFromTellstickDuo when the hardware is found and the
                    // TempNu option otherwise; the help label is shown only when it is not found.
                    this.rbtnValuesFromTellstickDuo.Checked = tellstickDuoConnected;
                    this.lblTellStickDuoHelp.Visible = !tellstickDuoConnected;
                    this.rbtnValuesFromTempNu.Checked = !tellstickDuoConnected;
                    // With the help label hidden, the file, TempNu and value-injected options are
                    // restacked 23 px apart directly below rbtnValuesFromTellstickDuo.
                    if (tellstickDuoConnected)
                    {
                        this.rbtnValuesFromFile.Top = this.rbtnValuesFromTellstickDuo.Top + 23;
                        this.rbtnValuesFromTempNu.Top = this.rbtnValuesFromFile.Top + 23;
                        this.rbtnValuesFromValueInjected.Top = this.rbtnValuesFromTempNu.Top + 23;
                    }

                    // The wizard has no Apply button, and the OK button reads Next until the
                    // presentation step relabels it Finish.
                    this.Title = this._clientSettings.GetLanguageString("frmDataSourceTitleNew");
                    this.HasApplyButton = false;
                    this.OKButtonText = this._clientSettings.GetLanguageString("btnNext");

                    this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpSelectTypeOfDataSource"), "", SystemIcons.Information, true);
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading, such as a missing source, an unsupported type or a
                // failing service call, is logged and the dialog closes.
                ErrHandler.Instance.LogError("An error occured when loading Data Source Options window", ex);
                this.Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Drives both modes. In the wizard each click checks the current step and advances
        /// _wizStep, swapping the visible panel; every step without its own case, edit mode
        /// included, saves and closes. Any exception is logged and closes the form, discarding
        /// unsaved input.
        /// </summary>
        protected override void OKButtonClicked()
        {
            base.OKButtonClicked();

            string errMsg = "";
            try
            {
                // Clears the previous step's message; each branch below shows its own help or
                // error text.
                this.infoControl1.HideMsg();

                switch(this._wizStep)
                {
                    // Step 0: the checked radio button decides the kind. TempNu and value-injected
                    // sources are created here and go straight to the general step; files and
                    // hardware events need one more selection step first.
                    case WizardStep.STEP00_SelectDataSourceType:

                        if (this.rbtnValuesFromTempNu.Checked)
                        {
                            // The Init* call must come before LoadDataSourceControls, which casts
                            // _dataSource and dispatches on the TypeName the initializer sets.
                            this._dataSource = new TemperaturNuXmlDataSource();
                            TemperaturNuXmlDataSource tempNuDS = (TemperaturNuXmlDataSource)this._dataSource;

                            // InitDataSourceTempNu asks the service for the nearest station, so a
                            // service failure here ends in the outer catch and closes the form.
                            this.InitDataSourceTempNu(tempNuDS);                            

                            this._wizStep = WizardStep.STEP20_DefineGeneral;
                            this.LoadDataSourceControls();
                            this.pnlGeneral.Dock = DockStyle.Fill;
                            this.pnlGeneral.Visible = true;
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpGeneralDataSource"), this._clientSettings.GetLanguageString("infoHelpGeneralDataSourceBodyTempNu"), SystemIcons.Information, true);

                        }
                        else if (this.rbtnValuesFromFile.Checked)
                        {
                            // Files first need the file type; the typed source is created in the
                            // STEP10 branch.
                            this._wizStep = WizardStep.STEP10_SelectFileType;
                            this.pnlSelectFileType.Dock = DockStyle.Fill;
                            this.pnlSelectFileType.Visible = true;                            
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpSelectFileTypeForDataSource"), "", SystemIcons.Information, true);
                        }                         
                        else if (this.rbtnValuesFromTellstickDuo.Checked)
                        {
                            // The event list is refreshed before the panel is shown so that recent
                            // events can be picked.
                            this._wizStep = WizardStep.STEP12_SelectDuoEvent;
                            
                            this.InitSelectDuoEvent();
                            this.pnlSelectDuoEvent.Dock = DockStyle.Fill;
                            this.pnlSelectDuoEvent.Visible = true;

                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpSelectTellStickDuoEventForDataSource"), this._clientSettings.GetLanguageString("infoHelpSelectTellStickDuoEventForDataSourceBody"), SystemIcons.Information, true);
                        }
                        else if (this.rbtnValuesFromValueInjected.Checked)
                        {
                            // Same sequence as for TempNu: create, apply defaults, then load the
                            // controls from those defaults.
                            this._dataSource = new ValueInjectedDataSource();
                            ValueInjectedDataSource injectedDS = (ValueInjectedDataSource)this._dataSource;

                            this.InitDataSourceValueInjected(injectedDS);

                            this._wizStep = WizardStep.STEP20_DefineGeneral;
                            this.LoadDataSourceControls();
                            this.pnlGeneral.Dock = DockStyle.Fill;
                            this.pnlGeneral.Visible = true;
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpGeneralDataSource"), "", SystemIcons.Information, true);
                            break;
                        }

                        this.pnlSelectDataSourceType.Visible = false;
                        break;

                    // Step 10: the file-type radio buttons pick the typed source. The
                    // character-separated option is checked by default, and any choice other than
                    // the two named ones creates an XML source.
                    case WizardStep.STEP10_SelectFileType:

                        if (this.rbtnFileTypeCharSeparated.Checked)
                        {
                            this._dataSource = new CharSeparatedFlatFileDataSource();
                            CharSeparatedFlatFileDataSource ds = (CharSeparatedFlatFileDataSource)this._dataSource;

                            this.InitDataSourceCharSepFile(ds);
                        }
                        else if (this.rbtnFileTypePosBased.Checked)
                        {
                            this._dataSource = new PositionBasedFlatFileDataSource();
                            PositionBasedFlatFileDataSource ds = (PositionBasedFlatFileDataSource)this._dataSource;

                            this.InitDataSourcePosBasedFile(ds);
                        }
                        else
                        {
                            this._dataSource = new StandardXmlDataSource();
                            StandardXmlDataSource ds = (StandardXmlDataSource)this._dataSource;
                            
                            this.InitDataSourceXMLFile(ds);
                        }

                        // All three file kinds continue to the general step with their defaults
                        // already loaded into every panel.
                        this._wizStep = WizardStep.STEP20_DefineGeneral;
                        this.LoadDataSourceControls();
                        this.pnlGeneral.Dock = DockStyle.Fill;
                        this.pnlGeneral.Visible = true;
                        this.pnlSelectFileType.Visible = false;
                        this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpGeneralDataSource"), "", SystemIcons.Information, true);
                        break;

                    // Step 12: the event picked in duoEventList1 decides whether a device, sensor
                    // or raw event source is created. With nothing picked, the step stays where it
                    // is and shows a hint.
                    case WizardStep.STEP12_SelectDuoEvent:

                        NativeEntityEvent duoEvent = this.duoEventList1.SelectedEvent;

                        if (duoEvent == null)
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoSelectEvent"), this._clientSettings.GetLanguageString("infoSelectEventBody"), SystemIcons.Information, 10000);
                        else
                        {
                            // The subtype checks run in this order; an unrecognized event type
                            // throws, and the outer catch logs it and closes the form.
                            if (duoEvent is NativeDeviceEvent)
                            {
                                this._dataSource = new TelldusDeviceEventDataSource();
                                TelldusDeviceEventDataSource ds = (TelldusDeviceEventDataSource)this._dataSource;

                                this.InitDataSourceTelldusDeviceEvent(ds);

                                NativeDeviceEvent nde = (NativeDeviceEvent)duoEvent;
                                // Replaces the default device type and code set by
                                // InitDataSourceTelldusDeviceEvent with those of the device that
                                // raised the event, and takes the default value mapping for that
                                // device's category.
                                ds.DeviceTypeId = nde.Device.Type.ID;
                                ds.DeviceCode = nde.Device.DeviceCode;
                                ds.ValueStringMappings = Helper.GetDefaultDataSourceValueMapping(nde.Device.Type.Category);

                                // Device events continue to the general step, like the other
                                // events.
                                this._wizStep = WizardStep.STEP20_DefineGeneral;
                            }
                            else if (duoEvent is NativeSensorEvent)
                            {
                                this._dataSource = new TelldusSensorEventDataSource();
                                TelldusSensorEventDataSource ds = (TelldusSensorEventDataSource)this._dataSource;

                                NativeSensorEvent nse = (NativeSensorEvent)duoEvent;
                                // The sensor initializer copies protocol, model, native ID and
                                // sensor type from the event and chooses unit and range by sensor
                                // type.
                                this.InitDataSourceTelldusSensorEvent(ds, nse);

                                this._wizStep = WizardStep.STEP20_DefineGeneral;
                                
                            }
                            else if (duoEvent is NativeRawEvent)
                            {
                                this._dataSource = new TelldusRawEventDataSource();
                                TelldusRawEventDataSource ds = (TelldusRawEventDataSource)this._dataSource;

                                NativeRawEvent nre = (NativeRawEvent)duoEvent;
                                // The raw event text is passed on so the initializer can derive
                                // the identifying keys and the value key from it.
                                this.InitDataSourceTelldusRawEvent(ds, nre.RawData);

                                this._wizStep = WizardStep.STEP20_DefineGeneral;
                            }
                            else
                            {
                                throw new NotImplementedException("NativeEntityEvent not recognized");
                            }

                            // Shared tail for the three event kinds: fill the controls from the
                            // new source, then swap the event panel for the general panel.
                            this.LoadDataSourceControls();                            
                            this.pnlGeneral.Dock = DockStyle.Fill;
                            this.pnlGeneral.Visible = true;
                            this.pnlSelectDuoEvent.Visible = false;

                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpGeneralDataSource"), "", SystemIcons.Information, true);
                        }
                        break;

                    // Steps 20 to 40 share one pattern. ValidateInput checks every control on the
                    // form, not just the visible panel, so fields on later panels must already
                    // hold valid defaults from LoadDataSourceControls. On failure the step is kept
                    // and all messages are shown.
                    case WizardStep.STEP20_DefineGeneral:

                        if (!this.ValidateInput(out errMsg))
                        {
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg, SystemIcons.Exclamation, 10000);
                        }
                        else
                        {
                            this._wizStep = WizardStep.STEP30_DefinePolling;
                            this.pnlGeneral.Visible = false;
                            this.pnlPollingAndPresentation.Dock = DockStyle.Fill;
                            this.pnlPollingAndPresentation.Visible = true;
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpPollingAndPresentationDataSource"), "", SystemIcons.Information, true);
                        }
                        break;

                    case WizardStep.STEP30_DefinePolling:

                        if (!this.ValidateInput(out errMsg))
                        {
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg, SystemIcons.Exclamation, 10000);
                        }
                        else
                        {
                            this._wizStep = WizardStep.STEP40_DefineEvaluation;
                            this.pnlPollingAndPresentation.Visible = false;
                            this.pnlEvaluation.Dock = DockStyle.Fill;
                            this.pnlEvaluation.Visible = true;
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpEvaluationDataSource"), "", SystemIcons.Information, true);
                        }
                        break;

                    case WizardStep.STEP40_DefineEvaluation:

                        if (!this.ValidateInput(out errMsg))
                        {
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg, SystemIcons.Exclamation, 10000);
                        }
                        else
                        {
                            this._wizStep = WizardStep.STEP50_DefinePresentation;
                            this.pnlEvaluation.Visible = false;
                            this.pnlPresentation.Dock = DockStyle.Fill;
                            this.pnlPresentation.Visible = true;
                            // The last panel relabels OK as Finish; the next click falls into the
                            // default branch and saves.
                            this.OKButtonText = this._clientSettings.GetLanguageString("btnFinish");
                            this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpPresentationDataSource"), "", SystemIcons.Information, true);
                        }
                        break;

                    // Reached from STEP50 in the wizard and on every OK in edit mode. The form
                    // closes only when SaveInput reports success, so invalid input leaves the
                    // dialog open with its messages shown.
                    default:
                        if (this.SaveInput())
                        {
                            this.Close();
                        }
                        break;
                }

                // Redraws the form after the visible panel may have changed.
                this.Refresh();
            }
            catch (Exception ex)
            {
                // Any exception in a step, a failed save included, is logged and closes the
                // dialog.
                ErrHandler.Instance.LogError("An error occured when clicking Next/OK", ex);
                this.Close();
            }
        }

        /// <summary>
        /// Used in edit mode only, since the wizard turns the Apply button off. Saves without
        /// closing. A false result needs no handling because SaveInput has already shown the
        /// validation messages; exceptions are logged and the form stays open, unlike the OK path.
        /// </summary>
        protected override void ApplyButtonClicked()
        {
            try
            {
                this.SaveInput();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving data (Apply)", ex);
            }
        }

        #region Initialize controls

        /// <summary>
        /// Loads the event list by reusing the refresh button's handler, which logs errors instead
        /// of throwing them.
        /// </summary>
        private void InitSelectDuoEvent()
        {
            this.btnRefreshDuoEvents_Click(this, null);
        }

        /// <summary>
        /// Copies _dataSource into every control. The TypeName switch picks the type panel and
        /// limits the poll and credential options that kind supports; then the common, polling,
        /// expiration, evaluation, presentation and history fields are filled. Finally the address
        /// decides whether when-modified polling is offered. An unknown TypeName or poll type
        /// throws to the caller.
        /// </summary>
        private void LoadDataSourceControls()
        {
            string filePath;

            // Dispatch uses TypeName, not SourceType: a TempNu source carries SourceType
            // XmlFile_Simple but its own TypeName.
            switch (this._dataSource.TypeName)
            {
                case "RSSFeed_TemperaturNu":
                    
                    this.txtSourceType.Text = this._clientSettings.GetLanguageString("lblSourceTypeTemperaturNu");
                    this.LoadTemperaturNuControls();
                    // Disabling the credentials checkbox also makes
                    // UpdateFileAccessAccountControls, further down, hide every credential
                    // control.
                    this.chkAccessNetworkFileWithUserAccount.Enabled = false;                    
                    break;

                case "FlatFile_Simple":

                    switch (this._dataSource.SourceType)
                    {
                        case DataSourceType.FlatFileCharacterSeparated:
                            this.txtSourceType.Text = this._clientSettings.GetLanguageString("lblSourceTypeCharSepFile");
                            break;
                        case DataSourceType.FlatFileFixedFieldSize:
                            this.txtSourceType.Text = this._clientSettings.GetLanguageString("lblSourceTypePosBasedFile");
                            break;
                        default:
                            this.txtSourceType.Text = this._clientSettings.GetLanguageString("globalUnknown");
                            break;
                    }

                    this.LoadFlatFileControls();                    
                    break;

                case "XmlFile_Simple":

                    this.txtSourceType.Text = this._clientSettings.GetLanguageString("lblSourceTypeXMLFile");
                    this.LoadXMLFileControls();                    
                    break;

                // The three event kinds share one TypeName and are told apart by SourceType; any
                // other SourceType loads no type panel and leaves the type text unset.
                case "Telldus":

                    switch (this._dataSource.SourceType)
                    {
                        case DataSourceType.TelldusDeviceEvent:
                            this.txtSourceType.Text = this._clientSettings.GetLanguageString("lblSourceTypeTellStickDuoDeviceEvent");
                            this.LoadTelldusDeviceEventControls();
                            break;

                        case DataSourceType.TelldusRawEvent:
                            this.txtSourceType.Text = this._clientSettings.GetLanguageString("lblSourceTypeTellStickDuoRawEvent");
                            this.LoadTelldusRawEventControls();
                            break;

                        case DataSourceType.TelldusSensorEvent:
                            this.txtSourceType.Text = this._clientSettings.GetLanguageString("lblSourceTypeTellStickDuoSensorEvent");
                            this.LoadTelldusSensorEventControls();
                            break;
                    }
                    // For event sources only the when-modified poll option stays enabled; it and
                    // its help label get their own language strings.
                    this.chkAccessNetworkFileWithUserAccount.Enabled = false;
                    this.rbtnPollTypeInterval.Enabled = false;
                    this.rbtnPollTypeTimeAndInterval.Enabled = false;
                    this.rbtnPollTypeWhenModified.Text = this._clientSettings.GetLanguageString("lblPollWhenModified");
                    this.lblPollWhenFileModifiedHelp.Text = this._clientSettings.GetLanguageString("lblPollWhenModifiedHelp");
                    break;

                case "ValueInjected":

                    // Value-injected sources get the same polling limits as event sources, but
                    // with their own help text.
                    this.txtSourceType.Text = this._clientSettings.GetLanguageString("lblSourceTypeValueInjected");
                    this.LoadValueInjectedControls();
                    this.chkAccessNetworkFileWithUserAccount.Enabled = false;
                    this.rbtnPollTypeInterval.Enabled = false;
                    this.rbtnPollTypeTimeAndInterval.Enabled = false;
                    this.rbtnPollTypeWhenModified.Text = this._clientSettings.GetLanguageString("lblPollWhenModified");
                    this.lblPollWhenFileModifiedHelp.Text = this._clientSettings.GetLanguageString("lblPollWhenModifiedValueInjectedHelp");                    
                    break;

                default:
                    throw new Exception("DataSource.TypeName not supported");
            }

            this.txtName.Text = this._dataSource.Name;

            this.chkEnableDataSource.Checked = this._dataSource.Enabled;
            
            // A disabled source shows a warning message for as long as the form is open, up to the
            // message's timeout.
            if (!this._dataSource.Enabled)
            {
                this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoHelpDataSourceDisabled"), this._clientSettings.GetLanguageString("infoHelpDataSourceDisabledBody"), SystemIcons.Warning, 20000);
            }                       

            this.txtDescription.Text = this._dataSource.Description;
            // DecimalPlaces is kept in the internal parameter store; 1 is used when it is missing.
            // SaveInput writes it back from txtDecimalPlaces.
            this._decimalPlaces = this._dataSource.InternalParamStore.GetIntParamValue("DecimalPlaces", 1);

            filePath = this._dataSource.Address.AbsoluteUri;
            this.txtAddressPath.Text = filePath;
            this.txtAddressPathXML.Text = filePath;

            this.cmbEngineeringUnit.Text = this._dataSource.EngineeringUnit;

            // Polling.Value is the rate for Interval but the start time for TimeAndInterval, where
            // Rate holds the rate; SaveInput writes them back the same way. Missing values fall
            // back to a 10-minute rate and a 00:00:00 start.
            switch (this._dataSource.Polling.Type)
            {
                case DataSourcePollScheduleType.Interval:
                    this.rbtnPollTypeInterval.Checked = true;
                    this.tmePollTime.TimeAsTimeSpan = new TimeSpan(0, 0, 0);
                    this.tmePollRate.TimeAsTimeSpan = this._dataSource.Polling.Value.HasValue ? this._dataSource.Polling.Value.Value : new TimeSpan(0, 10, 0);
                    break;

                case DataSourcePollScheduleType.TimeAndInterval:
                    this.rbtnPollTypeTimeAndInterval.Checked = true;
                    this.tmePollTime.TimeAsTimeSpan = this._dataSource.Polling.Value.HasValue ? this._dataSource.Polling.Value.Value : new TimeSpan(0, 0, 0);
                    this.tmePollRate.TimeAsTimeSpan = this._dataSource.Polling.Rate.HasValue ? this._dataSource.Polling.Rate.Value : new TimeSpan(0, 10, 0);
                    break;

                // Stored values are not used for when-modified polling; the hidden boxes get
                // 00:00:00 and 10 minutes so switching to an interval type starts from valid
                // times.
                case DataSourcePollScheduleType.WhenFileModified:
                    this.rbtnPollTypeWhenModified.Checked = true;
                    this.tmePollTime.TimeAsTimeSpan = new TimeSpan(0, 0, 0);
                    this.tmePollRate.TimeAsTimeSpan = new TimeSpan(0, 10, 0);
                    break;

                default:
                    throw new Exception("Unrecognized PollScheduleType");
            }
            
            // TimeSpan.MaxValue means no expiration limit: the box is unchecked and preloaded with
            // 30 minutes, and SaveInput writes MaxValue back whenever the box is unchecked.
            if (this._dataSource.ExpirationLimit == TimeSpan.MaxValue)
            {
                this.chkUseExpirationLimit.Checked = false;
                this.tmeExpirationLimit.TimeAsTimeSpan = new TimeSpan(0, 30, 0);
            }
            else
            {
                this.chkUseExpirationLimit.Checked = true;
                this.tmeExpirationLimit.TimeAsTimeSpan = this._dataSource.ExpirationLimit;
            }
            // Called directly because setting Checked from code raises CheckedChanged but not
            // Click, so the limit controls would otherwise keep their enabled state from
            // InitializeComponent.
            this.chkUseExpirationLimit_Click(this, null);

            // Evaluation
            if (this._dataSource.MinValue == null || this._dataSource.MaxValue == null
                || !this._dataSource.EvaluateMinMaxValues)
            {
                // Evaluation shows as off unless both bounds exist and EvaluateMinMaxValues is
                // set.
                chkUseMinMaxValues.Checked = false; ;
            }
            else
            {
                chkUseMinMaxValues.Checked = true;
            }
                        
            // A missing bound is shown as the int range limit formatted with the decimal places.
            // That text parses as a number, so SaveInput stores it back as a real bound.
            if (this._dataSource.MinValue == null)
            {
                this.txtMinValue.Text = Helper.GetFormattedValue(int.MinValue.ToString(), this._decimalPlaces);
            }
            else
            {
                this.txtMinValue.Text = Helper.GetFormattedValue(this._dataSource.MinValue, this._decimalPlaces);
            }

            if (this._dataSource.MaxValue == null)
            {
                this.txtMaxValue.Text = 
                    Helper.GetFormattedValue(int.MaxValue.ToString(), this._decimalPlaces);
            }
            else
            { 
                this.txtMaxValue.Text = Helper.GetFormattedValue(this._dataSource.MaxValue, this._decimalPlaces);
            }

            // Syncs the min/max boxes' enabled state even when Checked kept its value, since
            // CheckedChanged fires only on a change.
            this.chkUseMinMaxValues_CheckedChanged(this, null);

            // An empty FailureValue means no failure value; SaveInput writes "" back whenever the
            // box is unchecked, keeping this test valid.
            if (string.IsNullOrEmpty(this._dataSource.FailureValue))
            {
                this.chkUseFailureValue.Checked = false;
                this.txtFailureValue.Text = "";
            }
            else
            {
                this.chkUseFailureValue.Checked = true;
                this.txtFailureValue.Text = Helper.GetFormattedValue(this._dataSource.FailureValue, this._decimalPlaces);
            }


            // Same direct call as for min/max, covering the case where Checked did not change.
            this.chkUseFailureValue_CheckedChanged(this, null);

            // Presentation
            this.txtDecimalPlaces.Value = this._decimalPlaces;
            this.chkShowInMainWindow.Checked = this._dataSource.ShowInOtherClients;
            this.valueMappingContainer1.ValueMappingType = this._dataSource.ValueMappingContent;
            this.valueMappingContainer1.SetKeyValuePairs(this._dataSource.ValueStringMappings);
            // Without a stored maximum difference, the box shows 1000 and stays disabled;
            // ValidateInput still requires the box to parse as a decimal.
            this.chkMaxDiffSkipValue.Checked = this._dataSource.MaxValueDiffBtwTwoReads.HasValue;
            decimal mdbtr = this._dataSource.MaxValueDiffBtwTwoReads.HasValue ? this._dataSource.MaxValueDiffBtwTwoReads.Value : 1000;
            this.txtMaxDiff.Text = Helper.GetFormattedValue(mdbtr.ToString(), this._decimalPlaces);
            // Click is not raised by setting Checked from code, so the handler is called directly
            // to sync txtMaxDiff.
            this.chkMaxDiffSkipValue_Click(this, null);
            this.chkAccessNetworkFileWithUserAccount.Checked = this._dataSource.Impersonation.Enabled;
            this.txtUserName.Text = this._dataSource.Impersonation.User;
            this.txtPassword.Text = this._dataSource.Impersonation.Password;
            this.txtDomain.Text = this._dataSource.Impersonation.Domain;
            // The domain text and chkUseDomain must agree: UpdateFileAccessAccountControls writes
            // "." when the box is off and clears "." when it is on.
            this.chkUseDomain.Checked = (txtDomain.Text.Trim() != "."); // Default Window value = "."
            // Runs after all credential fields are filled. Setting the checkboxes above may
            // already have raised it through CheckedChanged; this call covers the case where
            // neither changed.
            this.UpdateFileAccessAccountControls(this, null);

            // History
            this.dsicMaxCount.MaxCount = 1000;
            this.dsicMaxTime.MaxTime = new TimeSpan(30, 0, 0, 0);
            switch(this._dataSource.StorageLimitType)
            {
                case StorageLimitType.MaxCount:
                    this.rbtnStorageMaxCount.Checked = true;

                    if (this._dataSource.StorageLimitData != null)
                    {
                        this.dsicMaxCount.MaxCount = (int)this._dataSource.StorageLimitData;
                    }
                    break;

                // Any limit type other than MaxCount is treated as MaxTime.
                case StorageLimitType.MaxTime:
                default:
                    this.rbtnStorageMaxTime.Checked = true;

                    if (this._dataSource.StorageLimitData != null)
                    {
                        this.dsicMaxTime.MaxTime = (TimeSpan)this._dataSource.StorageLimitData;
                    }
                    break;
            }
            // Direct call, since setting Checked from code raises no Click, to enable only the
            // chosen storage input.
            this.rbtnStorageControls_Click(this, null);

            // A null MinStorageInterval selects the maximum-resolution option and leaves 10
            // minutes in the disabled time box.
            if (this._dataSource.MinStorageInterval.HasValue)
            {
                this.rbtnHistoryResolutionTime.Checked = true;
                this.tmeHistoryResolutionTime.TimeAsTimeSpan = this._dataSource.MinStorageInterval.Value;
            }
            else
            {
                this.rbtnHistoryResolutionMax.Checked = true;
                this.tmeHistoryResolutionTime.TimeAsTimeSpan = new TimeSpan(0, 10, 0);
            }
            // Direct call for the same reason as above, to sync the resolution time box with the
            // chosen option.
            this.rbtnHistoryResolutionControls_Click(this, null);

            // Runs last so the poll-type choice made above can be corrected: an address that is
            // not eligible for file watching turns when-modified into interval polling. The sender
            // and event arguments are passed as null.
            this.UpdateControlsBasedOnAddressPath(this, null, filePath);
        }

        /// <summary>
        /// Fills the station combo from the service's list, selects the stored station and lays the
        /// TempNu panel over the general area. Each line is split on "||", and lines with fewer
        /// than 11 fields are skipped. Field 0 becomes the item Id, field 10 the address read by
        /// TemperatureStationURL, and field 1 the short name read by TemperatureStationShortName.
        /// </summary>
        private void LoadTemperaturNuControls()
        {
            TemperaturNuXmlDataSource ds = (TemperaturNuXmlDataSource)this._dataSource;

            // Fix:cmbTempStation
            foreach (string sLine in this._server.ServiceClient.QueryDataSource_TemperaturNu_GetDataForAllStations(true, "||"))
            {
                string[] line = sLine.Split(new string[] { "||" }, StringSplitOptions.None);    
                if (line.Length > 10)
                {
                    // The display text is field 1, then field 6 in parentheses only if it differs
                    // from field 1 ignoring case, then field 5 and field 9 followed by °C. For
                    // example, fields 1 'Abc', 5 'X', 6 'abc' and 9 '3.2' give 'Abc | X | 3.2°C'.
                    string printId = line[1] + " (" + line[6] + ") | " + line[5];
                    if (line[1].ToLower() == line[6].ToLower())
                    {
                        printId = line[1] + " | " + line[5];
                    }
                    printId = printId + " | " + line[9] + "°C";

                    // Convert.ToInt32 throws on a non-numeric field 0, aborting the whole load.
                    this.cmbTempStation.Items.Add(new ItemObject(Convert.ToInt32(line[0]), printId, line[10], line[1]));
                }
            }
            // The combo is sorted, so the setter finds the stored station by Id rather than by
            // position, and throws if that station is not in the list.
            this.TemperatureStationID = ds.StationID;

            // A new source takes the station's short name; the name box itself is filled later in
            // LoadDataSourceControls from ds.Name.
            if (ds.Name.Length == 0)
            {
                ds.Name = this.TemperatureStationShortName;
            }           

            // Every type panel gets the same DPI-scaled general geometry, so they overlap the same
            // area of pnlGeneral; each load path makes one of them visible.
            this.pnlTempNuControls.Left = this.PanelGeneralLeft;
            this.pnlTempNuControls.Top = this.PanelGeneralTop;
            this.pnlTempNuControls.Width = this.PanelGeneralWidth;
            this.pnlTempNuControls.Height = this.PanelGeneralHeight;
            this.pnlTempNuControls.Visible = true;
        }

        /// <summary>
        /// Adds the four timestamp-source choices, each keyed by its enum value, then hands off to
        /// the separated or fixed-position loader, which selects the stored choice by that key.
        /// </summary>
        private void LoadFlatFileControls()
        {
            this.cmbTimestampSource.Items.Add(new ItemObject((int)DataSourceValueDateSourceType.FileModifiedDate, this._clientSettings.GetLanguageString("lblFileModifiedTime"))); 
            this.cmbTimestampSource.Items.Add(new ItemObject((int)DataSourceValueDateSourceType.FileCreatedDate, this._clientSettings.GetLanguageString("lblFileCreatedTime")));           
            this.cmbTimestampSource.Items.Add(new ItemObject((int)DataSourceValueDateSourceType.RecordReadDate, this._clientSettings.GetLanguageString("lblTimeWhenPolledBySK")));
            this.cmbTimestampSource.Items.Add(new ItemObject((int)DataSourceValueDateSourceType.InFile, this._clientSettings.GetLanguageString("lblTimeIsAvailableInFile")));

            // Only the two flat-file SourceTypes are handled; any other throws to the caller.
            switch (this._dataSource.SourceType)
            {
                case DataSourceType.FlatFileCharacterSeparated:
                    LoadFlatFileCharSepControls();
                    break;

                case DataSourceType.FlatFileFixedFieldSize:
                    LoadFlatFilePosBasedControls();
                    break;

                default:
                    throw new Exception("DataSource.SourceType not supported");
            }

            this.pnlFlatFileControls.Left = this.PanelGeneralLeft;
            this.pnlFlatFileControls.Top = this.PanelGeneralTop;
            this.pnlFlatFileControls.Width = this.PanelGeneralWidth;
            this.pnlFlatFileControls.Height = this.PanelGeneralHeight;
            this.pnlFlatFileControls.Visible = true;
        }

        /// <summary>
        /// Hides the field-length controls, which only fixed-position files use, and moves the
        /// controls below them up to close the gaps. The moves are relative to the current
        /// positions, so this must run at most once per form instance.
        /// </summary>
        private void LoadFlatFileCharSepControls()
        {
            CharSeparatedFlatFileDataSource ds = (CharSeparatedFlatFileDataSource)this._dataSource;

            //Specifics
            this.lblFieldLength.Visible = false;
            this.txtFieldLength.Visible = false;
            this.lblFieldIndexHelp.Text = "";
            this.lblFieldLengthTimestamp.Visible = false;
            this.txtFieldLengthTimestamp.Visible = false;
            
            this.lblRowIndex.Top -= 27; // move up- rowIndex
            this.txtRowIndex.Top -= 27;
            this.cmbRowIndex.Top -= 27;

            this.lblTimestampHeader.Top -= 27; // holds timestampHeader
            this.lblTimestampSource.Top -= 27; // move up- timestampsource
            this.cmbTimestampSource.Top -= 27;
            this.lblFieldIndexTimestamp.Top -= 27; // move up- timestamp_fieldIndex
            this.txtFieldIndexTimestamp.Top -= 27;

            this.lblRowIndexTimestamp.Top -= 54; // holds DataRowIndex = specificTimestampControl
            this.txtRowIndexTimestamp.Top -= 54;
            this.cmbRowIndexTimestamp.Top -= 54;

            this.chkDeleteWhenRead.Checked = this._dataSource.DeleteWhenRead;
            // Real tabs in the stored separator appear as the <TAB> token.
            this.txtFieldSepatator.Text = ds.FieldSeparator.Replace("\t", sTabCharacter);
            // Stored indexes are 0-based but shown 1-based: ValueFieldIdx 2 shows as 3, and
            // SaveInput subtracts 1 again.
            this.txtFieldIndex.Value = ds.ValueFieldIdx + 1;
            // SetRowIndex positions the combo before its handler is attached on the next line;
            // attaching first would let ComboRowIndexChanged reset the loaded row number to 1.
            this.SetRowIndex(this._dataSource.ValueRowIdx + 1, this.cmbRowIndex, this.txtRowIndex);
            this.cmbRowIndex.SelectedIndexChanged += new EventHandler(this.cmbRowIndex_SelectedIndexChanged);

            this.txtFieldIndexTimestamp.Value = ds.ValueDateFieldIdx + 1;
            this.SetRowIndex(this._dataSource.ValueDateRowIdx + 1, this.cmbRowIndexTimestamp, this.txtRowIndexTimestamp);
            this.cmbRowIndexTimestamp.SelectedIndexChanged += new EventHandler(this.cmbRowIndexTimestamp_SelectedIndexChanged);

            // Set last so that its SelectedIndexChanged handler sees the timestamp row combo
            // already positioned when it decides whether the row box is enabled.
            this.TimestampSourceID = (int)this._dataSource.ValueDateSrc;
        }

        /// <summary>
        /// Fixed-position files locate fields by start position and length rather than by
        /// separator, so the separator controls are hidden and the index boxes are relabeled as
        /// start positions.
        /// </summary>
        private void LoadFlatFilePosBasedControls()
        {
            PositionBasedFlatFileDataSource ds = (PositionBasedFlatFileDataSource)this._dataSource;

            // Specifics
            this.txtFieldSepatator.Visible = false;
            this.lblFieldSeparator.Visible = false;
            this.helpIconSeparatorCharacter.Visible = false;
            this.lnkInsertTab.Visible = false;

            // Only difference - GUI components
            this.lblFieldIndex.Text = this._clientSettings.GetLanguageString("lblStartPosition") + ":";
            this.txtFieldIndex.Minimum = 0;    // Starting at zero
            this.lblFieldIndexTimestamp.Text = this._clientSettings.GetLanguageString("lblStartPositionTime") + ":";
            this.txtFieldIndexTimestamp.Minimum = 0;  // Starting at zero

            this.chkDeleteWhenRead.Checked = this._dataSource.DeleteWhenRead;
            // Start positions are shown as stored, 0-based, which is why Minimum is lowered to 0.
            // This differs from the 1-based field indexes of separated files; lengths are shown as
            // stored too.
            this.txtFieldIndex.Value = ds.ValuePosStart;
            this.txtFieldLength.Value = ds.ValueFieldLength;
            // Same ordering as for separated files: each combo is positioned before its handler is
            // attached.
            this.SetRowIndex(this._dataSource.ValueRowIdx + 1, this.cmbRowIndex, this.txtRowIndex);
            this.cmbRowIndex.SelectedIndexChanged += new EventHandler(this.cmbRowIndex_SelectedIndexChanged);

            this.txtFieldIndexTimestamp.Value = ds.ValueDatePosStart;
            this.txtFieldLengthTimestamp.Value = ds.ValueDateFieldLength;
            this.SetRowIndex(this._dataSource.ValueDateRowIdx + 1, this.cmbRowIndexTimestamp, this.txtRowIndexTimestamp);
            this.cmbRowIndexTimestamp.SelectedIndexChanged += new EventHandler(this.cmbRowIndexTimestamp_SelectedIndexChanged);

            this.TimestampSourceID = (int)ds.ValueDateSrc;
        }

        /// <summary>
        /// Fills the parse-type and timestamp-source combos, selects the stored choices and fills
        /// the tag boxes. The value and timestamp boxes hold either tag names or XPath expressions
        /// depending on ValueLocatorType.
        /// </summary>
        private void LoadXMLFileControls()
        {
            this.cmbXMLParseType.Items.Add(new ItemObject((int)XmlDataLocatorType.XmlTag, "XML Tag"));            
            this.cmbXMLParseType.Items.Add(new ItemObject((int)XmlDataLocatorType.Xpath, "XPath"));

            this.cmbTimestampSourceXML.Items.Add(new ItemObject((int)DataSourceValueDateSourceType.FileModifiedDate, this._clientSettings.GetLanguageString("lblFileModifiedTime")));
            this.cmbTimestampSourceXML.Items.Add(new ItemObject((int)DataSourceValueDateSourceType.FileCreatedDate, this._clientSettings.GetLanguageString("lblFileCreatedTime")));
            this.cmbTimestampSourceXML.Items.Add(new ItemObject((int)DataSourceValueDateSourceType.RecordReadDate, this._clientSettings.GetLanguageString("lblTimeWhenPolledBySK")));
            this.cmbTimestampSourceXML.Items.Add(new ItemObject((int)DataSourceValueDateSourceType.InFile, this._clientSettings.GetLanguageString("lblTimeIsAvailableInFile")));

            // Controls
            StandardXmlDataSource ds = (StandardXmlDataSource)this._dataSource;
            this.chkDeleteWhenReadXML.Checked = ds.DeleteWhenRead;
            // Selecting the parse type raises cmbXMLParseType_SelectedIndexChanged, which relabels
            // the tag boxes; selecting the timestamp source enables the timestamp box only for
            // InFile.
            this.XMLParseTypeID = (int)ds.ValueLocatorType;
            this.TimestampSourceXMLID = (int)ds.ValueDateSrc;
            if (ds.ValueLocatorType == XmlDataLocatorType.XmlTag)
            {
                this.txtValueTagXML.Text = ds.ValueTagName;
                this.txtTimestampTagXML.Text = ds.ValueDateTagName;
            }
            else
            {
                this.txtValueTagXML.Text = ds.ValueXPath;
                this.txtTimestampTagXML.Text = ds.ValueDateXPath;
            }
            // ValueIdx is 0-based and shown 1-based, matching the box's Minimum of 1; SaveInput
            // subtracts 1 again.
            this.txtValueIndexXML.Value = ds.ValueIdx + (decimal)1.0;

            // Called again now that the boxes are filled, because the handler raised by the
            // parse-type selection ran while they were still empty.
            this.UpdateValueTagXMLHelpText(null, null);

            // Position & Visiblity
            this.pnlXMLControls.Left = this.PanelGeneralLeft;
            this.pnlXMLControls.Top = this.PanelGeneralTop;
            this.pnlXMLControls.Width = this.PanelGeneralWidth;
            this.pnlXMLControls.Height = this.PanelGeneralHeight;
            this.pnlXMLControls.Visible = true;
        }

        /// <summary>
        /// Builds a Device that carries only the stored type ID and device code, and hosts a
        /// DeviceTypeControlTC2 for it at (2, 22) inside the panel. DeviceTypeId must have a value,
        /// since .Value throws otherwise.
        /// </summary>
        private void LoadTelldusDeviceEventControls()
        {
            TelldusDeviceEventDataSource ds = (TelldusDeviceEventDataSource)this._dataSource;
            WelreRel.Common.Entities.Device device = new Device();
            device.ID = int.MaxValue;
            device.Type = new DeviceType();
            device.Type.ID = ds.DeviceTypeId.Value;
            device.DeviceCode = ds.DeviceCode;

            this._telldusDeviceEventControl = new WelreRel.Client.GUI.UserControls.DeviceTypeControlTC2(device);
            this.pnlTelldusDeviceEventControls.Controls.Add(this._telldusDeviceEventControl);
            this._telldusDeviceEventControl.Left = 2;
            this._telldusDeviceEventControl.Top = 22;

            this.pnlTelldusDeviceEventControls.Left = this.PanelGeneralLeft;
            this.pnlTelldusDeviceEventControls.Top = this.PanelGeneralTop;
            this.pnlTelldusDeviceEventControls.Width = this.PanelGeneralWidth;
            this.pnlTelldusDeviceEventControls.Height = this.PanelGeneralHeight;
            this.pnlTelldusDeviceEventControls.Visible = true;
        }

        /// <summary>
        /// Both selector controls get the source's separators and the raw text kept in the
        /// RawString parameter. SelectedKeyValuePairs is loaded from RequiredToMatch and
        /// ValueKeyName from ValueKeyName, and SaveInput reads both back.
        /// </summary>
        private void LoadTelldusRawEventControls()
        {
            TelldusRawEventDataSource ds = (TelldusRawEventDataSource)this._dataSource;

            this.rawEventIDSelectControl1.KeyValueSeparator = ds.KeyValueSeparator;
            this.rawEventIDSelectControl1.KeyValueSetSeparator = ds.KeyValueSetSeparator;
            this.rawEventIDSelectControl1.RawString = ds.InternalParamStore.GetStringParamValue("RawString", "");
            this.rawEventIDSelectControl1.SelectedKeyValuePairs = ds.RequiredToMatch;
            
            this.rawEventValueKeySelectControl1.KeyValueSeparator = ds.KeyValueSeparator;
            this.rawEventValueKeySelectControl1.KeyValueSetSeparator = ds.KeyValueSetSeparator;
            this.rawEventValueKeySelectControl1.RawString = ds.InternalParamStore.GetStringParamValue("RawString", "");
            this.rawEventValueKeySelectControl1.ValueKeyName = ds.ValueKeyName;

            this.txtRawEvent.Text = ds.RawString;

            this.pnlTelldusRawEventControls.Left = this.PanelGeneralLeft;
            this.pnlTelldusRawEventControls.Top = this.PanelGeneralTop;
            this.pnlTelldusRawEventControls.Width = this.PanelGeneralWidth;
            this.pnlTelldusRawEventControls.Height = this.PanelGeneralHeight;
            this.pnlTelldusRawEventControls.Visible = true;
        }

        /// <summary>
        /// NativeID is an int on the source but a string in the control; ValidateInput requires the
        /// text to parse, and SaveInput parses it back with int.Parse.
        /// </summary>
        private void LoadTelldusSensorEventControls()
        {
            TelldusSensorEventDataSource ds = (TelldusSensorEventDataSource)this._dataSource;

            this.sensorEventControl1.Protocol = ds.Protocol;
            this.sensorEventControl1.Model = ds.Model;
            this.sensorEventControl1.NativeID = ds.NativeID.ToString();
            this.sensorEventControl1.Type = ds.Type;

            this.pnlTelldusSensorEventControls.Left = this.PanelGeneralLeft;
            this.pnlTelldusSensorEventControls.Top = this.PanelGeneralTop;
            this.pnlTelldusSensorEventControls.Width = this.PanelGeneralWidth;
            this.pnlTelldusSensorEventControls.Height = this.PanelGeneralHeight;
            this.pnlTelldusSensorEventControls.Visible = true;
        }

        /// <summary>
        /// The ID and a REST example are shown only once the source has an ID above 0; a new source
        /// in the wizard shows the generated-after-saving text in both places. The example joins
        /// the REST user name, the literal word PASSWORD, localhost, the REST port and
        /// /datasources/{ID}/addvalue?value=1.234, so ID 7 ends in
        /// /datasources/7/addvalue?value=1.234.
        /// </summary>
        private void LoadValueInjectedControls()
        {
            string dsIDText = this._clientSettings.GetLanguageString("lblGeneratedAfterSavingDS");
            if (this._dataSourceID > 0)
            {
                dsIDText = this._dataSourceID.ToString();
                string example = "http://";
                example += this._server.RESTUserName + ":PASSWORD@localhost:" +
                    this._server.RESTPort.ToString();
                example += "/datasources/" + dsIDText + "/addvalue?value=1.234";
                this.txtValueInjectedRESTExample.Text = example;
            }
            else
            {
                this.txtValueInjectedRESTExample.Text = this._clientSettings.GetLanguageString("lblGeneratedAfterSavingDS");
            }
            this.lblDataSourceID2.Text = dsIDText;

            this.pnlValueInjectedControls.Left = this.PanelGeneralLeft;
            this.pnlValueInjectedControls.Top = this.PanelGeneralTop;
            this.pnlValueInjectedControls.Width = this.PanelGeneralWidth;
            this.pnlValueInjectedControls.Height = this.PanelGeneralHeight;
            this.pnlValueInjectedControls.Visible = true;
        }

        #region Defaults DataSources

        /// <summary>
        /// Resets every property shared by all kinds to its default; each Init* method calls it
        /// first and then overrides what differs. The defaults are 10-minute interval polling, a
        /// 30-minute expiration limit, no impersonation, storage limited by time and one default
        /// graph configuration.
        /// </summary>
        private void InitDataSourceBase(WelreRel.Common.Entities.DataSource ds)
        {
            #region Set defaults
            ds.Description = "";
            ds.Enabled = true;
            ds.EngineeringUnit = "";
            ds.ExpirationLimit = new TimeSpan(0, 30, 0);
            ds.ID = 0;
            ds.Name = "";
            ds.Polling = new DataSourcePollingConfiguration();
            ds.Polling.Type = DataSourcePollScheduleType.Interval;            
            ds.Polling.Value = new TimeSpan(0, 10, 0);
            ds.Polling.Rate = new TimeSpan(0, 0, 0);
            ds.Impersonation = new ImpersonationConfiguration();
            ds.Impersonation.Enabled = false;
            ds.Impersonation.Domain = "";
            ds.Impersonation.User = "";
            ds.Impersonation.Password = "";
            ds.StorageLimitType = StorageLimitType.MaxTime;
            // TimeSpan.Parse of "7.00:00:00" gives 7 days; StorageLimitData holds a TimeSpan here
            // because the limit type is MaxTime.
            ds.StorageLimitData = new TimeSpan(TimeSpan.Parse("7.00:00:00").Ticks); // Timespan or integer
            ds.MinStorageInterval = null; // null, NOT TimeSpan.Zero           
           
            // Graph config
            ds.GraphConfigurations = new System.Collections.Generic.List<GraphConfiguration>(); // null if not set
            GraphConfiguration graphConfig = new GraphConfiguration();
            graphConfig.ID = 0; // 0 = default
            graphConfig.Name = "(default)";
            graphConfig.AutoScale = true;
            DataLimitation limitation = new DataLimitation();
            limitation.LimitationType = DataLimitationType.ByTime;
            limitation.LimitationData = new TimeSpan(TimeSpan.Parse("2.00:00:00").Ticks); // TimeSpan/integer | Default: DataLimitationType = ByTime, Value = 48 hours
            graphConfig.Limitation = limitation;
            graphConfig.MaxValue = 100; // Default = 100
            graphConfig.MinValue = 0; // can be null
            ds.GraphConfigurations.Add(graphConfig);
            #endregion Set defaults            
        }

        /// <summary>
        /// The station ID and the feed address both come from the service's closest-station
        /// queries, so creating this kind needs the service. Evaluation is on with bounds -50 to 80
        /// and a failure value of 20. SourceType is XmlFile_Simple while TypeName is
        /// RSSFeed_TemperaturNu, and the form dispatches on TypeName.
        /// </summary>
        private void InitDataSourceTempNu(TemperaturNuXmlDataSource ds)
        {
            this.InitDataSourceBase(ds);
            
            #region Set defaults
            ds.StationID = this._server.ServiceClient.QueryDataSource_TemperaturNu_GetUniqueIdForStationClosestToMyLocation(true);
            ds.Address = this._server.ServiceClient.QueryDataSource_TemperaturNu_GetUrlToRSSFeedForStationClosestToMyLocation(true);
            ds.EngineeringUnit = "°C";
            ds.ExpirationLimit = new TimeSpan(0, 30, 0);
            ds.EvaluateMinMaxValues = true;            
            ds.MaxValue = "80";
            ds.MinValue = "-50";
            ds.FailureValue = "20";            
            ds.Polling.Type = DataSourcePollScheduleType.Interval;
            ds.Polling.Value = new TimeSpan(0, 10, 0);
            ds.Polling.Rate = new TimeSpan(0, 0, 0);
            ds.SourceType = DataSourceType.XmlFile_Simple;
            ds.TypeName = "RSSFeed_TemperaturNu";
            #endregion Set defaults    
        }

        /// <summary>
        /// Defaults for a separated file: ';' separator, first row and field for both value and
        /// timestamp, timestamp taken at read time, the full int range as bounds and "0" as the
        /// failure value.
        /// </summary>
        private void InitDataSourceCharSepFile(CharSeparatedFlatFileDataSource ds)
        {
            this.InitDataSourceBase(ds);
            
            #region Set defaults
            ds.ExpirationLimit = new TimeSpan(0, 30, 0);            
            ds.MaxValue = int.MaxValue.ToString();
            ds.MinValue = int.MinValue.ToString();
            ds.FailureValue = "0";
            ds.Polling.Type = DataSourcePollScheduleType.Interval;
            ds.Polling.Value = new TimeSpan(0, 10, 0);
            ds.Polling.Rate = new TimeSpan(0, 0, 0);
            ds.TypeName = "FlatFile_Simple";
            
            // new Uri on a Windows path yields a file Uri; LoadDataSourceControls shows its
            // AbsoluteUri.
            ds.Address = new Uri(@"C:\MyDataSource\MyDataFile.txt");
            ds.SourceType = DataSourceType.FlatFileCharacterSeparated;
            ds.ValueDateSrc = DataSourceValueDateSourceType.RecordReadDate;
            ds.DeleteWhenRead = false;

            ds.FieldSeparator = ";";
            ds.FileType = FlatFileType.FlatFileCharacterSeparated;
            ds.ValueDateFieldIdx = 0; // position starts at 0
            ds.ValueDateRowIdx = 0; // position starts at 0
            ds.ValueFieldIdx = 0; // position starts at 0
            ds.ValueRowIdx = 0; // position starts at 0
            #endregion Set defaults
        }

        /// <summary>
        /// Same as the separated defaults, except that value and timestamp are located by start
        /// position 0 with a length of 8.
        /// </summary>
        private void InitDataSourcePosBasedFile(PositionBasedFlatFileDataSource ds)
        {
            this.InitDataSourceBase(ds);

            #region Set defaults
            ds.ExpirationLimit = new TimeSpan(0, 30, 0);            
            ds.MaxValue = int.MaxValue.ToString();
            ds.MinValue = int.MinValue.ToString();
            ds.FailureValue = "0";
            ds.Polling.Type = DataSourcePollScheduleType.Interval;
            ds.Polling.Value = new TimeSpan(0, 10, 0);
            ds.Polling.Rate = new TimeSpan(0, 0, 0);
            ds.TypeName = "FlatFile_Simple";
            
            ds.Address = new Uri(@"C:\MyDataSource\MyDataFile.txt");
            ds.SourceType = DataSourceType.FlatFileFixedFieldSize;
            ds.ValueDateSrc = DataSourceValueDateSourceType.RecordReadDate;
            ds.DeleteWhenRead = false;

            ds.FileType = FlatFileType.FlatFileFixedFieldSize;
            ds.ValueDateFieldLength = 8; // Field with is X bytes long when not defined
            ds.ValueDatePosStart = 0;
            ds.ValueDateRowIdx = 0;
            ds.ValueFieldLength = 8;
            ds.ValuePosStart = 0;
            ds.ValueRowIdx = 0;
            #endregion Set defaults
        }

        /// <summary>
        /// The value is located by XML tag with empty tag and XPath names, so ValidateInput rejects
        /// the general step until a value tag is entered.
        /// </summary>
        private void InitDataSourceXMLFile(StandardXmlDataSource ds)
        {
            this.InitDataSourceBase(ds);

            #region Set defaults
            ds.ExpirationLimit = new TimeSpan(0, 30, 0);
            ds.MaxValue = int.MaxValue.ToString();
            ds.MinValue = int.MinValue.ToString();
            ds.FailureValue = "0";
            ds.Polling.Type = DataSourcePollScheduleType.Interval;
            ds.Polling.Value = new TimeSpan(0, 10, 0);
            ds.Polling.Rate = new TimeSpan(0, 0, 0);
            ds.TypeName = "XmlFile_Simple";
            
            ds.Address = new Uri(@"C:\MyDataSource\MyXMLFile.xml");
            ds.SourceType = DataSourceType.XmlFile_Simple;
            ds.ValueDateSrc = DataSourceValueDateSourceType.RecordReadDate;
            ds.DeleteWhenRead = false;

            ds.ValueLocatorType = XmlDataLocatorType.XmlTag;
            ds.ValueIdx = 0;
            ds.ValueTagName = "";
            ds.ValueXPath = "";
            ds.ValueDateTagName = "";
            ds.ValueDateXPath = "";
            #endregion Set defaults
        }

        /// <summary>
        /// Event sources default to no expiration (TimeSpan.MaxValue), no min/max evaluation and
        /// when-modified polling. In the wizard, OKButtonClicked replaces the device type and code
        /// set here with those of the picked event right after this call.
        /// </summary>
        private void InitDataSourceTelldusDeviceEvent(TelldusDeviceEventDataSource ds)
        {
            this.InitDataSourceBase(ds);

            #region Set defaults
            ds.ExpirationLimit = TimeSpan.MaxValue;            
            ds.EvaluateMinMaxValues = false;
            ds.MaxValue = int.MaxValue.ToString();
            ds.MinValue = int.MinValue.ToString();
            ds.FailureValue = "0";
            ds.Polling.Type = DataSourcePollScheduleType.WhenFileModified;
            ds.Polling.Value = new TimeSpan(0, 10, 0);
            ds.Polling.Rate = new TimeSpan(0, 0, 0);
            ds.TypeName = "Telldus";
            ds.Address = new Uri(@"C:\MyDataSource\MyFile.txt"); // Fix:Refactor - SourceFilePath
            ds.SourceType = DataSourceType.TelldusDeviceEvent;
            
            // Device event specific
            ds.DeviceTypeId = 1; // 1 = ArcTech Switch
            // Builds the default code from the device type with ID 1 fetched from the server; any
            // exception here ends in OKButtonClicked's catch.
            ArctechCodeSwitch ac = ArctechCodeSwitch.FromDeviceType(this._server.GetDeviceTypeByID(1));
            ds.DeviceCode = ac.GetDeviceCode(new string[] { "A", "1" });
            #endregion Set defaults
        }

        /// <summary>
        /// Uses ';' as the set separator and ':' as the key/value separator. Helper derives the
        /// default identifying pairs and value key from the raw text with those separators, and the
        /// text is kept in the RawString parameter for the selector controls.
        /// </summary>
        private void InitDataSourceTelldusRawEvent(TelldusRawEventDataSource ds, string rawString)
        {
            this.InitDataSourceBase(ds);

            #region Set defaults
            ds.ExpirationLimit = TimeSpan.MaxValue;            
            ds.EvaluateMinMaxValues = false;
            ds.MaxValue = int.MaxValue.ToString();            
            ds.MinValue = int.MinValue.ToString();
            ds.FailureValue = "0";
            ds.Polling.Type = DataSourcePollScheduleType.WhenFileModified;
            ds.Polling.Value = new TimeSpan(0, 10, 0);
            ds.Polling.Rate = new TimeSpan(0, 0, 0);
            ds.TypeName = "Telldus";
            ds.Address = new Uri(@"C:\MyDataSource\MyFile.txt"); // Fix:Refactor - SourceFilePath
            ds.SourceType = DataSourceType.TelldusRawEvent;
            
            // Raw event specific
            ds.KeyValueSetSeparator = ";";
            ds.KeyValueSeparator = ":";
            ds.RequiredToMatch = Helper.GetRawEventDefaultIDKeys(rawString, ds.KeyValueSetSeparator, ds.KeyValueSeparator);
            ds.ValueKeyName = Helper.GetRawEventDefaultValueKeyName(rawString, ds.KeyValueSetSeparator, ds.KeyValueSeparator);

            ds.InternalParamStore.SetStringParamValue("RawString", rawString);

            // When Helper reports the event type "temperature" (trimmed, case-insensitive), the
            // unit becomes °C and evaluation is turned on from -50 to 80.
            if (Helper.GetRawEventType(rawString, ds.KeyValueSetSeparator, ds.KeyValueSeparator).Trim().ToLower() == "temperature")
            {
                ds.EngineeringUnit = "°C";
                ds.EvaluateMinMaxValues = true;
                ds.MaxValue = "80";
                ds.MinValue = "-50";
            }

            #endregion Set defaults
        }

        private void InitDataSourceTelldusSensorEvent(TelldusSensorEventDataSource ds, NativeSensorEvent nse)
        {
            this.InitDataSourceBase(ds);

            #region Set defaults
            ds.ExpirationLimit = TimeSpan.MaxValue;
            ds.EvaluateMinMaxValues = false;
            ds.MaxValue = int.MaxValue.ToString();
            ds.MinValue = int.MinValue.ToString();
            ds.FailureValue = "0";
            ds.Polling.Type = DataSourcePollScheduleType.WhenFileModified;
            ds.Polling.Value = new TimeSpan(0, 10, 0);
            ds.Polling.Rate = new TimeSpan(0, 0, 0);
            ds.TypeName = "Telldus";
            ds.Address = new Uri(@"C:\MyDataSource\MyFile.txt"); // Fix:Refactor - SourceFilePath
            ds.SourceType = DataSourceType.TelldusSensorEvent;
            
            // Sensor event specific
            ds.Protocol = nse.Protocol;
            ds.Model = nse.Model;
            int tempID = -1;
            // int.TryParse sets its out value to 0 on failure, so a non-numeric native ID is
            // stored as 0, not -1.
            int.TryParse(nse.NativeID, out tempID);
            ds.NativeID = tempID;
            ds.Type = nse.Type;

            // Temperature gets °C with -50..80 and humidity gets % with 0..100, both with
            // evaluation on; other sensor types keep the full int range with evaluation off.
            switch (ds.Type)
            {
                case SensorType.Temperature:

                    ds.EngineeringUnit = "°C";
                    ds.EvaluateMinMaxValues = true;
                    ds.MaxValue = "80";
                    ds.MinValue = "-50";
                    break;

                case SensorType.Humidity:
                    ds.EngineeringUnit = "%";
                    ds.EvaluateMinMaxValues = true;
                    ds.MaxValue = "100";
                    ds.MinValue = "0";
                    break;
            }            
            #endregion Set defaults
        }

        /// <summary>
        /// Uses when-modified polling and the same file Uri default as the file kinds;
        /// LoadDataSourceControls disables interval polling for this kind.
        /// </summary>
        private void InitDataSourceValueInjected(ValueInjectedDataSource ds)
        {
            this.InitDataSourceBase(ds);

            #region Setdefaults
            ds.ExpirationLimit = new TimeSpan(0, 30, 0);
            ds.MaxValue = int.MaxValue.ToString();
            ds.MinValue = int.MinValue.ToString();
            ds.FailureValue = "0";
            ds.Polling.Type = DataSourcePollScheduleType.WhenFileModified;
            ds.Polling.Value = new TimeSpan(0, 10, 0);
            ds.Polling.Rate = new TimeSpan(0, 0, 0);
            ds.Address = new Uri(@"C:\MyDataSource\MyDataFile.txt");
            ds.TypeName = "ValueInjected";
            ds.SourceType = DataSourceType.ValueInjected;
            #endregion Set defaults
        }

        #endregion Defaults DataSource

        #endregion Initialize controls
                
        /// <summary>
        /// Checks every control on the form, whichever panel is showing, appends one language
        /// string per failure to errMsg and returns false if any check failed. It also changes
        /// input: the name is trimmed in place, and for when-modified polling a poll rate below the
        /// minimum is raised to it.
        /// </summary>
        private bool ValidateInput(out string errMsg)
        {
            bool isValid = true;
            // Minimum poll rate in seconds: 5 by default, 300 for TempNu, 60 for http, https or
            // ftp file addresses, back to 5 when such a host is loopback or a LAN address.
            double valUpateRateSec = 5; // "File"
            errMsg = "";

            // Name
            this.txtName.Text = this.txtName.Text.Trim();
            if (this.txtName.Text.Length == 0)
            {
                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceNameCanNotBeEmpty");
                isValid = false;
            }

            // Address text to check; set only for the flat-file and XML kinds.
            string source = "";

            // Filepath
            switch (this._dataSource.TypeName)
            {
                case "RSSFeed_TemperaturNu":
                    valUpateRateSec = 300;  // Min 300 sec for 
                    break;

                case "FlatFile_Simple":

                    source = this.txtAddressPath.Text;
                    switch (this._dataSource.SourceType)
                    {   
                        case DataSourceType.FlatFileCharacterSeparated:

                            // FieldSeparator
                            if (this.txtFieldSepatator.Text.Length == 0)
                            {
                                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceFieldSeparatorCanNotBeEmpty");
                                isValid = false;
                            }
                            break;                            
                    }
                    break;

                case "XmlFile_Simple":

                    source = this.txtAddressPathXML.Text;

                    // XML Tag validations
                    if (this.txtValueTagXML.Text.Length == 0)
                    {
                        errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceValueTagInvalid");                           
                        isValid = false;
                    }
                    // The timestamp tag is required only when the timestamp is read from the file
                    // itself.
                    if (this.TimestampSourceXMLID == (int)DataSourceValueDateSourceType.InFile && this.txtTimestampTagXML.Text.Length == 0)
                    {
                        errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceTimestampTagInvalid");                           
                        isValid = false;
                    }
                    break;

                case "Telldus":

                    switch (this._dataSource.SourceType)
                    {
                        case DataSourceType.TelldusDeviceEvent:

                            // Delegates to the hosted device control, which exists only for
                            // device-event sources.
                            if (!this._telldusDeviceEventControl.ValidateInput())
                            {
                                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceDeviceEventInvalid");
                                isValid = false;
                            }
                            break;

                        case DataSourceType.TelldusRawEvent:

                            // A raw event source needs at least one identifying key/value pair and
                            // a value key name.
                            if (this.rawEventIDSelectControl1.SelectedKeyValuePairs.Count == 0)
                            {
                                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceSelectKeyForIdentification");
                                isValid = false;
                            }
                            if (this.rawEventValueKeySelectControl1.ValueKeyName.Length == 0)
                            {
                                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceSelectKeyForValue");
                                isValid = false;
                            }
                            break;

                        case DataSourceType.TelldusSensorEvent:

                            if (this.sensorEventControl1.Model.Length == 0)
                            {
                                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceSensorModelCanNotBeEmpty");
                                isValid = false;
                            }
                            // The native ID must parse as an int, matching the int.Parse in
                            // SaveInput.
                            int tempId = -1;
                            if (!int.TryParse(this.sensorEventControl1.NativeID, out tempId))
                            {
                                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceSensorAddressInvalid");
                                isValid = false;
                            }
                            break;
                    }
                    break;
            }

            // Validate Paths and Update Rates
            if (this._dataSource.TypeName == "FlatFile_Simple" || this._dataSource.TypeName == "XmlFile_Simple")
            {
                // Only file-based kinds have an address to check. An address that does not parse
                // as a Uri adds an error, and the isValid test below then skips the second parse.
                try
                {
                    new Uri(source);
                }
                catch
                {
                    errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceFilePathInvalid");                
                    isValid = false;
                }

                // Network Path
                if (isValid)
                {
                    // Runs only if no earlier check failed, so with any other error the minimum
                    // stays at its default and the poll-rate checks below are skipped too.
                    Uri filePath = new Uri(source);
                    if (filePath.Scheme == "http" || filePath.Scheme == "https" || filePath.Scheme == "ftp")
                    {
                        valUpateRateSec = 60;  // Interval polling - whole file when updated
                        try
                        {
                            if (filePath.Host.Length > 0)
                            {
                                #region Types of LAN-adresses

                                string type = filePath.Host.ToLower();
                                // Loopback names in IPv4, full IPv6 and short IPv6 form count as
                                // local; any other host is checked by the service.
                                if (type == "localhost" || type == "127.0.0.1" || type == "0:0:0:0:0:0:0:1" || type == "::1")
                                {
                                    valUpateRateSec = 5;
                                }
                                else
                                {
                                    if (this._server.ServiceClient.IsLanAddress(filePath.Host))
                                    {
                                        valUpateRateSec = 5;    // LAN address e.g. "10.0.0.1", "192.168.0.1", "filer"
                                    }
                                }
                                #endregion Types of LAN-adresses
                            }
                        }
                        catch
                        {
                            valUpateRateSec = 60;  // Interval polling - whole file when updated   // Better safe than sorry
                        }
                    }
                }
            }                   
                       
            // Poll rate
            if (!this.tmePollRate.IsTimeValid())
            {
                // Each time control is checked for a valid time whether or not it is enabled for
                // the chosen poll type.
                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourcePollRateInvalid");                
                isValid = false;
            }

            // Poll time (Optional)
            if (!this.tmePollTime.IsTimeValid())
            {
                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourcePollTimeInvalid");                
                isValid = false;
            }

            // Expirationlimit
            if (!this.tmeExpirationLimit.IsTimeValid())
            {
                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceExpirationLimitInvalid");                
                isValid = false;
            }            

            // Database resolution time
            if (this.rbtnHistoryResolutionTime.Checked)
            {
                // The history resolution time is checked only when that option is chosen.
                if (!this.tmeHistoryResolutionTime.IsTimeValid())
                {
                    errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceHistoryResolutionTimeInvalid");
                    isValid = false;
                }
            }

            // Poll rate requirement
            if (isValid)
            {
                 // For example, an https file on a non-LAN host needs 60 s: a rate of 00:00:30 is
                 // raised to 00:01:00 for when-modified polling, and rejected with "60" in the
                 // message for the interval types.
                 if (this.tmePollRate.TimeAsTimeSpan.TotalSeconds < valUpateRateSec)
                {
                    // Update poll rate as it must not be so low in these combinations
                    if (this.rbtnPollTypeWhenModified.Checked)
                    {
                        this.tmePollRate.TimeAsTimeSpan = new TimeSpan(0, 0, (int)valUpateRateSec);
                    }
                    else
                    {
                        errMsg += String.Format(this._clientSettings.GetLanguageString("infoErrDataSourcePollRateTooSmall"), valUpateRateSec.ToString());
                        isValid = false;
                    }
                }

                // For interval types a used expiration limit must be at least the poll rate; a
                // rate of 00:10:00 with a limit of 00:05:00 fails.
                if (!this.rbtnPollTypeWhenModified.Checked && this.chkUseExpirationLimit.Checked)
                {                    
                    if (this.tmeExpirationLimit.TimeAsTimeSpan < this.tmePollRate.TimeAsTimeSpan)
                    {
                        errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceExpirationLimitLessThanPollRate");
                        isValid = false;
                    }
                }

                // This check ignores chkUseExpirationLimit; LoadDataSourceControls preloads 30
                // minutes when the limit is off so that it passes.
                if (this.tmeExpirationLimit.TimeAsTimeSpan.TotalSeconds < 1)
                {
                    errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceExpirationLimitTooSmall");
                    isValid = false;
                }


            }

            // MinMax vals
            if (chkUseMinMaxValues.Checked)
            {
                double dummyVal = 0;
                // When evaluation is on, both bounds must parse as doubles in the current culture;
                // only success matters, so one dummy variable serves both.
                if (!double.TryParse(this.txtMinValue.Text, out dummyVal) || !double.TryParse(this.txtMaxValue.Text, out dummyVal))
                {
                    errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceMinMaxValueInvalid");                    
                    isValid = false;
                }    
            }

            // Failure value
            if (this.chkUseFailureValue.Checked)
            {
                if (this.txtFailureValue.Text.Trim().Length == 0)
                {
                    errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceFailureValueInvalid");
                    isValid = false;
                }
            }

            decimal maxDiff = 0.0M;
            // The maximum difference must parse even when its checkbox is off;
            // LoadDataSourceControls preloads 1000 for that case.
            if (!decimal.TryParse(this.txtMaxDiff.Text, out maxDiff))
            {
                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceMaxDiffInvalid");                    
                isValid = false;
            }

            // With credentials on, domain and user name are required; with chkUseDomain off the
            // domain holds ".", which passes.
            if (this.chkAccessNetworkFileWithUserAccount.Checked)
            {
                if (this.txtDomain.Text.Trim().Length < 1)
                {
                    errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceDomainCannotBeEmpty");
                    isValid = false;
                }

                if (this.txtUserName.Text.Trim().Length < 1)
                {
                    errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceUserNameCannotBeEmpty");
                    isValid = false;
                }
            }

            // Min/max evaluation needs all mapped values to be numeric.
            if (this.chkUseMinMaxValues.Checked && !this.valueMappingContainer1.AreAllValuesNumeric())
            {
                errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceMinMaxEvalCannotBeUsed"); 
                isValid = false;
            }

            // Calibration mappings must be numeric and increasing; the increasing check runs only
            // when all values are numeric.
            if (this.valueMappingContainer1.ValueMappingType == ValueMappingContent.Calibration)
            {
                if (!this.valueMappingContainer1.AreAllValuesNumeric())
                {
                    errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceValueMappingNotNumeric");
                    isValid = false;
                }
                else if (!this.valueMappingContainer1.AreValuesIncreasing())
                {
                    errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceValueMappingNotIncreasing");
                    isValid = false;
                }
            }
            
            return isValid;
        }

        /// <summary>
        /// Validates, writes every control back into _dataSource, converts it to its generic form
        /// and stores it. Returns false only for invalid input, after showing the messages; other
        /// failures throw through the finally to the caller's catch. Common properties are set on
        /// the typed object first, so the per-TypeName casts below still see them.
        /// </summary>
        private bool SaveInput()
        {
            string errMsg = "";

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!this.ValidateInput(out errMsg))
                {
                    this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg, SystemIcons.Exclamation, 10000);
                    return false;
                }

                // Fix:Refactor - MergeProblem - Non-matching DS-codes
                this._dataSource = Common.Helpers.ExternalData.DataSourceHelper.GetTypedDataSource(this._dataSource);

                // Fix:Refactor - naming - Set in try overall
                this._dataSource.Name = this.txtName.Text.Trim();
                this._dataSource.Enabled = this.chkEnableDataSource.Checked;
                this._dataSource.Description = this.txtDescription.Text.Trim();
                this._dataSource.EngineeringUnit = this.cmbEngineeringUnit.Text.Trim();
                // An unchecked expiration limit is stored as TimeSpan.MaxValue, the value
                // LoadDataSourceControls reads as no limit.
                if (this.chkUseExpirationLimit.Checked)
                {
                    this._dataSource.ExpirationLimit = this.tmeExpirationLimit.TimeAsTimeSpan;
                }
                else
                {
                    this._dataSource.ExpirationLimit = TimeSpan.MaxValue;
                }

                // DataSource Polling settings
                if (this.rbtnPollTypeInterval.Checked)
                {
                    // Interval stores the rate in Value and clears Rate; TimeAndInterval stores
                    // the start time in Value and the rate in Rate; when-modified clears both.
                    this._dataSource.Polling.Type = DataSourcePollScheduleType.Interval;
                    this._dataSource.Polling.Value = this.tmePollRate.TimeAsTimeSpan;
                    this._dataSource.Polling.Rate = null;
                }
                else if (this.rbtnPollTypeTimeAndInterval.Checked)
                {
                    this._dataSource.Polling.Type = DataSourcePollScheduleType.TimeAndInterval;
                    this._dataSource.Polling.Value = this.tmePollTime.TimeAsTimeSpan;
                    this._dataSource.Polling.Rate = this.tmePollRate.TimeAsTimeSpan;
                }
                else if (this.rbtnPollTypeWhenModified.Checked)
                {
                    this._dataSource.Polling.Type = DataSourcePollScheduleType.WhenFileModified;
                    this._dataSource.Polling.Value = null;
                    this._dataSource.Polling.Rate = null;
                }
                else
                {
                    // Reached only when no poll radio button is checked; the exception goes to the
                    // caller's catch.
                    throw new Exception("Poll type has not been selected");
                }

                // Evaluation
                this._dataSource.EvaluateMinMaxValues = this.chkUseMinMaxValues.Checked;
                double dummy = 0.0;
                // Each bound is stored only if it parses and becomes null otherwise, whether or
                // not evaluation is on; LoadDataSourceControls shows null as the int range limit
                // and as evaluation off.
                if (double.TryParse(this.txtMinValue.Text, out dummy))
                {
                    this._dataSource.MinValue = this.txtMinValue.Text.Trim();
                }
                else
                {
                    this._dataSource.MinValue = null;
                }
                if (double.TryParse(this.txtMaxValue.Text, out dummy))
                {
                    this._dataSource.MaxValue = this.txtMaxValue.Text.Trim();
                }
                else
                {
                    this._dataSource.MaxValue = null;
                }

                // "" when unchecked, the value LoadDataSourceControls treats as no failure value.
                if (this.chkUseFailureValue.Checked)
                {
                    this._dataSource.FailureValue = this.txtFailureValue.Text.Trim();
                }
                else
                {
                    this._dataSource.FailureValue = "";
                }

                // Presentation
                if (this.chkMaxDiffSkipValue.Checked)
                {
                    // decimal.Parse uses the same current culture as the TryParse in
                    // ValidateInput, so it succeeds once validation has passed.
                    this._dataSource.MaxValueDiffBtwTwoReads = decimal.Parse(this.txtMaxDiff.Text);
                }
                else
                {
                    this._dataSource.MaxValueDiffBtwTwoReads = null;
                }
                this._dataSource.Impersonation.Enabled = this.chkAccessNetworkFileWithUserAccount.Checked;
                this._dataSource.Impersonation.Domain = this.txtDomain.Text.Trim();
                this._dataSource.Impersonation.User = this.txtUserName.Text.Trim();
                // The password is trimmed like the other fields, so leading or trailing spaces are
                // not kept.
                this._dataSource.Impersonation.Password = this.txtPassword.Text.Trim();
                this._dataSource.ShowInOtherClients = this.chkShowInMainWindow.Checked;
                this._dataSource.InternalParamStore.SetIntParamValue("DecimalPlaces", (int)this.txtDecimalPlaces.Value);
                this._dataSource.ValueMappingContent = this.valueMappingContainer1.ValueMappingType;
                this._dataSource.ValueStringMappings = this.valueMappingContainer1.GetKeyValuePairs();

                // History
                if (this.rbtnStorageMaxTime.Checked)
                {
                    // If neither storage radio button is checked, the stored limit stays
                    // unchanged.
                    this._dataSource.StorageLimitType = StorageLimitType.MaxTime;
                    this._dataSource.StorageLimitData = this.dsicMaxTime.MaxTime;
                }
                else if (this.rbtnStorageMaxCount.Checked)
                {
                    this._dataSource.StorageLimitType = StorageLimitType.MaxCount;
                    this._dataSource.StorageLimitData = this.dsicMaxCount.MaxCount;
                }
                if (this.rbtnHistoryResolutionMax.Checked)
                {
                    this._dataSource.MinStorageInterval = null;
                }
                else
                {
                    // Fix:unsavedData
                    this._dataSource.MinStorageInterval = this.tmeHistoryResolutionTime.TimeAsTimeSpan;
                }
                
                // Per-kind fields are written on the typed object, which is then converted with
                // GetGenericDataSource; the code after this switch, the save included, works on
                // that generic object.
                switch (this._dataSource.TypeName)
                {
                    case "RSSFeed_TemperaturNu":

                        TemperaturNuXmlDataSource ds3 = (TemperaturNuXmlDataSource)this._dataSource;
                        ds3.StationID = this.TemperatureStationID;
                        this._dataSource = ds3.GetGenericDataSource();
                        // The address is set after conversion, on the generic object, from the
                        // selected station's AuxString.
                        this._dataSource.Address = new Uri(this.TemperatureStationURL);
                        break;
                    
                    case "FlatFile_Simple":

                        // new Uri accepts the text because ValidateInput has already parsed it.
                        this._dataSource.Address = new Uri(this.txtAddressPath.Text);
                        ItemObject selItm = null;

                        switch (this._dataSource.SourceType)
                        {
                            
                            case DataSourceType.FlatFileCharacterSeparated:
                                                                
                                CharSeparatedFlatFileDataSource ds = (CharSeparatedFlatFileDataSource)this._dataSource;
                                ds.DeleteWhenRead = this.chkDeleteWhenRead.Checked;
                                // Turns the <TAB> token back into a tab and makes indexes 0-based
                                // again; a row box value of 0 becomes -1 and 100000 becomes 99999,
                                // which SetRowIndex maps back to combo entries 2 and 1.
                                ds.FieldSeparator = this.txtFieldSepatator.Text.Replace(sTabCharacter, "\t");
                                ds.ValueDateFieldIdx = (int)(this.txtFieldIndexTimestamp.Value - 1);
                                ds.ValueDateRowIdx = (int)(this.txtRowIndexTimestamp.Value - 1);
                                selItm = (ItemObject)this.cmbTimestampSource.SelectedItem;
                                ds.ValueDateSrc = (DataSourceValueDateSourceType)selItm.Id;
                                ds.ValueFieldIdx = (int)(this.txtFieldIndex.Value - 1);
                                ds.ValueRowIdx = (int)(this.txtRowIndex.Value - 1);
                                this._dataSource = ds.GetGenericDataSource();
                                break;

                            case DataSourceType.FlatFileFixedFieldSize:

                                PositionBasedFlatFileDataSource ds2 = (PositionBasedFlatFileDataSource)this._dataSource;
                                ds2.DeleteWhenRead = this.chkDeleteWhenRead.Checked;
                                // Start positions are stored as shown, without the -1 applied to
                                // rows.
                                ds2.ValueDateFieldLength = (int)this.txtFieldLengthTimestamp.Value;
                                ds2.ValueDatePosStart = (int)this.txtFieldIndexTimestamp.Value;
                                ds2.ValueDateRowIdx = (int)(this.txtRowIndexTimestamp.Value - 1);
                                selItm = (ItemObject)this.cmbTimestampSource.SelectedItem;
                                ds2.ValueDateSrc = (DataSourceValueDateSourceType)selItm.Id;
                                ds2.ValueFieldLength = (int)this.txtFieldLength.Value;
                                ds2.ValuePosStart = (int)this.txtFieldIndex.Value;
                                ds2.ValueRowIdx = (int)(this.txtRowIndex.Value - 1);
                                this._dataSource = ds2.GetGenericDataSource();
                                break;
                        }
                        break;

                    case "XmlFile_Simple":
                       
                        this._dataSource.Address = new Uri(this.txtAddressPathXML.Text);
                        StandardXmlDataSource ds4 = (StandardXmlDataSource)this._dataSource;
                        ds4.DeleteWhenRead = this.chkDeleteWhenReadXML.Checked;
                        // The two tag boxes go to the tag or XPath properties according to the
                        // locator type; the other pair keeps its earlier values.
                        ds4.ValueLocatorType = (XmlDataLocatorType)this.XMLParseTypeID;
                        ds4.ValueDateSrc = (DataSourceValueDateSourceType)this.TimestampSourceXMLID;
                        if (ds4.ValueLocatorType == XmlDataLocatorType.XmlTag)
                        {
                            ds4.ValueTagName = this.txtValueTagXML.Text;
                            ds4.ValueDateTagName = this.txtTimestampTagXML.Text;
                        }
                        else
                        {
                            ds4.ValueXPath = this.txtValueTagXML.Text;
                            ds4.ValueDateXPath = this.txtTimestampTagXML.Text;
                        }
                        // Back to 0-based: a shown index of 1 is stored as 0.
                        ds4.ValueIdx = (int)(this.txtValueIndexXML.Value - 1);
                        this._dataSource = ds4.GetGenericDataSource();
                        break;

                    case "Telldus":

                        switch (this._dataSource.SourceType)
                        {
                            case DataSourceType.TelldusDeviceEvent:

                                TelldusDeviceEventDataSource ds5 = (TelldusDeviceEventDataSource)this._dataSource;

                                // The hosted control supplies the device type and code the user
                                // chose.
                                ds5.DeviceTypeId = this._telldusDeviceEventControl.DeviceModelID;
                                ds5.DeviceCode = this._telldusDeviceEventControl.DeviceCode;
                                
                                this._dataSource = ds5.GetGenericDataSource();
                                break;

                            case DataSourceType.TelldusRawEvent:

                                TelldusRawEventDataSource ds6 = (TelldusRawEventDataSource)this._dataSource;

                                // The selector controls' current choices replace the defaults
                                // derived from the raw text.
                                ds6.RequiredToMatch = this.rawEventIDSelectControl1.SelectedKeyValuePairs;
                                ds6.ValueKeyName = this.rawEventValueKeySelectControl1.ValueKeyName;

                                this._dataSource = ds6.GetGenericDataSource();
                                break;

                            case DataSourceType.TelldusSensorEvent:

                                TelldusSensorEventDataSource ds7 = (TelldusSensorEventDataSource)this._dataSource;
                                
                                ds7.Protocol = this.sensorEventControl1.Protocol;
                                ds7.Type = this.sensorEventControl1.Type;
                                ds7.Model = this.sensorEventControl1.Model;
                                // int.Parse succeeds here because ValidateInput checked the same
                                // text with TryParse.
                                ds7.NativeID = int.Parse(this.sensorEventControl1.NativeID);

                                this._dataSource = ds7.GetGenericDataSource();

                                break;
                        }
                        
                        break;

                    case "ValueInjected":

                        this._dataSource = ((ValueInjectedDataSource)this._dataSource).GetGenericDataSource();
                        break;
                }

                // Save changes
                if (this._dataSource.ID < 1)
                {
                    // An ID below 1 marks a new source, added through AddUpdateDataSource;
                    // existing sources go to SaveDataSource on the service client. Both calls
                    // return the stored ID.
                    this._dataSource.ID = this._server.AddUpdateDataSource(this._dataSource);                
                }
                else
                {
                    this._dataSource.ID = this._server.ServiceClient.SaveDataSource(this._dataSource);                
                }

                // Keeps the returned ID so a later Apply updates the same source.
                this._dataSourceID = this._dataSource.ID;

                return true;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
       
        #region Events

        /// <summary>
        /// Reads or selects the station combo by item Id; the getter throws with no selection and
        /// the setter when no item matches.
        /// </summary>
        private int TemperatureStationID
        {
            get
            {
                ItemObject selItm = (ItemObject)this.cmbTempStation.SelectedItem;
                if (selItm != null) return selItm.Id;

                throw new Exception("TemperatureStationID not selected");
            }
            set
            {
                bool found = false;
                foreach (ItemObject itm in this.cmbTempStation.Items) // was 'this.cmbTempStation.SelectedItem = selItm' giving some helluva errors...
                {
                    if (itm.Id == value)
                    {
                        this.cmbTempStation.SelectedItem = itm;
                        found = true;
                        break;
                    }
                }                
                if (!found) throw new Exception("TemperatureStationID not found");
            }
        }

        /// <summary>
        /// AuxString holds field 10 of the station line and is saved as the source's address.
        /// </summary>
        private string TemperatureStationURL
        {
            get
            {
                ItemObject selItm = (ItemObject)this.cmbTempStation.SelectedItem;
                if (selItm != null) return selItm.AuxString;

                throw new Exception("TemperatureStationURL not selected");
            }
        }

        /// <summary>
        /// AuxString2 holds field 1 of the station line; it names new sources and drives the
        /// name-following behaviour.
        /// </summary>
        private string TemperatureStationShortName
        {
            get
            {
                ItemObject selItm = (ItemObject)this.cmbTempStation.SelectedItem;
                if (selItm != null) return selItm.AuxString2;

                throw new Exception("TemperatureStationShortName not selected");
            }
        }

        /// <summary>
        /// Gets or sets the flat-file timestamp-source combo by enum key; setting it raises
        /// cmbTimestampSource_SelectedIndexChanged.
        /// </summary>
        private int TimestampSourceID
        {
            get
            {
                ItemObject selItm = (ItemObject)this.cmbTimestampSource.SelectedItem;
                if (selItm != null) return selItm.Id;

                throw new Exception("TimestampSource not selected");
            }
            set
            {
                bool found = false;
                foreach (ItemObject itm in this.cmbTimestampSource.Items)
                {
                    if (itm.Id == value)
                    {
                        this.cmbTimestampSource.SelectedItem = itm;
                        found = true;
                        break;
                    }
                }
                if (!found) throw new Exception("TimestampSource not found");
            }
        }

        /// <summary>
        /// Enables the timestamp position controls only when the timestamp is read from the file;
        /// the row number box also needs row-combo entry 0, the only entry SetRowIndex leaves
        /// editable. A null selection throws inside the try and is logged.
        /// </summary>
        private void cmbTimestampSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ItemObject selItm = (ItemObject)this.cmbTimestampSource.SelectedItem;
                bool enableCont = false;
                bool enableTimestampIdx = false;
                switch (selItm.Id)
                {
                    case (int)DataSourceValueDateSourceType.InFile:
                        enableCont = true;
                        break;

                    default:
                        enableCont = false;
                        break;
                }

                // For example, InFile with row entry 0 enables everything; InFile with entry 1 or
                // 2 enables all but the row box; any other source disables all of them.
                if (enableCont && this.cmbRowIndexTimestamp.SelectedIndex == 0)
                {
                    enableTimestampIdx = true;
                }

                // Toggle control enable states
                this.lblFieldIndexTimestamp.Enabled = enableCont;
                this.txtFieldIndexTimestamp.Enabled = enableCont;
                this.lblFieldLengthTimestamp.Enabled = enableCont;
                this.txtFieldLengthTimestamp.Enabled = enableCont;
                this.lblRowIndexTimestamp.Enabled = enableCont;
                this.cmbRowIndexTimestamp.Enabled = enableCont;
                this.txtRowIndexTimestamp.Enabled = enableTimestampIdx;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting Timestamp source", ex);
            }
        }

        /// <summary>
        /// Same pattern as TimestampSourceID, for the XML timestamp-source combo.
        /// </summary>
        private int TimestampSourceXMLID
        {
            get
            {
                ItemObject selItm = (ItemObject)this.cmbTimestampSourceXML.SelectedItem;
                if (selItm != null) return selItm.Id;

                throw new Exception("TimestampSourceXML not selected");
            }
            set
            {
                bool found = false;
                foreach (ItemObject itm in this.cmbTimestampSourceXML.Items)
                {
                    if (itm.Id == value)
                    {
                        this.cmbTimestampSourceXML.SelectedItem = itm;
                        found = true;
                        break;
                    }
                }
                if (!found) throw new Exception("TimestampSourceXML not found");
            }
        }

        /// <summary>
        /// Enables the timestamp tag box only for InFile, the same case in which ValidateInput
        /// requires a tag.
        /// </summary>
        private void cmbTimestampSourceXML_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ItemObject selItm = (ItemObject)this.cmbTimestampSourceXML.SelectedItem;
                bool enableCont = false;
                switch (selItm.Id)
                {
                    case (int)DataSourceValueDateSourceType.InFile:
                        enableCont = true;
                        break;

                    default:
                        enableCont = false;
                        break;
                }

                this.lblTimestampTagXML.Enabled = enableCont;
                this.txtTimestampTagXML.Enabled = enableCont;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting Timestamp source", ex);
            }
        }

        /// <summary>
        /// Gets or sets the XML parse-type combo by XmlDataLocatorType key; the getter throws with
        /// no selection, which UpdateValueTagXMLHelpText catches.
        /// </summary>
        private int XMLParseTypeID
        {
            get
            {
                ItemObject selItm = (ItemObject)this.cmbXMLParseType.SelectedItem;
                if (selItm != null) return selItm.Id;

                throw new Exception("XMLParseTypeID not selected");
            }
            set
            {
                bool found = false;
                foreach (ItemObject itm in this.cmbXMLParseType.Items)
                {
                    if (itm.Id == value)
                    {
                        this.cmbXMLParseType.SelectedItem = itm;
                        found = true;
                        break;
                    }
                }
                if (!found) throw new Exception("XMLParseTypeID not found");
            }
        }

        /// <summary>
        /// Relabels the two tag boxes for tag names or XPath; the value index applies only to tag
        /// lookups and is disabled for XPath. Then refreshes the help text.
        /// </summary>
        private void cmbXMLParseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int selectedXMLParseTypeId = ((ItemObject)this.cmbXMLParseType.SelectedItem).Id;                
                switch (selectedXMLParseTypeId)
                {
                    case (int)XmlDataLocatorType.XmlTag:
                        this.lblValueTagXML.Text = this._clientSettings.GetLanguageString("lblValueTagName");
                        this.lblTimestampTagXML.Text = this._clientSettings.GetLanguageString("lblTimestampTagName");                        
                        this.lblValueIndexXML.Enabled = true;
                        this.txtValueIndexXML.Enabled = true;
                        break;

                    
                    case (int)XmlDataLocatorType.Xpath:
                        this.lblValueTagXML.Text = this._clientSettings.GetLanguageString("lblValueXPath");
                        this.lblTimestampTagXML.Text = this._clientSettings.GetLanguageString("lblTimestampXPath");
                        this.lblValueIndexXML.Enabled = false;
                        this.txtValueIndexXML.Enabled = false;
                        break;
                }

                this.UpdateValueTagXMLHelpText(sender, e);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting Timestamp source", ex);
            }
        }

        /// <summary>
        /// Adjusts file-related options to an address. An address that fails to parse or is not
        /// eligible for file watching disables the when-modified option and, if it was selected,
        /// switches to interval polling. http and ftp addresses disable delete-after-read; after a
        /// parse failure those checkboxes keep their previous state.
        /// </summary>
        private void UpdateControlsBasedOnAddressPath(object sender, EventArgs e, string path)
        {
            Uri filePath = null;
            bool isValidFileSystemFilePath = false;

            try
            {                

                filePath = new Uri(path);

                // Fix:GUI FSW check if possible
                isValidFileSystemFilePath = filePath.IsEligableForPollByFileSystemWatcher(false);

                if (filePath.Scheme == "http" || filePath.Scheme == "ftp")
                {
                    this.chkDeleteWhenRead.Enabled = false; // Since Remote path
                    this.chkDeleteWhenReadXML.Enabled = false; // Since Remote path
                }
                else
                {
                    this.chkDeleteWhenRead.Enabled = true;
                    this.chkDeleteWhenReadXML.Enabled = true;
                }
            }
            catch
            {
                // Invalid path            
            }

            if (!isValidFileSystemFilePath && this.rbtnPollTypeWhenModified.Checked)
            {
                this.rbtnPollTypeWhenModified.Checked = false;
                this.rbtnPollTypeInterval.Checked = true;
            }

            this.rbtnPollTypeWhenModified.Enabled = isValidFileSystemFilePath;
            this.lblPollWhenFileModifiedHelp.Enabled = isValidFileSystemFilePath;

            // Finally syncs the poll time and rate boxes with whichever poll radio button is now
            // checked.
            this.UpdatePollControls(sender, e);
        }

        /// <summary>
        /// Re-evaluates the polling options when focus leaves the address box, not on every
        /// keystroke.
        /// </summary>
        private void txtAddressPath_Leave(object sender, EventArgs e)
        {
            this.UpdateControlsBasedOnAddressPath(sender, e, this.txtAddressPath.Text);
        }

        private void txtAddressPathXML_Leave(object sender, EventArgs e)
        {
            this.UpdateControlsBasedOnAddressPath(sender, e, this.txtAddressPathXML.Text);
        }

        /// <summary>
        /// For example, the name 'Abc' with the short name 'abc' follows the combo; a name the user
        /// typed, such as 'Garden', is kept.
        /// </summary>
        private void cmbTempStation_Enter(object sender, EventArgs e)
        {
            try
            {
                string stationShortName = this.TemperatureStationShortName.Trim().ToLower();
                string currContent = this.txtName.Text.Trim().ToLower();
                if (stationShortName == currContent || currContent.Length == 0)
                {
                    this._tempNuFollowCombo = true;
                }
                else
                {
                    this._tempNuFollowCombo = false;
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when entering Temperature Station", ex);
            }
        }

        /// <summary>
        /// Copies the short name only while following; an exception from the short-name getter is
        /// logged.
        /// </summary>
        private void cmbTempStation_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._tempNuFollowCombo)
                {
                    this.txtName.Text = this.TemperatureStationShortName;
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting Temperature Station", ex);
            }
        }

        /// <summary>
        /// The rate controls are enabled for both interval types; the start-time controls only for
        /// time-and-interval.
        /// </summary>
        private void UpdatePollControls(object sender, EventArgs e)
        {
            try
            {
                bool timeAndIntervalSelected = !this.rbtnPollTypeWhenModified.Checked;
                this.lblPollRate.Enabled = timeAndIntervalSelected;
                this.tmePollRate.Enabled = timeAndIntervalSelected;
                this.lblPollRateUnit.Enabled = timeAndIntervalSelected;
                this.lblPollRateHelp.Enabled = timeAndIntervalSelected;

                bool timeSelected = this.rbtnPollTypeTimeAndInterval.Checked;
                this.lblPollTime.Enabled = timeSelected;
                this.tmePollTime.Enabled = timeSelected;
                this.lblPollTimeUnit.Enabled = timeSelected;
                this.lblPollTimeHelp.Enabled = timeSelected;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when updating poll controls", ex);
            }
        }

        /// <summary>
        /// Wired to Click; LoadDataSourceControls calls it directly after setting Checked from
        /// code.
        /// </summary>
        private void chkMaxDiffSkipValue_Click(object sender, EventArgs e)
        {
            this.txtMaxDiff.Enabled = this.chkMaxDiffSkipValue.Checked;
        }

        /// <summary>
        /// Puts a 1-based row number into the box and picks the combo entry: 0 selects entry 2 and
        /// 100000 entry 1, both with the box disabled; any other value selects entry 0 with the box
        /// editable. Stored ValueRowIdx values -1 and 99999 reach here as 0 and 100000.
        /// </summary>
        private void SetRowIndex(int rowIdx, ComboBox cmbRowIdx, NumericUpDown txtRowIdx)
        {
            txtRowIdx.Value = rowIdx;
            
            switch (rowIdx)
            {
                case 0:
                    cmbRowIdx.SelectedIndex = 2;
                    txtRowIdx.Enabled = false;
                    break;

                case 100000:
                    cmbRowIdx.SelectedIndex = 1;
                    txtRowIdx.Enabled = false;
                    break;

                default:
                    cmbRowIdx.SelectedIndex = 0;
                    txtRowIdx.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// The reverse of SetRowIndex for user changes: entry 1 puts 100000 into the box, entry 2
        /// puts 0, and entry 0 resets the box to 1 and enables it, so a row number typed earlier is
        /// lost when switching back.
        /// </summary>
        private void ComboRowIndexChanged(ComboBox cmbRowIdx, NumericUpDown txtRowIdx)
        {
            switch (cmbRowIdx.SelectedIndex)
            {
                case 1:
                    txtRowIdx.Enabled = false;
                    txtRowIdx.Value = 100000;
                    break;

                case 2:
                    txtRowIdx.Enabled = false;
                    txtRowIdx.Value = 0;
                    break;

                default:
                    txtRowIdx.Enabled = true;
                    txtRowIdx.Value = 1;
                    break;
            }
        }

        private void cmbRowIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ComboRowIndexChanged(this.cmbRowIndex, this.txtRowIndex);
        }

        private void cmbRowIndexTimestamp_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ComboRowIndexChanged(this.cmbRowIndexTimestamp, this.txtRowIndexTimestamp);
        }

        /// <summary>
        /// The bound boxes follow the checkbox, while their text is kept even when disabled.
        /// </summary>
        private void chkUseMinMaxValues_CheckedChanged(object sender, EventArgs e)
        {
            this.lblMinValue.Enabled = chkUseMinMaxValues.Checked;
            this.txtMinValue.Enabled = chkUseMinMaxValues.Checked;
            this.lblMaxValue.Enabled = chkUseMinMaxValues.Checked;
            this.txtMaxValue.Enabled = chkUseMinMaxValues.Checked;
        }

        /// <summary>
        /// Shows the credential controls only while the credentials checkbox is enabled, which
        /// LoadDataSourceControls turns off for non-file kinds. When shown, credentials enable
        /// user, password and domain; with chkUseDomain off the domain is disabled and set to ".",
        /// and turning it on clears a leftover "." so editing starts from empty.
        /// </summary>
        private void UpdateFileAccessAccountControls(object sender, EventArgs e)
        {
            bool onlyLAN = this.chkAccessNetworkFileWithUserAccount.Enabled;

            lineLabelControl1.Visible = onlyLAN;
            chkAccessNetworkFileWithUserAccount.Visible = onlyLAN;
            lblUserName.Visible = onlyLAN;
            txtUserName.Visible = onlyLAN;
            lblPassword.Visible = onlyLAN;
            txtPassword.Visible = onlyLAN;
            chkUseDomain.Visible = onlyLAN;
            lblDomain.Visible = onlyLAN;
            txtDomain.Visible = onlyLAN;
            lblDomainHelp.Visible = onlyLAN;

            if (onlyLAN)
            {
                bool credentials = this.chkAccessNetworkFileWithUserAccount.Checked;
                bool withDomain = this.chkUseDomain.Checked;

                lblUserName.Enabled = credentials;
                txtUserName.Enabled = credentials;
                lblPassword.Enabled = credentials;
                txtPassword.Enabled = credentials;
                chkUseDomain.Enabled = credentials;

                lblDomain.Enabled = credentials;
                txtDomain.Enabled = credentials;
                lblDomainHelp.Enabled = credentials;

                if (credentials && !withDomain)
                {
                    lblDomain.Enabled = false;
                    txtDomain.Enabled = false;
                    lblDomainHelp.Enabled = false;
                    txtDomain.Text = ".";
                }

                if (withDomain && txtDomain.Text == ".") txtDomain.Text = "";
                
            }            
        }

        /// <summary>
        /// On leaving the poll rate box, a valid rate under 1 second becomes 24 hours, and a rate
        /// above a used expiration limit pushes the limit to the rate plus 10 minutes; a rate of
        /// 01:00:00 with a limit of 00:30:00 sets the limit to 01:10:00.
        /// </summary>
        private void tmePollRate_Leave(object sender, EventArgs e)
        {
            try
            {
                #region Upate Invalid Interval
                if (this.tmePollRate.IsTimeValid())
                {
                    if (this.tmePollRate.TimeAsTimeSpan.TotalSeconds < 1)
                    {
                        // 24 hours is also the MaxTime the Load handler sets on tmePollRate.
                        this.tmePollRate.TimeAsTimeSpan = new TimeSpan(24, 0, 0);
                    }
                }
                #endregion Upate Invalid Interval

                #region Update Expirationlimit
                if (this.tmePollRate.IsTimeValid() && this.chkUseExpirationLimit.Checked && this.tmeExpirationLimit.IsTimeValid())
                {
                    if (this.tmePollRate.TimeAsTimeSpan > this.tmeExpirationLimit.TimeAsTimeSpan)
                    {
                        TimeSpan update = this.tmePollRate.TimeAsTimeSpan;
                        update = update.Add(new TimeSpan(0, 10, 0));
                        this.tmeExpirationLimit.TimeAsTimeSpan = update;
                    }
                }
                #endregion Update Expirationlimit
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when trying to update Expiration Limit based on Poll Interval", ex);
            }
        }

        /// <summary>
        /// For tag lookups, an empty value tag shows the general help and otherwise the
        /// clarification with the tag and 1-based index; the timestamp clarification uses the value
        /// index too and is updated only when its box is enabled and not empty. For XPath only the
        /// empty-value hint remains. XMLParseTypeID throws with no selection, which is logged.
        /// </summary>
        private void UpdateValueTagXMLHelpText(object sender, EventArgs e)
        {
            try
            {
                if (this.XMLParseTypeID == (int)XmlDataLocatorType.XmlTag)
                {
                    if (this.txtValueTagXML.Text.Length == 0)
                        this.lblValueTagXMLHelp.Text = this._clientSettings.GetLanguageString("lblValueTagNameHelp");
                    else
                        this.lblValueTagXMLHelp.Text = string.Format(this._clientSettings.GetLanguageString("lblValueTagNameClarification"), this.txtValueTagXML.Text, this.txtValueIndexXML.Value.ToString());

                    if (this.txtTimestampTagXML.Enabled)
                    {
                        if (this.txtTimestampTagXML.Text.Length > 0)
                            this.lblTimestampTagXMLHelp.Text = string.Format(this._clientSettings.GetLanguageString("lblTimestampTagNameClarification"), this.txtTimestampTagXML.Text, this.txtValueIndexXML.Value.ToString());
                    }
                    else
                    {
                        this.lblTimestampTagXMLHelp.Text = "";
                    }
                }
                else
                {
                    if (this.txtValueTagXML.Text.Length == 0)
                        this.lblValueTagXMLHelp.Text = this._clientSettings.GetLanguageString("lblValueXPathHelp");
                    else
                        this.lblValueTagXMLHelp.Text = "";

                    this.lblTimestampTagXMLHelp.Text = "";
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when trying to update help text for value/timestamp XML tags", ex);
            }
        }

        /// <summary>
        /// Refreshes the help text after each key so the clarification follows the typed tag.
        /// </summary>
        private void txtValueTagXML_KeyUp(object sender, KeyEventArgs e)
        {
            this.UpdateValueTagXMLHelpText(this, null);
        }

        private void txtTimestampTagXML_KeyUp(object sender, KeyEventArgs e)
        {
            this.UpdateValueTagXMLHelpText(this, null);
        }

        private void chkUseExpirationLimit_Click(object sender, EventArgs e)
        {
            try
            {
                this.lblExpirationLimit.Enabled = this.chkUseExpirationLimit.Checked;
                this.tmeExpirationLimit.Enabled = this.chkUseExpirationLimit.Checked;
                this.lblExpirationLimitUnit.Enabled = this.chkUseExpirationLimit.Checked;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting/clearing Use expiration limit", ex);
            }
        }

        private void btnRefreshDuoEvents_Click(object sender, EventArgs e)
        {
            try
            {
                this.duoEventList1.RefreshEventList();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when refreshing event list", ex);
            }
        }

        /// <summary>
        /// Replaces the whole separator text with the token rather than inserting it at the cursor.
        /// </summary>
        private void lnkInsertTab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.txtFieldSepatator.Text = sTabCharacter;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when clicking Insert TAB", ex);
            }
        }

        /// <summary>
        /// Stretches the mapping container down to the panel's bottom edge; a panel height of 340
        /// with the container at top 120 gives a height of 220. Nothing changes when the container
        /// starts below the panel.
        /// </summary>
        private void pnlPresentation_Resize(object sender, EventArgs e)
        {
            int extra = this.pnlPresentation.Height - this.valueMappingContainer1.Top;
            if (extra > 0)
            {
                this.valueMappingContainer1.Height = extra;
            }
        }

        /// <summary>
        /// Disables both storage inputs and then enables the one whose radio button is checked, so
        /// with neither checked both stay disabled.
        /// </summary>
        private void rbtnStorageControls_Click(object sender, EventArgs e)
        {
            this.dsicMaxCount.Enabled = false;
            this.dsicMaxTime.Enabled = false;

            if (this.rbtnStorageMaxCount.Checked)
            {
                this.dsicMaxCount.Enabled = true;
            }
            else if (this.rbtnStorageMaxTime.Checked)
            {
                this.dsicMaxTime.Enabled = true;
            }
        }

        /// <summary>
        /// The label follows the time box, which is enabled only for the time-based resolution
        /// option.
        /// </summary>
        private void rbtnHistoryResolutionControls_Click(object sender, EventArgs e)
        {
            this.tmeHistoryResolutionTime.Enabled = this.rbtnHistoryResolutionTime.Checked;
            this.lblHistoryResolutionTime.Enabled = this.tmeHistoryResolutionTime.Enabled;
        }

        #endregion        

        #region Member variables

        /// <summary>
        /// Wizard state held in _wizStep; the first seven members take the values 0 to 6 in order.
        /// OKButtonClicked has no case for STEP50, STEP99_Done or NoWizard, so all of them go to
        /// its save-and-close branch.
        /// </summary>
        private enum WizardStep
        {
            STEP00_SelectDataSourceType,
            STEP10_SelectFileType,
            STEP12_SelectDuoEvent,
            STEP20_DefineGeneral,
            STEP30_DefinePolling,
            STEP40_DefineEvaluation,
            STEP50_DefinePresentation,
            STEP99_Done = 98,
            NoWizard = 99,
        }                

        // Base
        private int PanelGeneralLeft = 4;
        /// <summary>
        /// With PanelGeneralLeft above, the design-size rectangle (4, 85, 590 x 340) that every
        /// type panel receives once the Load handler has scaled it for DPI.
        /// </summary>
        private int PanelGeneralTop = 85;
        private int PanelGeneralWidth = 590;
        private int PanelGeneralHeight = 340;

       
        #endregion
        
        /// <summary>
        /// Wired to CheckedChanged; LoadDataSourceControls also calls it directly for the case
        /// where Checked kept its value.
        /// </summary>
        private void chkUseFailureValue_CheckedChanged(object sender, EventArgs e)
        {
            this.lblFailureValue.Enabled = this.chkUseFailureValue.Checked;
            this.lblFailureValueHelp.Enabled = this.chkUseFailureValue.Checked;
            this.txtFailureValue.Enabled = this.chkUseFailureValue.Checked;
        }

        /// <summary>
        /// Disposes the components container, when one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for non-visual components; Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates every control, applies the localized resources and wires the event handlers. All
        /// step panels start inside pnlMain, and the Load handler and OKButtonClicked decide which
        /// of them are shown or moved onto tabs. The row combos get no SelectedIndexChanged handler
        /// here; the flat-file loaders attach it after positioning them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataSource));
            this.picDevice = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblAddressPath = new System.Windows.Forms.Label();
            this.txtAddressPath = new System.Windows.Forms.TextBox();
            this.tmeExpirationLimit = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.lblExpirationLimit = new System.Windows.Forms.Label();
            this.lblPollRate = new System.Windows.Forms.Label();
            this.tmePollRate = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.txtMinValue = new System.Windows.Forms.TextBox();
            this.lblMinValue = new System.Windows.Forms.Label();
            this.lblMaxValue = new System.Windows.Forms.Label();
            this.txtMaxValue = new System.Windows.Forms.TextBox();
            this.txtSourceType = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlSelectDataSourceType = new System.Windows.Forms.Panel();
            this.rbtnValuesFromValueInjected = new System.Windows.Forms.RadioButton();
            this.lblTellStickDuoHelp = new System.Windows.Forms.Label();
            this.rbtnValuesFromTellstickDuo = new System.Windows.Forms.RadioButton();
            this.rbtnValuesFromFile = new System.Windows.Forms.RadioButton();
            this.rbtnValuesFromTempNu = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlSelectFileType = new System.Windows.Forms.Panel();
            this.rbtnFileTypeXML = new System.Windows.Forms.RadioButton();
            this.rbtnFileTypeCharSeparated = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.rbtnFileTypePosBased = new System.Windows.Forms.RadioButton();
            this.pnlTempNuControls = new System.Windows.Forms.Panel();
            this.cmbTempStation = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lblPollRateHelp = new System.Windows.Forms.Label();
            this.lblExpirationLimitHelp = new System.Windows.Forms.Label();
            this.pnlPollingAndPresentation = new System.Windows.Forms.Panel();
            this.chkUseExpirationLimit = new System.Windows.Forms.CheckBox();
            this.chkUseDomain = new System.Windows.Forms.CheckBox();
            this.lblDomainHelp = new System.Windows.Forms.Label();
            this.lblPollTypeTimeAndIntervalHelp = new System.Windows.Forms.Label();
            this.rbtnPollTypeWhenModified = new System.Windows.Forms.RadioButton();
            this.rbtnPollTypeTimeAndInterval = new System.Windows.Forms.RadioButton();
            this.lblPollType = new System.Windows.Forms.Label();
            this.rbtnPollTypeInterval = new System.Windows.Forms.RadioButton();
            this.lblPollTimeUnit = new System.Windows.Forms.Label();
            this.lblPollTime = new System.Windows.Forms.Label();
            this.lblPollTimeHelp = new System.Windows.Forms.Label();
            this.tmePollTime = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.MaskedTextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.lblDomain = new System.Windows.Forms.Label();
            this.chkAccessNetworkFileWithUserAccount = new System.Windows.Forms.CheckBox();
            this.lineLabelControl1 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.lblPollWhenFileModifiedHelp = new System.Windows.Forms.Label();
            this.lblExpirationLimitUnit = new System.Windows.Forms.Label();
            this.lblPollRateUnit = new System.Windows.Forms.Label();
            this.lblValueRangeHelp = new System.Windows.Forms.Label();
            this.chkUseMinMaxValues = new System.Windows.Forms.CheckBox();
            this.txtMaxDiff = new System.Windows.Forms.TextBox();
            this.chkMaxDiffSkipValue = new System.Windows.Forms.CheckBox();
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.pnlValueInjectedControls = new System.Windows.Forms.Panel();
            this.lblValueInjectedRESTExampleHelp = new System.Windows.Forms.Label();
            this.txtValueInjectedRESTExample = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblDataSourceID2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.chkEnableDataSource = new System.Windows.Forms.CheckBox();
            this.pnlTelldusSensorEventControls = new System.Windows.Forms.Panel();
            this.sensorEventControl1 = new WelreRel.Client.GUI.UserControls.SensorEventControl();
            this.pnlTelldusRawEventControls = new System.Windows.Forms.Panel();
            this.txtRawEvent = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rawEventValueKeySelectControl1 = new WelreRel.Client.GUI.UserControls.RawEventValueKeySelectControl();
            this.label6 = new System.Windows.Forms.Label();
            this.rawEventIDSelectControl1 = new WelreRel.Client.GUI.UserControls.RawEventIDSelectControl();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDataSourceID = new System.Windows.Forms.Label();
            this.pnlTelldusDeviceEventControls = new System.Windows.Forms.Panel();
            this.pnlXMLControls = new System.Windows.Forms.Panel();
            this.helpIconFilePathXML = new WelreRel.Client.GUI.UserControls.HelpIcon();
            this.lblTimestampTagXMLHelp = new System.Windows.Forms.Label();
            this.lblValueTagXMLHelp = new System.Windows.Forms.Label();
            this.lineLabelControl4 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.lineLabelControl3 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.lblValueIndexXML = new System.Windows.Forms.Label();
            this.txtValueIndexXML = new System.Windows.Forms.NumericUpDown();
            this.lblTimestampTagXML = new System.Windows.Forms.Label();
            this.lblValueTagXML = new System.Windows.Forms.Label();
            this.txtValueTagXML = new System.Windows.Forms.TextBox();
            this.lblXMLParseType = new System.Windows.Forms.Label();
            this.txtTimestampTagXML = new System.Windows.Forms.TextBox();
            this.cmbXMLParseType = new System.Windows.Forms.ComboBox();
            this.lblTimestampSourceXML = new System.Windows.Forms.Label();
            this.cmbTimestampSourceXML = new System.Windows.Forms.ComboBox();
            this.chkDeleteWhenReadXML = new System.Windows.Forms.CheckBox();
            this.txtAddressPathXML = new System.Windows.Forms.TextBox();
            this.lblAddressPathXML = new System.Windows.Forms.Label();
            this.pnlFlatFileControls = new System.Windows.Forms.Panel();
            this.helpIconFilePathCharSeparated = new WelreRel.Client.GUI.UserControls.HelpIcon();
            this.helpIconSeparatorCharacter = new WelreRel.Client.GUI.UserControls.HelpIcon();
            this.lnkInsertTab = new System.Windows.Forms.LinkLabel();
            this.lblTimestampHeader = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.lblValueHeader = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.cmbRowIndexTimestamp = new System.Windows.Forms.ComboBox();
            this.cmbRowIndex = new System.Windows.Forms.ComboBox();
            this.lblFieldIndexHelp = new System.Windows.Forms.Label();
            this.lblFieldLengthTimestamp = new System.Windows.Forms.Label();
            this.txtFieldLengthTimestamp = new System.Windows.Forms.NumericUpDown();
            this.lblFieldLength = new System.Windows.Forms.Label();
            this.txtFieldLength = new System.Windows.Forms.NumericUpDown();
            this.lblRowIndexTimestamp = new System.Windows.Forms.Label();
            this.txtRowIndexTimestamp = new System.Windows.Forms.NumericUpDown();
            this.lblFieldIndexTimestamp = new System.Windows.Forms.Label();
            this.txtFieldIndexTimestamp = new System.Windows.Forms.NumericUpDown();
            this.lblRowIndex = new System.Windows.Forms.Label();
            this.txtRowIndex = new System.Windows.Forms.NumericUpDown();
            this.lblFieldIndex = new System.Windows.Forms.Label();
            this.txtFieldIndex = new System.Windows.Forms.NumericUpDown();
            this.lblFieldSeparator = new System.Windows.Forms.Label();
            this.txtFieldSepatator = new System.Windows.Forms.TextBox();
            this.lblTimestampSource = new System.Windows.Forms.Label();
            this.cmbTimestampSource = new System.Windows.Forms.ComboBox();
            this.chkDeleteWhenRead = new System.Windows.Forms.CheckBox();
            this.pnlEvaluation = new System.Windows.Forms.Panel();
            this.chkUseFailureValue = new System.Windows.Forms.CheckBox();
            this.lblFailureValueHelp = new System.Windows.Forms.Label();
            this.lblFailureValue = new System.Windows.Forms.Label();
            this.txtFailureValue = new System.Windows.Forms.TextBox();
            this.pnlSelectDuoEvent = new System.Windows.Forms.Panel();
            this.duoEventList1 = new WelreRel.Client.GUI.UserControls.DuoEventList();
            this.btnRefreshDuoEvents = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlPresentation = new System.Windows.Forms.Panel();
            this.valueMappingContainer1 = new WelreRel.Client.GUI.UserControls.ValueMappingContainer();
            this.lineLabelControl2 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbEngineeringUnit = new System.Windows.Forms.ComboBox();
            this.txtDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.chkShowInMainWindow = new System.Windows.Forms.CheckBox();
            this.pnlHistory = new System.Windows.Forms.Panel();
            this.pnlHistoricResolution = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.rbtnHistoryResolutionMax = new System.Windows.Forms.RadioButton();
            this.rbtnHistoryResolutionTime = new System.Windows.Forms.RadioButton();
            this.lblHistoryResolutionTime = new System.Windows.Forms.Label();
            this.tmeHistoryResolutionTime = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.dsicMaxTime = new WelreRel.Client.GUI.UserControls.DatabaseStorageInputControl();
            this.dsicMaxCount = new WelreRel.Client.GUI.UserControls.DatabaseStorageInputControl();
            this.rbtnStorageMaxTime = new System.Windows.Forms.RadioButton();
            this.rbtnStorageMaxCount = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
            this.pnlSelectDataSourceType.SuspendLayout();
            this.pnlSelectFileType.SuspendLayout();
            this.pnlTempNuControls.SuspendLayout();
            this.pnlPollingAndPresentation.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.pnlValueInjectedControls.SuspendLayout();
            this.pnlTelldusSensorEventControls.SuspendLayout();
            this.pnlTelldusRawEventControls.SuspendLayout();
            this.pnlXMLControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueIndexXML)).BeginInit();
            this.pnlFlatFileControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldLengthTimestamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowIndexTimestamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldIndexTimestamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldIndex)).BeginInit();
            this.pnlEvaluation.SuspendLayout();
            this.pnlSelectDuoEvent.SuspendLayout();
            this.pnlPresentation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalPlaces)).BeginInit();
            this.pnlHistory.SuspendLayout();
            this.pnlHistoricResolution.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMain.Controls.Add(this.pnlHistory);
            this.pnlMain.Controls.Add(this.pnlPresentation);
            this.pnlMain.Controls.Add(this.pnlSelectDuoEvent);
            this.pnlMain.Controls.Add(this.pnlEvaluation);
            this.pnlMain.Controls.Add(this.picDevice);
            this.pnlMain.Controls.Add(this.pnlPollingAndPresentation);
            this.pnlMain.Controls.Add(this.pnlGeneral);
            this.pnlMain.Controls.Add(this.pnlSelectFileType);
            this.pnlMain.Controls.Add(this.pnlSelectDataSourceType);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // picDevice
            // 
            resources.ApplyResources(this.picDevice, "picDevice");
            this.picDevice.BackColor = System.Drawing.SystemColors.Window;
            this.picDevice.Image = global::WelreRel.Client.GUI.Properties.Resources.DataSource_48;
            this.picDevice.Name = "picDevice";
            this.picDevice.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // lblAddressPath
            // 
            resources.ApplyResources(this.lblAddressPath, "lblAddressPath");
            this.lblAddressPath.Name = "lblAddressPath";
            // 
            // txtAddressPath
            // 
            resources.ApplyResources(this.txtAddressPath, "txtAddressPath");
            this.txtAddressPath.Name = "txtAddressPath";
            this.txtAddressPath.Leave += new System.EventHandler(this.txtAddressPath_Leave);
            // 
            // tmeExpirationLimit
            // 
            resources.ApplyResources(this.tmeExpirationLimit, "tmeExpirationLimit");
            this.tmeExpirationLimit.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.tmeExpirationLimit.Name = "tmeExpirationLimit";
            this.tmeExpirationLimit.Time = new System.DateTime(((long)(0)));
            this.tmeExpirationLimit.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // lblExpirationLimit
            // 
            resources.ApplyResources(this.lblExpirationLimit, "lblExpirationLimit");
            this.lblExpirationLimit.Name = "lblExpirationLimit";
            // 
            // lblPollRate
            // 
            resources.ApplyResources(this.lblPollRate, "lblPollRate");
            this.lblPollRate.Name = "lblPollRate";
            // 
            // tmePollRate
            // 
            resources.ApplyResources(this.tmePollRate, "tmePollRate");
            this.tmePollRate.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.tmePollRate.Name = "tmePollRate";
            this.tmePollRate.Time = new System.DateTime(((long)(0)));
            this.tmePollRate.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            this.tmePollRate.Leave += new System.EventHandler(this.tmePollRate_Leave);
            // 
            // txtMinValue
            // 
            resources.ApplyResources(this.txtMinValue, "txtMinValue");
            this.txtMinValue.Name = "txtMinValue";
            // 
            // lblMinValue
            // 
            resources.ApplyResources(this.lblMinValue, "lblMinValue");
            this.lblMinValue.Name = "lblMinValue";
            // 
            // lblMaxValue
            // 
            resources.ApplyResources(this.lblMaxValue, "lblMaxValue");
            this.lblMaxValue.Name = "lblMaxValue";
            // 
            // txtMaxValue
            // 
            resources.ApplyResources(this.txtMaxValue, "txtMaxValue");
            this.txtMaxValue.Name = "txtMaxValue";
            // 
            // txtSourceType
            // 
            resources.ApplyResources(this.txtSourceType, "txtSourceType");
            this.txtSourceType.Name = "txtSourceType";
            this.txtSourceType.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // pnlSelectDataSourceType
            // 
            this.pnlSelectDataSourceType.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSelectDataSourceType.Controls.Add(this.rbtnValuesFromValueInjected);
            this.pnlSelectDataSourceType.Controls.Add(this.lblTellStickDuoHelp);
            this.pnlSelectDataSourceType.Controls.Add(this.rbtnValuesFromTellstickDuo);
            this.pnlSelectDataSourceType.Controls.Add(this.rbtnValuesFromFile);
            this.pnlSelectDataSourceType.Controls.Add(this.rbtnValuesFromTempNu);
            this.pnlSelectDataSourceType.Controls.Add(this.label13);
            resources.ApplyResources(this.pnlSelectDataSourceType, "pnlSelectDataSourceType");
            this.pnlSelectDataSourceType.Name = "pnlSelectDataSourceType";
            // 
            // rbtnValuesFromValueInjected
            // 
            resources.ApplyResources(this.rbtnValuesFromValueInjected, "rbtnValuesFromValueInjected");
            this.rbtnValuesFromValueInjected.Name = "rbtnValuesFromValueInjected";
            this.rbtnValuesFromValueInjected.UseVisualStyleBackColor = true;
            // 
            // lblTellStickDuoHelp
            // 
            resources.ApplyResources(this.lblTellStickDuoHelp, "lblTellStickDuoHelp");
            this.lblTellStickDuoHelp.Name = "lblTellStickDuoHelp";
            // 
            // rbtnValuesFromTellstickDuo
            // 
            resources.ApplyResources(this.rbtnValuesFromTellstickDuo, "rbtnValuesFromTellstickDuo");
            this.rbtnValuesFromTellstickDuo.Name = "rbtnValuesFromTellstickDuo";
            this.rbtnValuesFromTellstickDuo.UseVisualStyleBackColor = true;
            // 
            // rbtnValuesFromFile
            // 
            resources.ApplyResources(this.rbtnValuesFromFile, "rbtnValuesFromFile");
            this.rbtnValuesFromFile.Name = "rbtnValuesFromFile";
            this.rbtnValuesFromFile.UseVisualStyleBackColor = true;
            // 
            // rbtnValuesFromTempNu
            // 
            resources.ApplyResources(this.rbtnValuesFromTempNu, "rbtnValuesFromTempNu");
            this.rbtnValuesFromTempNu.Name = "rbtnValuesFromTempNu";
            this.rbtnValuesFromTempNu.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // pnlSelectFileType
            // 
            this.pnlSelectFileType.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSelectFileType.Controls.Add(this.rbtnFileTypeXML);
            this.pnlSelectFileType.Controls.Add(this.rbtnFileTypeCharSeparated);
            this.pnlSelectFileType.Controls.Add(this.label14);
            this.pnlSelectFileType.Controls.Add(this.rbtnFileTypePosBased);
            resources.ApplyResources(this.pnlSelectFileType, "pnlSelectFileType");
            this.pnlSelectFileType.Name = "pnlSelectFileType";
            // 
            // rbtnFileTypeXML
            // 
            resources.ApplyResources(this.rbtnFileTypeXML, "rbtnFileTypeXML");
            this.rbtnFileTypeXML.Name = "rbtnFileTypeXML";
            this.rbtnFileTypeXML.UseVisualStyleBackColor = true;
            // 
            // rbtnFileTypeCharSeparated
            // 
            resources.ApplyResources(this.rbtnFileTypeCharSeparated, "rbtnFileTypeCharSeparated");
            this.rbtnFileTypeCharSeparated.Checked = true;
            this.rbtnFileTypeCharSeparated.Name = "rbtnFileTypeCharSeparated";
            this.rbtnFileTypeCharSeparated.TabStop = true;
            this.rbtnFileTypeCharSeparated.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // rbtnFileTypePosBased
            // 
            resources.ApplyResources(this.rbtnFileTypePosBased, "rbtnFileTypePosBased");
            this.rbtnFileTypePosBased.Name = "rbtnFileTypePosBased";
            this.rbtnFileTypePosBased.UseVisualStyleBackColor = true;
            // 
            // pnlTempNuControls
            // 
            this.pnlTempNuControls.Controls.Add(this.cmbTempStation);
            this.pnlTempNuControls.Controls.Add(this.label16);
            resources.ApplyResources(this.pnlTempNuControls, "pnlTempNuControls");
            this.pnlTempNuControls.Name = "pnlTempNuControls";
            // 
            // cmbTempStation
            // 
            this.cmbTempStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTempStation.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTempStation, "cmbTempStation");
            this.cmbTempStation.Name = "cmbTempStation";
            this.cmbTempStation.Sorted = true;
            this.cmbTempStation.SelectedValueChanged += new System.EventHandler(this.cmbTempStation_SelectedValueChanged);
            this.cmbTempStation.Enter += new System.EventHandler(this.cmbTempStation_Enter);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // lblPollRateHelp
            // 
            resources.ApplyResources(this.lblPollRateHelp, "lblPollRateHelp");
            this.lblPollRateHelp.Name = "lblPollRateHelp";
            // 
            // lblExpirationLimitHelp
            // 
            resources.ApplyResources(this.lblExpirationLimitHelp, "lblExpirationLimitHelp");
            this.lblExpirationLimitHelp.Name = "lblExpirationLimitHelp";
            // 
            // pnlPollingAndPresentation
            // 
            this.pnlPollingAndPresentation.BackColor = System.Drawing.SystemColors.Window;
            this.pnlPollingAndPresentation.Controls.Add(this.chkUseExpirationLimit);
            this.pnlPollingAndPresentation.Controls.Add(this.chkUseDomain);
            this.pnlPollingAndPresentation.Controls.Add(this.lblDomainHelp);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPollTypeTimeAndIntervalHelp);
            this.pnlPollingAndPresentation.Controls.Add(this.rbtnPollTypeWhenModified);
            this.pnlPollingAndPresentation.Controls.Add(this.rbtnPollTypeTimeAndInterval);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPollType);
            this.pnlPollingAndPresentation.Controls.Add(this.rbtnPollTypeInterval);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPollTimeUnit);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPollTime);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPollTimeHelp);
            this.pnlPollingAndPresentation.Controls.Add(this.tmePollTime);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPassword);
            this.pnlPollingAndPresentation.Controls.Add(this.txtPassword);
            this.pnlPollingAndPresentation.Controls.Add(this.txtUserName);
            this.pnlPollingAndPresentation.Controls.Add(this.lblUserName);
            this.pnlPollingAndPresentation.Controls.Add(this.txtDomain);
            this.pnlPollingAndPresentation.Controls.Add(this.lblDomain);
            this.pnlPollingAndPresentation.Controls.Add(this.chkAccessNetworkFileWithUserAccount);
            this.pnlPollingAndPresentation.Controls.Add(this.lineLabelControl1);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPollWhenFileModifiedHelp);
            this.pnlPollingAndPresentation.Controls.Add(this.lblExpirationLimitUnit);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPollRateUnit);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPollRate);
            this.pnlPollingAndPresentation.Controls.Add(this.lblExpirationLimitHelp);
            this.pnlPollingAndPresentation.Controls.Add(this.tmeExpirationLimit);
            this.pnlPollingAndPresentation.Controls.Add(this.lblPollRateHelp);
            this.pnlPollingAndPresentation.Controls.Add(this.lblExpirationLimit);
            this.pnlPollingAndPresentation.Controls.Add(this.tmePollRate);
            resources.ApplyResources(this.pnlPollingAndPresentation, "pnlPollingAndPresentation");
            this.pnlPollingAndPresentation.Name = "pnlPollingAndPresentation";
            // 
            // chkUseExpirationLimit
            // 
            resources.ApplyResources(this.chkUseExpirationLimit, "chkUseExpirationLimit");
            this.chkUseExpirationLimit.Name = "chkUseExpirationLimit";
            this.chkUseExpirationLimit.UseVisualStyleBackColor = true;
            this.chkUseExpirationLimit.Click += new System.EventHandler(this.chkUseExpirationLimit_Click);
            // 
            // chkUseDomain
            // 
            resources.ApplyResources(this.chkUseDomain, "chkUseDomain");
            this.chkUseDomain.Name = "chkUseDomain";
            this.chkUseDomain.UseVisualStyleBackColor = true;
            this.chkUseDomain.CheckedChanged += new System.EventHandler(this.UpdateFileAccessAccountControls);
            // 
            // lblDomainHelp
            // 
            resources.ApplyResources(this.lblDomainHelp, "lblDomainHelp");
            this.lblDomainHelp.Name = "lblDomainHelp";
            // 
            // lblPollTypeTimeAndIntervalHelp
            // 
            resources.ApplyResources(this.lblPollTypeTimeAndIntervalHelp, "lblPollTypeTimeAndIntervalHelp");
            this.lblPollTypeTimeAndIntervalHelp.Name = "lblPollTypeTimeAndIntervalHelp";
            // 
            // rbtnPollTypeWhenModified
            // 
            resources.ApplyResources(this.rbtnPollTypeWhenModified, "rbtnPollTypeWhenModified");
            this.rbtnPollTypeWhenModified.Name = "rbtnPollTypeWhenModified";
            this.rbtnPollTypeWhenModified.TabStop = true;
            this.rbtnPollTypeWhenModified.UseVisualStyleBackColor = true;
            this.rbtnPollTypeWhenModified.Click += new System.EventHandler(this.UpdatePollControls);
            // 
            // rbtnPollTypeTimeAndInterval
            // 
            resources.ApplyResources(this.rbtnPollTypeTimeAndInterval, "rbtnPollTypeTimeAndInterval");
            this.rbtnPollTypeTimeAndInterval.Name = "rbtnPollTypeTimeAndInterval";
            this.rbtnPollTypeTimeAndInterval.TabStop = true;
            this.rbtnPollTypeTimeAndInterval.UseVisualStyleBackColor = true;
            this.rbtnPollTypeTimeAndInterval.Click += new System.EventHandler(this.UpdatePollControls);
            // 
            // lblPollType
            // 
            resources.ApplyResources(this.lblPollType, "lblPollType");
            this.lblPollType.Name = "lblPollType";
            // 
            // rbtnPollTypeInterval
            // 
            resources.ApplyResources(this.rbtnPollTypeInterval, "rbtnPollTypeInterval");
            this.rbtnPollTypeInterval.Name = "rbtnPollTypeInterval";
            this.rbtnPollTypeInterval.TabStop = true;
            this.rbtnPollTypeInterval.UseVisualStyleBackColor = true;
            this.rbtnPollTypeInterval.Click += new System.EventHandler(this.UpdatePollControls);
            // 
            // lblPollTimeUnit
            // 
            resources.ApplyResources(this.lblPollTimeUnit, "lblPollTimeUnit");
            this.lblPollTimeUnit.Name = "lblPollTimeUnit";
            // 
            // lblPollTime
            // 
            resources.ApplyResources(this.lblPollTime, "lblPollTime");
            this.lblPollTime.Name = "lblPollTime";
            // 
            // lblPollTimeHelp
            // 
            resources.ApplyResources(this.lblPollTimeHelp, "lblPollTimeHelp");
            this.lblPollTimeHelp.Name = "lblPollTimeHelp";
            // 
            // tmePollTime
            // 
            resources.ApplyResources(this.tmePollTime, "tmePollTime");
            this.tmePollTime.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.tmePollTime.Name = "tmePollTime";
            this.tmePollTime.Time = new System.DateTime(((long)(0)));
            this.tmePollTime.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // txtDomain
            // 
            resources.ApplyResources(this.txtDomain, "txtDomain");
            this.txtDomain.Name = "txtDomain";
            // 
            // lblDomain
            // 
            resources.ApplyResources(this.lblDomain, "lblDomain");
            this.lblDomain.Name = "lblDomain";
            // 
            // chkAccessNetworkFileWithUserAccount
            // 
            resources.ApplyResources(this.chkAccessNetworkFileWithUserAccount, "chkAccessNetworkFileWithUserAccount");
            this.chkAccessNetworkFileWithUserAccount.Name = "chkAccessNetworkFileWithUserAccount";
            this.chkAccessNetworkFileWithUserAccount.UseVisualStyleBackColor = true;
            this.chkAccessNetworkFileWithUserAccount.CheckedChanged += new System.EventHandler(this.UpdateFileAccessAccountControls);
            // 
            // lineLabelControl1
            // 
            resources.ApplyResources(this.lineLabelControl1, "lineLabelControl1");
            this.lineLabelControl1.Name = "lineLabelControl1";
            // 
            // lblPollWhenFileModifiedHelp
            // 
            resources.ApplyResources(this.lblPollWhenFileModifiedHelp, "lblPollWhenFileModifiedHelp");
            this.lblPollWhenFileModifiedHelp.Name = "lblPollWhenFileModifiedHelp";
            // 
            // lblExpirationLimitUnit
            // 
            resources.ApplyResources(this.lblExpirationLimitUnit, "lblExpirationLimitUnit");
            this.lblExpirationLimitUnit.Name = "lblExpirationLimitUnit";
            // 
            // lblPollRateUnit
            // 
            resources.ApplyResources(this.lblPollRateUnit, "lblPollRateUnit");
            this.lblPollRateUnit.Name = "lblPollRateUnit";
            // 
            // lblValueRangeHelp
            // 
            resources.ApplyResources(this.lblValueRangeHelp, "lblValueRangeHelp");
            this.lblValueRangeHelp.Name = "lblValueRangeHelp";
            // 
            // chkUseMinMaxValues
            // 
            resources.ApplyResources(this.chkUseMinMaxValues, "chkUseMinMaxValues");
            this.chkUseMinMaxValues.Name = "chkUseMinMaxValues";
            this.chkUseMinMaxValues.UseVisualStyleBackColor = true;
            this.chkUseMinMaxValues.CheckedChanged += new System.EventHandler(this.chkUseMinMaxValues_CheckedChanged);
            // 
            // txtMaxDiff
            // 
            resources.ApplyResources(this.txtMaxDiff, "txtMaxDiff");
            this.txtMaxDiff.Name = "txtMaxDiff";
            // 
            // chkMaxDiffSkipValue
            // 
            resources.ApplyResources(this.chkMaxDiffSkipValue, "chkMaxDiffSkipValue");
            this.chkMaxDiffSkipValue.Name = "chkMaxDiffSkipValue";
            this.chkMaxDiffSkipValue.UseVisualStyleBackColor = true;
            this.chkMaxDiffSkipValue.Click += new System.EventHandler(this.chkMaxDiffSkipValue_Click);
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.BackColor = System.Drawing.SystemColors.Window;
            this.pnlGeneral.Controls.Add(this.pnlValueInjectedControls);
            this.pnlGeneral.Controls.Add(this.chkEnableDataSource);
            this.pnlGeneral.Controls.Add(this.pnlTelldusSensorEventControls);
            this.pnlGeneral.Controls.Add(this.pnlTelldusRawEventControls);
            this.pnlGeneral.Controls.Add(this.lblDataSourceID);
            this.pnlGeneral.Controls.Add(this.pnlTelldusDeviceEventControls);
            this.pnlGeneral.Controls.Add(this.pnlXMLControls);
            this.pnlGeneral.Controls.Add(this.pnlFlatFileControls);
            this.pnlGeneral.Controls.Add(this.label1);
            this.pnlGeneral.Controls.Add(this.txtName);
            this.pnlGeneral.Controls.Add(this.txtDescription);
            this.pnlGeneral.Controls.Add(this.label2);
            this.pnlGeneral.Controls.Add(this.pnlTempNuControls);
            this.pnlGeneral.Controls.Add(this.label12);
            this.pnlGeneral.Controls.Add(this.txtSourceType);
            resources.ApplyResources(this.pnlGeneral, "pnlGeneral");
            this.pnlGeneral.Name = "pnlGeneral";
            // 
            // pnlValueInjectedControls
            // 
            this.pnlValueInjectedControls.Controls.Add(this.lblValueInjectedRESTExampleHelp);
            this.pnlValueInjectedControls.Controls.Add(this.txtValueInjectedRESTExample);
            this.pnlValueInjectedControls.Controls.Add(this.label17);
            this.pnlValueInjectedControls.Controls.Add(this.label15);
            this.pnlValueInjectedControls.Controls.Add(this.lblDataSourceID2);
            this.pnlValueInjectedControls.Controls.Add(this.label10);
            resources.ApplyResources(this.pnlValueInjectedControls, "pnlValueInjectedControls");
            this.pnlValueInjectedControls.Name = "pnlValueInjectedControls";
            // 
            // lblValueInjectedRESTExampleHelp
            // 
            resources.ApplyResources(this.lblValueInjectedRESTExampleHelp, "lblValueInjectedRESTExampleHelp");
            this.lblValueInjectedRESTExampleHelp.Name = "lblValueInjectedRESTExampleHelp";
            // 
            // txtValueInjectedRESTExample
            // 
            resources.ApplyResources(this.txtValueInjectedRESTExample, "txtValueInjectedRESTExample");
            this.txtValueInjectedRESTExample.Name = "txtValueInjectedRESTExample";
            this.txtValueInjectedRESTExample.ReadOnly = true;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lblDataSourceID2
            // 
            resources.ApplyResources(this.lblDataSourceID2, "lblDataSourceID2");
            this.lblDataSourceID2.Name = "lblDataSourceID2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // chkEnableDataSource
            // 
            resources.ApplyResources(this.chkEnableDataSource, "chkEnableDataSource");
            this.chkEnableDataSource.Name = "chkEnableDataSource";
            this.chkEnableDataSource.UseVisualStyleBackColor = true;
            // 
            // pnlTelldusSensorEventControls
            // 
            this.pnlTelldusSensorEventControls.Controls.Add(this.sensorEventControl1);
            resources.ApplyResources(this.pnlTelldusSensorEventControls, "pnlTelldusSensorEventControls");
            this.pnlTelldusSensorEventControls.Name = "pnlTelldusSensorEventControls";
            // 
            // sensorEventControl1
            // 
            resources.ApplyResources(this.sensorEventControl1, "sensorEventControl1");
            this.sensorEventControl1.Model = "";
            this.sensorEventControl1.Name = "sensorEventControl1";
            this.sensorEventControl1.NativeID = "";
            this.sensorEventControl1.Protocol = WelreRel.Client.GUI.Language.LanguageStrings.lblDuoHelpUnknownHw;
            this.sensorEventControl1.Type = SensorType.Unknown;
            // 
            // pnlTelldusRawEventControls
            // 
            this.pnlTelldusRawEventControls.Controls.Add(this.txtRawEvent);
            this.pnlTelldusRawEventControls.Controls.Add(this.label7);
            this.pnlTelldusRawEventControls.Controls.Add(this.rawEventValueKeySelectControl1);
            this.pnlTelldusRawEventControls.Controls.Add(this.label6);
            this.pnlTelldusRawEventControls.Controls.Add(this.rawEventIDSelectControl1);
            this.pnlTelldusRawEventControls.Controls.Add(this.label5);
            resources.ApplyResources(this.pnlTelldusRawEventControls, "pnlTelldusRawEventControls");
            this.pnlTelldusRawEventControls.Name = "pnlTelldusRawEventControls";
            // 
            // txtRawEvent
            // 
            resources.ApplyResources(this.txtRawEvent, "txtRawEvent");
            this.txtRawEvent.Name = "txtRawEvent";
            this.txtRawEvent.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // rawEventValueKeySelectControl1
            // 
            this.rawEventValueKeySelectControl1.KeyValueSeparator = ":";
            this.rawEventValueKeySelectControl1.KeyValueSetSeparator = ";";
            resources.ApplyResources(this.rawEventValueKeySelectControl1, "rawEventValueKeySelectControl1");
            this.rawEventValueKeySelectControl1.Name = "rawEventValueKeySelectControl1";
            this.rawEventValueKeySelectControl1.RawString = WelreRel.Client.GUI.Language.LanguageStrings.lblDuoHelpUnknownHw;
            this.rawEventValueKeySelectControl1.ValueKeyName = WelreRel.Client.GUI.Language.LanguageStrings.lblDuoHelpUnknownHw;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // rawEventIDSelectControl1
            // 
            this.rawEventIDSelectControl1.KeyValueSeparator = ":";
            this.rawEventIDSelectControl1.KeyValueSetSeparator = ";";
            resources.ApplyResources(this.rawEventIDSelectControl1, "rawEventIDSelectControl1");
            this.rawEventIDSelectControl1.Name = "rawEventIDSelectControl1";
            this.rawEventIDSelectControl1.RawString = WelreRel.Client.GUI.Language.LanguageStrings.lblDuoHelpUnknownHw;
            this.rawEventIDSelectControl1.SelectedKeyValuePairs = ((System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>)(resources.GetObject("rawEventIDSelectControl1.SelectedKeyValuePairs")));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblDataSourceID
            // 
            resources.ApplyResources(this.lblDataSourceID, "lblDataSourceID");
            this.lblDataSourceID.Name = "lblDataSourceID";
            // 
            // pnlTelldusDeviceEventControls
            // 
            resources.ApplyResources(this.pnlTelldusDeviceEventControls, "pnlTelldusDeviceEventControls");
            this.pnlTelldusDeviceEventControls.Name = "pnlTelldusDeviceEventControls";
            // 
            // pnlXMLControls
            // 
            this.pnlXMLControls.Controls.Add(this.helpIconFilePathXML);
            this.pnlXMLControls.Controls.Add(this.lblTimestampTagXMLHelp);
            this.pnlXMLControls.Controls.Add(this.lblValueTagXMLHelp);
            this.pnlXMLControls.Controls.Add(this.lineLabelControl4);
            this.pnlXMLControls.Controls.Add(this.lineLabelControl3);
            this.pnlXMLControls.Controls.Add(this.lblValueIndexXML);
            this.pnlXMLControls.Controls.Add(this.txtValueIndexXML);
            this.pnlXMLControls.Controls.Add(this.lblTimestampTagXML);
            this.pnlXMLControls.Controls.Add(this.lblValueTagXML);
            this.pnlXMLControls.Controls.Add(this.txtValueTagXML);
            this.pnlXMLControls.Controls.Add(this.lblXMLParseType);
            this.pnlXMLControls.Controls.Add(this.txtTimestampTagXML);
            this.pnlXMLControls.Controls.Add(this.cmbXMLParseType);
            this.pnlXMLControls.Controls.Add(this.lblTimestampSourceXML);
            this.pnlXMLControls.Controls.Add(this.cmbTimestampSourceXML);
            this.pnlXMLControls.Controls.Add(this.chkDeleteWhenReadXML);
            this.pnlXMLControls.Controls.Add(this.txtAddressPathXML);
            this.pnlXMLControls.Controls.Add(this.lblAddressPathXML);
            resources.ApplyResources(this.pnlXMLControls, "pnlXMLControls");
            this.pnlXMLControls.Name = "pnlXMLControls";
            // 
            // helpIconFilePathXML
            // 
            this.helpIconFilePathXML.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpIconFilePathXML.HelpBody = "";
            this.helpIconFilePathXML.HelpHeader = "Help";
            resources.ApplyResources(this.helpIconFilePathXML, "helpIconFilePathXML");
            this.helpIconFilePathXML.Name = "helpIconFilePathXML";
            this.helpIconFilePathXML.TabStop = false;
            // 
            // lblTimestampTagXMLHelp
            // 
            this.lblTimestampTagXMLHelp.AutoEllipsis = true;
            resources.ApplyResources(this.lblTimestampTagXMLHelp, "lblTimestampTagXMLHelp");
            this.lblTimestampTagXMLHelp.Name = "lblTimestampTagXMLHelp";
            // 
            // lblValueTagXMLHelp
            // 
            this.lblValueTagXMLHelp.AutoEllipsis = true;
            resources.ApplyResources(this.lblValueTagXMLHelp, "lblValueTagXMLHelp");
            this.lblValueTagXMLHelp.Name = "lblValueTagXMLHelp";
            // 
            // lineLabelControl4
            // 
            resources.ApplyResources(this.lineLabelControl4, "lineLabelControl4");
            this.lineLabelControl4.Name = "lineLabelControl4";
            // 
            // lineLabelControl3
            // 
            resources.ApplyResources(this.lineLabelControl3, "lineLabelControl3");
            this.lineLabelControl3.Name = "lineLabelControl3";
            // 
            // lblValueIndexXML
            // 
            resources.ApplyResources(this.lblValueIndexXML, "lblValueIndexXML");
            this.lblValueIndexXML.Name = "lblValueIndexXML";
            // 
            // txtValueIndexXML
            // 
            resources.ApplyResources(this.txtValueIndexXML, "txtValueIndexXML");
            this.txtValueIndexXML.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtValueIndexXML.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtValueIndexXML.Name = "txtValueIndexXML";
            this.txtValueIndexXML.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtValueIndexXML.ValueChanged += new System.EventHandler(this.UpdateValueTagXMLHelpText);
            // 
            // lblTimestampTagXML
            // 
            resources.ApplyResources(this.lblTimestampTagXML, "lblTimestampTagXML");
            this.lblTimestampTagXML.Name = "lblTimestampTagXML";
            // 
            // lblValueTagXML
            // 
            resources.ApplyResources(this.lblValueTagXML, "lblValueTagXML");
            this.lblValueTagXML.Name = "lblValueTagXML";
            // 
            // txtValueTagXML
            // 
            resources.ApplyResources(this.txtValueTagXML, "txtValueTagXML");
            this.txtValueTagXML.Name = "txtValueTagXML";
            this.txtValueTagXML.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtValueTagXML_KeyUp);
            // 
            // lblXMLParseType
            // 
            resources.ApplyResources(this.lblXMLParseType, "lblXMLParseType");
            this.lblXMLParseType.Name = "lblXMLParseType";
            // 
            // txtTimestampTagXML
            // 
            resources.ApplyResources(this.txtTimestampTagXML, "txtTimestampTagXML");
            this.txtTimestampTagXML.Name = "txtTimestampTagXML";
            this.txtTimestampTagXML.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTimestampTagXML_KeyUp);
            // 
            // cmbXMLParseType
            // 
            this.cmbXMLParseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXMLParseType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXMLParseType, "cmbXMLParseType");
            this.cmbXMLParseType.Name = "cmbXMLParseType";
            this.cmbXMLParseType.SelectedIndexChanged += new System.EventHandler(this.cmbXMLParseType_SelectedIndexChanged);
            // 
            // lblTimestampSourceXML
            // 
            resources.ApplyResources(this.lblTimestampSourceXML, "lblTimestampSourceXML");
            this.lblTimestampSourceXML.Name = "lblTimestampSourceXML";
            // 
            // cmbTimestampSourceXML
            // 
            this.cmbTimestampSourceXML.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimestampSourceXML.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTimestampSourceXML, "cmbTimestampSourceXML");
            this.cmbTimestampSourceXML.Name = "cmbTimestampSourceXML";
            this.cmbTimestampSourceXML.SelectedIndexChanged += new System.EventHandler(this.cmbTimestampSourceXML_SelectedIndexChanged);
            // 
            // chkDeleteWhenReadXML
            // 
            resources.ApplyResources(this.chkDeleteWhenReadXML, "chkDeleteWhenReadXML");
            this.chkDeleteWhenReadXML.Name = "chkDeleteWhenReadXML";
            this.chkDeleteWhenReadXML.UseVisualStyleBackColor = true;
            // 
            // txtAddressPathXML
            // 
            resources.ApplyResources(this.txtAddressPathXML, "txtAddressPathXML");
            this.txtAddressPathXML.Name = "txtAddressPathXML";
            this.txtAddressPathXML.Leave += new System.EventHandler(this.txtAddressPathXML_Leave);
            // 
            // lblAddressPathXML
            // 
            resources.ApplyResources(this.lblAddressPathXML, "lblAddressPathXML");
            this.lblAddressPathXML.Name = "lblAddressPathXML";
            // 
            // pnlFlatFileControls
            // 
            this.pnlFlatFileControls.Controls.Add(this.helpIconFilePathCharSeparated);
            this.pnlFlatFileControls.Controls.Add(this.helpIconSeparatorCharacter);
            this.pnlFlatFileControls.Controls.Add(this.lnkInsertTab);
            this.pnlFlatFileControls.Controls.Add(this.lblTimestampHeader);
            this.pnlFlatFileControls.Controls.Add(this.lblValueHeader);
            this.pnlFlatFileControls.Controls.Add(this.cmbRowIndexTimestamp);
            this.pnlFlatFileControls.Controls.Add(this.cmbRowIndex);
            this.pnlFlatFileControls.Controls.Add(this.lblFieldIndexHelp);
            this.pnlFlatFileControls.Controls.Add(this.lblFieldLengthTimestamp);
            this.pnlFlatFileControls.Controls.Add(this.txtFieldLengthTimestamp);
            this.pnlFlatFileControls.Controls.Add(this.lblFieldLength);
            this.pnlFlatFileControls.Controls.Add(this.txtFieldLength);
            this.pnlFlatFileControls.Controls.Add(this.lblRowIndexTimestamp);
            this.pnlFlatFileControls.Controls.Add(this.txtRowIndexTimestamp);
            this.pnlFlatFileControls.Controls.Add(this.lblFieldIndexTimestamp);
            this.pnlFlatFileControls.Controls.Add(this.txtFieldIndexTimestamp);
            this.pnlFlatFileControls.Controls.Add(this.lblRowIndex);
            this.pnlFlatFileControls.Controls.Add(this.txtRowIndex);
            this.pnlFlatFileControls.Controls.Add(this.lblFieldIndex);
            this.pnlFlatFileControls.Controls.Add(this.txtFieldIndex);
            this.pnlFlatFileControls.Controls.Add(this.lblFieldSeparator);
            this.pnlFlatFileControls.Controls.Add(this.txtFieldSepatator);
            this.pnlFlatFileControls.Controls.Add(this.lblTimestampSource);
            this.pnlFlatFileControls.Controls.Add(this.cmbTimestampSource);
            this.pnlFlatFileControls.Controls.Add(this.chkDeleteWhenRead);
            this.pnlFlatFileControls.Controls.Add(this.txtAddressPath);
            this.pnlFlatFileControls.Controls.Add(this.lblAddressPath);
            resources.ApplyResources(this.pnlFlatFileControls, "pnlFlatFileControls");
            this.pnlFlatFileControls.Name = "pnlFlatFileControls";
            // 
            // helpIconFilePathCharSeparated
            // 
            this.helpIconFilePathCharSeparated.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpIconFilePathCharSeparated.HelpBody = "";
            this.helpIconFilePathCharSeparated.HelpHeader = "Help";
            resources.ApplyResources(this.helpIconFilePathCharSeparated, "helpIconFilePathCharSeparated");
            this.helpIconFilePathCharSeparated.Name = "helpIconFilePathCharSeparated";
            this.helpIconFilePathCharSeparated.TabStop = false;
            // 
            // helpIconSeparatorCharacter
            // 
            this.helpIconSeparatorCharacter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpIconSeparatorCharacter.HelpBody = "";
            this.helpIconSeparatorCharacter.HelpHeader = "Help";
            resources.ApplyResources(this.helpIconSeparatorCharacter, "helpIconSeparatorCharacter");
            this.helpIconSeparatorCharacter.Name = "helpIconSeparatorCharacter";
            this.helpIconSeparatorCharacter.TabStop = false;
            // 
            // lnkInsertTab
            // 
            this.lnkInsertTab.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            resources.ApplyResources(this.lnkInsertTab, "lnkInsertTab");
            this.lnkInsertTab.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkInsertTab.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkInsertTab.Name = "lnkInsertTab";
            this.lnkInsertTab.TabStop = true;
            this.lnkInsertTab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkInsertTab_LinkClicked);
            // 
            // lblTimestampHeader
            // 
            resources.ApplyResources(this.lblTimestampHeader, "lblTimestampHeader");
            this.lblTimestampHeader.Name = "lblTimestampHeader";
            // 
            // lblValueHeader
            // 
            resources.ApplyResources(this.lblValueHeader, "lblValueHeader");
            this.lblValueHeader.Name = "lblValueHeader";
            // 
            // cmbRowIndexTimestamp
            // 
            this.cmbRowIndexTimestamp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRowIndexTimestamp.FormattingEnabled = true;
            this.cmbRowIndexTimestamp.Items.AddRange(new object[] {
            resources.GetString("cmbRowIndexTimestamp.Items"),
            resources.GetString("cmbRowIndexTimestamp.Items1"),
            resources.GetString("cmbRowIndexTimestamp.Items2")});
            resources.ApplyResources(this.cmbRowIndexTimestamp, "cmbRowIndexTimestamp");
            this.cmbRowIndexTimestamp.Name = "cmbRowIndexTimestamp";
            // 
            // cmbRowIndex
            // 
            this.cmbRowIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRowIndex.FormattingEnabled = true;
            this.cmbRowIndex.Items.AddRange(new object[] {
            resources.GetString("cmbRowIndex.Items"),
            resources.GetString("cmbRowIndex.Items1"),
            resources.GetString("cmbRowIndex.Items2")});
            resources.ApplyResources(this.cmbRowIndex, "cmbRowIndex");
            this.cmbRowIndex.Name = "cmbRowIndex";
            // 
            // lblFieldIndexHelp
            // 
            resources.ApplyResources(this.lblFieldIndexHelp, "lblFieldIndexHelp");
            this.lblFieldIndexHelp.Name = "lblFieldIndexHelp";
            // 
            // lblFieldLengthTimestamp
            // 
            resources.ApplyResources(this.lblFieldLengthTimestamp, "lblFieldLengthTimestamp");
            this.lblFieldLengthTimestamp.Name = "lblFieldLengthTimestamp";
            // 
            // txtFieldLengthTimestamp
            // 
            resources.ApplyResources(this.txtFieldLengthTimestamp, "txtFieldLengthTimestamp");
            this.txtFieldLengthTimestamp.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtFieldLengthTimestamp.Name = "txtFieldLengthTimestamp";
            this.txtFieldLengthTimestamp.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblFieldLength
            // 
            resources.ApplyResources(this.lblFieldLength, "lblFieldLength");
            this.lblFieldLength.Name = "lblFieldLength";
            // 
            // txtFieldLength
            // 
            resources.ApplyResources(this.txtFieldLength, "txtFieldLength");
            this.txtFieldLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtFieldLength.Name = "txtFieldLength";
            this.txtFieldLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblRowIndexTimestamp
            // 
            resources.ApplyResources(this.lblRowIndexTimestamp, "lblRowIndexTimestamp");
            this.lblRowIndexTimestamp.Name = "lblRowIndexTimestamp";
            // 
            // txtRowIndexTimestamp
            // 
            resources.ApplyResources(this.txtRowIndexTimestamp, "txtRowIndexTimestamp");
            this.txtRowIndexTimestamp.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtRowIndexTimestamp.Name = "txtRowIndexTimestamp";
            this.txtRowIndexTimestamp.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblFieldIndexTimestamp
            // 
            resources.ApplyResources(this.lblFieldIndexTimestamp, "lblFieldIndexTimestamp");
            this.lblFieldIndexTimestamp.Name = "lblFieldIndexTimestamp";
            // 
            // txtFieldIndexTimestamp
            // 
            resources.ApplyResources(this.txtFieldIndexTimestamp, "txtFieldIndexTimestamp");
            this.txtFieldIndexTimestamp.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtFieldIndexTimestamp.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtFieldIndexTimestamp.Name = "txtFieldIndexTimestamp";
            this.txtFieldIndexTimestamp.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblRowIndex
            // 
            resources.ApplyResources(this.lblRowIndex, "lblRowIndex");
            this.lblRowIndex.Name = "lblRowIndex";
            // 
            // txtRowIndex
            // 
            resources.ApplyResources(this.txtRowIndex, "txtRowIndex");
            this.txtRowIndex.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtRowIndex.Name = "txtRowIndex";
            this.txtRowIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblFieldIndex
            // 
            resources.ApplyResources(this.lblFieldIndex, "lblFieldIndex");
            this.lblFieldIndex.Name = "lblFieldIndex";
            // 
            // txtFieldIndex
            // 
            resources.ApplyResources(this.txtFieldIndex, "txtFieldIndex");
            this.txtFieldIndex.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtFieldIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtFieldIndex.Name = "txtFieldIndex";
            this.txtFieldIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblFieldSeparator
            // 
            resources.ApplyResources(this.lblFieldSeparator, "lblFieldSeparator");
            this.lblFieldSeparator.Name = "lblFieldSeparator";
            // 
            // txtFieldSepatator
            // 
            resources.ApplyResources(this.txtFieldSepatator, "txtFieldSepatator");
            this.txtFieldSepatator.Name = "txtFieldSepatator";
            // 
            // lblTimestampSource
            // 
            resources.ApplyResources(this.lblTimestampSource, "lblTimestampSource");
            this.lblTimestampSource.Name = "lblTimestampSource";
            // 
            // cmbTimestampSource
            // 
            this.cmbTimestampSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimestampSource.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTimestampSource, "cmbTimestampSource");
            this.cmbTimestampSource.Name = "cmbTimestampSource";
            this.cmbTimestampSource.SelectedIndexChanged += new System.EventHandler(this.cmbTimestampSource_SelectedIndexChanged);
            // 
            // chkDeleteWhenRead
            // 
            resources.ApplyResources(this.chkDeleteWhenRead, "chkDeleteWhenRead");
            this.chkDeleteWhenRead.Name = "chkDeleteWhenRead";
            this.chkDeleteWhenRead.UseVisualStyleBackColor = true;
            // 
            // pnlEvaluation
            // 
            this.pnlEvaluation.BackColor = System.Drawing.SystemColors.Window;
            this.pnlEvaluation.Controls.Add(this.chkUseFailureValue);
            this.pnlEvaluation.Controls.Add(this.lblFailureValueHelp);
            this.pnlEvaluation.Controls.Add(this.lblFailureValue);
            this.pnlEvaluation.Controls.Add(this.txtFailureValue);
            this.pnlEvaluation.Controls.Add(this.txtMaxDiff);
            this.pnlEvaluation.Controls.Add(this.lblValueRangeHelp);
            this.pnlEvaluation.Controls.Add(this.chkMaxDiffSkipValue);
            this.pnlEvaluation.Controls.Add(this.chkUseMinMaxValues);
            this.pnlEvaluation.Controls.Add(this.lblMinValue);
            this.pnlEvaluation.Controls.Add(this.txtMinValue);
            this.pnlEvaluation.Controls.Add(this.txtMaxValue);
            this.pnlEvaluation.Controls.Add(this.lblMaxValue);
            resources.ApplyResources(this.pnlEvaluation, "pnlEvaluation");
            this.pnlEvaluation.Name = "pnlEvaluation";
            // 
            // chkUseFailureValue
            // 
            resources.ApplyResources(this.chkUseFailureValue, "chkUseFailureValue");
            this.chkUseFailureValue.Name = "chkUseFailureValue";
            this.chkUseFailureValue.UseVisualStyleBackColor = true;
            this.chkUseFailureValue.CheckedChanged += new System.EventHandler(this.chkUseFailureValue_CheckedChanged);
            // 
            // lblFailureValueHelp
            // 
            resources.ApplyResources(this.lblFailureValueHelp, "lblFailureValueHelp");
            this.lblFailureValueHelp.Name = "lblFailureValueHelp";
            // 
            // lblFailureValue
            // 
            resources.ApplyResources(this.lblFailureValue, "lblFailureValue");
            this.lblFailureValue.Name = "lblFailureValue";
            // 
            // txtFailureValue
            // 
            resources.ApplyResources(this.txtFailureValue, "txtFailureValue");
            this.txtFailureValue.Name = "txtFailureValue";
            // 
            // pnlSelectDuoEvent
            // 
            this.pnlSelectDuoEvent.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSelectDuoEvent.Controls.Add(this.duoEventList1);
            this.pnlSelectDuoEvent.Controls.Add(this.btnRefreshDuoEvents);
            this.pnlSelectDuoEvent.Controls.Add(this.label4);
            resources.ApplyResources(this.pnlSelectDuoEvent, "pnlSelectDuoEvent");
            this.pnlSelectDuoEvent.Name = "pnlSelectDuoEvent";
            // 
            // duoEventList1
            // 
            resources.ApplyResources(this.duoEventList1, "duoEventList1");
            this.duoEventList1.EventHistoryLength = System.TimeSpan.Parse("01:00:00");
            this.duoEventList1.Name = "duoEventList1";
            // 
            // btnRefreshDuoEvents
            // 
            resources.ApplyResources(this.btnRefreshDuoEvents, "btnRefreshDuoEvents");
            this.btnRefreshDuoEvents.Name = "btnRefreshDuoEvents";
            this.btnRefreshDuoEvents.UseVisualStyleBackColor = true;
            this.btnRefreshDuoEvents.Click += new System.EventHandler(this.btnRefreshDuoEvents_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pnlPresentation
            // 
            this.pnlPresentation.BackColor = System.Drawing.SystemColors.Window;
            this.pnlPresentation.Controls.Add(this.valueMappingContainer1);
            this.pnlPresentation.Controls.Add(this.lineLabelControl2);
            this.pnlPresentation.Controls.Add(this.label3);
            this.pnlPresentation.Controls.Add(this.cmbEngineeringUnit);
            this.pnlPresentation.Controls.Add(this.txtDecimalPlaces);
            this.pnlPresentation.Controls.Add(this.label9);
            this.pnlPresentation.Controls.Add(this.chkShowInMainWindow);
            resources.ApplyResources(this.pnlPresentation, "pnlPresentation");
            this.pnlPresentation.Name = "pnlPresentation";
            this.pnlPresentation.Resize += new System.EventHandler(this.pnlPresentation_Resize);
            // 
            // valueMappingContainer1
            // 
            resources.ApplyResources(this.valueMappingContainer1, "valueMappingContainer1");
            this.valueMappingContainer1.Name = "valueMappingContainer1";
            this.valueMappingContainer1.ValueMappingType = ValueMappingContent.Direct;
            // 
            // lineLabelControl2
            // 
            resources.ApplyResources(this.lineLabelControl2, "lineLabelControl2");
            this.lineLabelControl2.Name = "lineLabelControl2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbEngineeringUnit
            // 
            this.cmbEngineeringUnit.FormattingEnabled = true;
            this.cmbEngineeringUnit.Items.AddRange(new object[] {
            resources.GetString("cmbEngineeringUnit.Items"),
            resources.GetString("cmbEngineeringUnit.Items1"),
            resources.GetString("cmbEngineeringUnit.Items2"),
            resources.GetString("cmbEngineeringUnit.Items3")});
            resources.ApplyResources(this.cmbEngineeringUnit, "cmbEngineeringUnit");
            this.cmbEngineeringUnit.Name = "cmbEngineeringUnit";
            // 
            // txtDecimalPlaces
            // 
            resources.ApplyResources(this.txtDecimalPlaces, "txtDecimalPlaces");
            this.txtDecimalPlaces.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.txtDecimalPlaces.Name = "txtDecimalPlaces";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // chkShowInMainWindow
            // 
            resources.ApplyResources(this.chkShowInMainWindow, "chkShowInMainWindow");
            this.chkShowInMainWindow.Name = "chkShowInMainWindow";
            this.chkShowInMainWindow.UseVisualStyleBackColor = true;
            // 
            // pnlHistory
            // 
            this.pnlHistory.BackColor = System.Drawing.SystemColors.Window;
            this.pnlHistory.Controls.Add(this.pnlHistoricResolution);
            this.pnlHistory.Controls.Add(this.dsicMaxTime);
            this.pnlHistory.Controls.Add(this.dsicMaxCount);
            this.pnlHistory.Controls.Add(this.rbtnStorageMaxTime);
            this.pnlHistory.Controls.Add(this.rbtnStorageMaxCount);
            this.pnlHistory.Controls.Add(this.label8);
            resources.ApplyResources(this.pnlHistory, "pnlHistory");
            this.pnlHistory.Name = "pnlHistory";
            // 
            // pnlHistoricResolution
            // 
            this.pnlHistoricResolution.Controls.Add(this.label11);
            this.pnlHistoricResolution.Controls.Add(this.rbtnHistoryResolutionMax);
            this.pnlHistoricResolution.Controls.Add(this.rbtnHistoryResolutionTime);
            this.pnlHistoricResolution.Controls.Add(this.lblHistoryResolutionTime);
            this.pnlHistoricResolution.Controls.Add(this.tmeHistoryResolutionTime);
            resources.ApplyResources(this.pnlHistoricResolution, "pnlHistoricResolution");
            this.pnlHistoricResolution.Name = "pnlHistoricResolution";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // rbtnHistoryResolutionMax
            // 
            resources.ApplyResources(this.rbtnHistoryResolutionMax, "rbtnHistoryResolutionMax");
            this.rbtnHistoryResolutionMax.Name = "rbtnHistoryResolutionMax";
            this.rbtnHistoryResolutionMax.TabStop = true;
            this.rbtnHistoryResolutionMax.UseVisualStyleBackColor = true;
            this.rbtnHistoryResolutionMax.Click += new System.EventHandler(this.rbtnHistoryResolutionControls_Click);
            // 
            // rbtnHistoryResolutionTime
            // 
            resources.ApplyResources(this.rbtnHistoryResolutionTime, "rbtnHistoryResolutionTime");
            this.rbtnHistoryResolutionTime.Name = "rbtnHistoryResolutionTime";
            this.rbtnHistoryResolutionTime.TabStop = true;
            this.rbtnHistoryResolutionTime.UseVisualStyleBackColor = true;
            this.rbtnHistoryResolutionTime.Click += new System.EventHandler(this.rbtnHistoryResolutionControls_Click);
            // 
            // lblHistoryResolutionTime
            // 
            resources.ApplyResources(this.lblHistoryResolutionTime, "lblHistoryResolutionTime");
            this.lblHistoryResolutionTime.Name = "lblHistoryResolutionTime";
            // 
            // tmeHistoryResolutionTime
            // 
            resources.ApplyResources(this.tmeHistoryResolutionTime, "tmeHistoryResolutionTime");
            this.tmeHistoryResolutionTime.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.tmeHistoryResolutionTime.Name = "tmeHistoryResolutionTime";
            this.tmeHistoryResolutionTime.Time = new System.DateTime(((long)(0)));
            this.tmeHistoryResolutionTime.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // dsicMaxTime
            // 
            this.dsicMaxTime.InputType = StorageLimitType.MaxTime;
            resources.ApplyResources(this.dsicMaxTime, "dsicMaxTime");
            this.dsicMaxTime.MaxCount = 100;
            this.dsicMaxTime.MaxTime = System.TimeSpan.Parse("10.00:00:00");
            this.dsicMaxTime.Name = "dsicMaxTime";
            // 
            // dsicMaxCount
            // 
            this.dsicMaxCount.InputType = StorageLimitType.MaxCount;
            resources.ApplyResources(this.dsicMaxCount, "dsicMaxCount");
            this.dsicMaxCount.MaxCount = 15;
            this.dsicMaxCount.MaxTime = System.TimeSpan.Parse("30.00:00:00");
            this.dsicMaxCount.Name = "dsicMaxCount";
            // 
            // rbtnStorageMaxTime
            // 
            resources.ApplyResources(this.rbtnStorageMaxTime, "rbtnStorageMaxTime");
            this.rbtnStorageMaxTime.Name = "rbtnStorageMaxTime";
            this.rbtnStorageMaxTime.TabStop = true;
            this.rbtnStorageMaxTime.UseVisualStyleBackColor = true;
            this.rbtnStorageMaxTime.Click += new System.EventHandler(this.rbtnStorageControls_Click);
            // 
            // rbtnStorageMaxCount
            // 
            resources.ApplyResources(this.rbtnStorageMaxCount, "rbtnStorageMaxCount");
            this.rbtnStorageMaxCount.Name = "rbtnStorageMaxCount";
            this.rbtnStorageMaxCount.TabStop = true;
            this.rbtnStorageMaxCount.UseVisualStyleBackColor = true;
            this.rbtnStorageMaxCount.Click += new System.EventHandler(this.rbtnStorageControls_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // frmDataSource
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmDataSource";
            this.Load += new System.EventHandler(this.frmDataSource_Load);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
            this.pnlSelectDataSourceType.ResumeLayout(false);
            this.pnlSelectDataSourceType.PerformLayout();
            this.pnlSelectFileType.ResumeLayout(false);
            this.pnlSelectFileType.PerformLayout();
            this.pnlTempNuControls.ResumeLayout(false);
            this.pnlTempNuControls.PerformLayout();
            this.pnlPollingAndPresentation.ResumeLayout(false);
            this.pnlPollingAndPresentation.PerformLayout();
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.pnlValueInjectedControls.ResumeLayout(false);
            this.pnlValueInjectedControls.PerformLayout();
            this.pnlTelldusSensorEventControls.ResumeLayout(false);
            this.pnlTelldusRawEventControls.ResumeLayout(false);
            this.pnlTelldusRawEventControls.PerformLayout();
            this.pnlXMLControls.ResumeLayout(false);
            this.pnlXMLControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueIndexXML)).EndInit();
            this.pnlFlatFileControls.ResumeLayout(false);
            this.pnlFlatFileControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldLengthTimestamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowIndexTimestamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldIndexTimestamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldIndex)).EndInit();
            this.pnlEvaluation.ResumeLayout(false);
            this.pnlEvaluation.PerformLayout();
            this.pnlSelectDuoEvent.ResumeLayout(false);
            this.pnlSelectDuoEvent.PerformLayout();
            this.pnlPresentation.ResumeLayout(false);
            this.pnlPresentation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalPlaces)).EndInit();
            this.pnlHistory.ResumeLayout(false);
            this.pnlHistory.PerformLayout();
            this.pnlHistoricResolution.ResumeLayout(false);
            this.pnlHistoricResolution.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblAddressPath;
        /// <summary>
        /// Address box of the flat-file panel; its Leave event re-evaluates the polling options.
        /// LoadDataSourceControls puts the same text into txtAddressPathXML.
        /// </summary>
        private System.Windows.Forms.TextBox txtAddressPath;
        /// <summary>
        /// Used on save only while chkUseExpirationLimit is checked, yet ValidateInput checks its
        /// time in every case.
        /// </summary>
        private WelreRel.Client.GUI.UserControls.TimeInputControl tmeExpirationLimit;
        private System.Windows.Forms.Label lblExpirationLimit;
        private System.Windows.Forms.Label lblPollRate;
        /// <summary>
        /// Poll rate, capped at 24:00:00 by the Load handler; ValidateInput may raise it to the
        /// minimum rate and tmePollRate_Leave corrects values under a second.
        /// </summary>
        private WelreRel.Client.GUI.UserControls.TimeInputControl tmePollRate;
        private System.Windows.Forms.Label lblMaxValue;
        private System.Windows.Forms.TextBox txtMaxValue;
        private System.Windows.Forms.Label lblMinValue;
        private System.Windows.Forms.TextBox txtMinValue;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSourceType;
        private System.Windows.Forms.Panel pnlSelectDataSourceType;
        private System.Windows.Forms.RadioButton rbtnValuesFromFile;
        private System.Windows.Forms.RadioButton rbtnValuesFromTempNu;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnlSelectFileType;
        private System.Windows.Forms.RadioButton rbtnFileTypeCharSeparated;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton rbtnFileTypePosBased;
        private System.Windows.Forms.Panel pnlTempNuControls;
        /// <summary>
        /// Sorted drop-down list of stations whose items carry the station Id, the address and the
        /// short name.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTempStation;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblExpirationLimitHelp;
        private System.Windows.Forms.Label lblPollRateHelp;
        private System.Windows.Forms.Panel pnlPollingAndPresentation;
        private System.Windows.Forms.Panel pnlGeneral;
        private System.Windows.Forms.Label lblExpirationLimitUnit;
        private System.Windows.Forms.Label lblPollRateUnit;
        private System.Windows.Forms.Panel pnlFlatFileControls;
        private System.Windows.Forms.CheckBox chkDeleteWhenRead;
        private System.Windows.Forms.Label lblRowIndexTimestamp;
        private System.Windows.Forms.NumericUpDown txtRowIndexTimestamp;
        private System.Windows.Forms.Label lblFieldIndexTimestamp;
        private System.Windows.Forms.NumericUpDown txtFieldIndexTimestamp;
        private System.Windows.Forms.Label lblRowIndex;
        /// <summary>
        /// 1-based row number from 0 to 100000; the two extreme values are set through cmbRowIndex
        /// rather than typed.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtRowIndex;
        private System.Windows.Forms.Label lblFieldIndex;
        /// <summary>
        /// Field index for separated files, minimum 1, or start position for fixed-position files,
        /// where LoadFlatFilePosBasedControls lowers the minimum to 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtFieldIndex;
        private System.Windows.Forms.Label lblFieldSeparator;
        /// <summary>
        /// Separator text that may contain the &lt;TAB&gt; token; ValidateInput requires it to be
        /// non-empty for separated files.
        /// </summary>
        private System.Windows.Forms.TextBox txtFieldSepatator;
        private System.Windows.Forms.Label lblTimestampSource;
        private System.Windows.Forms.ComboBox cmbTimestampSource;
        private System.Windows.Forms.Label lblFieldLengthTimestamp;
        private System.Windows.Forms.NumericUpDown txtFieldLengthTimestamp;
        private System.Windows.Forms.Label lblFieldLength;
        private System.Windows.Forms.NumericUpDown txtFieldLength;
        private System.Windows.Forms.Label lblFieldIndexHelp;
        private System.Windows.Forms.Label lblPollWhenFileModifiedHelp;
        private WelreRel.Client.GUI.UserControls.LineLabelControl lineLabelControl1;
        /// <summary>
        /// Plain text box for the maximum difference between two reads; its text must parse as a
        /// decimal.
        /// </summary>
        private System.Windows.Forms.TextBox txtMaxDiff;
        private System.Windows.Forms.CheckBox chkMaxDiffSkipValue;
        /// <summary>
        /// Three entries loaded from resources; what each index means for the row box is fixed by
        /// SetRowIndex and ComboRowIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbRowIndex;
        private System.Windows.Forms.ComboBox cmbRowIndexTimestamp;
        private System.Windows.Forms.CheckBox chkUseMinMaxValues;
        private System.Windows.Forms.Label lblValueRangeHelp;
        private System.Windows.Forms.Panel pnlEvaluation;
        private System.Windows.Forms.CheckBox chkAccessNetworkFileWithUserAccount;
        private System.Windows.Forms.Label lblPassword;
        /// <summary>
        /// Uses the system password character; its text is saved trimmed into the impersonation
        /// settings.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtPassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        /// <summary>
        /// Holds "." whenever chkUseDomain is off.
        /// </summary>
        private System.Windows.Forms.TextBox txtDomain;
        private System.Windows.Forms.Label lblDomain;
        private System.Windows.Forms.Label lblPollType;
        private System.Windows.Forms.RadioButton rbtnPollTypeInterval;
        private System.Windows.Forms.Label lblPollTimeUnit;
        private System.Windows.Forms.Label lblPollTime;
        private System.Windows.Forms.Label lblPollTimeHelp;
        private WelreRel.Client.GUI.UserControls.TimeInputControl tmePollTime;
        private System.Windows.Forms.RadioButton rbtnPollTypeWhenModified;
        private System.Windows.Forms.RadioButton rbtnPollTypeTimeAndInterval;
        private System.Windows.Forms.Label lblPollTypeTimeAndIntervalHelp;
        private System.Windows.Forms.Label lblFailureValueHelp;
        private System.Windows.Forms.Label lblFailureValue;
        private System.Windows.Forms.TextBox txtFailureValue;
        private System.Windows.Forms.Label lblDomainHelp;
        private System.Windows.Forms.CheckBox chkUseDomain;
        private System.Windows.Forms.Panel pnlXMLControls;
        private System.Windows.Forms.CheckBox chkDeleteWhenReadXML;
        private System.Windows.Forms.TextBox txtAddressPathXML;
        private System.Windows.Forms.Label lblAddressPathXML;
        private System.Windows.Forms.Label lblTimestampSourceXML;
        private System.Windows.Forms.ComboBox cmbTimestampSourceXML;
        private System.Windows.Forms.TextBox txtTimestampTagXML;
        private System.Windows.Forms.ComboBox cmbXMLParseType;
        private System.Windows.Forms.Label lblValueTagXML;
        private System.Windows.Forms.TextBox txtValueTagXML;
        private System.Windows.Forms.Label lblXMLParseType;
        private System.Windows.Forms.Label lblTimestampTagXML;
        private System.Windows.Forms.RadioButton rbtnFileTypeXML;
        private System.Windows.Forms.Label lblValueIndexXML;
        /// <summary>
        /// 1-based value index from 1 to 100000; its ValueChanged event refreshes the XML help
        /// text, and it is disabled for XPath lookups.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtValueIndexXML;
        private WelreRel.Client.GUI.UserControls.LineLabelControl lineLabelControl4;
        private WelreRel.Client.GUI.UserControls.LineLabelControl lineLabelControl3;
        private System.Windows.Forms.Label lblValueTagXMLHelp;
        private System.Windows.Forms.Label lblTimestampTagXMLHelp;
        private WelreRel.Client.GUI.UserControls.LineLabelControl lblValueHeader;
        private WelreRel.Client.GUI.UserControls.LineLabelControl lblTimestampHeader;
        private System.Windows.Forms.CheckBox chkUseExpirationLimit;
        private System.Windows.Forms.RadioButton rbtnValuesFromTellstickDuo;
        private System.Windows.Forms.Panel pnlSelectDuoEvent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnRefreshDuoEvents;
        /// <summary>
        /// Lists events over a one-hour history; its SelectedEvent decides the event kind in wizard
        /// step 12.
        /// </summary>
        private WelreRel.Client.GUI.UserControls.DuoEventList duoEventList1;
        private System.Windows.Forms.Panel pnlTelldusDeviceEventControls;
        private System.Windows.Forms.Label lblDataSourceID;
        private System.Windows.Forms.Label lblTellStickDuoHelp;
        private System.Windows.Forms.Panel pnlTelldusRawEventControls;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Holds the key/value pairs that identify a raw event; ValidateInput requires at least
        /// one.
        /// </summary>
        private WelreRel.Client.GUI.UserControls.RawEventIDSelectControl rawEventIDSelectControl1;
        private System.Windows.Forms.Label label6;
        private WelreRel.Client.GUI.UserControls.RawEventValueKeySelectControl rawEventValueKeySelectControl1;
        private System.Windows.Forms.Panel pnlPresentation;
        private WelreRel.Client.GUI.UserControls.LineLabelControl lineLabelControl2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbEngineeringUnit;
        /// <summary>
        /// Decimal places from 0 to 5, saved to the DecimalPlaces parameter.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtDecimalPlaces;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkShowInMainWindow;
        /// <summary>
        /// Value mappings; its numeric and increasing checks decide whether min/max evaluation and
        /// calibration mappings are accepted.
        /// </summary>
        private WelreRel.Client.GUI.UserControls.ValueMappingContainer valueMappingContainer1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRawEvent;
        private System.Windows.Forms.Panel pnlTelldusSensorEventControls;
        private WelreRel.Client.GUI.UserControls.SensorEventControl sensorEventControl1;
        private System.Windows.Forms.LinkLabel lnkInsertTab;
        private System.Windows.Forms.CheckBox chkEnableDataSource;
        private System.Windows.Forms.Panel pnlHistory;
        private System.Windows.Forms.RadioButton rbtnStorageMaxTime;
        private System.Windows.Forms.RadioButton rbtnStorageMaxCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblHistoryResolutionTime;
        /// <summary>
        /// Minimum interval between stored values, used only when rbtnHistoryResolutionTime is
        /// checked.
        /// </summary>
        private WelreRel.Client.GUI.UserControls.TimeInputControl tmeHistoryResolutionTime;
        private System.Windows.Forms.RadioButton rbtnHistoryResolutionTime;
        private System.Windows.Forms.RadioButton rbtnHistoryResolutionMax;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Time-based storage limit, preloaded with 30 days by LoadDataSourceControls unless a
        /// stored TimeSpan replaces it.
        /// </summary>
        private WelreRel.Client.GUI.UserControls.DatabaseStorageInputControl dsicMaxTime;
        /// <summary>
        /// Count-based storage limit, preloaded with 1000 by LoadDataSourceControls unless a stored
        /// count replaces it.
        /// </summary>
        private WelreRel.Client.GUI.UserControls.DatabaseStorageInputControl dsicMaxCount;
        private System.Windows.Forms.Panel pnlHistoricResolution;
        private WelreRel.Client.GUI.UserControls.HelpIcon helpIconSeparatorCharacter;
        private WelreRel.Client.GUI.UserControls.HelpIcon helpIconFilePathCharSeparated;
        private WelreRel.Client.GUI.UserControls.HelpIcon helpIconFilePathXML;
        private System.Windows.Forms.RadioButton rbtnValuesFromValueInjected;
        private System.Windows.Forms.Panel pnlValueInjectedControls;
        private System.Windows.Forms.Label lblValueInjectedRESTExampleHelp;
        private System.Windows.Forms.TextBox txtValueInjectedRESTExample;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblDataSourceID2;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// When unchecked, SaveInput stores an empty failure value and ValidateInput skips
        /// txtFailureValue.
        /// </summary>
        private System.Windows.Forms.CheckBox chkUseFailureValue;

        #endregion
    }
}
