/*
 * Lists geo routes from a service in a grid, filtered by a text pattern, and lets authorized users
 * add a route, open one for editing by double-click, or delete one. Every service call goes
 * through one lazily created channel held in m_GeoRoutesProxy, which is dropped when it faults and
 * closed when the form closes. Each call is started with a Begin method, the UI thread pumps
 * messages until it completes, and the matching End method then gets the result. After an add,
 * edit or delete, xFilter is queued with BeginInvoke to reload the grid.
 */
using System;
using System.Windows.Forms;

using System.ServiceModel;

namespace ValteTra.Forms.GIS.GeoRoutes
{
    public partial class FrmManageGeoRoutes : TFControlsLibrary.ParentForms.FrmManagerStyle1
    {
        /// <summary>
        /// Cached channel. Null means none has been created yet or the last one faulted; either
        /// way, the next read of xGeoRoutesProxy creates a new one.
        /// </summary>
        private DaldaTra.GeoRoutes.IGeoRoutesAsync m_GeoRoutesProxy = null;
        /// <summary>
        /// Right checked with Util.IsAuthorized before adding, deleting or opening a route for
        /// editing.
        /// </summary>
        private string m_rightTag = "geo-routes";

        public FrmManageGeoRoutes(string lang) : base(lang)
        {
            // Without a member profile the constructor throws, so no form is built.
            if (Util.MemberProfile != null)
                InitializeComponent();
            else
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
        }

        #region SERVCE TCP CHANNEL METHOD

