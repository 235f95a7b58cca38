/*
 * Lets the user pick data sources and delete them after a confirmation. The constructor fills the
 * base form's list with every data source from the Server instance, sorted by name, each entry
 * carrying its ID and name. On OK the selected IDs are read back, each is resolved to a name for
 * the confirmation text, and only after a Yes is each ID passed to the server for deletion and the
 * form closed. Errors in either step are logged and leave the form open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Summary description for frmDataSourceDelete.
    /// </summary>
    public partial class frmDataSourceDelete : frmEntityDeleteBase
    {
        #region Members

        /// <summary>
        /// Set in the constructor and used again in OKButtonClicked for lookups and deletions.
        /// </summary>
        private Server _server;
        
        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmDataSourceDelete"/> class.
        /// </summary>
        public frmDataSourceDelete()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // A load failure is only logged; this constructor does not close the window, so it
            // opens with whatever items were added before the error.
            try
            {
                _server = Server.Instance;
                                
                Title = _clientSettings.GetLanguageString("frmDataSourceDeleteTitle");
                this.picEntity.Image = Properties.Resources.DataSource_48;
                
                // Sortering på namn
                var sortedDataSourceQuery =
                    from s in _server.DataSourceList
                    orderby s.Name
                    select s;
                    
                foreach (var item in sortedDataSourceQuery)
                {
                    AddItem(new ItemObject(item.ID, item.Name));
                }

                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpDataSourceDelete"), 
                    _clientSettings.GetLanguageString("infoHelpDataSourceDeleteBody"),
                    SystemIcons.Warning,
                    true);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Delete Data Source window", ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// OKButtonClicked
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string deleteDataSourcesString = ""; // Text shown in MsgBox

                // All IDs are resolved before anything is deleted, so one missing ID throws, is
                // logged by the catch below and ends the operation with nothing removed.
                int[] deletedDataSourceIDs = GetSelectedItemIds();

                if (deletedDataSourceIDs.Length == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSelectDataSourceToDelete"), "", SystemIcons.Information, false, 5000);
                }
                else
                {
                    for (int i = 0; i < deletedDataSourceIDs.Length; i++)
                    {
                        WelreRel.Common.Entities.DataSource deletedDataSource = _server.GetDataSourceByID(deletedDataSourceIDs[i]);

                        if (deletedDataSource == null)
                        {
                            throw new Exception("Data Source with " + "ID" + " = " + deletedDataSourceIDs[i].ToString() + " not found. Data Source can not be deleted.");
                        }
                        else
                        {
                            // One line per source, e.g. names "Main" and "Backup" give "- Main\n-
                            // Backup\n", which is formatted into the confirmation text.
                            deleteDataSourcesString += "- " + deletedDataSource.Name + "\n";
                        }
                    }

                    // Only Yes deletes; No and Cancel both return with the form still open and the
                    // selection kept.
                    if (MessageBox.Show(
                        string.Format(_clientSettings.GetLanguageString("msgDataSourcesToDelete"), deleteDataSourcesString),
                        _clientSettings.GetLanguageString("msgConfirmDeletion") + " - " + Application.ProductName,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // If a deletion throws, the loop stops at that ID, the error is logged and
                        // Close is not reached.
                        for (int i = 0; i < deletedDataSourceIDs.Length; i++)
                        {
                            _server.DeleteDataSourceByID(deletedDataSourceIDs[i]);
                        }
                        Close();
                    }                    
                } 
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when deleting data sources", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        #endregion
    }
}
