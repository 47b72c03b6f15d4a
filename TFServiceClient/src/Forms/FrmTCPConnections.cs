using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;

using TFServerInterface;
using TFServerInterface.TCPSessions;

namespace TFServiceClient.Forms
{
    public partial class FrmTCPConnections : Form, ISubscriberEventsContract
    {
        public FrmTCPConnections()
        {
            InitializeComponent();
        }

        private void xShowProcessing(bool show)
        {
            if (this.InvokeRequired)
            {
                // Re-posts the call to the UI thread and returns, so the picture box is only
                // touched on the thread that owns it.
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_SingleBoolParamDelegate(xShowProcessing), new object[] { show });
                return;
            }
            else
            {
                this.xPicBoxProcessing.Visible = show;
            }
        }

        /// <summary>
        /// Loads the live TCP connections from the server and updates the UI elements accordingly.
        /// </summary>
        private void LoadTCPConnections()
        {
            LiveSession[] sessions = null;
            // Cleared before the call, so a failed load leaves the grid empty rather than showing
            // the previous rows.
            bsLiveSessions.DataSource = null;
            // Disabled while the call runs so DoEvents cannot start a second load from a Refresh
            // click; the finally block re-enables it even after a failure.
            xBtnRefresh.Enabled = false;
            try
            {
                IAsyncResult xReportCookie = ServerProxy.BeginGetTCPConnections(null, null);
                xShowProcessing(true);

                // No callback is passed, so completion is polled here. DoEvents keeps the dialog
                // painting and taking input while the call runs.
                while (!xReportCookie.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents(); // Windows Requirement
                    Thread.Sleep(0);
                }

                xShowProcessing(false);

                // The End call rethrows any error from the server call, which the catch below
                // reports.
                sessions = ServerProxy.EndGetTCPConnections(xReportCookie);
                if (sessions != null)
                {
                    // A null result and an empty array both show zero counts and leave the grid
                    // unbound.
                    if (sessions.Length > 0)
                    {
                        // Bind the grid to the retrieved sessions

                        bsLiveSessions.DataSource = sessions;

                        int xAliveSessions = 0;
                        int xClosedSessions = 0;

                        for (int i = 0; i < sessions.Length; i++)
                        {
                            // Every status other than "alive", in any letter case, counts as
                            // closed. For example, "alive", "ALIVE" and "closed" give 2 alive and
                            // 1 closed.
                            if (sessions[i].Status.Equals("alive", StringComparison.OrdinalIgnoreCase))
                            {
                                xAliveSessions++;
                            }
                            else
                            {
                                xClosedSessions++;
                            }
                        }

                        xLblStatus.Text = String.Format("Total Connections = {0}  -  Alive Connections = {1}  -  Closed Connections = {2}", sessions.Length, xAliveSessions, xClosedSessions);
                    }
                    else
                    {
                        xLblStatus.Text = "Total Connections = 0  -  Alive Connections = 0  -  Closed Connections = 0";
                    }
                }
                else
                {
                    xLblStatus.Text = "Total Connections = 0  -  Alive Connections = 0  -  Closed Connections = 0";
                }
            }
            catch (Exception exc)
            {
                // A general message is shown first, then the exception text in a second box.
                MessageBox.Show("Unable to load TCP connections.", TFServiceClient.Util.AppDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(exc.Message, TFServiceClient.Util.AppDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                xBtnRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// Implements the load event for the form. Resets the connection counters in the status label.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmTCPConnections_Load(object sender, EventArgs e)
        {
            xLblStatus.Text = "Total Connections = 0  -  Alive Connections = 0  -  Closed Connections = 0";
        }

        /// <summary>
        /// Wiring for the Refresh button click event.
        /// Retrieved the session data and loads the datagrid view with the information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xBtnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                LoadTCPConnections();
            }
            catch
            {
                // -- Error has already been reported to the user by within the called method.
            }
        }

        private void xBtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Get event of new message from the TRK_FVR Service...
        /// but this form does not require it.... Implementation skipped...
        /// </summary>
        /// <param name="message"></param>
        /// <param name="msgTarget"></param>
        /// <param name="msgType"></param>
        public void OnMessageReporting(string message, TFServerInterface.MessageTarget msgTarget, TFServerInterface.MessageType msgType)
        {
            
        }

        public void OnStatusReporting(DateTime startingTime, int cpu, int processThreads, long memory, int workerThreads, int maxWorkerThreads, int ioThreads, int maxIOThreads, long tcpNmeas, long udpNmeas, long smsNmea, bool tcpStatus, bool udpStatus, bool serialStatus)
        {
            // This Client does not require so, no need to implement it.
        }

        public void OnServerShutdown()
        {
            // Ignore... Client Applications will automatically know of server shutdown on exceptions....
        }
    }
}
