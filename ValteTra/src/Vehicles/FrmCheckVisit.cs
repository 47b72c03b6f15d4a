/*
 * Lets a user choose a point, a radius and a time window, then fetches per-vehicle visit summaries
 * near that point from a GPS history service and shows them in a grid. Coordinates can be typed,
 * pasted from the clipboard or picked in a map window, and every query reads them back from the
 * text boxes. LoadHistoryLocations fills bsHistory, which the grid and the report handlers read.
 * Replay and show-on-map only raise events, so nothing happens unless a subscriber is attached to
 * OnHistoryReplay or OnCheckVisitLocation. The service channel is created on first use and thrown
 * away when it faults, so the next use creates a fresh one.
 */
using System;
using System.Windows.Forms;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using static ValteTra.Util;
using DaldaTra.HistoryManagement;
using ValteTra.Forms.Miscllaneous;
using TFCommonLibrary.Delegates;
using System.ServiceModel;
using Microsoft.Reporting.WinForms;
using ValteTra.Forms.EventManagement;

namespace ValteTra.Forms.Vehicles
{
    public partial class FrmCheckVisit : FrmStyle1
    {
        /// <summary>
        /// Language code kept from the constructor and passed to each report viewer this form
        /// opens.
        /// </summary>
        string m_Lang;
        /// <summary>
        /// Backing field for GPSArchiveProxy; null means the next read of the property creates a
        /// new channel.
        /// </summary>
        protected IGPSHistoryAsync m_GPSArchiveProxy = null;

