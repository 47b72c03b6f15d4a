using System;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using DaldaTra.HistoryManagement;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;

namespace ValteTra.Forms.Vehicles
{
    /// <summary>
    /// A vehicle's GPS history between two times (GPSWeeklyHistory.GetVehicleHistoryBetween).
    /// Double-clicking a row reports its location (OnHistorySelection); Replay asks the tracking
    /// window to replay the period on the map (OnHistoryReplay).
    /// </summary>
    public class FrmHistory : FrmStyle1
    {
        public event dlg_HistoryLocation OnHistorySelection;
        public event dlg_HistoryReplay OnHistoryReplay;

        private readonly long m_VehicleID;
        private readonly string m_RegNo;
        private Panel panelCriteria;
        private DateTimePicker dateTimePickerStartDate;
        private DateTimePicker dateTimePickerEndDate;
        private Button buttonLoad;
        private Button buttonReplay;
        private DataGridView dataGridViewHistory;

        public FrmHistory(string lang, long vehicleID, string regNo) : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();
            m_VehicleID = vehicleID;
            m_RegNo = regNo;
            xLblFormTitle.Text = "History of " + regNo;
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            IGPSHistoryAsync proxy = null;
            try
            {
                xShowProcessing();
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "history"));
                dataGridViewHistory.DataSource = null;
                proxy = Util.GPSWeeklyHistoryFactory.CreateChannel();
                IAsyncResult ar = proxy.BeginGetVehicleHistoryBetween(m_VehicleID, dateTimePickerStartDate.Value.ToUniversalTime(), dateTimePickerEndDate.Value.ToUniversalTime(), false, null, null);
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                GPSHistory[] history = proxy.EndGetVehicleHistoryBetween(ar);
                dataGridViewHistory.DataSource = history;
                xSetStatus(string.Format(StandardMessages.TotalRecords, history == null ? 0 : history.Length));
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "history"));
                Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "history"), ex);
            }
            finally
            {
                xHideProcessing();
                try { if (proxy != null) ((ICommunicationObject)proxy).Close(); } catch { }
            }
        }

        private void buttonReplay_Click(object sender, EventArgs e)
        {
            if (OnHistoryReplay != null)
                OnHistoryReplay(m_VehicleID, dateTimePickerStartDate.Value, dateTimePickerEndDate.Value);
        }

        private void dataGridViewHistory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || OnHistorySelection == null)
                return;
            GPSHistory row = dataGridViewHistory.Rows[e.RowIndex].DataBoundItem as GPSHistory;
            if (row != null)
                OnHistorySelection(m_VehicleID, m_RegNo, row.Latitude, row.Longitude);
        }

        private void InitializeComponent()
        {
            panelCriteria = new Panel();
            dateTimePickerStartDate = new DateTimePicker();
            dateTimePickerEndDate = new DateTimePicker();
            buttonLoad = new Button();
            buttonReplay = new Button();
            dataGridViewHistory = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewHistory)).BeginInit();
            SuspendLayout();
            dateTimePickerStartDate.CustomFormat = "dd-MMM-yyyy HH:mm";
            dateTimePickerStartDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerStartDate.Location = new Point(8, 8);
            dateTimePickerStartDate.Size = new Size(150, 20);
            dateTimePickerStartDate.Value = DateTime.Today;
            dateTimePickerEndDate.CustomFormat = "dd-MMM-yyyy HH:mm";
            dateTimePickerEndDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerEndDate.Location = new Point(166, 8);
            dateTimePickerEndDate.Size = new Size(150, 20);
            buttonLoad.Location = new Point(324, 6);
            buttonLoad.Size = new Size(75, 25);
            buttonLoad.Text = "Load";
            buttonLoad.Click += new EventHandler(buttonLoad_Click);
            buttonReplay.Location = new Point(405, 6);
            buttonReplay.Size = new Size(75, 25);
            buttonReplay.Text = "Replay";
            buttonReplay.Click += new EventHandler(buttonReplay_Click);
            panelCriteria.Dock = DockStyle.Top;
            panelCriteria.Height = 38;
            panelCriteria.Controls.Add(dateTimePickerStartDate);
            panelCriteria.Controls.Add(dateTimePickerEndDate);
            panelCriteria.Controls.Add(buttonLoad);
            panelCriteria.Controls.Add(buttonReplay);
            dataGridViewHistory.AllowUserToAddRows = false;
            dataGridViewHistory.AllowUserToDeleteRows = false;
            dataGridViewHistory.Dock = DockStyle.Fill;
            dataGridViewHistory.Name = "dataGridViewHistory";
            dataGridViewHistory.ReadOnly = true;
            dataGridViewHistory.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewHistory_CellDoubleClick);
            xPnlFill.Controls.Add(dataGridViewHistory);
            xPnlFill.Controls.Add(panelCriteria);
            ClientSize = new Size(640, 420);
            Name = "FrmHistory";
            Text = "Vehicle History";
            ((System.ComponentModel.ISupportInitialize)(dataGridViewHistory)).EndInit();
            ResumeLayout(false);
        }
    }
}
