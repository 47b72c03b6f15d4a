/*
 * A dialog for editing a maintenance threshold, a next-maintenance value and the set of allowed
 * alert IDs, which the caller reads back through the read-only properties. The constructor only
 * stores the incoming values. On Load the form starts a one-second status timer and queues
 * LoadAlerts, which copies the values into the controls and the grid's dataset. Apply rebuilds all
 * three values from the controls and the grid's Allowed column. SetStatus shows a message that the
 * timer resets to "Ready." once more than five seconds have passed, and closing the form stops the
 * timer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using TFCommonLibrary.Delegates;
using DaldaTra;
using DaldaTra.AlarmsManagement;


namespace ValteTra.Forms.Vehicles
{
    public class FrmAlerts : Form
    {
        /// <summary>
        /// Created on first start and set back to null on stop; its Elapsed handler is the only
        /// reader of the refresh fields below.
        /// </summary>
        private System.Timers.Timer m_TmrStatusReporter = null;
        /// <summary>
        /// True while a message other than "Ready." is shown, so the timer knows a reset is
        /// pending.
        /// </summary>
        private bool			    m_RefreshStatus = false;
        private const int		    m_RefreshingPeriodInSecs = 5;
        /// <summary>
        /// When the current non-Ready message was set; the five-second countdown is measured from
        /// here.
        /// </summary>
        private DateTime		    m_StatusTime = DateTime.Now;
        private long                m_MaintenanceThreshold = 0;
        private long                m_NextMaintenanceAlert = 0;
        /// <summary>
        /// Comma-separated alert IDs; after Apply each allowed ID carries a trailing comma, e.g.
        /// IDs 3 and 7 give "3,7,".
        /// </summary>
        private string              m_Alerts = string.Empty;
        private IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Panel panelBottom;
        private Button buttonApply;
        private Button buttonClose;
        private Panel panelTop;
        private Panel panelFill;
        private NumericUpDown numericUpDownThreshold;
        private Label label1;
        private DsAlertsList dsAlertsList1;
        protected DataGridView xGridView;
        private NumericUpDown numericUpDownNext;
        private CheckBox checkBoxMaintenanceAlert;
        private DataGridViewTextBoxColumn alertIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn alertNameDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn allowedDataGridViewCheckBoxColumn;

        /// <summary>
        /// The properties return these arguments unchanged unless Apply is clicked.
        /// </summary>
        public FrmAlerts(string alerts, long maintenanceThreshold, long maintenanceAlert)
        {
            InitializeComponent();
            m_Alerts = alerts;
            m_MaintenanceThreshold = maintenanceThreshold;
            m_NextMaintenanceAlert = maintenanceAlert;
        }

        #region Server Timer Methods

        private void StartServerTimer()
        {
            try
            {
                if (m_TmrStatusReporter == null)
                    m_TmrStatusReporter = new System.Timers.Timer(1000);
                // StopServerTimer detaches with a new delegate for the same method, which still
                // removes this one because delegates to the same target and method compare equal.
                m_TmrStatusReporter.Elapsed += new ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                m_TmrStatusReporter.Start();
            }
            catch
            {
                SetStatus("Unable to start status reporter.");
            }
        }

        private void m_TmrStatusReporter_Elapsed(object source, ElapsedEventArgs e)
        {
            if (m_RefreshStatus)
            {
                TimeSpan elapseTime = DateTime.Now - m_StatusTime;
                // Days are left out of the total; 0:00:06 gives 6, which is past the 5-second
                // period and resets the status, while exactly 5 does not.
                int seconds = (elapseTime.Hours * 60 * 60) + (elapseTime.Minutes * 60) + elapseTime.Seconds;
                if (seconds > m_RefreshingPeriodInSecs)
                    SetStatus("Ready.");
            }
        }

        private void StopServerTimer()
        {
            try
            {
                if (m_TmrStatusReporter != null)
                {
                    m_TmrStatusReporter.Elapsed -= new ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                    m_TmrStatusReporter.Stop();
                    // Nulling the field lets a later start create a fresh timer instead of reusing
                    // a stopped one.
                    m_TmrStatusReporter = null;
                }
            }
            catch
            {
                SetStatus("Unable to stop status reporter.");
            }
        }

        #endregion

        #region Support Methods

        private void SetStatus(object status)
        {
            // Timer events arrive off the UI thread, so the call is posted to the form's thread
            // and this invocation returns at once.
            if (this.InvokeRequired)
            {
                object[] param = new object[1];
                param[0] = status;
                this.BeginInvoke(new dlg_SingleParamDelegate(SetStatus), param);
                return;
            }
            toolStripStatusLabel1.Text = (string)status;
            // The comparison ignores case, and a "Ready." message ends the countdown; any other
            // text restarts it.
            if (((string)status).ToUpper().Equals("READY."))
                m_RefreshStatus = false;
            else
            {
                m_RefreshStatus = true;
                m_StatusTime = DateTime.Now;
            }
        }

        #endregion

        #region Properties

        public string Alerts
        {
            get { return m_Alerts; }
        }

        public long MaintenanceThreshold
        {
            get { return m_MaintenanceThreshold; }
        }

        public long NextMaintenanceAlert
        {
            get { return m_NextMaintenanceAlert; }
        }

        public bool EnableMaintenaceDetail
        {
            get { return panelTop.Visible; }
            set { panelTop.Visible = value; }
        }

        #endregion

        #region Data Management

        private void LoadAlerts()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadAlerts));
                return;
            }
            // NumericUpDown rejects values outside its Minimum–Maximum range, and the threshold
            // control's maximum is 5000.
            numericUpDownThreshold.Value = m_MaintenanceThreshold;
            numericUpDownNext.Value = m_NextMaintenanceAlert;
            // AcceptChanges marks the merged rows as unchanged.
            dsAlertsList1.Merge(Util.GetCriticalAlertsDataset(m_Alerts));
            dsAlertsList1.AcceptChanges();
        }
        #endregion

        #region Buttons Events

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // The fields are overwritten only here, so closing without Apply leaves the
            // constructor values in the properties.
            m_MaintenanceThreshold = Convert.ToInt64(numericUpDownThreshold.Value);
            m_NextMaintenanceAlert = Convert.ToInt64(numericUpDownNext.Value);
            m_Alerts = string.Empty;

            // The list is rebuilt from scratch, and only rows whose Allowed value converts to true
            // are added, in row order.
            for (int i = 0; i < dsAlertsList1.AlertsList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dsAlertsList1.AlertsList.Rows[i]["Allowed"]))
                    m_Alerts += dsAlertsList1.AlertsList.Rows[i]["AlertID"] + ",";
            }
        }
        #endregion

        #region Form Events

        private void FrmAlerts_Load(object sender, EventArgs e)
        {
            StartServerTimer();
            // Queuing the load lets the Load handler return before the controls are filled.
            this.BeginInvoke(new dlg_ZeroParamDelgate(LoadAlerts));
        }

        private void FrmAlerts_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                StopServerTimer();
            }
            catch
            {
            }
        }

        private void checkBoxMaintenanceAlert_CheckedChanged(object sender, EventArgs e)
        {
            // This only controls whether the field can be edited; Apply reads numericUpDownNext
            // whether or not the box is checked.
            if (checkBoxMaintenanceAlert.Checked)
                numericUpDownNext.Enabled = true;
            else
                numericUpDownNext.Enabled = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlerts));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            panelBottom = new Panel();
            buttonClose = new Button();
            buttonApply = new Button();
            panelTop = new Panel();
            checkBoxMaintenanceAlert = new CheckBox();
            numericUpDownNext = new NumericUpDown();
            numericUpDownThreshold = new NumericUpDown();
            label1 = new Label();
            panelFill = new Panel();
            xGridView = new DataGridView();
            alertIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            alertNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            allowedDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            dsAlertsList1 = new DsAlertsList();
            statusStrip1.SuspendLayout();
            panelBottom.SuspendLayout();
            panelTop.SuspendLayout();
            ((ISupportInitialize)(numericUpDownNext)).BeginInit();
            ((ISupportInitialize)(numericUpDownThreshold)).BeginInit();
            panelFill.SuspendLayout();
            ((ISupportInitialize)(xGridView)).BeginInit();
            ((ISupportInitialize)(dsAlertsList1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1});
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // panelBottom
            // 
            panelBottom.Controls.Add(buttonClose);
            panelBottom.Controls.Add(buttonApply);
            resources.ApplyResources(panelBottom, "panelBottom");
            panelBottom.Name = "panelBottom";
            // 
            // buttonClose
            // 
            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Name = "buttonClose";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new System.EventHandler(buttonClose_Click);
            // 
            // buttonApply
            // 
            buttonApply.DialogResult = DialogResult.OK;
            resources.ApplyResources(buttonApply, "buttonApply");
            buttonApply.Name = "buttonApply";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += new System.EventHandler(buttonApply_Click);
            // 
            // panelTop
            // 
            panelTop.Controls.Add(checkBoxMaintenanceAlert);
            panelTop.Controls.Add(numericUpDownNext);
            panelTop.Controls.Add(numericUpDownThreshold);
            panelTop.Controls.Add(label1);
            resources.ApplyResources(panelTop, "panelTop");
            panelTop.Name = "panelTop";
            // 
            // checkBoxMaintenanceAlert
            // 
            resources.ApplyResources(checkBoxMaintenanceAlert, "checkBoxMaintenanceAlert");
            checkBoxMaintenanceAlert.Name = "checkBoxMaintenanceAlert";
            checkBoxMaintenanceAlert.UseVisualStyleBackColor = true;
            checkBoxMaintenanceAlert.CheckedChanged += new System.EventHandler(checkBoxMaintenanceAlert_CheckedChanged);
            // 
            // numericUpDownNext
            // 
            resources.ApplyResources(numericUpDownNext, "numericUpDownNext");
            numericUpDownNext.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            numericUpDownNext.Name = "numericUpDownNext";
            // 
            // numericUpDownThreshold
            // 
            numericUpDownThreshold.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(numericUpDownThreshold, "numericUpDownThreshold");
            numericUpDownThreshold.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            numericUpDownThreshold.Name = "numericUpDownThreshold";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // panelFill
            // 
            panelFill.Controls.Add(xGridView);
            resources.ApplyResources(panelFill, "panelFill");
            panelFill.Name = "panelFill";
            // 
            // xGridView
            // 
            xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            xGridView.AutoGenerateColumns = false;
            xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            xGridView.BorderStyle = BorderStyle.None;
            xGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new Font("Lucida Sans Unicode", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            xGridView.Columns.AddRange(new DataGridViewColumn[] {
            alertIDDataGridViewTextBoxColumn,
            alertNameDataGridViewTextBoxColumn,
            allowedDataGridViewCheckBoxColumn});
            xGridView.DataMember = "AlertsList";
            xGridView.DataSource = dsAlertsList1;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new Font("Lucida Sans Unicode", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            xGridView.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(xGridView, "xGridView");
            xGridView.EnableHeadersVisualStyles = false;
            xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            xGridView.MultiSelect = false;
            xGridView.Name = "xGridView";
            xGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new Font("Lucida Sans Unicode", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            // 
            // alertIDDataGridViewTextBoxColumn
            // 
            alertIDDataGridViewTextBoxColumn.DataPropertyName = "AlertID";
            resources.ApplyResources(alertIDDataGridViewTextBoxColumn, "alertIDDataGridViewTextBoxColumn");
            alertIDDataGridViewTextBoxColumn.Name = "alertIDDataGridViewTextBoxColumn";
            // 
            // alertNameDataGridViewTextBoxColumn
            // 
            alertNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            alertNameDataGridViewTextBoxColumn.DataPropertyName = "AlertName";
            resources.ApplyResources(alertNameDataGridViewTextBoxColumn, "alertNameDataGridViewTextBoxColumn");
            alertNameDataGridViewTextBoxColumn.Name = "alertNameDataGridViewTextBoxColumn";
            // 
            // allowedDataGridViewCheckBoxColumn
            // 
            allowedDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            allowedDataGridViewCheckBoxColumn.DataPropertyName = "Allowed";
            resources.ApplyResources(allowedDataGridViewCheckBoxColumn, "allowedDataGridViewCheckBoxColumn");
            allowedDataGridViewCheckBoxColumn.Name = "allowedDataGridViewCheckBoxColumn";
            // 
            // dsAlertsList1
            // 
            dsAlertsList1.DataSetName = "DsAlertsList";
            dsAlertsList1.EnforceConstraints = false;
            dsAlertsList1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // FrmAlerts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(panelFill);
            this.Controls.Add(panelTop);
            this.Controls.Add(panelBottom);
            this.Controls.Add(statusStrip1);
            this.MaximizeBox = false;
            this.Name = "FrmAlerts";
            this.FormClosing += new FormClosingEventHandler(this.FrmAlerts_FormClosing);
            this.Load += new System.EventHandler(this.FrmAlerts_Load);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panelBottom.ResumeLayout(false);
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            ((ISupportInitialize)(numericUpDownNext)).EndInit();
            ((ISupportInitialize)(numericUpDownThreshold)).EndInit();
            panelFill.ResumeLayout(false);
            ((ISupportInitialize)(xGridView)).EndInit();
            ((ISupportInitialize)(dsAlertsList1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
