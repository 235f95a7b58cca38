/*
 * Shows a clickable list of scenarios, highlights the active one and lets the user switch it on
 * the server. After Load, the server's add, delete and modify events rebuild the list through
 * RefreshScenarios. An active-change event only moves the highlight through UpdateControls. Each
 * event handler is moved onto the UI thread before it touches any control. DisposeControl must be
 * called to detach from the server's events before the control goes away.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Client.GUI.Properties;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Select the active scenario.
    /// </summary>
    public partial class ActiveScenarioControl : BaseListControl
    {
        #region Constructors and Destructors

        public ActiveScenarioControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Server wiring is done here rather than in the constructor, and is skipped at design
        /// time, so in the designer _server stays null and no handlers are attached.
        /// </summary>
        private void ActiveScenarioControl_Load(object sender, EventArgs e)
        {
            // BaseListControl has already been constructed (with the form).

            if (!DesignMode)
            {
                _server = Server.Instance;

                this.HeaderText = _clientSettings.GetLanguageString("globalScenario");
                this.HeaderImage = Resources.SystemMode_24;

                _server.OnScenarioAdded += _server_OnScenarioAdded;
                _server.OnScenarioDeleted += _server_OnScenarioDeleted;
                _server.OnScenarioModified += _server_OnScenarioModified;
                _server.OnScenarioActiveChange += _server_OnScenarioActiveChange;
                // Records that the four handlers are attached, so DisposeControl only detaches
                // them once Load has set _server.
                _eventHandlersWired = true;

                RefreshScenarios();
            }
        }

        /// <summary>
        /// Invokes ScenarioModified if necessary.
        /// </summary>
        private void _server_OnScenarioModified(object sender, ServerIDEventArgs ea)
        {
            // When the event is raised on a thread other than the one owning the control, Invoke
            // runs the handler on the owning thread and blocks until it ends, because the handlers
            // rebuild or restyle child controls.
            if (InvokeRequired)
                Invoke(new ServerIDHandler(ScenarioModified), sender, ea);
            else
                ScenarioModified(sender, ea);
        }

        /// <summary>
        /// Invokes ScenarioAddedDeleted if necessary.
        /// </summary>
        private void _server_OnScenarioDeleted(object sender, ServerIDEventArgs ea)
        {
            if (InvokeRequired)
                Invoke(new ServerIDHandler(ScenarioAddedDeleted), sender, ea);
            else
                ScenarioAddedDeleted(sender, ea);
        }

        /// <summary>
        /// Invokes ScenarioAddedDeleted if necessary.
        /// </summary>
        private void _server_OnScenarioAdded(object sender, ServerIDEventArgs ea)
        {
            if (InvokeRequired)
                Invoke(new ServerIDHandler(ScenarioAddedDeleted), sender, ea);
            else
                ScenarioAddedDeleted(sender, ea);
        }

        /// <summary>
        /// A scenario has been changed.
        /// -MUST BE INVOKED ON THE UI THREAD-
        /// </summary>
        private void ScenarioModified(object sender, ServerIDEventArgs ea)
        {
            // Rebuilds the whole list, since ordering, which items appear and the active ID are
            // all derived from the server's scenario list.
            RefreshScenarios();
        }

        /// <summary>
        /// A scenario has been added or deleted.
        /// -MUST BE INVOKED ON THE UI THREAD-
        /// </summary>
        private void ScenarioAddedDeleted(object sender, ServerIDEventArgs ea)
        {
            RefreshScenarios();
        }

        /// <summary>
        /// Invokes ScenarioActiveChanged if necessary.
        /// </summary>
        private void _server_OnScenarioActiveChange(object sender, ServerLogEntryEventArgs ea)
        {
            if (InvokeRequired)
                Invoke(new ServerLogEntryHandler(ScenarioActiveChanged), sender, ea);
            else
                ScenarioActiveChanged(sender, ea);
        }

        /// <summary>
        /// The active scenario has changed.
        /// -MUST BE INVOKED ON THE UI THREAD-
        /// </summary>
        private void ScenarioActiveChanged(object sender, ServerLogEntryEventArgs ea)
        {
            // Only the highlight moves; the list is not rebuilt. If the ID belongs to an unlisted
            // scenario, such as a read-only or disabled one, every item ends up unhighlighted.
            _activeScenarioID = ea.LogEntry.EntityID;
            UpdateControls();
        }

        #endregion Constructors and Destructors

        #region Fields

        private bool _eventHandlersWired = false;
        private Server _server;
        /// <summary>
        /// -1 means no active scenario is known; UpdateControls then leaves the highlights
        /// untouched.
        /// </summary>
        private int _activeScenarioID = -1;

        #endregion Fields

        #region UI Events

        /// <summary>
        /// Populates the control with the current scenarios.
        /// </summary>
        private void RefreshScenarios()
        {
            pnlItems.Controls.Clear();
            HighlightControl hlc = null;

            // Two fixed entries always come first, tagged 1 and 2; a click on them passes those
            // values to SetScenarioActive like any scenario ID.
            hlc = new HighlightControl();
            hlc.Tag = 1;
            hlc.LabelText = _clientSettings.GetLanguageString("scenarioAllAuto");
            hlc.Click += new EventHandler(hlc_Click);
            pnlItems.Controls.Add(hlc);

            hlc = new HighlightControl();
            hlc.Tag = 2;
            hlc.LabelText = _clientSettings.GetLanguageString("scenarioAllManual");
            hlc.Click += new EventHandler(hlc_Click);
            pnlItems.Controls.Add(hlc);

            // Example: A (ID 5), B (ID 7, active) and read-only C (ID 9) give the items auto,
            // manual, A, B, with _activeScenarioID 7 and B highlighted.
            var sorted = _server.ScenarioList.OrderBy(s => s.Name);

            // Reset before the loop so the value comes only from the current list; it stays -1
            // when no scenario is active.
            _activeScenarioID = -1;
            foreach (Scenario s in sorted)
            {
                if (!s.ReadOnly && s.Enabled)
                {
                    hlc = new HighlightControl();
                    hlc.Tag = s.ID;
                    hlc.LabelText = s.Name;
                    hlc.Click += new EventHandler(hlc_Click);
                    pnlItems.Controls.Add(hlc);
                }

                // Checked outside the filter, so a hidden scenario can still be the active one.
                if (s.Active)
                    _activeScenarioID = s.ID;
            }

            UpdateControls();
        }

        private void hlc_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                HighlightControl hlc = (HighlightControl)sender;

                try
                {
                    int scenarioID = (int)hlc.Tag;

                    if (_activeScenarioID != scenarioID)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The server is suspended around the service call; the finally block
                        // resumes it and restores the cursor even if SetScenarioActive throws,
                        // though the exception still leaves this handler.
                        _server.SuspendServer();

                        _server.ServiceClient.SetScenarioActive(scenarioID);
                        // Set locally so the highlight moves at once, without waiting for the
                        // server's active-change event.
                        _activeScenarioID = scenarioID;
                        UpdateControls();
                    }
                }
                finally
                {
                    _server.ResumeServer();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion UI Events

        #region Methods

        /// <summary>
        /// Updates the control to display the correct information.
        /// </summary>
        private void UpdateControls()
        {
            // Skipped while no active ID is known, so items keep whatever Active state they had.
            if (_activeScenarioID > -1)
            {
                foreach (Control c in pnlItems.Controls)
                {
                    if (c is HighlightControl)
                    {
                        HighlightControl hlc = (HighlightControl)c;

                        if ((int)hlc.Tag == _activeScenarioID)
                            hlc.Active = true;
                        else
                            hlc.Active = false;
                    }
                }
            }

            // Newly added items are not sized to the panel until pnlItems_Resize runs.
            pnlItems_Resize(this, null);
        }

        /// <summary>
        /// Disposes the control.
        /// </summary>
        public void DisposeControl()
        {
            try
            {
                // _server is only set in Load, so without this check a control that never loaded
                // would throw here.
                if (_eventHandlersWired)
                {
                    _server.OnScenarioAdded -= _server_OnScenarioAdded;
                    _server.OnScenarioDeleted -= _server_OnScenarioDeleted;
                    _server.OnScenarioModified -= _server_OnScenarioModified;
                    _server.OnScenarioActiveChange -= _server_OnScenarioActiveChange;
                    _eventHandlersWired = false;
                }
            }
            finally
            {
                // Runs even if detaching throws, so the control is disposed either way.
                this.Dispose();
            }
        }

        #endregion Methods
    }
}
