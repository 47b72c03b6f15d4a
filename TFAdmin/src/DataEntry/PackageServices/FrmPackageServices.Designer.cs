namespace TFAdmin.Forms.DataEntry.PackageServices
{
    partial class FrmPackageServices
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPackageServices));
            this.ds = new BrariZa.VehiclesManagement.PackageServices.DsPackageServices();
            this.dsGrid = new BrariZa.VehiclesManagement.PackageServices.DsPackageServicesReport();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.packageIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isAllowedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tStampDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.xPnlBottom.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlCloseRefresh.SuspendLayout();
            this.xPnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            // 
            // xLblFormTitle
            // 
            this.xLblFormTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.xLblFormTitle.Size = new System.Drawing.Size(287, 31);
            this.xLblFormTitle.Text = "Manage Package Services";
            // 
            // xCmbFilter
            // 
            this.xCmbFilter.Size = new System.Drawing.Size(241, 24);
            // 
            // ds
            // 
            this.ds.DataSetName = "DsPackageServices";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsGrid
            // 
            this.dsGrid.DataSetName = "DsPackageServicesReport";
            this.dsGrid.EnforceConstraints = false;
            this.dsGrid.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.xGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.packageIDDataGridViewTextBoxColumn,
            this.serviceIDDataGridViewTextBoxColumn,
            this.serviceNameDataGridViewTextBoxColumn,
            this.isAllowedDataGridViewCheckBoxColumn,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "PackageServices";
            this.xGridView.DataSource = this.dsGrid;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.xGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.xGridView.Location = new System.Drawing.Point(0, 0);
            this.xGridView.Margin = new System.Windows.Forms.Padding(4);
            this.xGridView.MultiSelect = false;
            this.xGridView.Name = "xGridView";
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.xGridView.Size = new System.Drawing.Size(733, 350);
            this.xGridView.TabIndex = 6;
            this.xGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            // 
            // packageIDDataGridViewTextBoxColumn
            // 
            this.packageIDDataGridViewTextBoxColumn.DataPropertyName = "PackageID";
            this.packageIDDataGridViewTextBoxColumn.HeaderText = "Package ID";
            this.packageIDDataGridViewTextBoxColumn.MaxInputLength = 30;
            this.packageIDDataGridViewTextBoxColumn.Name = "packageIDDataGridViewTextBoxColumn";
            this.packageIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.packageIDDataGridViewTextBoxColumn.ToolTipText = "Package ID";
            this.packageIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // serviceIDDataGridViewTextBoxColumn
            // 
            this.serviceIDDataGridViewTextBoxColumn.DataPropertyName = "ServiceID";
            this.serviceIDDataGridViewTextBoxColumn.HeaderText = "Service ID";
            this.serviceIDDataGridViewTextBoxColumn.MaxInputLength = 30;
            this.serviceIDDataGridViewTextBoxColumn.Name = "serviceIDDataGridViewTextBoxColumn";
            this.serviceIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.serviceIDDataGridViewTextBoxColumn.ToolTipText = "Service ID";
            // 
            // serviceNameDataGridViewTextBoxColumn
            // 
            this.serviceNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.serviceNameDataGridViewTextBoxColumn.DataPropertyName = "ServiceName";
            this.serviceNameDataGridViewTextBoxColumn.HeaderText = "Service Name";
            this.serviceNameDataGridViewTextBoxColumn.MaxInputLength = 100;
            this.serviceNameDataGridViewTextBoxColumn.Name = "serviceNameDataGridViewTextBoxColumn";
            this.serviceNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.serviceNameDataGridViewTextBoxColumn.ToolTipText = "Service Name";
            // 
            // isAllowedDataGridViewCheckBoxColumn
            // 
            this.isAllowedDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.isAllowedDataGridViewCheckBoxColumn.DataPropertyName = "IsAllowed";
            this.isAllowedDataGridViewCheckBoxColumn.FalseValue = "False";
            this.isAllowedDataGridViewCheckBoxColumn.HeaderText = "Allowed";
            this.isAllowedDataGridViewCheckBoxColumn.Name = "isAllowedDataGridViewCheckBoxColumn";
            this.isAllowedDataGridViewCheckBoxColumn.ToolTipText = "Allowed";
            this.isAllowedDataGridViewCheckBoxColumn.TrueValue = "True";
            this.isAllowedDataGridViewCheckBoxColumn.Width = 60;
            // 
            // tStampDataGridViewImageColumn
            // 
            this.tStampDataGridViewImageColumn.DataPropertyName = "TStamp";
            this.tStampDataGridViewImageColumn.HeaderText = "TStamp";
            this.tStampDataGridViewImageColumn.Name = "tStampDataGridViewImageColumn";
            this.tStampDataGridViewImageColumn.Visible = false;
            // 
            // FrmPackageServices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(733, 532);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmPackageServices";
            this.Text = "Package Services Management";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPackageServices_FormClosing);
            this.Load += new System.EventHandler(this.FrmPackageServices_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlCloseRefresh.ResumeLayout(false);
            this.xPnlTitle.ResumeLayout(false);
            this.xPnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
       
        #endregion

        private BrariZa.VehiclesManagement.PackageServices.DsPackageServices ds;
        private BrariZa.VehiclesManagement.PackageServices.DsPackageServicesReport dsGrid;
        protected System.Windows.Forms.DataGridView xGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn packageIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn serviceIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn serviceNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isAllowedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn tStampDataGridViewImageColumn;

    }
}
