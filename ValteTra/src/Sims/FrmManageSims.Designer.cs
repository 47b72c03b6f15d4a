namespace ValteTra.Forms.Sims
{
    partial class FrmManageSims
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageSims));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxContactNo = new System.Windows.Forms.TextBox();
            this.textBoxAccountID = new System.Windows.Forms.TextBox();
            this.textBoxNIC = new System.Windows.Forms.TextBox();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.simNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VehicleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oprAccIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operatorIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.packageIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oprStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds = new DaldaTra.GsmOperators.DsSims();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxPackageID = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxSimNo = new System.Windows.Forms.TextBox();
            this.comboBoxOperatorID = new System.Windows.Forms.ComboBox();
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFilter.SuspendLayout();
            this.xPnlCriteria.SuspendLayout();
            this.xPnlSearchButton.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xPnlBottom
            // 
            resources.ApplyResources(this.xPnlBottom, "xPnlBottom");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xBtnAdd
            // 
            resources.ApplyResources(this.xBtnAdd, "xBtnAdd");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // xBtnClose
            // 
            resources.ApplyResources(this.xBtnClose, "xBtnClose");
            // 
            // xBtnRefresh
            // 
            resources.ApplyResources(this.xBtnRefresh, "xBtnRefresh");
            // 
            // xBtnDelete
            // 
            resources.ApplyResources(this.xBtnDelete, "xBtnDelete");
            // 
            // xPnlFilter
            // 
            this.xPnlFilter.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.xPnlFilter, "xPnlFilter");
            // 
            // xBtnSearch
            // 
            resources.ApplyResources(this.xBtnSearch, "xBtnSearch");
            // 
            // xPnlCriteria
            // 
            resources.ApplyResources(this.xPnlCriteria, "xPnlCriteria");
            // 
            // xPnlSearchButton
            // 
            resources.ApplyResources(this.xPnlSearchButton, "xPnlSearchButton");
            // 
            // buttonReport
            // 
            resources.ApplyResources(this.buttonReport, "buttonReport");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBoxContactNo, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAccountID, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBoxContactNo
            // 
            resources.ApplyResources(this.textBoxContactNo, "textBoxContactNo");
            this.textBoxContactNo.Name = "textBoxContactNo";
            // 
            // textBoxAccountID
            // 
            resources.ApplyResources(this.textBoxAccountID, "textBoxAccountID");
            this.textBoxAccountID.Name = "textBoxAccountID";
            // 
            // textBoxNIC
            // 
            resources.ApplyResources(this.textBoxNIC, "textBoxNIC");
            this.textBoxNIC.Name = "textBoxNIC";
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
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
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.simNoDataGridViewTextBoxColumn,
            this.VehicleID,
            this.oprAccIDDataGridViewTextBoxColumn,
            this.operatorIDDataGridViewTextBoxColumn,
            this.packageIDDataGridViewTextBoxColumn,
            this.oprStatusDataGridViewTextBoxColumn,
            this.tStampDataGridViewTextBoxColumn});
            this.xGridView.DataMember = "Sims";
            this.xGridView.DataSource = this.ds;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.xGridView.DoubleClick += new System.EventHandler(this.xGridView_DoubleClick);
            // 
            // simNoDataGridViewTextBoxColumn
            // 
            this.simNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.simNoDataGridViewTextBoxColumn.DataPropertyName = "SimNo";
            this.simNoDataGridViewTextBoxColumn.FillWeight = 200F;
            resources.ApplyResources(this.simNoDataGridViewTextBoxColumn, "simNoDataGridViewTextBoxColumn");
            this.simNoDataGridViewTextBoxColumn.Name = "simNoDataGridViewTextBoxColumn";
            this.simNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // VehicleID
            // 
            this.VehicleID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.VehicleID.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.VehicleID, "VehicleID");
            this.VehicleID.Name = "VehicleID";
            this.VehicleID.ReadOnly = true;
            // 
            // oprAccIDDataGridViewTextBoxColumn
            // 
            this.oprAccIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.oprAccIDDataGridViewTextBoxColumn.DataPropertyName = "OprAccID";
            this.oprAccIDDataGridViewTextBoxColumn.FillWeight = 200F;
            resources.ApplyResources(this.oprAccIDDataGridViewTextBoxColumn, "oprAccIDDataGridViewTextBoxColumn");
            this.oprAccIDDataGridViewTextBoxColumn.Name = "oprAccIDDataGridViewTextBoxColumn";
            this.oprAccIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // operatorIDDataGridViewTextBoxColumn
            // 
            this.operatorIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.operatorIDDataGridViewTextBoxColumn.DataPropertyName = "OperatorID";
            this.operatorIDDataGridViewTextBoxColumn.FillWeight = 150F;
            resources.ApplyResources(this.operatorIDDataGridViewTextBoxColumn, "operatorIDDataGridViewTextBoxColumn");
            this.operatorIDDataGridViewTextBoxColumn.Name = "operatorIDDataGridViewTextBoxColumn";
            this.operatorIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // packageIDDataGridViewTextBoxColumn
            // 
            this.packageIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.packageIDDataGridViewTextBoxColumn.DataPropertyName = "PackageID";
            resources.ApplyResources(this.packageIDDataGridViewTextBoxColumn, "packageIDDataGridViewTextBoxColumn");
            this.packageIDDataGridViewTextBoxColumn.Name = "packageIDDataGridViewTextBoxColumn";
            this.packageIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // oprStatusDataGridViewTextBoxColumn
            // 
            this.oprStatusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.oprStatusDataGridViewTextBoxColumn.DataPropertyName = "OprStatus";
            resources.ApplyResources(this.oprStatusDataGridViewTextBoxColumn, "oprStatusDataGridViewTextBoxColumn");
            this.oprStatusDataGridViewTextBoxColumn.Name = "oprStatusDataGridViewTextBoxColumn";
            this.oprStatusDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tStampDataGridViewTextBoxColumn
            // 
            this.tStampDataGridViewTextBoxColumn.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn, "tStampDataGridViewTextBoxColumn");
            this.tStampDataGridViewTextBoxColumn.Name = "tStampDataGridViewTextBoxColumn";
            this.tStampDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ds
            // 
            this.ds.DataSetName = "DsSims";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.comboBoxPackageID, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxSimNo, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxOperatorID, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // comboBoxPackageID
            // 
            resources.ApplyResources(this.comboBoxPackageID, "comboBoxPackageID");
            this.comboBoxPackageID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPackageID.FormattingEnabled = true;
            this.comboBoxPackageID.Name = "comboBoxPackageID";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxSimNo
            // 
            resources.ApplyResources(this.textBoxSimNo, "textBoxSimNo");
            this.textBoxSimNo.Name = "textBoxSimNo";
            // 
            // comboBoxOperatorID
            // 
            resources.ApplyResources(this.comboBoxOperatorID, "comboBoxOperatorID");
            this.comboBoxOperatorID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperatorID.FormattingEnabled = true;
            this.comboBoxOperatorID.Name = "comboBoxOperatorID";
            this.comboBoxOperatorID.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOperatorID_SelectionChangeCommitted);
            // 
            // FrmManageSims
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmManageSims";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmManageSims_FormClosing);
            this.Load += new System.EventHandler(this.FrmManageSims_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFilter.ResumeLayout(false);
            this.xPnlCriteria.ResumeLayout(false);
            this.xPnlSearchButton.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textBoxContactNo;
        private System.Windows.Forms.TextBox textBoxAccountID;
        private System.Windows.Forms.TextBox textBoxNIC;
        protected System.Windows.Forms.DataGridView xGridView;
        private DaldaTra.GsmOperators.DsSims ds;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxSimNo;
        private System.Windows.Forms.ComboBox comboBoxPackageID;
        private System.Windows.Forms.ComboBox comboBoxOperatorID;
        private System.Windows.Forms.DataGridViewTextBoxColumn simNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn VehicleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn oprAccIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn operatorIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn packageIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oprStatusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn;
    }
}
