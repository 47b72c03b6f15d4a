namespace ValteTra.Forms.Vehicles
{
    partial class FrmCheckVisit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheckVisit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelContentTop = new System.Windows.Forms.Panel();
            this.tableLayoutPanelCriteria = new System.Windows.Forms.TableLayoutPanel();
            this.buttonScanClipboard = new System.Windows.Forms.Button();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownArea = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxLatitude = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLongitude = new System.Windows.Forms.TextBox();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonGoogleMaps = new System.Windows.Forms.Button();
            this.textBoxReportTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelContentBottom = new System.Windows.Forms.Panel();
            this.buttonReport = new System.Windows.Forms.Button();
            this.buttonShowOnMap = new System.Windows.Forms.Button();
            this.buttonRoute = new System.Windows.Forms.Button();
            this.buttonLoadHistory = new System.Windows.Forms.Button();
            this.panelContentFill = new System.Windows.Forms.Panel();
            this.dataGridViewHistory = new System.Windows.Forms.DataGridView();
            this.vehicleIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avgDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recordsFoundDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsHistory = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.panelContentTop.SuspendLayout();
            this.tableLayoutPanelCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArea)).BeginInit();
            this.panelContentBottom.SuspendLayout();
            this.panelContentFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.panelContentFill);
            this.xPnlFill.Controls.Add(this.panelContentBottom);
            this.xPnlFill.Controls.Add(this.panelContentTop);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            // 
            // panelContentTop
            // 
            this.panelContentTop.Controls.Add(this.tableLayoutPanelCriteria);
            resources.ApplyResources(this.panelContentTop, "panelContentTop");
            this.panelContentTop.Name = "panelContentTop";
            // 
            // tableLayoutPanelCriteria
            // 
            resources.ApplyResources(this.tableLayoutPanelCriteria, "tableLayoutPanelCriteria");
            this.tableLayoutPanelCriteria.Controls.Add(this.buttonScanClipboard, 5, 0);
            this.tableLayoutPanelCriteria.Controls.Add(this.dateTimePickerEndDate, 5, 3);
            this.tableLayoutPanelCriteria.Controls.Add(this.label6, 4, 3);
            this.tableLayoutPanelCriteria.Controls.Add(this.dateTimePickerStartDate, 2, 3);
            this.tableLayoutPanelCriteria.Controls.Add(this.label5, 1, 3);
            this.tableLayoutPanelCriteria.Controls.Add(this.numericUpDownArea, 2, 2);
            this.tableLayoutPanelCriteria.Controls.Add(this.label17, 1, 2);
            this.tableLayoutPanelCriteria.Controls.Add(this.label8, 1, 1);
            this.tableLayoutPanelCriteria.Controls.Add(this.textBoxLatitude, 2, 1);
            this.tableLayoutPanelCriteria.Controls.Add(this.label3, 4, 1);
            this.tableLayoutPanelCriteria.Controls.Add(this.textBoxLongitude, 5, 1);
            this.tableLayoutPanelCriteria.Controls.Add(this.buttonSelect, 7, 0);
            this.tableLayoutPanelCriteria.Controls.Add(this.buttonGoogleMaps, 7, 1);
            this.tableLayoutPanelCriteria.Controls.Add(this.textBoxReportTitle, 2, 4);
            this.tableLayoutPanelCriteria.Controls.Add(this.label2, 1, 4);
            this.tableLayoutPanelCriteria.Name = "tableLayoutPanelCriteria";
            // 
            // buttonScanClipboard
            // 
            resources.ApplyResources(this.buttonScanClipboard, "buttonScanClipboard");
            this.tableLayoutPanelCriteria.SetColumnSpan(this.buttonScanClipboard, 2);
            this.buttonScanClipboard.Name = "buttonScanClipboard";
            this.buttonScanClipboard.UseVisualStyleBackColor = true;
            this.buttonScanClipboard.Click += new System.EventHandler(this.buttonScanClipboard_Click);
            // 
            // dateTimePickerEndDate
            // 
            this.tableLayoutPanelCriteria.SetColumnSpan(this.dateTimePickerEndDate, 2);
            resources.ApplyResources(this.dateTimePickerEndDate, "dateTimePickerEndDate");
            this.dateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // dateTimePickerStartDate
            // 
            this.tableLayoutPanelCriteria.SetColumnSpan(this.dateTimePickerStartDate, 2);
            resources.ApplyResources(this.dateTimePickerStartDate, "dateTimePickerStartDate");
            this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numericUpDownArea
            // 
            resources.ApplyResources(this.numericUpDownArea, "numericUpDownArea");
            this.numericUpDownArea.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownArea.Name = "numericUpDownArea";
            this.numericUpDownArea.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxLatitude
            // 
            this.tableLayoutPanelCriteria.SetColumnSpan(this.textBoxLatitude, 2);
            resources.ApplyResources(this.textBoxLatitude, "textBoxLatitude");
            this.textBoxLatitude.Name = "textBoxLatitude";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxLongitude
            // 
            this.tableLayoutPanelCriteria.SetColumnSpan(this.textBoxLongitude, 2);
            resources.ApplyResources(this.textBoxLongitude, "textBoxLongitude");
            this.textBoxLongitude.Name = "textBoxLongitude";
            // 
            // buttonSelect
            // 
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonGoogleMaps
            // 
            resources.ApplyResources(this.buttonGoogleMaps, "buttonGoogleMaps");
            this.buttonGoogleMaps.Name = "buttonGoogleMaps";
            this.buttonGoogleMaps.UseVisualStyleBackColor = true;
            this.buttonGoogleMaps.Click += new System.EventHandler(this.buttonGoogleMaps_Click);
            // 
            // textBoxReportTitle
            // 
            this.tableLayoutPanelCriteria.SetColumnSpan(this.textBoxReportTitle, 5);
            resources.ApplyResources(this.textBoxReportTitle, "textBoxReportTitle");
            this.textBoxReportTitle.Name = "textBoxReportTitle";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panelContentBottom
            // 
            this.panelContentBottom.Controls.Add(this.buttonReport);
            this.panelContentBottom.Controls.Add(this.buttonShowOnMap);
            this.panelContentBottom.Controls.Add(this.buttonRoute);
            this.panelContentBottom.Controls.Add(this.buttonLoadHistory);
            resources.ApplyResources(this.panelContentBottom, "panelContentBottom");
            this.panelContentBottom.Name = "panelContentBottom";
            // 
            // buttonReport
            // 
            resources.ApplyResources(this.buttonReport, "buttonReport");
            this.buttonReport.Name = "buttonReport";
            this.buttonReport.UseVisualStyleBackColor = true;
            this.buttonReport.Click += new System.EventHandler(this.buttonReport_Click);
            // 
            // buttonShowOnMap
            // 
            resources.ApplyResources(this.buttonShowOnMap, "buttonShowOnMap");
            this.buttonShowOnMap.Name = "buttonShowOnMap";
            this.buttonShowOnMap.UseVisualStyleBackColor = true;
            this.buttonShowOnMap.Click += new System.EventHandler(this.buttonShowOnMap_Click);
            // 
            // buttonRoute
            // 
            resources.ApplyResources(this.buttonRoute, "buttonRoute");
            this.buttonRoute.Name = "buttonRoute";
            this.buttonRoute.UseVisualStyleBackColor = true;
            this.buttonRoute.Click += new System.EventHandler(this.buttonRoute_Click);
            // 
            // buttonLoadHistory
            // 
            resources.ApplyResources(this.buttonLoadHistory, "buttonLoadHistory");
            this.buttonLoadHistory.Name = "buttonLoadHistory";
            this.buttonLoadHistory.UseVisualStyleBackColor = true;
            this.buttonLoadHistory.Click += new System.EventHandler(this.buttonLoadHistory_Click);
            // 
            // panelContentFill
            // 
            this.panelContentFill.Controls.Add(this.dataGridViewHistory);
            resources.ApplyResources(this.panelContentFill, "panelContentFill");
            this.panelContentFill.Name = "panelContentFill";
            // 
            // dataGridViewHistory
            // 
            this.dataGridViewHistory.AllowUserToAddRows = false;
            this.dataGridViewHistory.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewHistory.AutoGenerateColumns = false;
            this.dataGridViewHistory.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewHistory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vehicleIDDataGridViewTextBoxColumn,
            this.regNoDataGridViewTextBoxColumn,
            this.avgDistanceDataGridViewTextBoxColumn,
            this.recordsFoundDataGridViewTextBoxColumn});
            this.dataGridViewHistory.DataSource = this.bsHistory;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHistory.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dataGridViewHistory, "dataGridViewHistory");
            this.dataGridViewHistory.EnableHeadersVisualStyles = false;
            this.dataGridViewHistory.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.dataGridViewHistory.MultiSelect = false;
            this.dataGridViewHistory.Name = "dataGridViewHistory";
            this.dataGridViewHistory.ReadOnly = true;
            this.dataGridViewHistory.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewHistory.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewHistory_RowHeaderMouseDoubleClick);
            // 
            // vehicleIDDataGridViewTextBoxColumn
            // 
            this.vehicleIDDataGridViewTextBoxColumn.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn, "vehicleIDDataGridViewTextBoxColumn");
            this.vehicleIDDataGridViewTextBoxColumn.Name = "vehicleIDDataGridViewTextBoxColumn";
            this.vehicleIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // regNoDataGridViewTextBoxColumn
            // 
            this.regNoDataGridViewTextBoxColumn.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn, "regNoDataGridViewTextBoxColumn");
            this.regNoDataGridViewTextBoxColumn.Name = "regNoDataGridViewTextBoxColumn";
            this.regNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // avgDistanceDataGridViewTextBoxColumn
            // 
            this.avgDistanceDataGridViewTextBoxColumn.DataPropertyName = "AvgDistance";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "0.0";
            this.avgDistanceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.avgDistanceDataGridViewTextBoxColumn, "avgDistanceDataGridViewTextBoxColumn");
            this.avgDistanceDataGridViewTextBoxColumn.Name = "avgDistanceDataGridViewTextBoxColumn";
            this.avgDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // recordsFoundDataGridViewTextBoxColumn
            // 
            this.recordsFoundDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.recordsFoundDataGridViewTextBoxColumn.DataPropertyName = "RecordsFound";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.recordsFoundDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.recordsFoundDataGridViewTextBoxColumn, "recordsFoundDataGridViewTextBoxColumn");
            this.recordsFoundDataGridViewTextBoxColumn.Name = "recordsFoundDataGridViewTextBoxColumn";
            this.recordsFoundDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsHistory
            // 
            this.bsHistory.AllowNew = false;
            this.bsHistory.DataSource = typeof(DaldaTra.HistoryManagement.VisitSummary);
            // 
            // FrmCheckVisit
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmCheckVisit";
            this.Load += new System.EventHandler(this.FrmCheckVisit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            this.panelContentTop.ResumeLayout(false);
            this.tableLayoutPanelCriteria.ResumeLayout(false);
            this.tableLayoutPanelCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArea)).EndInit();
            this.panelContentBottom.ResumeLayout(false);
            this.panelContentFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelContentTop;
        private System.Windows.Forms.Panel panelContentFill;
        private System.Windows.Forms.Panel panelContentBottom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCriteria;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
        private System.Windows.Forms.Button buttonLoadHistory;
        private System.Windows.Forms.BindingSource bsHistory;
        private System.Windows.Forms.Button buttonRoute;
        private System.Windows.Forms.Button buttonScanClipboard;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDownArea;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxLatitude;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxLongitude;
        private System.Windows.Forms.Button buttonGoogleMaps;
        protected System.Windows.Forms.DataGridView dataGridViewHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn avgDistanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn recordsFoundDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button buttonShowOnMap;
        private System.Windows.Forms.Button buttonReport;
        private System.Windows.Forms.TextBox textBoxReportTitle;
        private System.Windows.Forms.Label label2;
    }
}
