using System.Collections.Generic;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Base of the delete dialogs: the entity's picture and a list of entities with check boxes.
    /// The derived dialog fills the list with AddItem and deletes the checked ones in
    /// OKButtonClicked.
    /// </summary>
    public partial class frmEntityDeleteBase : frmDialogBase
    {
        #region Constructors

        public frmEntityDeleteBase()
        {
            InitializeComponent();

            HasApplyButton = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds an unchecked entry; the list shows the item's name.
        /// </summary>
        protected void AddItem(ItemObject item)
        {
            lstItems.Items.Add(item, false);
        }

        /// <summary>
        /// IDs of the checked entries, in list order; empty when none is checked.
        /// </summary>
        protected int[] GetSelectedItemIds()
        {
            List<int> ids = new List<int>();
            foreach (object o in lstItems.CheckedItems)
            {
                ids.Add(((ItemObject)o).Id);
            }
            return ids.ToArray();
        }

        #endregion
    }
}