        private DaldaTra.GeoRoutes.IGeoRoutesAsync xGeoRoutesProxy
        {
            get
            {
                // Builds the channel on first use and subscribes the Faulted handler once per
                // channel, so a faulted channel is swapped for a fresh one on the next call.
                if (m_GeoRoutesProxy == null)
                {
                    m_GeoRoutesProxy = Util.GeoRoutesFactory.CreateChannel();
                    ((ICommunicationObject)m_GeoRoutesProxy).Faulted += new EventHandler(m_GeoRoutesProxy_Faulted);
                }
                return m_GeoRoutesProxy;
            }
        }
        /// <summary>
        /// Aborts rather than closes, because a faulted channel can't be closed normally. It then
        /// unsubscribes and clears the field so the next access creates a new channel. Removing
        /// with a new EventHandler works because delegates compare equal by target and method.
        /// </summary>
        private void m_GeoRoutesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_GeoRoutesProxy_Faulted);
            m_GeoRoutesProxy = null;
        }
        #endregion

        // ADD NEW RECORD
        protected override void xAdd()
        {
            if (Util.IsAuthorized(m_rightTag))
            {
                base.xAdd();
                using (FrmAddGeoRoute frm = new FrmAddGeoRoute(m_LanguageCode))
                {
                    // Any result other than Cancel reloads the grid. BeginInvoke queues the reload
                    // so it runs after this dialog has been disposed.
                    DialogResult diaResult = frm.ShowDialog(this);
                    GC.Collect();
                    if (diaResult != DialogResult.Cancel)
                        this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFilter));
                }
            }
            else
                MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        // EDIT RECORD
        protected override void xEdit()
        {
            base.xEdit();
        }

        // DELETE RECORD
        protected override void xDelete()
        {
            if (Util.IsAuthorized(m_rightTag))
            {
                base.xDelete();
                try
                {
                    if (MessageBox.Show(TFControlsLibrary.Util.StandardMessages.AreYouSureToDeleted, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The route ID comes from column 0, which is RouteID, and the row tag
                        // comes from the last column, which is TStamp in the designer's column
                        // order. Both are sent with the member ID, so reordering the columns
                        // changes what is sent.
                        string routeID = Convert.ToString(xGridView[0, xGridView.CurrentRow.Index].Value);
                        string rowTag = Convert.ToString(xGridView[(xGridView.Columns.Count - 1), xGridView.CurrentRow.Index].Value);

                        IAsyncResult r = xGeoRoutesProxy.BeginDeleteGeoRoute(routeID, rowTag, Util.MemberProfile.MemberID, null, null);
                        xSetStatus(TFControlsLibrary.Util.StandardMessages.TryDeleteing);
                        // Polls every 5 ms while DoEvents keeps the form responsive, so the wait
                        // doesn't freeze the window.
                        while (!r.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        // Errors raised by the call surface here and are handled by the catch
                        // below.
                        bool deleted = xGeoRoutesProxy.EndDeleteGeoRoute(r);

                        xSetStatus("Ready.");

                        if (deleted)
                        {
                            xSetStatus(TFControlsLibrary.Util.StandardMessages.SucDeleted);
                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.SucDeleted, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                            // Reloads the grid only after a successful delete, so the removed row
                            // disappears.
                            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFilter));
                        }
                        else
                        {
                            xSetStatus("Unable to delete Geo-Rectangular zone record.");
                            MessageBox.Show("Unable to delete Geo-Rectangular zone record.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show(string.Format("{0} {1}", TFControlsLibrary.Util.StandardMessages.UnableToDelete, x.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Logs the exception message with the local time for later diagnosis.
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToString(), TFControlsLibrary.Util.StandardMessages.UnableToSave, x.Message));
                }
            }
            else
                MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        // SEARCH RECORD
        protected override void xFilter()
        {
            base.xFilter();
            try
            {
                // When called off the UI thread, it re-queues itself on the UI thread and does
                // nothing else on this call.
                if (this.InvokeRequired)
                    this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFilter));
                else
                {
                    // Unbinds the grid first so rows from the previous search don't show while the
                    // new one runs.
                    xGridView.DataSource = null;

                    string strCriteria = "";
                    // Wraps the trimmed text in wildcards, so "12" becomes "%12%"; an empty or
                    // blank box gives "%", which asks for every route.
                    if (textBoxZoneID.Text.Trim().Length > 0)
                        strCriteria = "%" + textBoxZoneID.Text.Trim() + "%";
                    else
                        strCriteria = "%";

                    IAsyncResult r = xGeoRoutesProxy.BeginGetGeoRoutes(strCriteria, null, null);
                    xSetStatus("Searching ...");
                    xShowProcessing();
                    while (!r.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    xHideProcessing();
                    DaldaTra.GeoRoutes.GeoRoute[] geoR = xGeoRoutesProxy.EndGetGeoRoutes(r);

                    xSetStatus("Ready.");
                    // A null result and an empty array are handled alike: the total shows 0, a
                    // message appears, and the grid stays unbound.
                    if (geoR != null)
                    {
                        if (geoR.Length > 0)
                        {
                            // Binds the array directly, replacing the binding source from the
                            // designer. Columns still fill by DataPropertyName because
                            // AutoGenerateColumns is false.
                            xGridView.DataSource = geoR;
                            xLblTotalRecords.Text = "Total = " + geoR.Length;
                        }
                        else
                        {
                            xLblTotalRecords.Text = "Total = 0";
                            MessageBox.Show("No record found as per your criteria.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        xLblTotalRecords.Text = "Total = 0";
                        MessageBox.Show("No record found as per your criteria.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedLoading + " " + x.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // REFRESH RECORD
        protected override void xRefresh()
        {
            base.xRefresh();
            // Refresh reruns the search with whatever is currently in the filter box.
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFilter));
        }

        private void xGridView_DoubleClick(object sender, EventArgs e)
        {
            // Both checks guard against a double-click that has no selected data row, such as on
            // an empty grid.
            if (xGridView.CurrentRow != null)
            {
                if (xGridView.CurrentRow.Index >= 0)
                {
                    try
                    {
                        // Unlike add and delete, an unauthorized user gets no message here; the
                        // double-click does nothing.
                        if (Util.IsAuthorized(m_rightTag))
                        {
                            string routeID = Convert.ToString(xGridView[0, xGridView.CurrentRow.Index].Value);
                            using (FrmEditGeoRoute frm = new FrmEditGeoRoute(m_LanguageCode, routeID))
                            {
                                frm.ShowDialog(this);
                                GC.Collect();
                                // Reloads whatever the edit dialog returns, since its result isn't
                                // checked.
                                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFilter));
                            }
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToString(), TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, x.Message));
                    }
                }
            }
        }

        private void FrmManageGeoRoutes_Load(object sender, EventArgs e)
        {
        }

        private void FrmManageGeoRoutes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A faulted channel has already been aborted and set to null by its handler, so only a
            // channel that hasn't faulted is unsubscribed and closed here.
            if (m_GeoRoutesProxy != null)
            {
                ((ICommunicationObject)m_GeoRoutesProxy).Faulted -= new EventHandler(m_GeoRoutesProxy_Faulted);
                ((ICommunicationObject)m_GeoRoutesProxy).Close();
                m_GeoRoutesProxy = null;
            }
            GC.Collect();
        }



    }
}
