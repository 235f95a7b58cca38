using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WelreRel.Client.GUI.Properties;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Owner-drawn drop-down list of device states, each entry with its image. Holds the state
    /// and dim level the list stands for: a choice by the user writes them, setting them selects
    /// the matching entry. The derived lists decide which entries there are.
    /// </summary>
    public abstract class ComboBoxImgBase : ComboBox
    {
        /// <summary>
        /// One entry: its image and text, and the mode, state and level it stands for.
        /// </summary>
        protected class ImgItem
        {
            public eComboBoxImgImage Image;
            public string Text;
            public eDeviceMode Mode;
            public eDeviceState State;
            public int DimLevel;

            public ImgItem(eComboBoxImgImage image, string text, eDeviceMode mode, eDeviceState state, int dimLevel)
            {
                Image = image;
                Text = text;
                Mode = mode;
                State = state;
                DimLevel = dimLevel;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        protected ClientSettings _clientSettings = ClientSettings.Instance;
        protected eDeviceState _deviceState = eDeviceState.Off;
        protected int _dimLevel = 100;
        private bool _supportsAbsoluteDimmer = false;
        private bool _useFlatStyle = false;
        /// <summary>
        /// True while the entries or the selection are set from code, so the selection is not
        /// read back as a choice of the user.
        /// </summary>
        private bool _syncing = false;
        private Dictionary<eComboBoxImgImage, Image> _images = new Dictionary<eComboBoxImgImage, Image>();

        protected ComboBoxImgBase()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ItemHeight = 16;
        }

        #region Properties

        public eDeviceState DeviceState
        {
            get { return _deviceState; }
            set
            {
                _deviceState = value;
                SyncSelection();
            }
        }

        public int DimLevel
        {
            get { return _dimLevel; }
            set
            {
                _dimLevel = value;
                SyncSelection();
            }
        }

        /// <summary>
        /// Adds the dim levels 90 % down to 10 % between On and Off.
        /// </summary>
        public bool SupportsAbsoluteDimmer
        {
            get { return _supportsAbsoluteDimmer; }
            set
            {
                _supportsAbsoluteDimmer = value;
                RebuildItems();
            }
        }

        public bool UseFlatStyle
        {
            get { return _useFlatStyle; }
            set
            {
                _useFlatStyle = value;
                this.FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The entries of the list, in order.
        /// </summary>
        protected abstract List<ImgItem> CreateItems();

        /// <summary>
        /// The entry standing for the current values; null when none does.
        /// </summary>
        protected abstract ImgItem FindItemForValues(List<ImgItem> items);

        /// <summary>
        /// Takes the values of an entry the user chose.
        /// </summary>
        protected virtual void ApplyItem(ImgItem item)
        {
            _deviceState = item.State;
            _dimLevel = item.DimLevel;
        }

        /// <summary>
        /// On, the dim levels when supported, then Off.
        /// </summary>
        protected void AddStateItems(List<ImgItem> items, eDeviceMode mode)
        {
            items.Add(new ImgItem(eComboBoxImgImage.On, _clientSettings.GetLanguageString("globalOn"), mode, eDeviceState.On, 100));
            if (_supportsAbsoluteDimmer)
            {
                for (int level = 90; level >= 10; level -= 10)
                {
                    items.Add(new ImgItem(eComboBoxImgImage.Dim, _clientSettings.GetLanguageString("globalDim") + " " + level.ToString() + "%", mode, eDeviceState.On, level));
                }
            }
            items.Add(new ImgItem(eComboBoxImgImage.Off, _clientSettings.GetLanguageString("globalOff"), mode, eDeviceState.Off, 0));
        }

        /// <summary>
        /// The state entry for the current state and level: a level between 1 and 99 picks the
        /// nearest dim entry when dim levels are listed (e.g. 34 gives 30 %, 96 gives 90 %),
        /// otherwise On.
        /// </summary>
        protected ImgItem FindStateItem(List<ImgItem> items)
        {
            int wantedLevel = -1;
            if (_deviceState == eDeviceState.On)
            {
                wantedLevel = 100;
                if (_supportsAbsoluteDimmer && _dimLevel > 0 && _dimLevel < 100)
                {
                    wantedLevel = (int)Math.Round(_dimLevel / 10.0) * 10;
                    wantedLevel = Math.Max(10, Math.Min(90, wantedLevel));
                }
            }

            foreach (ImgItem item in items)
            {
                if (item.Mode == eDeviceMode.Auto || item.Mode == eDeviceMode.Timer)
                    continue;
                if (item.State != _deviceState)
                    continue;
                if (_deviceState == eDeviceState.On && item.DimLevel != wantedLevel)
                    continue;
                return item;
            }
            return null;
        }

        protected void RebuildItems()
        {
            bool wasSyncing = _syncing;
            _syncing = true;
            try
            {
                this.Items.Clear();
                foreach (ImgItem item in CreateItems())
                    this.Items.Add(item);
            }
            finally
            {
                _syncing = wasSyncing;
            }
            SyncSelection();
        }

        /// <summary>
        /// Selects the entry standing for the current values, or none.
        /// </summary>
        protected void SyncSelection()
        {
            List<ImgItem> items = new List<ImgItem>();
            foreach (object o in this.Items)
                items.Add((ImgItem)o);

            ImgItem wanted = FindItemForValues(items);
            int index = wanted == null ? -1 : this.Items.IndexOf(wanted);

            if (this.SelectedIndex != index)
            {
                bool wasSyncing = _syncing;
                _syncing = true;
                try
                {
                    this.SelectedIndex = index;
                }
                finally
                {
                    _syncing = wasSyncing;
                }
            }
        }

        private Image GetImage(eComboBoxImgImage image)
        {
            if (!_images.ContainsKey(image))
            {
                switch (image)
                {
                    case eComboBoxImgImage.On: _images[image] = Resources.DeviceOn_16; break;
                    case eComboBoxImgImage.Off: _images[image] = Resources.DeviceOff_16; break;
                    case eComboBoxImgImage.Dim: _images[image] = Resources.DeviceDim_16; break;
                    case eComboBoxImgImage.Automatic: _images[image] = Resources.AutoButton_16; break;
                    case eComboBoxImgImage.NotAffected: _images[image] = Resources.NotAffected_16; break;
                    case eComboBoxImgImage.Timer: _images[image] = Resources.TimerButton_16; break;
                }
            }
            return _images[image];
        }

        #endregion

        #region Events

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // A choice of the user is taken into the values before listeners read them.
            if (!_syncing && this.SelectedItem is ImgItem)
                ApplyItem((ImgItem)this.SelectedItem);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();

            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                ImgItem item = (ImgItem)this.Items[e.Index];
                Image img = GetImage(item.Image);
                if (item.Image == eComboBoxImgImage.NotAffected && !this.Enabled)
                    img = Resources.NotAffected_disabled_16;

                int imgTop = e.Bounds.Top + (e.Bounds.Height - 16) / 2;
                e.Graphics.DrawImage(img, e.Bounds.Left + 2, imgTop, 16, 16);

                Color textColor = this.Enabled ? e.ForeColor : SystemColors.GrayText;
                Rectangle textRect = new Rectangle(e.Bounds.Left + 22, e.Bounds.Top, e.Bounds.Width - 22, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, item.Text, this.Font, textRect, textColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }

            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        #endregion
    }
}
