using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Summary description for frmDataSourceSelect.
    /// </summary>
    public partial class frmDataSourceSelect : frmEntitySelectBase
    {
        #region Members

        private Server _server;
        
        #endregion
        
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="frmDataSourceSelect"/> class.
        /// </summary>
        public frmDataSourceSelect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Title and image are set in the constructor outside any try, so errors here reach the
            // code creating the form.
            Title = _clientSettings.GetLanguageString("frmDataSourceSelectTitle");
            this.picEntity.Image = Properties.Resources.DataSource_48;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the Load event of the frmDataSourceSelect control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmDataSourceSelect_Load(object sender, EventArgs e)
        {
            try
            {
                // The server is fetched in Load, not in the constructor, so a failure here is
                // caught and closes the form.
                _server = Server.Instance;
                
                // Sortering på name
                var sortedDataSourceQuery =
                    from s in _server.DataSourceList
                    orderby s.Name
                    select s;

                // Counts what was added, so an empty data source list shows a warning instead of a
                // blank list.
                int cnt = 0;
                foreach (var item in sortedDataSourceQuery)
                {
                    cnt++;
                    AddItem(new ItemObject(item.ID, item.Name));
                }
                if (cnt == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoNoDataSources"), 
                        _clientSettings.GetLanguageString("infoNoDataSourcesBody"),
                        SystemIcons.Warning, 
                        true);
                }
            }
            catch (Exception ex)
            {
            	// Any failure while loading logs the error and closes the form.
            	ErrHandler.Instance.LogError("An error occured when loading Select Data Source window", ex);
                Close();
            }
            

        }

        #endregion
    }
}
