/*
 * Lists the enabled schedule modes by name, highlights the active one and lets the user switch it
 * on the server. Load subscribes to the server's schedule-mode events. Add, delete and modify
 * share one handler that rebuilds the list, while an active-change only moves the highlight.
 * Handlers are marshalled onto the UI thread first. DisposeControl detaches from the events and
 * then disposes the control.
 */
using System.Windows.Forms;
using WelreRel.Client.GUI.Properties;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.Abstract;
using System;
using System.Linq;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Select the active schedule mode.
    /// </summary>
    public partial class ActiveScheduleModeControl : BaseListControl
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the ActiveScheduleModeControl class.
        /// </summary>
        public ActiveScheduleModeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Skipped at design time, so in the designer no server instance is fetched and no events
        /// are wired.
        /// </summary>
        private void ActiveScheduleModeControl_Load(object sender, EventArgs e)
        {
            // BaseListControl has already been constructed (with the form).

            if (!DesignMode)
            {
                _server = Server.Instance;

                this.HeaderText = _clientSettings.GetLanguageString("globalSystemMode");
                this.HeaderImage = Resources.ScheduleMode_24;

                _server.OnScheduleModeAdded += _server_OnScheduleModeAddedDeletedModified;
                _server.OnScheduleModeDeleted += _server_OnScheduleModeAddedDeletedModified;
                _server.OnScheduleModeModified += _server_OnScheduleModeAddedDeletedModified;
                _server.OnScheduleModeActiveChange += _server_OnScheduleModeActiveChange;
                // Lets DisposeControl tell whether there is anything to detach and whether _server
                // was ever set.
                _eventHandlersWired = true;

                RefreshModes();
            }
        }

        /// <summary>
        /// Invokes ScheduleModeAddedDeletedModified if necessary.
        /// </summary>
        private void _server_OnScheduleModeAddedDeletedModified(object sender, ServerIDEventArgs ea)
        {
            // Invoke runs the rebuild synchronously on the thread that owns the control whenever
            // the event comes from another thread.
            if (InvokeRequired)
                Invoke(new ServerIDHandler(ScheduleModeAddedDeletedModified), sender, ea);
            else
                ScheduleModeAddedDeletedModified(sender, ea);
        }

        /// <summary>
        /// A schedule mode has been added, deleted, or modified.
        /// -MUST BE INVOKED ON THE UI THREAD-
        /// </summary>
        private void ScheduleModeAddedDeletedModified(object sender, ServerIDEventArgs ea)
        {
            // Any of the three changes can alter names, order, Enabled or Active, so the list is
            // rebuilt in full.
            RefreshModes();
        }

        /// <summary>
        /// Invokes ScheduleModeActiveChange if necessary.
        /// </summary>
        private void _server_OnScheduleModeActiveChange(object sender, ServerLogEntryEventArgs ea)
        {
            if (InvokeRequired)
                Invoke(new ServerLogEntryHandler(ScheduleModeActiveChange), sender, ea);
            else
                ScheduleModeActiveChange(sender, ea);
        }

        /// <summary>
        /// The active schedule mode has changed.
        /// -MUST BE INVOKED ON THE UI THREAD-
        /// </summary>
        private void ScheduleModeActiveChange(object sender, ServerLogEntryEventArgs ea)
        {
            // Only re-highlights; if the ID matches no listed mode, for example a disabled one,
            // every item becomes inactive.
            _activeModeID = ea.LogEntry.EntityID;
            UpdateControls();
        }

        #endregion Constructors and Destructors

        #region Fields

        private bool _eventHandlersWired = false;
        private Server _server;
        /// <summary>
        /// -1 means no active mode is known, and UpdateControls then leaves highlights alone.
        /// </summary>
        private int _activeModeID = -1;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Populates the control with the current schedule modes.
        /// </summary>
        private void RefreshModes()
        {
            pnlItems.Controls.Clear();
            HighlightControl hlc = null;

            // Example: modes Night (ID 3, active) and Day (ID 4) are listed as Day then Night, and
            // _activeModeID becomes 3.
            var sorted = _server.ScheduleModeList.OrderBy(s => s.Name);

            _activeModeID = -1;
            foreach (ScheduleMode sm in sorted)
            {
                // Unlike the scenario list there are no fixed entries and no read-only filter;
                // only disabled modes are hidden.
                if (sm.Enabled)
                {
                    hlc = new HighlightControl();
                    hlc.Tag = sm.ID;
                    hlc.LabelText = sm.Name;
                    hlc.Click += new System.EventHandler(hlc_Click);
                    pnlItems.Controls.Add(hlc);
                }

                // Read even for disabled modes, so the active ID can point at a mode that is not
                // shown.
                if (sm.Active)
                    _activeModeID = sm.ID;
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
                    int scheduleModeID = (int)hlc.Tag;

                    if (_activeModeID != scheduleModeID)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The finally block resumes the server and resets the cursor whether or
                        // not SetScheduleModeActive throws.
                        _server.SuspendServer();
                        _server.ServiceClient.SetScheduleModeActive(scheduleModeID);
                        _activeModeID = scheduleModeID;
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

        /// <summary>
        /// Updates the control to display the correct information.
        /// </summary>
        private void UpdateControls()
        {
            // When no active ID is known, the existing highlight states are kept.
            if (_activeModeID > -1)
            {
                foreach (Control c in pnlItems.Controls)
                {
                    if (c is HighlightControl)
                    {
                        HighlightControl hlc = (HighlightControl)c;

                        if ((int)hlc.Tag == _activeModeID)
                            hlc.Active = true;
                        else
                            hlc.Active = false;
                    }
                }
            }

            // Fits item widths to the panel after a rebuild or highlight change.
            pnlItems_Resize(this, null);
        }

        /// <summary>
        /// Disposes the control.
        /// </summary>
        public void DisposeControl()
        {
            try
            {
                // Prevents touching a null _server when Load never ran.
                if (_eventHandlersWired)
                {
                    _server.OnScheduleModeAdded -= _server_OnScheduleModeAddedDeletedModified;
                    _server.OnScheduleModeDeleted -= _server_OnScheduleModeAddedDeletedModified;
                    _server.OnScheduleModeModified -= _server_OnScheduleModeAddedDeletedModified;
                    _server.OnScheduleModeActiveChange -= _server_OnScheduleModeActiveChange;
                    _eventHandlersWired = false;
                }
            }
            finally
            {
                // Disposal happens even when detaching fails.
                base.Dispose();
            }
        }

        #endregion Methods
    }
}
