/*
 * Runs a vehicle scan for one event, shows the results in a grid, and lets the user register a
 * chosen vehicle with that event. The constructor needs a logged-in member profile and stores the
 * event id. Form load and the Scan button both queue ScanVehicles through BeginInvoke; it starts
 * the service call and keeps the UI responsive until the call completes, then binds the returned
 * array. Double-clicking a row header registers that vehicle and queues a rescan. Both service
 * channels are created on first use and dropped on fault, so the next use builds a new one.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;

using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;
using DaldaTra.EventManagement;

namespace ValteTra.Forms.EventManagement
{
    public partial class FrmVehicleScanner : FrmStyle1
    {
        private Guid m_EventUID;
        private string m_EventTitle;

        /// <summary>
        /// Both proxies stay null until their getter first runs, and their fault handlers set them
        /// back to null.
        /// </summary>
        private IEventsAsync m_EventsProxy = null;
        private IEventUnitsAsync m_EventUnitsProxy = null;
        
        public FrmVehicleScanner(string lang, Guid eventUID, string eventTitle)
            : base(lang)
        {
            // Without a member profile the form is never built, because the constructor throws.
            if (Util.Util.MemberProfile != null)
            {
                try
                {
                    // An unrecognised culture name throws inside this try and is ignored, so the
                    // thread keeps its previous UI culture and m_LanguageCode stays unchanged.
                    if (lang != null)
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
                        m_LanguageCode = lang;
                    }
                }
                catch
                {
                }

                // This runs after the culture switch, so the ApplyResources calls in
                // InitializeComponent load resources for the chosen language.
                InitializeComponent();

                m_EventUID = eventUID;
                m_EventTitle = eventTitle;
            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }

        private IEventsAsync xEventsProxy
        {
            get
            {
                if (m_EventsProxy == null)
                {
                    // The Faulted handler is attached once for each new channel, when the channel
                    // is created.
                    m_EventsProxy = Util.Util.EventsFactory.CreateChannel();
                    ((ICommunicationObject)m_EventsProxy).Faulted += new EventHandler(m_EventsProxy_Faulted);
                }

                return m_EventsProxy;
            }
        }

        void m_EventsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            // Clearing the field after Abort makes the next xEventsProxy access open a fresh
            // channel.
            m_EventsProxy = null;
        }

        private IEventUnitsAsync xEventUnitsProxy
        {
            get
            {
                if (m_EventUnitsProxy == null)
                {
                    m_EventUnitsProxy = Util.Util.EventUnitsFactory.CreateChannel();
                    ((ICommunicationObject)m_EventUnitsProxy).Faulted += new EventHandler(m_EventUnitsProxy_Faulted);
                }

                return m_EventUnitsProxy;
            }
        }

        void m_EventUnitsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            // Same reset as for the events channel, so xEventUnitsProxy rebuilds on next use.
            m_EventUnitsProxy = null;
        }

        private void ScanVehicles()
        {
            try
            {
                // A call from another thread is re-queued onto the UI thread, because it updates
                // the binding source and controls.
                if (InvokeRequired)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ScanVehicles));
                }
                else
                {
                    // Clearing the binding first empties the grid while the scan runs.
                    bsScannedVehicles.DataSource = null;
                    // The spinner value (default 10) is cast to int and sent as the result count.
                    IAsyncResult result = xEventsProxy.BeginScanEventVehicles(m_EventUID, Util.Util.MemberProfile.MemberID, (int)numericUpDownTop.Value, null, null);

                    xSetStatus("Scanning ...");
                    xShowProcessing();

                    // Polling with DoEvents lets the form keep repainting while the asynchronous
                    // request is pending.
                    while (!result.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    xHideProcessing();

                    // Errors from the service call come out of this End call and are reported by
                    // the catch below.
                    ScannedVehicle[] data = xEventsProxy.EndScanEventVehicles(result);
                    xSetStatus("Ready.");
                    
                    // A null result and an empty array both show Total = 0 and the same message.
                    if(data != null)
                    {
                        if(data.Length != 0)
                        {
                            bsScannedVehicles.DataSource = data;
                            labelTotal.Text = "Total = " + data.Length.ToString(); 
                        }
                        else
                        {
                            labelTotal.Text = "Total = 0";
                            MessageBox.Show("No record found as per your criteria.", Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                        }
                    }
                    else 
                    {
                        labelTotal.Text = "Total = 0";
                        MessageBox.Show("No record found as per your criteria.", Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedLoading, ex.Message), Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonScan_Click(object sender, EventArgs e)
        {
            // Queuing the scan lets the click handler return before the service call starts.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ScanVehicles));
        }

        private void FrmVehicleScanner_Load(object sender, EventArgs e)
        {
            xSetStatus("Initializing ...");
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ScanVehicles));
            // The scan is only queued at this point, so this status appears first and ScanVehicles
            // then sets its own status.
            xSetStatus("Ready.");

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void xGridView_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The cast relies on ScanVehicles having bound a ScannedVehicle array.
                if (bsScannedVehicles.DataSource != null && ((ScannedVehicle[])bsScannedVehicles.DataSource).Length > 0 && xGridView.CurrentRow.Index >= 0)
                {
                    // Cells 1 and 2 are the VehicleID and RegNo columns, following the column
                    // order set in InitializeComponent.
                    long vehicleID = (long)xGridView.CurrentRow.Cells[1].Value;
                    string regNo = (string)xGridView.CurrentRow.Cells[2].Value;

                    if(MessageBox.Show(StandardMessages.AreyouSureToPerform, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        xShowProcessing();
                        xSetStatus("Assigning vehicle to event...");

                        IAsyncResult result = xEventUnitsProxy.BeginRegisterEventVehicle(m_EventUID, vehicleID, false, Util.Util.MemberProfile.MemberID, null, null);

                        while(!result.IsCompleted)
                        {
                            System.Threading.Thread.Sleep(10);
                            Application.DoEvents();
                        }

                        if (xEventUnitsProxy.EndRegisterEventVehicle(result))
                        {
                            MessageBox.Show(StandardMessages.SavedSuccessfully, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(StandardMessages.UnableToSave, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // The list is scanned again after every registration attempt, whether or
                        // not it saved.
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ScanVehicles));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.ErrorOccured, ex.Message), Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        

    }

}
