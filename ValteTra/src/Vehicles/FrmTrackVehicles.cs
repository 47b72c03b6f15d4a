/*
 * Runs the vehicle tracking screen, starting its timers, lists and subscriptions on load and
 * stopping them on close. Each step is posted to the UI message queue with BeginInvoke, so the
 * steps run one after another in posting order. Load waits only for LoadMap, while closing waits
 * for each timer stop in turn, pumping messages with DoEvents as it waits.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ValteTra.Forms.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra.Hubs;

namespace ValteTra.Forms.Vehicles
{
    public class FrmTrackVehicles : FrmLayout1, IHubsCallbackContract
    {
        public FrmTrackVehicles()
        {
            if (Util.MemberProfile == null) throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();

            // Each instance gets a fresh GUID as m_WindowID, and each construction increments
            // m_AutoStatusSynchronizationCount.
            m_WindowID = System.Guid.NewGuid().ToString();
            m_AutoStatusSynchronizationCount++;
        }

        private void FrmTrackVehicles_Load(object sender, EventArgs e)
        {
            // Eleven setup steps are queued without waiting; since queued calls run in order, they
            // have all run by the time LoadMap below completes.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStartServerTimer));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadMemberGroupsList));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadAppUsers));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(SubscribeAppEvents));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStartAlarmsTimer));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartSynchronizationTimer));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartDashboardTimer));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartSMSAlertsTimer));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartGPRSAlertsTimer));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartAutoRefreshStatusTimer));
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(FillMapViewTypes));
            IAsyncResult ar = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadMap));
            // Pumps the queue with DoEvents and sleeps 5 ms per pass until LoadMap is done, then
            // EndInvoke finishes the call.
            while (!ar.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            EndInvoke(ar);
        }

        private void FrmTrackVehicles_FormClosing(object sender, FormClosingEventArgs e)
        {
            // UnSubscribeAppEvents is queued with no wait of its own; it runs before
            // StopSynchronizationTimer, whose completion the next loop waits on.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(UnSubscribeAppEvents));

            IAsyncResult ar = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StopSynchronizationTimer));
            while (!ar.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
            EndInvoke(ar);

            IAsyncResult ar5 = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StopAutoRefreshStatusTimer));
            while (!ar5.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
            EndInvoke(ar5);
            // The SMS and GPRS alert timers are stopped directly on this thread, after the
            // auto-refresh stop has completed.
            StopSMSAlertsTimer();
            StopGPRSAlertsTimer();

            IAsyncResult ar2 = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StopDashboardTimer));
            while (!ar2.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
            EndInvoke(ar2);

            IAsyncResult ar3 = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStopAlarmsTimer));
            while (!ar3.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
            EndInvoke(ar3);
            
            // The server timer, started first on load, is stopped last.
            IAsyncResult ar4 = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStopServerTimer));
            while (!ar4.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
            EndInvoke(ar4);
        }        

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only resizes inherited controls and sets the form's icon, title and client size, then
        /// hooks the Load and FormClosing handlers that drive startup and shutdown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTrackVehicles));
            this.tabControlVehicles.SuspendLayout();
            this.tabPageVehicles.SuspendLayout();
            this.panelFillContentBody.SuspendLayout();
            this.tabControlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlVehicles
            // 
            this.tabControlVehicles.Size = new System.Drawing.Size(230, 347);
            // 
            // panelFillContentBody
            // 
            this.panelFillContentBody.Size = new System.Drawing.Size(682, 339);
            // 
            // tabControlContent
            // 
            this.tabControlContent.Size = new System.Drawing.Size(682, 339);
            // 
            // tabControlStatistics
            // 
            this.tabControlStatistics.Size = new System.Drawing.Size(915, 160);
            // 
            // treeViewVehicles
            // 
            this.treeViewVehicles.LineColor = System.Drawing.Color.Black;
            // 
            // tabPageMainMap
            // 
            this.tabPageMainMap.Size = new System.Drawing.Size(674, 311);
            // 
            // tabPageOptionalMap
            // 
            this.tabPageOptionalMap.Size = new System.Drawing.Size(674, 311);
            // 
            // FrmTrackVehicles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(915, 586);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTrackVehicles";
            this.Text = "Vehicle Tracking Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTrackVehicles_FormClosing);
            this.Load += new System.EventHandler(this.FrmTrackVehicles_Load);
            this.tabControlVehicles.ResumeLayout(false);
            this.tabPageVehicles.ResumeLayout(false);
            this.panelFillContentBody.ResumeLayout(false);
            this.tabControlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
