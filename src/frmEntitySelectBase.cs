using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Base of the select dialogs: the entity's picture and a list of entities. OK or a double
    /// click takes the selected entry's ID into SelectedItemID and closes with DialogResult OK;
    /// Cancel leaves SelectedItemID at -1.
    /// </summary>
    public partial class frmEntitySelectBase : frmDialogBase
    {
        #region Members

        private int _selectedItemID = -1;

        #endregion

        #region Constructors

        public frmEntitySelectBase()
        {
            InitializeComponent();

            HasApplyButton = false;
        }

        #endregion

        #region Properties

        public int SelectedItemID
        {
            get { return _selectedItemID; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds an entry; the list shows the item's name.
        /// </summary>
        protected void AddItem(ItemObject item)
        {
            lstItems.Items.Add(item);
        }

        /// <summary>
        /// With nothing selected only a hint is shown and the dialog stays open.
        /// </summary>
        protected override void OKButtonClicked()
        {
            base.OKButtonClicked();

            ItemObject item = lstItems.SelectedItem as ItemObject;
            if (item == null)
            {
                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSelectItem"),
                    _clientSettings.GetLanguageString("infoSelectItemBody"),
                    SystemIcons.Information, false, 5000);
                return;
            }

            _selectedItemID = item.Id;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Event Handlers

        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            if (lstItems.SelectedItem != null)
                OKButtonClicked();
        }

        #endregion
    }
}
