namespace TFAdmin.Forms.DataEntry.CommandTypes
{
    partial class FrmCommandTypes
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCommandTypes));
            this.ds = new BrariZa.VehiclesManagement.Devices.CommandTypes.DsCommandTypes();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.commandIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Configurational = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tStampDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            this.xLblFormTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.xLblFormTitle.Size = new System.Drawing.Size(282, 31);
            this.xLblFormTitle.Text = "Manage Command Types";
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            // 
            // xTxtFind
            // 
            this.xTxtFind.Margin = new System.Windows.Forms.Padding(5);
            // 
            // ds
            // 
            this.ds.DataSetName = "DsCommandTypes";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.xGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.commandIDDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.Configurational,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "CommandTypes";
            this.xGridView.DataSource = this.ds;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = dataGridViewCellStyle7;
            this.xGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.xGridView.Location = new System.Drawing.Point(0, 0);
            this.xGridView.Margin = new System.Windows.Forms.Padding(4);
            this.xGridView.MultiSelect = false;
            this.xGridView.Name = "xGridView";
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.xGridView.Size = new System.Drawing.Size(733, 347);
            this.xGridView.TabIndex = 4;
            this.xGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.xGridView_CellValidating);
            this.xGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.xGridView_CellEnter);
            this.xGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            // 
            // commandIDDataGridViewTextBoxColumn
            // 
            this.commandIDDataGridViewTextBoxColumn.DataPropertyName = "CommandID";
            this.commandIDDataGridViewTextBoxColumn.HeaderText = "Command ID";
            this.commandIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.commandIDDataGridViewTextBoxColumn.Name = "commandIDDataGridViewTextBoxColumn";
            this.commandIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.commandIDDataGridViewTextBoxColumn.ToolTipText = "Command ID";
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.FillWeight = 200F;
            this.titleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.titleDataGridViewTextBoxColumn.MaxInputLength = 30;
            this.titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            this.titleDataGridViewTextBoxColumn.ToolTipText = "Title";
            this.titleDataGridViewTextBoxColumn.Width = 200;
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
            // Configurational
            // 
            this.Configurational.DataPropertyName = "Configurational";
            this.Configurational.HeaderText = "Configurational";
            this.Configurational.Name = "Configurational";
            // 
            // tStampDataGridViewImageColumn
            // 
            this.tStampDataGridViewImageColumn.DataPropertyName = "TStamp";
            this.tStampDataGridViewImageColumn.HeaderText = "TStamp";
            this.tStampDataGridViewImageColumn.Name = "tStampDataGridViewImageColumn";
            this.tStampDataGridViewImageColumn.ReadOnly = true;
            this.tStampDataGridViewImageColumn.Visible = false;
            // 
            // FrmCommandTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(733, 532);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmCommandTypes";
            this.Text = "Command Types Management Form";
            this.Load += new System.EventHandler(this.FrmCommandTypes_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCommandTypes_FormClosing);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BrariZa.VehiclesManagement.Devices.CommandTypes.DsCommandTypes ds;
        protected System.Windows.Forms.DataGridView xGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn commandIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Configurational;
        private System.Windows.Forms.DataGridViewImageColumn tStampDataGridViewImageColumn;




    }
}
