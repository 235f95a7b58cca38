using System;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
	/// <summary>
	/// Summary description for frmDeviceCodes.
	/// </summary>
    public partial class frmDeviceCodes : frmDialogBase
    {
        #region Members


        private Server _server = Server.Instance;

        
        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmDeviceCodes"/> class.
        /// </summary>
        public frmDeviceCodes()
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmDeviceCodesTitle");
            
            HasApplyButton = false;
            HasOKButton = false; // Show only cancel button
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the Shown event of the frmDeviceCodes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmDeviceCodes_Shown(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpDeviceCodes"), 
                    _clientSettings.GetLanguageString("infoHelpDeviceCodesBody"),
                    System.Drawing.SystemIcons.Information,
                    true);
                
                // Layout stays suspended while rows are added, giving one layout pass at the end.
                lstDeviceCodes.SuspendLayout();

                var devicesSorted =
                    from d in _server.DeviceList
                    orderby d.Name
                    select d;

                var cnt = 0;
                foreach (var dev in devicesSorted)
                {
                    var li = new ListViewItem();                    
                    li.Text = _server.GetFormattedDeviceCode(dev);
                    li.SubItems.Add(dev.Name);
                    var devType = _server.GetDeviceTypeByID(dev.Type.ID);
                    // Devices whose type the server cannot find are listed with the localized
                    // unknown text.
                    var devTypeStr = _clientSettings.GetLanguageString("globalUnknown");
                    if (devType != null) devTypeStr = devType.Manufacturer + " | " + Helper.GetFormattedDeviceTypeCategoryString(devType.Category);
                    li.SubItems.Add(devTypeStr);
                    
                    lstDeviceCodes.Items.Add(li);                                    
                    cnt++;
                }
                // With no devices, a single row shows the "None" text in the name column, with an
                // empty code cell.
                if (cnt == 0)
                {
                    var li = new ListViewItem();
                    li.SubItems.Add(_clientSettings.GetLanguageString("lblNone"));
					lstDeviceCodes.Items.Add(li);
                }
                // Setting the sorter sorts the list at once. Rows therefore end up ordered by
                // device code, not by the name order of the query.
                lstDeviceCodes_ColumnClick(this, new ColumnClickEventArgs(0));
            }
            catch (Exception ex)
            {
            	ErrHandler.Instance.LogError("An error occured when opening Device Codes window", ex);
                Close();
            }
            finally
            {
                // Placed in finally so layout resumes even when filling the list fails.
                lstDeviceCodes.ResumeLayout();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the ColumnClick event of the lstDeviceCodes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ColumnClickEventArgs"/> instance containing the event data.</param>
        private void lstDeviceCodes_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Set the ListViewItemSorter property to a new ListViewItemComparer
            // object.
            lstDeviceCodes.ListViewItemSorter = new ListViewItemComparer(e.Column);
        }


        #endregion
    }

	// Implements the manual sorting of items by columns.
    class ListViewItemComparer : System.Collections.IComparer
    {
        private int col;
        public ListViewItemComparer()
        {
            col = 0;
        }
        /// <summary>
        /// The column is an index into SubItems. A value beyond a row's sub-items throws when
        /// comparing.
        /// </summary>
        public ListViewItemComparer(int column)
        {
            col = column;
        }
        
        /// <summary>
        /// Compares the text of one column using the current culture. A click always sorts
        /// ascending, and clicking the same column again keeps that order.
        /// </summary>
        public int Compare(object x, object y)
        {
            return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
        }
    }
}
