/*
 * A WinForms user control that lets the user choose the device model for one Device and edit that
 * device's code in the form the model needs. Depending on the model, the code is entered as a
 * house-code letter plus a unit number, as a remote code plus a unit number, or as ten DIP-switch
 * checkboxes. The constructor fills the model list from Server.Instance, then selects the device's
 * current type. That selection fires cmbDeviceModel_SelectedIndexChanged, which resolves a
 * DeviceTypeDefined through DeviceTypeFactory and calls the matching Setup method to show the
 * right fields and parse the stored code into them. GetDeviceCode runs the same type dispatch the
 * other way, rebuilding a code string from the fields. IsModified, ValidateInput and SaveInput are
 * built on GetDeviceCode, and SaveInput writes type, code and features back into the Device that
 * was passed in.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DeviceTypes;
using WelreRel.Common.Factories;

namespace WelreRel.Client.GUI.UserControls
{
    public partial class DeviceTypeControlTC2 : UserControl
    {
        /// <summary>
        /// The device being edited. SaveInput changes this object in place, and the constructor
        /// gives it a default type and code when it has no type.
        /// </summary>
        private Device _device;
        /// <summary>
        /// Shared server instance used for device type lookups, the device list and the Learn
        /// command.
        /// </summary>
        private Server _server;

        /// <summary>
        /// Reassigned on every model selection change. Each Setup method casts it to its own class,
        /// so a Setup method only works after the selection handler has set it.
        /// </summary>
        private DeviceTypeDefined _definedDeviceType;

        /// <summary>
        /// True when the device ID is 0. A new device is only offered supported device types.
        /// </summary>
        private bool _newDevice;
        /// <summary>
        /// When false, clicking Learn shows a "not available" message instead of sending anything.
        /// </summary>
        bool _allowLearnButton;
        /// <summary>
        /// Controls whether btnLearn is visible. Only the three self-learning Setup methods read
        /// it; every code-switch, bell and DIP setup hides the button.
        /// </summary>
        bool _showLearnButton;

        /// <summary>
        /// Argument order after device is allowLearnButton, showLearnButton = true,
        /// forceHideOfUnsupportedDeviceTypes = false, showCmbDeviceFeatures = true, showProtocol =
        /// false, showDeviceCodeLink = true.
        /// </summary>
        public DeviceTypeControlTC2(Device device, bool allowLearnButton)
            : this(device, allowLearnButton, true, false, true, false, true)
        {
        }

        /// <summary>
        /// Argument order is allowLearnButton = false, showLearnButton = false,
        /// forceHideOfUnsupportedDeviceTypes = true, showCmbDeviceFeatures = false, showProtocol =
        /// true, showDeviceCodeLink = false. Only supported types are listed, and the protocol row
        /// is shown.
        /// </summary>
        public DeviceTypeControlTC2(Device device)
            : this(device, false, false, true, false, true, false)
        {
        }

        /// <summary>
        /// Ny konstruktor utan pagekonstruktion.
        /// Tar emot enhetsobjektet som ska visas upp och visar vald information.
        /// Kommunicerar med Server för att hämta ut all nödvändig information om enheter
        /// från databasen.
        /// </summary>
        ClientSettings _clientSettings = ClientSettings.Instance;

        /// <summary>
        /// Only SetupArctechCodeSwitch, SetupEverflourishCodeSwitch and SetupX10CodeSwitch read
        /// this flag; every other Setup method always hides the features combo. The constructor
        /// overwrites the initial true.
        /// </summary>
        bool _showCmbDeviceFeatures = true;

        /// <summary>
        /// The order of steps matters. Controls must exist before the layout is set. The model list
        /// must be filled before DeviceModelID is set, because the setter throws if the ID is not
        /// among the items. The feature items must exist before SetDeviceFeatures selects index 0
        /// or 1.
        /// </summary>
        public DeviceTypeControlTC2(Device device, bool allowLearnButton, bool showLearnButton, bool forceHideOfUnsupportedDeviceTypes, bool showCmbDeviceFeatures, bool showProtocol, bool showDeviceCodeLink)
        {
            // Creates every child control; every line below depends on them.
            InitializeComponent();

            _server = Server.Instance;
            _device = device;
            _allowLearnButton = allowLearnButton;
            _showLearnButton = showLearnButton;
            _showCmbDeviceFeatures = showCmbDeviceFeatures;

            // An ID of 0 means the device has not been stored yet. This narrows which device types
            // are listed below.
            if (_device.ID == 0)
                _newDevice = true;

            // A device without a type gets the type with ID 1, wrapped as an ArctechCodeSwitch,
            // and a code built from house "A" and unit "1". This lets the rest of the constructor
            // read _device.Type.ID and gives the Setup method a code to parse.
            if (_device.Type == null)
            {
                ArctechCodeSwitch ds = ArctechCodeSwitch.FromDeviceType(_server.GetDeviceTypeByID(1));
                _device.Type = ds;
                _device.DeviceCode = ds.GetDeviceCode("A", "1");
            }

            // The protocol row takes 17 pixels. Showing it moves the codes panel from 41 to 58 and
            // grows the control from 125 to 142.
            if (showProtocol)
            {
                pnlCodes.Top = 58;
                this.Height = 142;
            }
            else
            {
                pnlCodes.Top = 41;
                this.Height = 125;
            }

            // The device-codes link is shown only when the server lists more than two devices and
            // the caller asked for the link.
            if (_server.DeviceList.Length > 2 & showDeviceCodeLink)
                this.lnkDeviceCodes.Visible = true;
            
            // The remote-code row is placed in the same slot as the house-code row. The Setup
            // methods never show both at once.
            this.lblRemoteControlCode.Top = this.lblHouseCode.Top;
            this.txtRemoteControlCode.Top = this.cmbHouseCode.Top;

            // The DIP panel and the "not supported" label sit over the codes panel; visibility
            // alone decides which one is seen.
            this.pnlDipSwitches.Top = this.pnlCodes.Top;
            this.lblDeviceModelNotSupported.Top = this.pnlCodes.Top;

            this.lblProtocol.Visible = showProtocol;
            this.txtProtocol.Visible = showProtocol;

            // Types are sorted by manufacturer, then by category, and each is listed as
            // "Manufacturer | category" with its ID. A new device sees only supported types. An
            // existing device sees all types, unless forceHide is set; then it sees only supported
            // ones. Example: an existing device whose type is unsupported, with forceHide false,
            // still has its type listed, so it can be selected below.
            foreach (DeviceType dt in (from dt in _server.DeviceTypeList
                                       orderby dt.Manufacturer, dt.Category
                                       select dt).ToArray())
            {
                bool supported = Helper.IsDeviceTypeConfigSupported(dt);

                if (!_newDevice || supported)
                {
                    if (!forceHideOfUnsupportedDeviceTypes || supported)
                        cmbDeviceModel.Items.Add(new ItemObject(dt.ID, dt.Manufacturer + " | " + Helper.GetFormattedDeviceTypeCategoryString(dt.Category)));
                }
            }

            // The handler is attached before the current model is selected, so that the selection
            // below runs the matching Setup method.
            this.cmbDeviceModel.SelectedIndexChanged += new EventHandler(cmbDeviceModel_SelectedIndexChanged);

            // Leaves exactly two items, relay at index 0 and dimmer at index 1, matching the
            // switch in DeviceFeatureSelection. It replaces the three items the designer added.
            InitDeviceFeatures();

            // Selects the device's own type, which fires the selection handler. If that type was
            // filtered out of the list, the setter throws "DeviceModelID not found".
            this.DeviceModelID = _device.Type.ID;

            // Turns the stored features into a relay or dimmer choice in the features combo.
            SetDeviceFeatures(_device.Features);
        }

        /// <summary>
        /// Maps the model combo selection to a device type ID. The getter throws when nothing is
        /// selected. The setter searches the items in order and selects the first one with a
        /// matching Id.
        /// </summary>
        public int DeviceModelID
        {
            get
            {
                ItemObject item = (ItemObject)cmbDeviceModel.SelectedItem;

                if (item != null)
                    return item.Id;
                else
                    throw new Exception("DeviceModelID not selected");
            }
            set
            {
                bool found = false;

                foreach (ItemObject item in cmbDeviceModel.Items)
                {
                    if (item.Id == value)
                    {
                        cmbDeviceModel.SelectedItem = item;
                        found = true;
                        break;
                    }
                }

                if (!found)
                    throw new Exception("DeviceModelID not found");
            }
        }

        /// <summary>
        /// Built from the current field values on every read, not from the device's stored code. It
        /// throws NotImplementedException for a type with no recognised DeviceTypeDefined class.
        /// </summary>
        public string DeviceCode
        {
            get
            {
                return GetDeviceCode();
            }
        }

        /// <summary>
        /// True when the selected type ID differs from the stored one. For supported types it is
        /// also true when the code rebuilt from the fields differs from the stored code. Both codes
        /// are trimmed and lowercased first, so " X1" and "x1" count as equal. For unsupported
        /// types only the type ID is compared.
        /// </summary>
        public bool IsModified
        {
            get
            {
                bool modified = false;

                if(_device.Type.ID != this.DeviceModelID)
                    modified = true;

                // Unsupported types skip the code comparison, which keeps GetDeviceCode from being
                // called for them.
                if (Helper.IsDeviceTypeConfigSupported(_server.GetDeviceTypeByID(this.DeviceModelID)))
                {
                    string currentDeviceCode = _device.DeviceCode.Trim().ToLower();
                    string newDeviceCode = GetDeviceCode();
                    newDeviceCode = newDeviceCode.Trim().ToLower();

                    if (currentDeviceCode != newDeviceCode)
                        modified = true;
                }

                return modified;
            }
        }

        /// <summary>
        /// Används externt.
        /// Innan klickning på "Save" i EditDevicePage körs sidans klickhanterare där denna metod anropas.
        /// </summary>
        public bool ValidateInput()
        {
            // Input is invalid only when something changed and the selected type is unsupported.
            // An unmodified device of an unsupported type passes.
            bool valid = true;
            DeviceType dt = _server.GetDeviceTypeByID(this.DeviceModelID);

            if (IsModified && !Helper.IsDeviceTypeConfigSupported(dt))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Används externt
        /// Innan klickning på "Save" i EditDevicePage körs sidans klickhanterare där denna metod anropas.
        /// I denna kontroll anropar den själv metoden ValidateInput() för att säkerställa att informationen kommer att mottagas ok av Server.
        /// </summary>
        public void SaveInput()
        {
            // Throws before touching _device, so a failed validation leaves the device unchanged.
            if(!ValidateInput())
                throw new Exception("Invalid input");

            // Ny enhetstyp, nytt objekt
            _device.Type = new DeviceType();

            // The old type object is replaced by a new lightweight DeviceType that carries only
            // the selected ID.
            _device.Type.ID = this.DeviceModelID;
            _device.Type.IsLightweight = true;

            DeviceType dt = _server.GetDeviceTypeByID(this.DeviceModelID);

            // For an unsupported type the code and features are left as stored. ValidateInput has
            // passed, so an unsupported type here means IsModified was false and the type ID is
            // unchanged.
            if (Helper.IsDeviceTypeConfigSupported(dt))
            {
                _device.DeviceCode = GetDeviceCode();

                DeviceTypeDefined ddt = DeviceTypeFactory.GetDefinedDeviceTypeByDeviceType(dt);
                
                // Only these three types take the user's relay or dimmer choice; their Setup
                // methods are the ones that can show the features combo. The combo index is
                // already 0 or 1 from the constructor, so the getter does not hit its default
                // case.
                if (ddt is ArctechCodeSwitch || ddt is EverflourishCodeSwitch || ddt is X10CodeSwitch)
                {
                    _device.Features = this.DeviceFeatureSelection;
                }
                else
                {
                    // Some default features
                    _device.Features = dt.Category.GetFeatures();
                }
            }
        }

        /// <summary>
        /// Runs each time the model selection changes. It resolves the defined type, shows the
        /// protocol, and calls the one Setup method for that class. A supported type with no branch
        /// raises NotImplementedException. Every error is logged and swallowed, which leaves the
        /// panels as they were for the previous selection and lets the constructor carry on.
        /// </summary>
        private void cmbDeviceModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DeviceType dt = _server.GetDeviceTypeByID(this.DeviceModelID);
                _definedDeviceType = DeviceTypeFactory.GetDefinedDeviceTypeByDeviceType(dt);

                this.txtProtocol.Text = dt.Protocol.ToString();

                // Specialhantering
                if (_definedDeviceType is ArctechBell)
                    SetupArctechBell();
                else if (_definedDeviceType is ArctechCodeSwitch)
                    SetupArctechCodeSwitch();
                else if (_definedDeviceType is ArctechSelfLearning)
                    SetupArctechSelfLearning();
                else if (_definedDeviceType is RisingSunCodeSwitch)
                    SetupRisingSunCodeSwitch();
                else if (_definedDeviceType is RisingSunSelfLearning)
                    SetupRisingSunSelfLearning();
                else if (_definedDeviceType is SartanoBinarySpecified)
                    SetupSartanoBinarySpecified();
                else if (_definedDeviceType is FuhaoteBinarySpecified)
                    SetupFuhaoteBinarySpecified();
                else if (_definedDeviceType is UPMSelfLearning)
                    SetupUPMSelfLearning();
                else if (_definedDeviceType is WavemanCodeSwitch)
                    SetupWavemanCodeSwitch();
                else if (_definedDeviceType is EverflourishCodeSwitch)
                    SetupEverflourishCodeSwitch();
                else if (_definedDeviceType is EverflourishSelfLearning)
                    SetupEverflourishSelfLearning();
                else if (_definedDeviceType is X10CodeSwitch)
                    SetupX10CodeSwitch();
                else
                {
                    // DeviceType saknar DeviceTypeDefined objekt
                    if (!Helper.IsDeviceTypeConfigSupported(dt))
                    {
                        // An unsupported type with no defined class hides both input panels and
                        // shows only the "not supported" label.
                        this.pnlDipSwitches.Visible = false;
                        this.pnlCodes.Visible = false;
                        this.lblDeviceModelNotSupported.Visible = true;
                    }
                    else
                    {
                        throw new NotImplementedException("Specialized DeviceTypeDefined class not recognized");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting Device Model", ex);
            }
        }

        /// <summary>
        /// A bell is configured by house code alone. Unit, remote code, Learn and features are
        /// hidden. The stored code is split by the bell class. A house letter that is not in the
        /// list leaves SelectedItem null and falls back to the first letter. Any parse error also
        /// selects the first letter.
        /// </summary>
        private void SetupArctechBell()
        {
            ArctechBell adt = (ArctechBell)_definedDeviceType;
            
            lblDeviceModelNotSupported.Visible = false;
            
            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = true;
            cmbHouseCode.Visible = true;
            lblRemoteControlCode.Visible = false;
            txtRemoteControlCode.Visible = false;
            btnLearn.Visible = false;
            lblUnitCode.Visible = false;
            txtUnitCode.Visible = false;
            lblDeviceFeatures.Visible = false;
            cmbDeviceFeatures.Visible = false;

            pnlCodes.Visible = true;

            // The letter list is rebuilt before a stored letter is selected. Otherwise selection
            // would search the previous type's letters.
            SetupHouseCodeCombobox(adt.MinHouseCode, adt.MaxHouseCode);

            try
            {
                // Parses the device's stored code, not the current fields. After a model switch
                // the old code is read as if it belonged to the new type, and anything unparsable
                // falls back to defaults.
                string[] parts = ((ArctechBell)adt).GetDeviceCodeParts(_device);

                cmbHouseCode.SelectedItem = parts[0];

                if (cmbHouseCode.SelectedItem == null)
                    cmbHouseCode.SelectedIndex = 0;
            }
            catch
            {
                cmbHouseCode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows house code plus unit number, and the features combo if the caller allowed it.
        /// </summary>
        private void SetupArctechCodeSwitch()
        {
            ArctechCodeSwitch adt = (ArctechCodeSwitch)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = true;
            cmbHouseCode.Visible = true;
            lblRemoteControlCode.Visible = false;
            txtRemoteControlCode.Visible = false;
            btnLearn.Visible = false;
            lblUnitCode.Visible = true;
            txtUnitCode.Visible = true;
            lblDeviceFeatures.Visible = _showCmbDeviceFeatures;
            cmbDeviceFeatures.Visible = _showCmbDeviceFeatures;

            pnlCodes.Visible = true;

            SetupHouseCodeCombobox(adt.MinHouseCode, adt.MaxHouseCode);
            // The new range is set before the value. Assigning a NumericUpDown Value outside its
            // range throws, so a stored unit outside the range lands in the catch and resets both
            // house and unit.
            txtUnitCode.Minimum = adt.MinUnitCode;
            txtUnitCode.Maximum = adt.MaxUnitCode;

            try
            {
                string[] parts = ((ArctechCodeSwitch)adt).GetDeviceCodeParts(_device);

                cmbHouseCode.SelectedItem = parts[0];

                if (cmbHouseCode.SelectedItem == null)
                    cmbHouseCode.SelectedIndex = 0;

                // Convert.ToInt32 throws on a non-numeric part, which also takes the reset path.
                txtUnitCode.Value = Convert.ToInt32(parts[1]);
            }
            catch
            {
                // This fallback resets both fields, even when the house letter was already parsed
                // successfully in the try block.
                cmbHouseCode.SelectedIndex = 0;
                txtUnitCode.Value = txtUnitCode.Minimum;
            }
        }

        /// <summary>
        /// A self-learning type is configured by remote code plus unit number, with no house code.
        /// Learn is shown when _showLearnButton is set.
        /// </summary>
        private void SetupArctechSelfLearning()
        {
            ArctechSelfLearning adt = (ArctechSelfLearning)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = false;
            cmbHouseCode.Visible = false;
            lblRemoteControlCode.Visible = true;
            txtRemoteControlCode.Visible = true;
            btnLearn.Visible = _showLearnButton;
            lblUnitCode.Visible = true;
            txtUnitCode.Visible = true;
            lblDeviceFeatures.Visible = false;
            cmbDeviceFeatures.Visible = false;

            pnlCodes.Visible = true;

            // Both ranges are set before the parsed values are assigned. A parsed value outside
            // either range throws and resets both fields to their minimums.
            txtRemoteControlCode.Minimum = adt.MinRemoteCode;
            txtRemoteControlCode.Maximum = adt.MaxRemoteCode;

            txtUnitCode.Minimum = adt.MinUnitCode;
            txtUnitCode.Maximum = adt.MaxUnitCode;

            try
            {
                string[] parts = ((ArctechSelfLearning)adt).GetDeviceCodeParts(_device);

                txtRemoteControlCode.Value = Convert.ToInt32(parts[0]);
                txtUnitCode.Value = Convert.ToInt32(parts[1]); 
            }
            catch
            {
                txtRemoteControlCode.Value = txtRemoteControlCode.Minimum;
                txtUnitCode.Value = txtUnitCode.Minimum;
            }
        }

        /// <summary>
        /// Same fields and parsing as the Arctech code switch, except that the features combo is
        /// always hidden.
        /// </summary>
        private void SetupRisingSunCodeSwitch()
        {
            RisingSunCodeSwitch adt = (RisingSunCodeSwitch)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = true;
            cmbHouseCode.Visible = true;
            lblRemoteControlCode.Visible = false;
            txtRemoteControlCode.Visible = false;
            btnLearn.Visible = false;
            lblUnitCode.Visible = true;
            txtUnitCode.Visible = true;
            lblDeviceFeatures.Visible = false;
            cmbDeviceFeatures.Visible = false;

            pnlCodes.Visible = true;

            SetupHouseCodeCombobox(adt.MinHouseCode, adt.MaxHouseCode);
            txtUnitCode.Minimum = adt.MinUnitCode;
            txtUnitCode.Maximum = adt.MaxUnitCode;

            try
            {
                string[] parts = ((RisingSunCodeSwitch)adt).GetDeviceCodeParts(_device);

                cmbHouseCode.SelectedItem = parts[0];

                if (cmbHouseCode.SelectedItem == null)
                    cmbHouseCode.SelectedIndex = 0;

                txtUnitCode.Value = Convert.ToInt32(parts[1]);
            }
            catch
            {
                cmbHouseCode.SelectedIndex = 0;
                txtUnitCode.Value = txtUnitCode.Minimum;
            }
        }

        /// <summary>
        /// Same fields, ranges and fallback as the Arctech self-learning setup.
        /// </summary>
        private void SetupRisingSunSelfLearning()
        {
            RisingSunSelfLearning adt = (RisingSunSelfLearning)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = false;
            cmbHouseCode.Visible = false;
            lblRemoteControlCode.Visible = true;
            txtRemoteControlCode.Visible = true;
            btnLearn.Visible = _showLearnButton;
            lblUnitCode.Visible = true;
            txtUnitCode.Visible = true;
            lblDeviceFeatures.Visible = false;
            cmbDeviceFeatures.Visible = false;

            pnlCodes.Visible = true;

            txtRemoteControlCode.Minimum = adt.MinRemoteCode;
            txtRemoteControlCode.Maximum = adt.MaxRemoteCode;

            txtUnitCode.Minimum = adt.MinUnitCode;
            txtUnitCode.Maximum = adt.MaxUnitCode;

            try
            {
                string[] parts = ((RisingSunSelfLearning)adt).GetDeviceCodeParts(_device);

                txtRemoteControlCode.Value = Convert.ToInt32(parts[0]);

                txtUnitCode.Value = Convert.ToInt32(parts[1]);                
            }
            catch
            {
                txtRemoteControlCode.Value = txtRemoteControlCode.Minimum;
                txtUnitCode.Value = txtUnitCode.Minimum;
            }
        }

        /// <summary>
        /// Shows only the DIP panel. Character i of the first code part drives chkDip(i+1) through
        /// Helper.StringToBoolean. If that part is shorter than ten characters, Substring throws,
        /// and every box is cleared, including any set earlier in the try block.
        /// </summary>
        private void SetupSartanoBinarySpecified()
        {
            SartanoBinarySpecified adt = (SartanoBinarySpecified)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlCodes.Visible = false;
            pnlDipSwitches.Visible = true;

            try
            {
                string[] parts = ((SartanoBinarySpecified)adt).GetDeviceCodeParts(_device);

                this.chkDip1.Checked = Helper.StringToBoolean(parts[0].Substring(0, 1));
                this.chkDip2.Checked = Helper.StringToBoolean(parts[0].Substring(1, 1));
                this.chkDip3.Checked = Helper.StringToBoolean(parts[0].Substring(2, 1));
                this.chkDip4.Checked = Helper.StringToBoolean(parts[0].Substring(3, 1));
                this.chkDip5.Checked = Helper.StringToBoolean(parts[0].Substring(4, 1));
                this.chkDip6.Checked = Helper.StringToBoolean(parts[0].Substring(5, 1));
                this.chkDip7.Checked = Helper.StringToBoolean(parts[0].Substring(6, 1));
                this.chkDip8.Checked = Helper.StringToBoolean(parts[0].Substring(7, 1));
                this.chkDip9.Checked = Helper.StringToBoolean(parts[0].Substring(8, 1));
                this.chkDip10.Checked = Helper.StringToBoolean(parts[0].Substring(9, 1));
            }
            catch
            {
                this.chkDip1.Checked = false;
                this.chkDip2.Checked = false;
                this.chkDip3.Checked = false;
                this.chkDip4.Checked = false;
                this.chkDip5.Checked = false;
                this.chkDip6.Checked = false;
                this.chkDip7.Checked = false;
                this.chkDip8.Checked = false;
                this.chkDip9.Checked = false;
                this.chkDip10.Checked = false;
            }
        }

        /// <summary>
        /// Same DIP layout and character-by-character parsing as the Sartano setup.
        /// </summary>
        private void SetupFuhaoteBinarySpecified()
        {
            FuhaoteBinarySpecified adt = (FuhaoteBinarySpecified)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlCodes.Visible = false;
            pnlDipSwitches.Visible = true;
            
            try
            {
                string[] parts = ((FuhaoteBinarySpecified)adt).GetDeviceCodeParts(_device);

                this.chkDip1.Checked = Helper.StringToBoolean(parts[0].Substring(0, 1));
                this.chkDip2.Checked = Helper.StringToBoolean(parts[0].Substring(1, 1));
                this.chkDip3.Checked = Helper.StringToBoolean(parts[0].Substring(2, 1));
                this.chkDip4.Checked = Helper.StringToBoolean(parts[0].Substring(3, 1));
                this.chkDip5.Checked = Helper.StringToBoolean(parts[0].Substring(4, 1));
                this.chkDip6.Checked = Helper.StringToBoolean(parts[0].Substring(5, 1));
                this.chkDip7.Checked = Helper.StringToBoolean(parts[0].Substring(6, 1));
                this.chkDip8.Checked = Helper.StringToBoolean(parts[0].Substring(7, 1));
                this.chkDip9.Checked = Helper.StringToBoolean(parts[0].Substring(8, 1));
                this.chkDip10.Checked = Helper.StringToBoolean(parts[0].Substring(9, 1));
            }
            catch
            {
                this.chkDip1.Checked = false;
                this.chkDip2.Checked = false;
                this.chkDip3.Checked = false;
                this.chkDip4.Checked = false;
                this.chkDip5.Checked = false;
                this.chkDip6.Checked = false;
                this.chkDip7.Checked = false;
                this.chkDip8.Checked = false;
                this.chkDip9.Checked = false;
                this.chkDip10.Checked = false;
            }
        }

        /// <summary>
        /// Same fields, ranges and fallback as the other self-learning setups.
        /// </summary>
        private void SetupUPMSelfLearning()
        {
            UPMSelfLearning adt = (UPMSelfLearning)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = false;
            cmbHouseCode.Visible = false;
            lblRemoteControlCode.Visible = true;
            txtRemoteControlCode.Visible = true;
            btnLearn.Visible = _showLearnButton;
            lblUnitCode.Visible = true;
            txtUnitCode.Visible = true;
            lblDeviceFeatures.Visible = false;
            cmbDeviceFeatures.Visible = false;

            pnlCodes.Visible = true;

            txtRemoteControlCode.Minimum = adt.MinRemoteCode;
            txtRemoteControlCode.Maximum = adt.MaxRemoteCode;

            txtUnitCode.Minimum = adt.MinUnitCode;
            txtUnitCode.Maximum = adt.MaxUnitCode;

            try
            {
                string[] parts = ((UPMSelfLearning)adt).GetDeviceCodeParts(_device);

                txtRemoteControlCode.Value = Convert.ToInt32(parts[0]);
                txtUnitCode.Value = Convert.ToInt32(parts[1]);
            }
            catch
            {
                txtRemoteControlCode.Value = txtRemoteControlCode.Minimum;
                txtUnitCode.Value = txtUnitCode.Minimum;
            }
        }

        /// <summary>
        /// House code plus unit number, with the features combo always hidden, as in the RisingSun
        /// code switch.
        /// </summary>
        private void SetupWavemanCodeSwitch()
        {
            WavemanCodeSwitch adt = (WavemanCodeSwitch)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = true;
            cmbHouseCode.Visible = true;
            lblRemoteControlCode.Visible = false;
            txtRemoteControlCode.Visible = false;
            btnLearn.Visible = false;
            lblUnitCode.Visible = true;
            txtUnitCode.Visible = true;
            lblDeviceFeatures.Visible = false;
            cmbDeviceFeatures.Visible = false;

            pnlCodes.Visible = true;

            SetupHouseCodeCombobox(adt.MinHouseCode, adt.MaxHouseCode);
            txtUnitCode.Minimum = adt.MinUnitCode;
            txtUnitCode.Maximum = adt.MaxUnitCode;

            try
            {
                string[] parts = ((WavemanCodeSwitch)adt).GetDeviceCodeParts(_device);

                cmbHouseCode.SelectedItem = parts[0];

                if (cmbHouseCode.SelectedItem == null)
                    cmbHouseCode.SelectedIndex = 0;

                txtUnitCode.Value = Convert.ToInt32(parts[1]);
            }
            catch
            {
                cmbHouseCode.SelectedIndex = 0;
                txtUnitCode.Value = txtUnitCode.Minimum;
            }
        }

        /// <summary>
        /// House code plus unit number, and the features combo if the caller allowed it. This is
        /// one of the three types whose features SaveInput takes from the combo.
        /// </summary>
        private void SetupEverflourishCodeSwitch()
        {
            EverflourishCodeSwitch adt = (EverflourishCodeSwitch)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = true;
            cmbHouseCode.Visible = true;
            lblRemoteControlCode.Visible = false;
            txtRemoteControlCode.Visible = false;
            btnLearn.Visible = false;
            lblUnitCode.Visible = true;
            txtUnitCode.Visible = true;
            lblDeviceFeatures.Visible = _showCmbDeviceFeatures;
            cmbDeviceFeatures.Visible = _showCmbDeviceFeatures;

            pnlCodes.Visible = true;

            SetupHouseCodeCombobox(adt.MinHouseCode, adt.MaxHouseCode);
            txtUnitCode.Minimum = adt.MinUnitCode;
            txtUnitCode.Maximum = adt.MaxUnitCode;

            try
            {
                string[] parts = ((EverflourishCodeSwitch)adt).GetDeviceCodeParts(_device);

                cmbHouseCode.SelectedItem = parts[0];

                if (cmbHouseCode.SelectedItem == null)
                    cmbHouseCode.SelectedIndex = 0;

                txtUnitCode.Value = Convert.ToInt32(parts[1]);
            }
            catch
            {
                cmbHouseCode.SelectedIndex = 0;
                txtUnitCode.Value = txtUnitCode.Minimum;
            }
        }

        /// <summary>
        /// Remote code plus unit number, with Learn shown when _showLearnButton is set.
        /// </summary>
        private void SetupEverflourishSelfLearning()
        {
            EverflourishSelfLearning adt = (EverflourishSelfLearning)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;

            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = false;
            cmbHouseCode.Visible = false;
            lblRemoteControlCode.Visible = true;
            txtRemoteControlCode.Visible = true;
            btnLearn.Visible = _showLearnButton;
            lblUnitCode.Visible = true;
            txtUnitCode.Visible = true;
            lblDeviceFeatures.Visible = false;
            cmbDeviceFeatures.Visible = false;

            pnlCodes.Visible = true;

            txtRemoteControlCode.Minimum = adt.MinRemoteCode;
            txtRemoteControlCode.Maximum = adt.MaxRemoteCode;

            txtUnitCode.Minimum = adt.MinUnitCode;
            txtUnitCode.Maximum = adt.MaxUnitCode;

            try
            {
                string[] parts = ((EverflourishSelfLearning)adt).GetDeviceCodeParts(_device);

                txtRemoteControlCode.Value = Convert.ToInt32(parts[0]);

                txtUnitCode.Value = Convert.ToInt32(parts[1]);
            }
            catch
            {
                txtRemoteControlCode.Value = txtRemoteControlCode.Minimum;
                txtUnitCode.Value = txtUnitCode.Minimum;
            }
        }

        /// <summary>
        /// House code plus unit number, and the features combo if the caller allowed it.
        /// </summary>
        private void SetupX10CodeSwitch()
        {
            X10CodeSwitch adt = (X10CodeSwitch)_definedDeviceType;

            lblDeviceModelNotSupported.Visible = false;
            
            pnlDipSwitches.Visible = false;
            lblHouseCode.Visible = true;
            cmbHouseCode.Visible = true;
            lblRemoteControlCode.Visible = false;
            txtRemoteControlCode.Visible = false;
            btnLearn.Visible = false;
            lblUnitCode.Visible = true;
            txtUnitCode.Visible = true;
            lblDeviceFeatures.Visible = _showCmbDeviceFeatures;
            cmbDeviceFeatures.Visible = _showCmbDeviceFeatures;
            
            pnlCodes.Visible = true;

            SetupHouseCodeCombobox(adt.MinHouseCode, adt.MaxHouseCode);
            txtUnitCode.Minimum = adt.MinUnitCode;
            txtUnitCode.Maximum = adt.MaxUnitCode;

            try
            {
                string[] parts = ((X10CodeSwitch)adt).GetDeviceCodeParts(_device);

                cmbHouseCode.SelectedItem = parts[0];

                if (cmbHouseCode.SelectedItem == null)
                    cmbHouseCode.SelectedIndex = 0;

                txtUnitCode.Value = Convert.ToInt32(parts[1]);
            }
            catch
            {
                cmbHouseCode.SelectedIndex = 0;
                txtUnitCode.Value = txtUnitCode.Minimum;
            }
        }

        /// <summary>
        /// Fills the house-code list with one-character strings covering an inclusive range of
        /// character codes. For example, 'A' to 'D' gives "A", "B", "C", "D". The items are strings
        /// so that a stored string part can be matched through SelectedItem.
        /// </summary>
        private void SetupHouseCodeCombobox(char minHouseCode, char maxHouseCode)
        {
            cmbHouseCode.Items.Clear();
            
            int minInt = Convert.ToInt32(minHouseCode);
            int maxInt = Convert.ToInt32(maxHouseCode);

            for (int i = minInt; i < (maxInt + 1); i++)
            {
                cmbHouseCode.Items.Add((Convert.ToChar(i)).ToString());
            }
        }

        /// <summary>
        /// Repeats the type dispatch of the selection handler, reading whichever fields that type's
        /// Setup method showed. House letters are uppercased, and numeric fields are passed as
        /// their string values. For a type with no recognised class it throws
        /// NotImplementedException.
        /// </summary>
        private string GetDeviceCode()
        {
            string code = "";
            DeviceType dt = _server.GetDeviceTypeByID(this.DeviceModelID);
            DeviceTypeDefined ddt = DeviceTypeFactory.GetDefinedDeviceTypeByDeviceType(dt);

            if (ddt is ArctechBell)
            {
                code = ((ArctechBell)ddt).GetDeviceCode((cmbHouseCode.SelectedItem).ToString().ToUpper());
            }
            else if (ddt is ArctechCodeSwitch)
            {
                code = ((ArctechCodeSwitch)ddt).GetDeviceCode((cmbHouseCode.SelectedItem).ToString().ToUpper(), txtUnitCode.Value.ToString());
            }
            else if (ddt is ArctechSelfLearning)
            {
                code = ((ArctechSelfLearning)ddt).GetDeviceCode(txtRemoteControlCode.Value.ToString(), txtUnitCode.Value.ToString());
            }
            else if (ddt is RisingSunCodeSwitch)
            {
                code = ((RisingSunCodeSwitch)ddt).GetDeviceCode((cmbHouseCode.SelectedItem).ToString().ToUpper(), txtUnitCode.Value.ToString());
            }
            else if (ddt is RisingSunSelfLearning)
            {
                code = ((RisingSunSelfLearning)ddt).GetDeviceCode(txtRemoteControlCode.Value.ToString(), txtUnitCode.Value.ToString());
            }
            else if (ddt is SartanoBinarySpecified)
            {
                // The ten checkbox states are passed in switch order 1 to 10, the same order the
                // Setup method uses when parsing.
                code = ((SartanoBinarySpecified)ddt).GetDeviceCode(
                    Helper.BooleanToString(this.chkDip1.Checked),
                    Helper.BooleanToString(this.chkDip2.Checked),
                    Helper.BooleanToString(this.chkDip3.Checked),
                    Helper.BooleanToString(this.chkDip4.Checked),
                    Helper.BooleanToString(this.chkDip5.Checked),
                    Helper.BooleanToString(this.chkDip6.Checked),
                    Helper.BooleanToString(this.chkDip7.Checked),
                    Helper.BooleanToString(this.chkDip8.Checked),
                    Helper.BooleanToString(this.chkDip9.Checked),
                    Helper.BooleanToString(this.chkDip10.Checked));
            }
            else if (ddt is FuhaoteBinarySpecified)
            {
                code = ((FuhaoteBinarySpecified)ddt).GetDeviceCode(
                    Helper.BooleanToString(this.chkDip1.Checked),
                    Helper.BooleanToString(this.chkDip2.Checked),
                    Helper.BooleanToString(this.chkDip3.Checked),
                    Helper.BooleanToString(this.chkDip4.Checked),
                    Helper.BooleanToString(this.chkDip5.Checked),
                    Helper.BooleanToString(this.chkDip6.Checked),
                    Helper.BooleanToString(this.chkDip7.Checked),
                    Helper.BooleanToString(this.chkDip8.Checked),
                    Helper.BooleanToString(this.chkDip9.Checked),
                    Helper.BooleanToString(this.chkDip10.Checked));
            }
            else if (ddt is UPMSelfLearning)
            {
                code = ((UPMSelfLearning)ddt).GetDeviceCode(txtRemoteControlCode.Value.ToString(), txtUnitCode.Value.ToString());
            }
            else if (ddt is WavemanCodeSwitch)
            {
                code = ((WavemanCodeSwitch)ddt).GetDeviceCode((cmbHouseCode.SelectedItem).ToString().ToUpper(), txtUnitCode.Value.ToString());
            }
            else if (ddt is EverflourishCodeSwitch)
            {
                code = ((EverflourishCodeSwitch)ddt).GetDeviceCode((cmbHouseCode.SelectedItem).ToString().ToUpper(), txtUnitCode.Value.ToString());
            }
            else if (ddt is EverflourishSelfLearning)
            {
                code = ((EverflourishSelfLearning)ddt).GetDeviceCode(txtRemoteControlCode.Value.ToString(), txtUnitCode.Value.ToString());
            }
            else if (ddt is X10CodeSwitch)
            {
                code = ((X10CodeSwitch)ddt).GetDeviceCode((cmbHouseCode.SelectedItem).ToString().ToUpper(), txtUnitCode.Value.ToString());
            }
            else
            {
                throw new NotImplementedException("Specialized DeviceTypeDefined class not recognized");
            }

            return code;
        }

        /// <summary>
        /// The order of the two strings matters: index 0 must be relay and index 1 dimmer, as
        /// DeviceFeatureSelection expects.
        /// </summary>
        private void InitDeviceFeatures()
        {
            cmbDeviceFeatures.Items.Clear();
            cmbDeviceFeatures.Items.Add(_clientSettings.GetLanguageString("lblRelay"));
            cmbDeviceFeatures.Items.Add(_clientSettings.GetLanguageString("lblDimmer"));
        }

        /// <summary>
        /// Only the presence of Method_Dim matters. For example, {Off, On, Dim} selects dimmer, and
        /// any array without Dim selects relay.
        /// </summary>
        private void SetDeviceFeatures(DeviceFeature[] features)
        {
            if (features.Contains(DeviceFeature.Method_Dim))
            {
                this.DeviceFeatureSelection = new DeviceFeature[]
                    {
                        DeviceFeature.Method_Off,
                        DeviceFeature.Method_On,
                        DeviceFeature.Method_Dim
                    };
            }
            else
            {
                this.DeviceFeatureSelection = new DeviceFeature[]
                    {
                        DeviceFeature.Method_Off,
                        DeviceFeature.Method_On
                    };
            }
        }

        /// <summary>
        /// The getter maps the combo index to a fixed feature array and throws when nothing is
        /// selected. The setter only checks for Method_Dim.
        /// </summary>
        DeviceFeature[] DeviceFeatureSelection
        {
            get
            {
                switch (cmbDeviceFeatures.SelectedIndex)
                {
                    case 0: // "Sladdströmställare"
                        return new DeviceFeature[]
                                {
                                    DeviceFeature.Method_Off,
                                    DeviceFeature.Method_On
                                };
                    case 1: // "Lampdimmer"
                        return new DeviceFeature[]
                                {
                                    DeviceFeature.Method_Off,
                                    DeviceFeature.Method_On,
                                    DeviceFeature.Method_Dim
                                };
                    default:
                        throw new Exception("SelectedIndex not matched with any Device Feature");
                }
            }
            set
            {
                if (value.Contains(DeviceFeature.Method_Dim))
                    this.cmbDeviceFeatures.SelectedIndex = 1;
                else
                    this.cmbDeviceFeatures.SelectedIndex = 0;
            }
        }

        #region "Learn" button


        /// <summary>
        /// If Learn is not allowed, a message says so. Otherwise, if the device has unsaved
        /// changes, a message asks the user to save first. Otherwise the user is asked to confirm,
        /// and only Yes sends Learn for the stored device ID.
        /// </summary>
        private void btnLearn_Click(object sender, EventArgs e)
        {
            try
            {
                // When Learn is not allowed, that message takes precedence over the "save first"
                // message.
                if (this.IsModified || !_allowLearnButton)
                {
                    if (!_allowLearnButton)
                        MessageBox.Show(_clientSettings.GetLanguageString("msgLearnNotAvailable"), _clientSettings.GetLanguageString("msgLearn") + " - " + Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    else
                        MessageBox.Show(_clientSettings.GetLanguageString("msgLearnNeedToSaveFirst"), _clientSettings.GetLanguageString("msgLearn") + " - " + Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                }
                else
                {
                    if (MessageBox.Show(_clientSettings.GetLanguageString("msgLearnAskToContinue"), _clientSettings.GetLanguageString("msgLearn") + " - " + Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // An unsaved device has no usable ID. The exception is caught and logged
                        // below.
                        if (_device.ID < 1)
                            throw new Exception("Cannot send Learn command to device with ID < 1");

                        // Disabled during the blocking server call. The finally block re-enables
                        // it on every path, including the message-only paths.
                        this.btnLearn.Enabled = false;

                        // A false result is turned into an exception, which is logged rather than
                        // shown to the user.
                        bool operationSuccessful = _server.ServiceClient.Learn(_device.ID);

                        if (operationSuccessful)
                            MessageBox.Show(_clientSettings.GetLanguageString("msgLearnSuccess"), _clientSettings.GetLanguageString("msgLearn") + " - " + Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        else
                            throw new Exception("Failed to send Learn command.");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when clicking Learn button", ex);
            }
            finally
            {
                this.btnLearn.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Opens the device-codes window modeless, with the form that contains this control as its
        /// owner. Errors are only logged.
        /// </summary>
        private void lnkDeviceCodes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                frmDeviceCodes f = new frmDeviceCodes();
                f.Show(this.FindForm());
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when clicking Check Device Codes", ex);
            }
        }
    }
}
