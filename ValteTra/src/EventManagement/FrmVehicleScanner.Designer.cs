namespace ValteTra.Forms.EventManagement
{
    partial class FrmVehicleScanner
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVehicleScanner));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownTop = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonScan = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelTotal = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.eventUIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vehicleIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.distanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DistanceInKM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationTimeLocal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.locationStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.srcLatitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.srcLongitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.latitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.longitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsScannedVehicles = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsScannedVehicles)).BeginInit();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.panel2);
            this.xPnlFill.Controls.Add(this.panel1);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xPnlTop
            // 
            this.xPnlTop.Controls.Add(this.numericUpDownTop);
            this.xPnlTop.Controls.Add(this.label2);
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            this.xPnlTop.Controls.SetChildIndex(this.xLblFormTitle, 0);
            this.xPnlTop.Controls.SetChildIndex(this.label2, 0);
            this.xPnlTop.Controls.SetChildIndex(this.numericUpDownTop, 0);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDownTop
            // 
            resources.ApplyResources(this.numericUpDownTop, "numericUpDownTop");
            this.numericUpDownTop.Name = "numericUpDownTop";
            this.numericUpDownTop.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.buttonClose);
            this.panel4.Controls.Add(this.buttonScan);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonScan
            // 
            resources.ApplyResources(this.buttonScan, "buttonScan");
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.UseVisualStyleBackColor = true;
            this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelTotal);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // labelTotal
            // 
            resources.ApplyResources(this.labelTotal, "labelTotal");
            this.labelTotal.Name = "labelTotal";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.xGridView);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.xGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventUIDDataGridViewTextBoxColumn,
            this.vehicleIDDataGridViewTextBoxColumn,
            this.regNoDataGridViewTextBoxColumn,
            this.distanceDataGridViewTextBoxColumn,
            this.DistanceInKM,
            this.LocationTimeLocal,
            this.locationStatusDataGridViewTextBoxColumn,
            this.srcLatitudeDataGridViewTextBoxColumn,
            this.srcLongitudeDataGridViewTextBoxColumn,
            this.latitudeDataGridViewTextBoxColumn,
            this.longitudeDataGridViewTextBoxColumn});
            this.xGridView.DataSource = this.bsScannedVehicles;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.xGridView, "xGridView");
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.xGridView.MultiSelect = false;
            this.xGridView.Name = "xGridView";
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.xGridView.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.xGridView_RowHeaderMouseDoubleClick);
            // 
            // eventUIDDataGridViewTextBoxColumn
            // 
            this.eventUIDDataGridViewTextBoxColumn.DataPropertyName = "EventUID";
            resources.ApplyResources(this.eventUIDDataGridViewTextBoxColumn, "eventUIDDataGridViewTextBoxColumn");
            this.eventUIDDataGridViewTextBoxColumn.Name = "eventUIDDataGridViewTextBoxColumn";
            // 
            // vehicleIDDataGridViewTextBoxColumn
            // 
            this.vehicleIDDataGridViewTextBoxColumn.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn, "vehicleIDDataGridViewTextBoxColumn");
            this.vehicleIDDataGridViewTextBoxColumn.Name = "vehicleIDDataGridViewTextBoxColumn";
            // 
            // regNoDataGridViewTextBoxColumn
            // 
            this.regNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.regNoDataGridViewTextBoxColumn.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn, "regNoDataGridViewTextBoxColumn");
            this.regNoDataGridViewTextBoxColumn.Name = "regNoDataGridViewTextBoxColumn";
            // 
            // distanceDataGridViewTextBoxColumn
            // 
            this.distanceDataGridViewTextBoxColumn.DataPropertyName = "Distance";
            dataGridViewCellStyle5.Format = "0.0";
            this.distanceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.distanceDataGridViewTextBoxColumn.FillWeight = 140F;
            resources.ApplyResources(this.distanceDataGridViewTextBoxColumn, "distanceDataGridViewTextBoxColumn");
            this.distanceDataGridViewTextBoxColumn.Name = "distanceDataGridViewTextBoxColumn";
            this.distanceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // DistanceInKM
            // 
            this.DistanceInKM.DataPropertyName = "DistanceInKM";
            dataGridViewCellStyle6.Format = "0.0";
            this.DistanceInKM.DefaultCellStyle = dataGridViewCellStyle6;
            this.DistanceInKM.FillWeight = 140F;
            resources.ApplyResources(this.DistanceInKM, "DistanceInKM");
            this.DistanceInKM.Name = "DistanceInKM";
            this.DistanceInKM.ReadOnly = true;
            // 
            // LocationTimeLocal
            // 
            this.LocationTimeLocal.DataPropertyName = "LocationTimeLocal";
            dataGridViewCellStyle7.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.LocationTimeLocal.DefaultCellStyle = dataGridViewCellStyle7;
            this.LocationTimeLocal.FillWeight = 160F;
            resources.ApplyResources(this.LocationTimeLocal, "LocationTimeLocal");
            this.LocationTimeLocal.Name = "LocationTimeLocal";
            this.LocationTimeLocal.ReadOnly = true;
            // 
            // locationStatusDataGridViewTextBoxColumn
            // 
            this.locationStatusDataGridViewTextBoxColumn.DataPropertyName = "LocationStatus";
            this.locationStatusDataGridViewTextBoxColumn.FillWeight = 120F;
            resources.ApplyResources(this.locationStatusDataGridViewTextBoxColumn, "locationStatusDataGridViewTextBoxColumn");
            this.locationStatusDataGridViewTextBoxColumn.Name = "locationStatusDataGridViewTextBoxColumn";
            // 
            // srcLatitudeDataGridViewTextBoxColumn
            // 
            this.srcLatitudeDataGridViewTextBoxColumn.DataPropertyName = "SrcLatitude";
            dataGridViewCellStyle8.Format = "0.000000";
            this.srcLatitudeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.srcLatitudeDataGridViewTextBoxColumn, "srcLatitudeDataGridViewTextBoxColumn");
            this.srcLatitudeDataGridViewTextBoxColumn.Name = "srcLatitudeDataGridViewTextBoxColumn";
            // 
            // srcLongitudeDataGridViewTextBoxColumn
            // 
            this.srcLongitudeDataGridViewTextBoxColumn.DataPropertyName = "SrcLongitude";
            dataGridViewCellStyle9.Format = "0.000000";
            this.srcLongitudeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.srcLongitudeDataGridViewTextBoxColumn, "srcLongitudeDataGridViewTextBoxColumn");
            this.srcLongitudeDataGridViewTextBoxColumn.Name = "srcLongitudeDataGridViewTextBoxColumn";
            // 
            // latitudeDataGridViewTextBoxColumn
            // 
            this.latitudeDataGridViewTextBoxColumn.DataPropertyName = "Latitude";
            dataGridViewCellStyle10.Format = "0.000000";
            this.latitudeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.latitudeDataGridViewTextBoxColumn, "latitudeDataGridViewTextBoxColumn");
            this.latitudeDataGridViewTextBoxColumn.Name = "latitudeDataGridViewTextBoxColumn";
            // 
            // longitudeDataGridViewTextBoxColumn
            // 
            this.longitudeDataGridViewTextBoxColumn.DataPropertyName = "Longitude";
            dataGridViewCellStyle11.Format = "0.000000";
            this.longitudeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.longitudeDataGridViewTextBoxColumn, "longitudeDataGridViewTextBoxColumn");
            this.longitudeDataGridViewTextBoxColumn.Name = "longitudeDataGridViewTextBoxColumn";
            // 
            // bsScannedVehicles
            // 
            this.bsScannedVehicles.DataSource = typeof(DaldaTra.EventManagement.ScannedVehicle);
            // 
            // FrmVehicleScanner
            // 
            this.AcceptButton = this.buttonScan;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonClose;
            this.Name = "FrmVehicleScanner";
            this.Load += new System.EventHandler(this.FrmVehicleScanner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsScannedVehicles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.NumericUpDown numericUpDownTop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.DataGridView xGridView;
        private System.Windows.Forms.Button buttonScan;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.BindingSource bsScannedVehicles;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventUIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn distanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DistanceInKM;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocationTimeLocal;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationStatusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn srcLatitudeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn srcLongitudeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn latitudeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn longitudeDataGridViewTextBoxColumn;
    }
}