        public event dlg_HistoryReplay OnHistoryReplay;
        /// <summary>
        /// With no subscriber this returns silently. The start must be strictly earlier than the
        /// end, so equal times only show a warning.
        /// </summary>
        void FireHistoryReplayEvent(Int64 vehicleID, DateTime sDate, DateTime eDate)
        {
            if (OnHistoryReplay != null)
            {
                if (sDate < eDate)
                {
                    OnHistoryReplay(vehicleID, sDate, eDate);
                }
                else
                {
                    MessageBox.Show("Specify correct time limits. ", Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        public event dlg_CheckVisitLocation OnCheckVisitLocation;
        /// <summary>
        /// Uses the same rule as FireHistoryReplayEvent: the event is raised only when there is a
        /// subscriber and sDate &lt; eDate. Latitude comes before longitude here.
        /// </summary>
        void FireCheckVisitLocationEvent(DateTime sDate, DateTime eDate, string groups, double lat, double lng, double rad)
        {
            if (OnCheckVisitLocation != null)
            {
                if (sDate < eDate)
                {
                    OnCheckVisitLocation(sDate, eDate, groups, lat, lng, rad);
                }
                else
                {
                    MessageBox.Show("Invalid criteria cannot check location.",
                        Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        public FrmCheckVisit(string lang) : base(lang)
        {
            InitializeComponent();
            m_Lang = lang;
        }

        /// <summary>
        /// The channel is created on first read and its Faulted handler is attached at the same
        /// time, so any code using this property shares one channel until it faults.
        /// </summary>
        protected IGPSHistoryAsync GPSArchiveProxy
        {
            get
            {
                if (m_GPSArchiveProxy == null)
                {
                    m_GPSArchiveProxy = GPSArchiveFactory.CreateChannel();
                    m_GPSArchiveProxy.Faulted += new EventHandler(m_GPSArchiveProxy_Faulted);
                }
                return m_GPSArchiveProxy;
            }
            //factory must be abort on channel returns with some error
            //That is because once used it must be make null and create new instance
            set
            {
                m_GPSArchiveProxy = value;
            }
        }
        /// <summary>
        /// The handler is detached and the channel aborted before the field is cleared. Without the
        /// null, GPSArchiveProxy would keep handing out the faulted channel.
        /// </summary>
        protected virtual void m_GPSArchiveProxy_Faulted(object sender, EventArgs args)
        {
            m_GPSArchiveProxy.Faulted -= new EventHandler(m_GPSArchiveProxy_Faulted);
            m_GPSArchiveProxy.Abort();
            m_GPSArchiveProxy = null;
        }

        /// <summary>
        /// Runs only on the UI thread; a call from any other thread re-queues itself through
        /// BeginInvoke and returns.
        /// </summary>
        private void LoadHistoryLocations()
        {
            //If the call is from another context
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadHistoryLocations));
                return;
            }

            try
            {
                xShowProcessing();

                // Clears the grid first so old rows are not shown if the call below throws.
                bsHistory.DataSource = null;

                // Both picker values are converted to UTC. Longitude is passed before latitude,
                // then the radius cast to int (500 stays 500) and the user's groups joined by
                // commas. A text box that does not parse as a double throws and ends in the catch
                // block.
                var result = GPSArchiveProxy.BeginGetVisitSummary(dateTimePickerStartDate.Value.ToUniversalTime(), 
                            dateTimePickerEndDate.Value.ToUniversalTime(), Double.Parse(textBoxLongitude.Text), Double.Parse(textBoxLatitude.Text), 
                            (int)numericUpDownArea.Value, Util.Util.MemberProfile.GetGroupsSepratedByComma(), null, null);

                xShowProcessing();

                // Polls the asynchronous call instead of blocking on it. DoEvents keeps the form
                // painting and responding while it waits, and the 5 ms sleep stops the loop
                // spinning the CPU.
                while (!result.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                VisitSummary[] vs = GPSArchiveProxy.EndGetVisitSummary(result);

                bsHistory.DataSource = vs;

                // An empty array still binds and leaves an empty grid; the status line tells the
                // user nothing matched.
                if (vs.Length == 0)
                {
                    xSetStatus("No record(s) found.");
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to load history. " + ex.Message);
                Util.Util.Log("Failed to load history.", ex);
                MessageBox.Show("Failed to load history locations. " + ex.Message, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and failure alike, so the processing indicator never stays on.
                xHideProcessing();
            }
        }

        private void buttonLoadHistory_Click(object sender, EventArgs e)
        {
            // Queues the load to run after this click handler returns instead of running it inside
            // the click.
            this.BeginInvoke(new dlg_ZeroParamDelgate(LoadHistoryLocations));
        }

        private void PlayHistory()
        {
            // Column 0 is the VehicleID column as ordered in the grid. With no current row,
            // CurrentRow is null and this line throws, so callers wrap it in try/catch. Unlike the
            // load, the dates are passed as local times.
            if (dataGridViewHistory.CurrentRow.Index >= 0)
            {
                Int64 vehicleID = Convert.ToInt64(dataGridViewHistory[0, dataGridViewHistory.CurrentRow.Index].Value);
                FireHistoryReplayEvent(vehicleID, dateTimePickerStartDate.Value, dateTimePickerEndDate.Value);
            }
        }

        private void dataGridViewHistory_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                PlayHistory();
            }
            catch (Exception ex)
            {
                xSetStatus(ex.Message);
                Util.Util.Log(ex.Message, ex);
            }
        }

        private void FrmCheckVisit_Load(object sender, EventArgs e)
        {
            // The window defaults to today from 00:00:00 to 23:59:59, so the start < end check
            // passes until the user changes it.
            dateTimePickerStartDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dateTimePickerEndDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
        }

        /// <summary>
        /// Builds a viewer for the GPS history report, binding bsHistory as dataset "dsGPSHistory".
        /// It does nothing when no data has been loaded.
        /// </summary>
        private void buttonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                if (bsHistory.DataSource != null)
                {
                    xShowProcessing();
                    ReportDataSource ds = new ReportDataSource("dsGPSHistory", bsHistory);
                    FrmReportViewer frm = new FrmReportViewer(m_Lang, "ValteTra.Reports.GPSHistoryReport.rdlc", ds);
                    frm.Show(this);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to generate report. " + ex.Message);
                Util.Util.Log("Failed to generate report.", ex);
            }
            // Placed after the try/catch, so it runs even when nothing was shown or the viewer
            // failed to open.
            xHideProcessing();
        }

        private void buttonRoute_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception, including the null CurrentRow case, is swallowed here without a
                // status message.
                PlayHistory();
            }
            catch { }
        }

        private void buttonScanClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                string st = Clipboard.GetText();
                // Text of 30 characters or more is ignored silently. Shorter text must hold
                // exactly two comma-separated numbers, latitude then longitude.
                if (st.Length < 30)
                {
                    string[] tokens = st.Trim().Split(new char[] { ',' });
                    if (tokens.Length == 2)
                    {
                        // For example, "6.5, 80.25" splits into "6.5" and " 80.25". The default
                        // double.Parse allows the leading space and uses the current culture, and
                        // each value is rewritten with at most 8 decimals.
                        textBoxLatitude.Text = double.Parse(tokens[0]).ToString("0.########");
                        textBoxLongitude.Text = double.Parse(tokens[1]).ToString("0.########");
                    }
                    else
                    {
                        MessageBox.Show("Invalid tokens.", Util.Util.DefaultMsgBoxCaption, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}",
                             DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The map window is not modal. Its EventCoordinates callback writes both
                // coordinate text boxes, and they can be overwritten later.
                FrmMap frmMap = new FrmMap(m_LanguageCode);
                frmMap.EventCoordinates += Frm_EventCoordinates;
                frmMap.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}",
                             DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
            }
        }

        private void Frm_EventCoordinates(string latitude, string longitude)
        {
            textBoxLatitude.Text = latitude;
            textBoxLongitude.Text = longitude;
        }

        private void buttonGoogleMaps_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the map site through the shell's default handler, normally the browser. A
                // failure to launch is caught below.
                System.Diagnostics.Process.Start("http://maps.google.com");
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}",
                             DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
            }
        }

