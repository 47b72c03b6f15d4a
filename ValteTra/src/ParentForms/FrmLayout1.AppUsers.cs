using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using DaldaTra.Hubs;
using DaldaTra.VehiclesManagement.Vehicles;
using DaldaTra.CustomersManagement.WebAccounts;
using Microsoft.Web.WebView2.Core;
using TFCommonLibrary.Delegates;
using ValteTra.Forms.Miscllaneous;

namespace ValteTra.Forms.ParentForms
{
    /// <summary>
    /// The handlers the designer wires (map, street view, paging, vehicle menu) and the app users
    /// of the hubs (IHubs at SignalRHubInformation/Service).
    /// </summary>
    public partial class FrmLayout1
    {
        #region App users
        /// <summary>
        /// Windows opened and not yet synchronized: each tracking window adds one, and the next
        /// SynchronizeStatus asks the hubs for their users once per window.
        /// </summary>
        protected static int m_AutoStatusSynchronizationCount;

        /// <summary>
        /// Hub users reported by the server for this window and not yet applied to the tree.
        /// </summary>
        protected List<HubUser> m_HubUsers = new List<HubUser>();

        /// <summary>
        /// Loads the app accounts into the app users tree, all offline until the hubs report them.
        /// </summary>
        protected void LoadAppUsers()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadAppUsers));
                return;
            }

            try
            {
                xSetStatus("Loading app users ...");
                xShowProcessing();
                IAsyncResult result = WebAccountsProxy.BeginGetAppAccounts(null, null);
                while (!result.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                WebAccount[] accounts = WebAccountsProxy.EndGetAppAccounts(result);

                this.treeViewAppUsers.Nodes.Clear();
                TreeNode root = this.treeViewAppUsers.Nodes.Add("App Users");
                root.ImageIndex = 0;
                root.SelectedImageIndex = 1;
                if (accounts != null)
                {
                    foreach (WebAccount account in accounts)
                    {
                        TreeNode node = root.Nodes.Add(account.WebID, string.Format("{0} ({1})", account.Name, account.WebID));
                        node.ImageIndex = 3;
                        node.SelectedImageIndex = 4;
                        node.Tag = account;
                    }
                }
                root.Expand();
                this.treeViewAppUsers.Enabled = true;
                xCountAppUsers();
                xSetStatus("Ready");
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to load app users. Make sure server is reachable.");
                Util.Log("Failed to load app users. Make sure server is reachable.", ex);
            }
            finally
            {
                if (m_WebAccountsProxy != null)
                {
                    ((System.ServiceModel.ICommunicationObject)m_WebAccountsProxy).Faulted -= new EventHandler(this.m_WebAccountsProxy_Faulted);
                    ((System.ServiceModel.ICommunicationObject)m_WebAccountsProxy).Close();
                    m_WebAccountsProxy = null;
                }
            }
            xHideProcessing();
        }

        /// <summary>
        /// Subscribes this window to the hub information pushed through OnHubInformation.
        /// </summary>
        protected void SubscribeAppEvents()
        {
            try
            {
                IAsyncResult result = HubsProxy.BeginSubscribeEvents(GetWindowID(), null, null);
                while (!result.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                HubsProxy.EndSubscribeEvents(result);
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to subscribe app events. Make sure server is reachable.");
                Util.Log("Failed to subscribe app events. Make sure server is reachable.", ex);
            }
        }

        protected void UnSubscribeAppEvents()
        {
            try
            {
                if (m_HubsProxy != null)
                {
                    IAsyncResult result = m_HubsProxy.BeginUnSubscribeEvents(GetWindowID(), null, null);
                    while (!result.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    m_HubsProxy.EndUnSubscribeEvents(result);
                    ((System.ServiceModel.ICommunicationObject)m_HubsProxy).Faulted -= new EventHandler(this.m_HubsProxy_Faulted);
                    // Aborted, not closed: on Mono closing the duplex channel after unsubscribing
                    // waits out its timeout (a minute); the channel has a factory of its own.
                    ((System.ServiceModel.ICommunicationObject)m_HubsProxy).Abort();
                    m_HubsProxy = null;
                }
            }
            catch (Exception ex)
            {
                Util.Log("Failed to unsubscribe app events.", ex);
            }
        }

        /// <summary>
        /// Asks the hubs for their users; the answer comes back through OnHubInformation.
        /// </summary>
        private void xRequestHubInformation()
        {
            try
            {
                IAsyncResult result = HubsProxy.BeginGetHubInformation(GetWindowID(), null, null);
                while (!result.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                HubsProxy.EndGetHubInformation(result);
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to synchronize app users. Make sure server is reachable.");
                Util.Log("Failed to synchronize app users. Make sure server is reachable.", ex);
            }
        }

        /// <summary>
        /// IHubsCallbackContract: the server pushes the hub users; only those of this window are
        /// kept, and the synchronization timer applies them.
        /// </summary>
        public void OnHubInformation(List<HubUser> hubUsers)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_SynchronizeStatus(OnHubInformation), hubUsers);
                return;
            }

            if (hubUsers != null)
            {
                foreach (HubUser user in hubUsers)
                {
                    if (user.WindowID == null || user.WindowID == GetWindowID())
                        m_HubUsers.Add(user);
                }
            }
        }

        /// <summary>
        /// Applies the reported hub users to the app users tree (a user is online while any of its
        /// hub connections reports status "1", joined) and, once per new window, asks the hubs for
        /// their users.
        /// </summary>
        protected void SynchronizeStatus()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(SynchronizeStatus));
                return;
            }

            try
            {
                if (m_HubUsers.Count > 0 && this.treeViewAppUsers.Nodes.Count > 0)
                {
                    TreeNode root = this.treeViewAppUsers.Nodes[0];
                    foreach (HubUser user in m_HubUsers)
                    {
                        if (string.IsNullOrEmpty(user.User))
                            continue;
                        foreach (TreeNode node in root.Nodes.Find(user.User, false))
                        {
                            node.ImageIndex = user.Status == "1" ? 2 : 3;
                        }
                    }
                    xCountAppUsers();
                }
                m_HubUsers.Clear();

                if (m_AutoStatusSynchronizationCount > 0)
                {
                    m_AutoStatusSynchronizationCount--;
                    xRequestHubInformation();
                }
            }
            catch (Exception ex)
            {
                Util.Log("Failed to synchronize status.", ex);
            }
        }

        private void xCountAppUsers()
        {
            int total = 0, online = 0;
            if (this.treeViewAppUsers.Nodes.Count > 0)
            {
                foreach (TreeNode node in this.treeViewAppUsers.Nodes[0].Nodes)
                {
                    total++;
                    if (node.ImageIndex == 2)
                        online++;
                }
            }
            this.labelTotalAppUsers.Text = string.Format("Total = {0}", total);
            this.labelOnlineAppUsers.Text = string.Format("Online = {0}", online);
            this.labelOfflineAppUsers.Text = string.Format("Offline = {0}", total - online);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new dlg_ZeroParamDelgate(LoadAppUsers));
        }

        private void synchronizeStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xRequestHubInformation();
        }

        private void applyStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SynchronizeStatus();
        }

        private void sendMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = this.treeViewAppUsers.SelectedNode;
                if (node == null || !(node.Tag is WebAccount))
                {
                    MessageBox.Show("Select an app user to send message.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                WebAccount account = (WebAccount)node.Tag;
                FrmSMS frm = new FrmSMS(m_LanguageCode, account.WebID, "", this, "app", "");
                frm.Show(this);
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to send app message.");
                Util.Log("Failed to send app message.", ex);
            }
        }
        #endregion

        #region Map and street view
        private void buttonMap_Click(object sender, EventArgs e)
        {
            try
            {
                // The query turns off the automatic sign-in in NavigationCompleted.
                string xMapURL = string.Format(@"{0}/login.aspx?autologin=no", Util.ClientSettings.MapsURL);
                webViewMapServer.Source = new Uri(xMapURL);
            }
            catch
            {
            }
        }

        private void buttonLoadMap_Click(object sender, EventArgs e)
        {
            try
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadMap));
            }
            catch
            {
            }
        }

        private void buttonLoadStreet_Click(object sender, EventArgs e)
        {
            try
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadStreet));
            }
            catch
            {
            }
        }

        private void buttonClearStreeView_Click(object sender, EventArgs e)
        {
            try
            {
                webViewStreetMap.Source = new Uri("about:blank");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Posts the member's credentials to the maps login page of the configured map server,
        /// unless the page was opened with "autologin=no" (see FrmTrackEvents).
        /// </summary>
        private void xPostMapsLogin(Microsoft.Web.WebView2.WinForms.WebView2 webView)
        {
            if (webView.Source != null
                && !webView.Source.Query.EndsWith("autologin=no", StringComparison.OrdinalIgnoreCase)
                && webView.Source.AbsolutePath.EndsWith("login.aspx", StringComparison.OrdinalIgnoreCase)
                && Uri.Compare(webView.Source, new Uri(Util.ClientSettings.MapsURL), UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0
                && webView.CoreWebView2.Settings.IsWebMessageEnabled)
            {
                string xp = "{"
                    + string.Format("\"username\": \"{0}\",", HttpUtility.JavaScriptStringEncode(Convert.ToString(Util.MemberProfile.MemberID)))
                    + string.Format("\"password\": \"{0}\"", HttpUtility.JavaScriptStringEncode(Convert.ToString(Util.MemberProfile.Password)))
                    + "}";
                webView.CoreWebView2.PostWebMessageAsString(xp);
            }
        }

        private void webViewMapServer_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                xPostMapsLogin(webViewMapServer);
            }
            catch
            {
            }
        }

        private void webViewStreetMap_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                xPostMapsLogin(webViewStreetMap);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A message from the maps page is shown in the status bar.
        /// </summary>
        private void webViewMapServer_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                xSetStatus(e.WebMessageAsJson.Replace("\"", ""));
            }
            catch
            {
            }
        }

        private void FrmLayout1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // As in FrmTrackEvents: after a minimize, the next maximize repaints the map once.
                if (this.WindowState == FormWindowState.Minimized || (this.MdiParent != null && this.MdiParent.WindowState == FormWindowState.Minimized))
                {
                    m_RefreshMap = true;
                }
                else if (this.WindowState == FormWindowState.Maximized || (this.MdiParent != null && this.MdiParent.WindowState == FormWindowState.Maximized))
                {
                    if (this.m_RefreshMap)
                    {
                        webViewMapServer.Invalidate();
                    }
                    this.m_RefreshMap = false;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Vehicles tree
        private void textBoxVehileID_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Searches the vehicle nodes (root, group, vehicle) on Return; the first
                // registration number that matches, ignoring case, is selected.
                if (e.KeyCode == Keys.Return)
                {
                    foreach (TreeNode xRoot in this.treeViewVehicles.Nodes)
                    {
                        foreach (TreeNode xGroup in xRoot.Nodes)
                        {
                            foreach (TreeNode xNode in xGroup.Nodes)
                            {
                                if (((VehicleTag)xNode.Tag).RegNo.Equals(this.textBoxVehileID.Text, StringComparison.OrdinalIgnoreCase))
                                {
                                    this.treeViewVehicles.SelectedNode = xNode;
                                    return;
                                }
                            }
                        }
                    }
                    MessageBox.Show("Unable to search vehicle. Make sure you typed vehicle name correctly", "Incorrect Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception x)
            {
                this.xSetStatus("Unable to search vehicle. Make sure you typed vehicle name correctly.");
                Util.Log("Unable to search vehicle. Make sure you typed vehicle name correctly.", x);
            }
        }

        /// <summary>
        /// Only expanded groups are refreshed (RefreshVehicleStatuses), so an expanded group gets
        /// its statuses at once.
        /// </summary>
        private void treeViewVehicles_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Level == 1)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(RefreshVehicleStatuses));
            }
        }

        /// <summary>
        /// The selected vehicle's tag, or null after a warning when no vehicle node is selected.
        /// </summary>
        private VehicleTag xSelectedVehicleTag(string warning)
        {
            TreeNode tn = treeViewVehicles.SelectedNode;
            if (tn == null || tn.Tag == null || tn.Level != 2)
            {
                MessageBox.Show(warning, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return (VehicleTag)tn.Tag;
        }

        private bool xHasRight(string right)
        {
            if (Util.MemberProfile != null && Util.MemberProfile.Rights != null && Util.MemberProfile.HashRight(right))
                return true;
            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private void toolStripMenuItemRegisterVehicle_Click(object sender, EventArgs e)
        {
            try
            {
                if (xHasRight("device-settings"))
                {
                    if (m_FrmNewVehicleWizard == null || m_FrmNewVehicleWizard.IsDisposed)
                    {
                        m_FrmNewVehicleWizard = new Vehicles.FrmNewVehicleWizard();
                    }
                    if (m_FrmNewVehicleWizard.Visible)
                        m_FrmNewVehicleWizard.Activate();
                    else
                        m_FrmNewVehicleWizard.Show(this);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to load vehicle registration. Make sure server is reachable.");
                Util.Log("Failed to load vehicle registration. Make sure server is reachable.", ex);
            }
        }

        private void toolStripMenuItemEditVehicle_Click(object sender, EventArgs e)
        {
            try
            {
                if (xHasRight("device-settings"))
                {
                    VehicleTag tag = xSelectedVehicleTag("Select a vehicle to edit.");
                    if (tag != null)
                    {
                        // The form loads the vehicle and its time stamp itself.
                        Vehicles.FrmEditVehicle frm = new Vehicles.FrmEditVehicle(m_LanguageCode, tag.VehicleID, null);
                        frm.Show(this);
                    }
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to load vehicle. Make sure server is reachable.");
                Util.Log("Failed to load vehicle. Make sure server is reachable.", ex);
            }
        }

        private void configureRoutesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (xHasRight("v-routes"))
                {
                    VehicleTag tag = xSelectedVehicleTag("Select vehicle to configure routes.");
                    if (tag != null)
                    {
                        VehicleRoutes.FrmManageVehicleRoutes frm = new VehicleRoutes.FrmManageVehicleRoutes(m_LanguageCode, tag.VehicleID, tag.RegNo);
                        frm.Show(this);
                    }
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to configure routes. Make sure server is reachable.");
                Util.Log("Failed to configure routes. Make sure server is reachable.", ex);
            }
        }

        private void toolStripMenuItemCheckVisit_Click(object sender, EventArgs e)
        {
            LoadCheckVisitForm();
        }

        private void historyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadVehicleHistoryForm();
        }

        /// <summary>
        /// The selected vehicle's maintenance notes, as a report.
        /// </summary>
        private void maintenanceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (xHasRight("device-settings"))
                {
                    VehicleTag tag = xSelectedVehicleTag("Select a vehicle to see its maintenance.");
                    if (tag != null)
                    {
                        xShowProcessing();
                        var proxy = Util.MaintenancesFactory.CreateChannel();
                        IAsyncResult result = proxy.BeginGetVehicleMaintenanceHistory(tag.VehicleID, new DateTime(2000, 1, 1), DateTime.Now.ToUniversalTime(), null, null);
                        while (!result.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        var notes = proxy.EndGetVehicleMaintenanceHistory(result);
                        ((System.ServiceModel.ICommunicationObject)proxy).Close();

                        var source = new Microsoft.Reporting.WinForms.ReportDataSource("dsMaintenanceHistory", notes);
                        var parameters = new Microsoft.Reporting.WinForms.ReportParameter[] { new Microsoft.Reporting.WinForms.ReportParameter("regno", tag.RegNo) };
                        FrmReportViewer frm = new FrmReportViewer(m_LanguageCode, "ValteTra.Reports.MaintenanceReport.rdlc", source, parameters);
                        frm.Show(this);
                    }
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to load maintenance report. Make sure server is reachable.");
                Util.Log("Failed to load maintenance report. Make sure server is reachable.", ex);
            }
            xHideProcessing();
        }
        #endregion

        #region Paging
        /// <summary>
        /// The page picked in a navigator, or 0 when its page list is empty.
        /// </summary>
        private static int xCurrentPage(BindingSource pages)
        {
            if (pages.Position < 0 && pages.Count > 0)
            {
                // A new page list can be left before its first page (Mono); moving there loads it.
                pages.Position = 0;
                return 0;
            }
            if (pages.Position < 0 || pages.Position >= pages.Count)
                return 0;
            NavItem item = pages[pages.Position] as NavItem;
            return item == null ? 0 : item.Page;
        }

        private void bsbnComplaints_PositionChanged(object sender, EventArgs e)
        {
            int page = xCurrentPage(bsbnComplaints);
            if (page == 0)
                return;
            if (m_ComplaintTypesMode == 0)
                LoadOpenedComplaintsByPage(page, m_ComplaintsPageSize);
            else if (m_ComplaintTypesMode == 1)
                LoadComplaintsByTimeByPage(page, m_ComplaintsPageSize);
            else if (m_ComplaintTypesMode == 2)
                LoadComplaintsByCustomerByPage(page, m_ComplaintsPageSize);
            else if (m_ComplaintTypesMode == 3)
                LoadComplaintsByVehicleByPage(page, m_ComplaintsPageSize);
        }

        private void bsbnAlertsHistory_PositionChanged(object sender, EventArgs e)
        {
            int page = xCurrentPage(bsbnAlertsHistory);
            if (page > 0)
                LoadAlarmsHistory(page, m_AlertsHistoryPageSize);
        }

        private void bsbnCommands_PositionChanged(object sender, EventArgs e)
        {
            int page = xCurrentPage(bsbnCommands);
            if (page > 0)
                LoadCommands(page, m_CommandsPageSize);
        }

        private void bsbnReplies_PositionChanged(object sender, EventArgs e)
        {
            int page = xCurrentPage(bsbnReplies);
            if (page > 0)
                LoadCommandReplies(page, m_RepliesPageSize);
        }

        private void bsbnSmsSent_PositionChanged(object sender, EventArgs e)
        {
            int page = xCurrentPage(bsbnSmsSent);
            if (page > 0)
                LoadSentSMS(page, m_SentSMSPageSize);
        }

        private void bsbnSmsRecieved_PositionChanged(object sender, EventArgs e)
        {
            int page = xCurrentPage(bsbnSmsRecieved);
            if (page > 0)
                LoadSMSRecieved(page, m_SMSRCVPageSize);
        }

        private void bsbnLogs_PositionChanged(object sender, EventArgs e)
        {
            int page = xCurrentPage(bsbnLogs);
            if (page > 0)
                LoadUserLogsOfTheDay(page, m_LogsPageSize);
        }
        #endregion
    }
}
