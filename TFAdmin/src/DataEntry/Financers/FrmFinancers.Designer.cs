namespace TFAdmin.Forms.DataEntry.Financers
{
    partial class FrmFinancers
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFinancers));
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.financerIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactNo1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactNo2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.faxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactPersonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.ds = new BrariZa.VehiclesManagement.Financers.DsFinancers();
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            this.xLblFormTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.xLblFormTitle.Size = new System.Drawing.Size(207, 31);
            this.xLblFormTitle.Text = "Manage Financers";
            // 
            // xPnlBottom
            // 
            this.xPnlBottom.Location = new System.Drawing.Point(0, 461);
            this.xPnlBottom.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.xPnlBottom.Size = new System.Drawing.Size(849, 74);
            // 
            // xPnlTop
            // 
            this.xPnlTop.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.xPnlTop.Size = new System.Drawing.Size(849, 80);
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            this.xPnlFill.Location = new System.Drawing.Point(0, 80);
            this.xPnlFill.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.xPnlFill.Size = new System.Drawing.Size(849, 381);
            // 
            // xPnlCloseRefresh
            // 
            this.xPnlCloseRefresh.Location = new System.Drawing.Point(622, 2);
            this.xPnlCloseRefresh.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // xTxtFind
            // 
            this.xTxtFind.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
            this.financerIDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.contactNo1DataGridViewTextBoxColumn,
            this.contactNo2DataGridViewTextBoxColumn,
            this.faxDataGridViewTextBoxColumn,
            this.emailDataGridViewTextBoxColumn,
            this.contactPersonDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "Financers";
            this.xGridView.DataSource = this.ds;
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
            this.xGridView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
            this.xGridView.Size = new System.Drawing.Size(849, 381);
            this.xGridView.TabIndex = 5;
            this.xGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.xGridView_CellEnter);
            this.xGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.xGridView_CellValidating);
            this.xGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            // 
            // financerIDDataGridViewTextBoxColumn
            // 
            this.financerIDDataGridViewTextBoxColumn.DataPropertyName = "FinancerID";
            this.financerIDDataGridViewTextBoxColumn.HeaderText = "Financer ID";
            this.financerIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.financerIDDataGridViewTextBoxColumn.Name = "financerIDDataGridViewTextBoxColumn";
            this.financerIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.financerIDDataGridViewTextBoxColumn.ToolTipText = "Financer ID";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 200F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.MaxInputLength = 100;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ToolTipText = "Name";
            this.nameDataGridViewTextBoxColumn.Width = 200;
            // 
            // contactNo1DataGridViewTextBoxColumn
            // 
            this.contactNo1DataGridViewTextBoxColumn.DataPropertyName = "ContactNo1";
            this.contactNo1DataGridViewTextBoxColumn.HeaderText = "Contact No 1";
            this.contactNo1DataGridViewTextBoxColumn.MaxInputLength = 15;
            this.contactNo1DataGridViewTextBoxColumn.Name = "contactNo1DataGridViewTextBoxColumn";
            this.contactNo1DataGridViewTextBoxColumn.ToolTipText = "Contact No 1";
            // 
            // contactNo2DataGridViewTextBoxColumn
            // 
            this.contactNo2DataGridViewTextBoxColumn.DataPropertyName = "ContactNo2";
            this.contactNo2DataGridViewTextBoxColumn.HeaderText = "Contact No 2";
            this.contactNo2DataGridViewTextBoxColumn.MaxInputLength = 15;
            this.contactNo2DataGridViewTextBoxColumn.Name = "contactNo2DataGridViewTextBoxColumn";
            this.contactNo2DataGridViewTextBoxColumn.ToolTipText = "Contact No 2";
            // 
            // faxDataGridViewTextBoxColumn
            // 
            this.faxDataGridViewTextBoxColumn.DataPropertyName = "Fax";
            this.faxDataGridViewTextBoxColumn.HeaderText = "Fax";
            this.faxDataGridViewTextBoxColumn.MaxInputLength = 15;
            this.faxDataGridViewTextBoxColumn.Name = "faxDataGridViewTextBoxColumn";
            this.faxDataGridViewTextBoxColumn.ToolTipText = "Fax";
            // 
            // emailDataGridViewTextBoxColumn
            // 
            this.emailDataGridViewTextBoxColumn.DataPropertyName = "Email";
            this.emailDataGridViewTextBoxColumn.HeaderText = "Email";
            this.emailDataGridViewTextBoxColumn.MaxInputLength = 200;
            this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
            this.emailDataGridViewTextBoxColumn.ToolTipText = "Email";
            // 
            // contactPersonDataGridViewTextBoxColumn
            // 
            this.contactPersonDataGridViewTextBoxColumn.DataPropertyName = "ContactPerson";
            this.contactPersonDataGridViewTextBoxColumn.HeaderText = "Contact Person";
            this.contactPersonDataGridViewTextBoxColumn.MaxInputLength = 50;
            this.contactPersonDataGridViewTextBoxColumn.Name = "contactPersonDataGridViewTextBoxColumn";
            this.contactPersonDataGridViewTextBoxColumn.ToolTipText = "Contact Person";
            // 
            // commentsDataGridViewTextBoxColumn
            // 
            this.commentsDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.commentsDataGridViewTextBoxColumn.DataPropertyName = "Comments";
            this.commentsDataGridViewTextBoxColumn.HeaderText = "Comments";
            this.commentsDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.commentsDataGridViewTextBoxColumn.Name = "commentsDataGridViewTextBoxColumn";
            this.commentsDataGridViewTextBoxColumn.ToolTipText = "Comments";
            // 
            // tStampDataGridViewImageColumn
            // 
            this.tStampDataGridViewImageColumn.DataPropertyName = "TStamp";
            this.tStampDataGridViewImageColumn.HeaderText = "TStamp";
            this.tStampDataGridViewImageColumn.Name = "tStampDataGridViewImageColumn";
            this.tStampDataGridViewImageColumn.ReadOnly = true;
            this.tStampDataGridViewImageColumn.Visible = false;
            // 
            // ds
            // 
            this.ds.DataSetName = "DsFinancers";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmFinancers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(849, 560);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmFinancers";
            this.Text = "Financers Management Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFinancers_FormClosing);
            this.Load += new System.EventHandler(this.FrmFinancers_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.DataGridView xGridView;
        private BrariZa.VehiclesManagement.Financers.DsFinancers ds;
        private System.Windows.Forms.DataGridViewTextBoxColumn financerIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactNo1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactNo2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn faxDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactPersonDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn tStampDataGridViewImageColumn;
    }
}