        private void buttonShowOnMap_Click(object sender, EventArgs e)
        {
            try
            {
                // Both text boxes are parsed here, so a bad coordinate shows the generic error
                // instead of the criteria warning. The radius goes through unchanged as a double.
                FireCheckVisitLocationEvent(dateTimePickerStartDate.Value, dateTimePickerEndDate.Value, Util.Util.MemberProfile.GetGroupsSepratedByComma(),
                    double.Parse(textBoxLatitude.Text), double.Parse(textBoxLongitude.Text), (double)numericUpDownArea.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}",
                             DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
            }
        }

        private void buttonReport_Click(object sender, EventArgs e)
        {
             try
            {
                if (bsHistory.DataSource != null)
                {
                    xShowProcessing();
                    // The dataset name must match the one declared in the RDLC file, or the report
                    // will not bind its rows.
                    ReportDataSource ds = new ReportDataSource("dsVisitSummary", bsHistory);

                    ReportParameter rptname = new ReportParameter("rptname", textBoxReportTitle.Text);
                    // The dates are formatted in local time with a month abbreviation, for example
                    // 2024-Mar-05 00:00:00. The coordinates and radius are passed as plain text,
                    // so the report shows exactly what is in the boxes.
                    ReportParameter fromtime = new ReportParameter("fromtime", dateTimePickerStartDate.Value.ToString("yyyy-MMM-dd HH:mm:ss"));
                    ReportParameter totime = new ReportParameter("totime", dateTimePickerEndDate.Value.ToString("yyyy-MMM-dd HH:mm:ss"));
                    ReportParameter lat = new ReportParameter("lat", this.textBoxLatitude.Text);
                    ReportParameter lng = new ReportParameter("lng", this.textBoxLongitude.Text);
                    ReportParameter rad = new ReportParameter("rad", this.numericUpDownArea.Value.ToString());

                    ReportParameter[] ps = new ReportParameter[] { rptname, fromtime, totime, lat, lng, rad };

                    FrmReportViewer frm = new FrmReportViewer(m_Lang, "ValteTra.Reports.VisitHistoryReport.rdlc", ds, ps);
                    frm.Show(this);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to generate report. " + ex.Message);
                Util.Util.Log("Failed to generate report.", ex);
            }
            // Always runs, even when no data was loaded and the indicator was never shown.
            xHideProcessing();
        }
    }
}
