/*
 * Lists the routes of one vehicle in a read-only grid and lets an authorised user add, edit or
 * delete them through a service proxy. Every reload goes through LoadRoutes, which is queued with
 * BeginInvoke from load, refresh, filter and after each add, edit or delete. Service calls are
 * started with Begin methods, then the UI thread polls for completion while pumping messages
 * before calling the matching End method. The proxy is created lazily, dropped when it faults so
 * the next access builds a fresh one, and closed when the form closes.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra.VehiclesManagement.VehicleRoutes;
using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;
using TFCommonLibrary;
using TFCommonLibrary.Delegates;

namespace ValteTra.Forms.VehicleRoutes
{
    public partial class FrmManageVehicleRoutes : FrmManagerStyle1
    {
        #region Private member variables

        /// <summary>
        /// Right key passed to Util.IsAuthorized; it gates the Add and Delete buttons on load and
        /// is rechecked before each add, edit and delete.
        /// </summary>
        private string m_rightTag = "v-routes";
        /// <summary>
        /// Starts at -1 but is always overwritten by the only shown constructor before any load can
        /// run.
        /// </summary>
        private long m_VehicleID = -1;
        private string m_RegNo;
        /// <summary>
        /// Backing field for VehicleRoutesProxy; it is null until first use, after a fault and
        /// after the form closes.
        /// </summary>
        private IVehicleRoutesAsync m_VehicleRoutesProxy;

        #endregion
        #region Constructors

        /// <summary>
        /// The session check runs before InitializeComponent, so a missing member profile throws
        /// before any control exists.
        /// </summary>
        public FrmManageVehicleRoutes(string lang, long vehicleID, string regNo)
            : base(lang)
        {
            // First check session validity
            if (Util.MemberProfile != null)
            {
                InitializeComponent();

                m_VehicleID = vehicleID;
                m_RegNo = regNo;

                // Both boxes are read-only, so these values only change through this constructor.
                textBoxVehicleID.Text = m_VehicleID.ToString();
                textBoxRegNo.Text = m_RegNo;
            }
            else
            {
                throw (new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized));
            }
        }
        #endregion
        #region Private read only properties
        /// <summary>
        /// Creates the channel on first access and hooks Faulted, so callers never see null as long
        /// as the factory succeeds.
        /// </summary>
        private IVehicleRoutesAsync VehicleRoutesProxy
        {
            get
            {
                if (m_VehicleRoutesProxy == null)
                {
                    m_VehicleRoutesProxy = Util.VehicleRoutesFactory.CreateChannel();
                    m_VehicleRoutesProxy.Faulted += new EventHandler(m_VehicleRoutesProxy_Faulted);
                }
                return (m_VehicleRoutesProxy);
            }
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Unhooks, aborts the faulted channel and clears the field, so the next VehicleRoutesProxy
        /// access builds a new channel.
        /// </summary>
        private void m_VehicleRoutesProxy_Faulted(object sender, EventArgs args)
        {
            m_VehicleRoutesProxy.Faulted -= new EventHandler(m_VehicleRoutesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_VehicleRoutesProxy = null;
        }
        private void LoadRoutes()
        {
            // Called off the UI thread, it re-queues itself on the UI thread and returns, since it
            // touches the binding source and status bar.
            if (this.InvokeRequired)
            {
                this.BeginInvoke
                    (new dlg_ZeroParamDelgate(this.LoadRoutes));
                return;
            }
            try
            {
                // Clearing first means the grid stays empty if the call below throws.
                bindingSourceVRoutes.DataSource = null;
                IAsyncResult ar = VehicleRoutesProxy.BeginGetVehicleRoutes(m_VehicleID, null, null);
                xShowProcessing();
                // Polls in 5 ms steps while pumping messages, which keeps the form painting but
                // lets other UI events run during the wait.
                while (!ar.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                // A failure on the service side surfaces here as an exception and lands in the
                // catch below, after the processing indicator was already hidden.
                VehicleRoute[] routes = VehicleRoutesProxy.EndGetVehicleRoutes(ar);
                bindingSourceVRoutes.DataSource = routes;
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                xSetStatus( string.Format("{0} {1}", TFControlsLibrary.Util.StandardMessages.FailedLoading, ex.Message));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    System.DateTime.Now.ToLocalTime(),
                    string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "vehicle routes"),
                    ex.Message));
            }
        }
        #endregion
        #region Event handlers
        protected override void xAdd()
        {
            // The base handler runs before the rights check, so it runs even for users who are
            // then refused.
            base.xAdd();
            try
            {
                if (Util.IsAuthorized(m_rightTag))
                {
                    // The dialog is modal; the reload is queued after it closes whatever its
                    // result, so a cancelled add still refreshes the grid.
                    using (FrmAddVehicleRoute f = new FrmAddVehicleRoute(m_LanguageCode, m_VehicleID, m_RegNo))
                    {
                        f.ShowDialog(this);
                        GC.Collect();
                    }
                    this.BeginInvoke
                        (new dlg_ZeroParamDelgate(this.LoadRoutes));
                }
                else
                {
                    MessageBox.Show("You do not have sufficient rights to perform this action.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    xSetStatus("You do not have sufficient rights to perform this action.");
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "You do not have sufficient rights to perform this action.", ""));
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to add route.");
                Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to add route.", ex.Message));
            }
        }

        /// <summary>
        /// Only defers to the base class; editing happens through double-clicking a grid row.
        /// </summary>
        protected override void xEdit()
        {
            base.xEdit();
        }

        protected override void xDelete()
        {
            try
            {
                if (xGridView.CurrentRow != null && xGridView.CurrentRow.Index >= 0)
                {
                    try
                    {
                        if (Util.IsAuthorized(m_rightTag))
                        {
                            // Only Yes proceeds; No and Cancel both leave the record untouched.
                            if (MessageBox.Show("Are you sure to delete selected record?", Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Column 2 is RouteID; the last column is TStamp, e.g. 11 columns
                                // give index 10, so adding a column after TStamp would change what
                                // is sent.
                                string RouteID = Convert.ToString(xGridView[2, xGridView.CurrentRow.Index].Value);
                                string tStamp = Convert.ToString(xGridView[xGridView.Columns.Count - 1, xGridView.CurrentRow.Index].Value);
                                // The timestamp read from the row and the current member ID go
                                // with the route key, and the service's bool result decides which
                                // message is shown.
                                IAsyncResult ia = VehicleRoutesProxy.BeginDeleteVehicleRoute(m_VehicleID, RouteID, tStamp, Util.MemberProfile.MemberID, null, null);
                                while (!ia.IsCompleted)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(5);
                                }
                                if (VehicleRoutesProxy.EndDeleteVehicleRoute(ia))
                                {
                                    xSetStatus("Vehicle route deleted successfully.");
                                    MessageBox.Show("Vehicle route deleted successfully.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    xSetStatus("Failed to delete vehicle route.");
                                    MessageBox.Show("Failed to delete vehicle route.", Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                                }
                                // The grid is reloaded whether or not the delete succeeded.
                                this.BeginInvoke
                                    (new dlg_ZeroParamDelgate(this.LoadRoutes));
                            }
                        }
                        else
                        {
                            MessageBox.Show("You do not have sufficient rights to perform this action.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            xSetStatus("You do not have sufficient rights to perform this action.");
                            Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "You do not have sufficient rights to perform this action.", ""));
                        }
                    }
                    catch (Exception ex)
                    {
                        // This inner catch covers the rights check, the prompt and the service
                        // call; the outer one only covers the row check.
                        MessageBox.Show(string.Format("{0} {1}", StandardMessages.UnableToDelete, ex.Message), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        xSetStatus("Failed to edit route.");
                        Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to edit route.", ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to delete route.");
                Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to edit route.", ex.Message));
            }
        }

        /// <summary>
        /// Filtering and refreshing both just reload the full list for the vehicle; no criteria are
        /// read here.
        /// </summary>
        protected override void xFilter()
        {
            this.BeginInvoke
                (new dlg_ZeroParamDelgate(this.LoadRoutes));
        }

        protected override void xRefresh()
        {
            this.BeginInvoke
                (new dlg_ZeroParamDelgate(this.LoadRoutes));
        }

        private void FrmManageVehicleRoutes_Load(object sender, EventArgs e)
        {
            // Hiding the buttons only affects the UI; each action still checks the right again
            // before doing anything.
            if (!Util.IsAuthorized(m_rightTag))
            {
                xBtnAdd.Visible = false;
                xBtnDelete.Visible = false;
            }
            xSetStatus("Initializing ...");
            // Queuing the load lets the Load event return and the form appear before the service
            // call starts.
            this.BeginInvoke
                (new dlg_ZeroParamDelgate(this.LoadRoutes));
        }

        private void FrmManageVehicleRoutes_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // If the proxy was never created or was cleared after a fault, this dereference
                // throws and the empty catch swallows it, as it does any failure from Close.
                m_VehicleRoutesProxy.Faulted -= new EventHandler(m_VehicleRoutesProxy_Faulted);
                m_VehicleRoutesProxy.Close();
                m_VehicleRoutesProxy = null;
            }
            catch
            {
            }
        }

        private void xGridView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no current row does nothing.
            if (xGridView.CurrentRow != null && xGridView.CurrentRow.Index >= 0)
            {
                try
                {
                    if (Util.IsAuthorized(m_rightTag))
                    {
                        // Indices 1, 2, 4 and 5 map to RouteNumber, RouteID, AutoKillBreach and Comments, and the
                        // last column maps to TStamp, all by position in the designer's column
                        // list rather than by name.
                        int RouteNumber = Convert.ToInt32(xGridView[1, xGridView.CurrentRow.Index].Value);
                        string RouteID = Convert.ToString(xGridView[2, xGridView.CurrentRow.Index].Value);
                        bool AutoKillBreach = Convert.ToBoolean(xGridView[4, xGridView.CurrentRow.Index].Value);
                        string Comments = Convert.ToString(xGridView[5, xGridView.CurrentRow.Index].Value);
                        string tStamp = Convert.ToString(xGridView[xGridView.Columns.Count - 1, xGridView.CurrentRow.Index].Value);

                        // A literal false is passed in the sixth position instead of the grid's
                        // Breached column at index 3.
                        using (FrmEditVehicleRoute f = new FrmEditVehicleRoute(m_LanguageCode, m_VehicleID, m_RegNo, RouteNumber, RouteID, false, AutoKillBreach, Comments, tStamp))
                        {
                            f.ShowDialog(this);
                            GC.Collect();
                        }
                        // As with add, the reload is queued after the dialog closes regardless of
                        // what the user did in it.
                        this.BeginInvoke
                            (new dlg_ZeroParamDelgate(this.LoadRoutes));
                    }
                    else
                    {
                        MessageBox.Show("You do not have sufficient rights to perform this action.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        xSetStatus("You do not have sufficient rights to perform this action.");
                        Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "You do not have sufficient rights to perform this action.", ""));
                    }
                }
                catch (Exception ex)
                {
                    xSetStatus("Failed to edit route.");
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to edit route.", ex.Message));
                }
            }
        }
        #endregion
    }
}
