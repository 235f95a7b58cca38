using System.Collections.Generic;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Drop-down list of a device's mode and state: "by schedule" (Auto), On, the dim levels when
    /// the device dims, Off, and either "not affected" (ShowNotDefinedOption, for scenarios) or
    /// Timer. Choosing a state keeps a manual mode and turns any other mode into SemiManual.
    /// </summary>
    public class ComboBoxImgModeAndState : ComboBoxImgBase
    {
        private eDeviceMode _deviceMode = eDeviceMode.Auto;
        private bool _showNotDefinedOption = false;

        public ComboBoxImgModeAndState()
        {
            RebuildItems();
        }

        public eDeviceMode DeviceMode
        {
            get { return _deviceMode; }
            set
            {
                _deviceMode = value;
                SyncSelection();
            }
        }

        /// <summary>
        /// Lists "not affected" (state NotDefined) first instead of Timer last.
        /// </summary>
        public bool ShowNotDefinedOption
        {
            get { return _showNotDefinedOption; }
            set
            {
                _showNotDefinedOption = value;
                RebuildItems();
            }
        }

        protected override List<ImgItem> CreateItems()
        {
            List<ImgItem> items = new List<ImgItem>();
            if (_showNotDefinedOption)
                items.Add(new ImgItem(eComboBoxImgImage.NotAffected, _clientSettings.GetLanguageString("globalNotAffected"), eDeviceMode.SemiManual, eDeviceState.NotDefined, 0));
            items.Add(new ImgItem(eComboBoxImgImage.Automatic, _clientSettings.GetLanguageString("globalBySchedule"), eDeviceMode.Auto, eDeviceState.Unknown, 0));
            AddStateItems(items, eDeviceMode.SemiManual);
            if (!_showNotDefinedOption)
                items.Add(new ImgItem(eComboBoxImgImage.Timer, "Timer", eDeviceMode.Timer, eDeviceState.Unknown, 0));
            return items;
        }

        protected override ImgItem FindItemForValues(List<ImgItem> items)
        {
            foreach (ImgItem item in items)
            {
                if ((_deviceMode == eDeviceMode.Auto || _deviceMode == eDeviceMode.Timer) && item.Mode == _deviceMode)
                    return item;
            }
            if (_deviceMode == eDeviceMode.Auto || _deviceMode == eDeviceMode.Timer)
                return null;
            return FindStateItem(items);
        }

        /// <summary>
        /// Auto and Timer change only the mode; a state entry sets state and level, e.g. Dim 40 %
        /// gives On at 40.
        /// </summary>
        protected override void ApplyItem(ImgItem item)
        {
            if (item.Mode == eDeviceMode.Auto || item.Mode == eDeviceMode.Timer)
            {
                _deviceMode = item.Mode;
                return;
            }

            if (_deviceMode != eDeviceMode.Manual && _deviceMode != eDeviceMode.SemiManual)
                _deviceMode = eDeviceMode.SemiManual;
            _deviceState = item.State;
            // "Not affected" carries no level of its own, so the level is kept.
            if (item.State != eDeviceState.NotDefined)
                _dimLevel = item.DimLevel;
        }
    }
}
