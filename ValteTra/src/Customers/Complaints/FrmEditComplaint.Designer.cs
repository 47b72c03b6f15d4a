namespace ValteTra.Forms.Customers.Complaints
{
    partial class FrmEditComplaint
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditComplaint));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanelForm = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxDetail = new System.Windows.Forms.TextBox();
            this.labelDetail = new System.Windows.Forms.Label();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.labelCustomerID = new System.Windows.Forms.Label();
            this.textBoxCustomerID = new System.Windows.Forms.TextBox();
            this.labelContactNo = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxContactNo = new System.Windows.Forms.TextBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.comboBoxStatuses = new System.Windows.Forms.ComboBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelComplaintType = new System.Windows.Forms.Label();
            this.comboBoxComplaintType = new System.Windows.Forms.ComboBox();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.labelVehicleID = new System.Windows.Forms.Label();
            this.panelComments = new System.Windows.Forms.Panel();
            this.dataGridViewComplaints = new System.Windows.Forms.DataGridView();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ticketNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceComments = new System.Windows.Forms.BindingSource(this.components);
            this.panelCommentActions = new System.Windows.Forms.Panel();
            this.buttonAddComment = new System.Windows.Forms.Button();
            this.panelForm = new System.Windows.Forms.Panel();
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
            this.tableLayoutPanelForm.SuspendLayout();
            this.panelComments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComplaints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceComments)).BeginInit();
            this.panelCommentActions.SuspendLayout();
            this.panelForm.SuspendLayout();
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
            this.xPnlFill.Controls.Add(this.panelForm);
            this.xPnlFill.Controls.Add(this.panelComments);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // tableLayoutPanelForm
            // 
            resources.ApplyResources(this.tableLayoutPanelForm, "tableLayoutPanelForm");
            this.tableLayoutPanelForm.Controls.Add(this.textBoxDetail, 1, 3);
            this.tableLayoutPanelForm.Controls.Add(this.labelDetail, 0, 3);
            this.tableLayoutPanelForm.Controls.Add(this.textBoxSubject, 1, 2);
            this.tableLayoutPanelForm.Controls.Add(this.labelSubject, 0, 2);
            this.tableLayoutPanelForm.Controls.Add(this.labelCustomerID, 0, 0);
            this.tableLayoutPanelForm.Controls.Add(this.textBoxCustomerID, 1, 0);
            this.tableLayoutPanelForm.Controls.Add(this.labelContactNo, 0, 1);
            this.tableLayoutPanelForm.Controls.Add(this.labelEmail, 2, 1);
            this.tableLayoutPanelForm.Controls.Add(this.textBoxContactNo, 1, 1);
            this.tableLayoutPanelForm.Controls.Add(this.textBoxEmail, 3, 1);
            this.tableLayoutPanelForm.Controls.Add(this.comboBoxStatuses, 3, 4);
            this.tableLayoutPanelForm.Controls.Add(this.labelStatus, 2, 4);
            this.tableLayoutPanelForm.Controls.Add(this.labelComplaintType, 0, 4);
            this.tableLayoutPanelForm.Controls.Add(this.comboBoxComplaintType, 1, 4);
            this.tableLayoutPanelForm.Controls.Add(this.textBoxVehicleID, 3, 0);
            this.tableLayoutPanelForm.Controls.Add(this.labelVehicleID, 2, 0);
            this.tableLayoutPanelForm.Name = "tableLayoutPanelForm";
            // 
            // textBoxDetail
            // 
            this.textBoxDetail.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelForm.SetColumnSpan(this.textBoxDetail, 3);
            resources.ApplyResources(this.textBoxDetail, "textBoxDetail");
            this.textBoxDetail.Name = "textBoxDetail";
            this.textBoxDetail.ReadOnly = true;
            // 
            // labelDetail
            // 
            resources.ApplyResources(this.labelDetail, "labelDetail");
            this.labelDetail.Name = "labelDetail";
            // 
            // textBoxSubject
            // 
            resources.ApplyResources(this.textBoxSubject, "textBoxSubject");
            this.textBoxSubject.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelForm.SetColumnSpan(this.textBoxSubject, 3);
            this.textBoxSubject.Name = "textBoxSubject";
            this.textBoxSubject.ReadOnly = true;
            // 
            // labelSubject
            // 
            resources.ApplyResources(this.labelSubject, "labelSubject");
            this.labelSubject.Name = "labelSubject";
            // 
            // labelCustomerID
            // 
            resources.ApplyResources(this.labelCustomerID, "labelCustomerID");
            this.labelCustomerID.Name = "labelCustomerID";
            // 
            // textBoxCustomerID
            // 
            resources.ApplyResources(this.textBoxCustomerID, "textBoxCustomerID");
            this.textBoxCustomerID.BackColor = System.Drawing.Color.White;
            this.textBoxCustomerID.Name = "textBoxCustomerID";
            this.textBoxCustomerID.ReadOnly = true;
            // 
            // labelContactNo
            // 
            resources.ApplyResources(this.labelContactNo, "labelContactNo");
            this.labelContactNo.Name = "labelContactNo";
            // 
            // labelEmail
            // 
            resources.ApplyResources(this.labelEmail, "labelEmail");
            this.labelEmail.Name = "labelEmail";
            // 
            // textBoxContactNo
            // 
            resources.ApplyResources(this.textBoxContactNo, "textBoxContactNo");
            this.textBoxContactNo.BackColor = System.Drawing.Color.White;
            this.textBoxContactNo.Name = "textBoxContactNo";
            this.textBoxContactNo.ReadOnly = true;
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.BackColor = System.Drawing.Color.White;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.ReadOnly = true;
            // 
            // comboBoxStatuses
            // 
            resources.ApplyResources(this.comboBoxStatuses, "comboBoxStatuses");
            this.comboBoxStatuses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatuses.FormattingEnabled = true;
            this.comboBoxStatuses.Name = "comboBoxStatuses";
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // labelComplaintType
            // 
            resources.ApplyResources(this.labelComplaintType, "labelComplaintType");
            this.labelComplaintType.Name = "labelComplaintType";
            // 
            // comboBoxComplaintType
            // 
            resources.ApplyResources(this.comboBoxComplaintType, "comboBoxComplaintType");
            this.comboBoxComplaintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComplaintType.FormattingEnabled = true;
            this.comboBoxComplaintType.Name = "comboBoxComplaintType";
            // 
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.textBoxVehicleID.BackColor = System.Drawing.Color.White;
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.textBoxVehicleID.ReadOnly = true;
            // 
            // labelVehicleID
            // 
            resources.ApplyResources(this.labelVehicleID, "labelVehicleID");
            this.labelVehicleID.Name = "labelVehicleID";
            // 
            // panelComments
            // 
            this.panelComments.Controls.Add(this.dataGridViewComplaints);
            this.panelComments.Controls.Add(this.panelCommentActions);
            resources.ApplyResources(this.panelComments, "panelComments");
            this.panelComments.Name = "panelComments";
            // 
            // dataGridViewComplaints
            // 
            this.dataGridViewComplaints.AllowUserToAddRows = false;
            this.dataGridViewComplaints.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewComplaints.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewComplaints.AutoGenerateColumns = false;
            this.dataGridViewComplaints.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewComplaints.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewComplaints.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComplaints.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewComplaints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIDDataGridViewTextBoxColumn,
            this.ticketNoDataGridViewTextBoxColumn,
            this.commentTimeDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.commentedByDataGridViewTextBoxColumn,
            this.tStampDataGridViewTextBoxColumn});
            this.dataGridViewComplaints.DataSource = this.bindingSourceComments;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewComplaints.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dataGridViewComplaints, "dataGridViewComplaints");
            this.dataGridViewComplaints.EnableHeadersVisualStyles = false;
            this.dataGridViewComplaints.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.dataGridViewComplaints.MultiSelect = false;
            this.dataGridViewComplaints.Name = "dataGridViewComplaints";
            this.dataGridViewComplaints.ReadOnly = true;
            this.dataGridViewComplaints.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComplaints.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            resources.ApplyResources(this.uIDDataGridViewTextBoxColumn, "uIDDataGridViewTextBoxColumn");
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ticketNoDataGridViewTextBoxColumn
            // 
            this.ticketNoDataGridViewTextBoxColumn.DataPropertyName = "TicketNo";
            resources.ApplyResources(this.ticketNoDataGridViewTextBoxColumn, "ticketNoDataGridViewTextBoxColumn");
            this.ticketNoDataGridViewTextBoxColumn.Name = "ticketNoDataGridViewTextBoxColumn";
            this.ticketNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // commentTimeDataGridViewTextBoxColumn
            // 
            this.commentTimeDataGridViewTextBoxColumn.DataPropertyName = "CommentLocalTime";
            dataGridViewCellStyle5.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.commentTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.commentTimeDataGridViewTextBoxColumn, "commentTimeDataGridViewTextBoxColumn");
            this.commentTimeDataGridViewTextBoxColumn.Name = "commentTimeDataGridViewTextBoxColumn";
            this.commentTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // commentsDataGridViewTextBoxColumn
            // 
            this.commentsDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.commentsDataGridViewTextBoxColumn.DataPropertyName = "Comments";
            resources.ApplyResources(this.commentsDataGridViewTextBoxColumn, "commentsDataGridViewTextBoxColumn");
            this.commentsDataGridViewTextBoxColumn.Name = "commentsDataGridViewTextBoxColumn";
            this.commentsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // commentedByDataGridViewTextBoxColumn
            // 
            this.commentedByDataGridViewTextBoxColumn.DataPropertyName = "CommentedBy";
            resources.ApplyResources(this.commentedByDataGridViewTextBoxColumn, "commentedByDataGridViewTextBoxColumn");
            this.commentedByDataGridViewTextBoxColumn.Name = "commentedByDataGridViewTextBoxColumn";
            this.commentedByDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tStampDataGridViewTextBoxColumn
            // 
            this.tStampDataGridViewTextBoxColumn.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn, "tStampDataGridViewTextBoxColumn");
            this.tStampDataGridViewTextBoxColumn.Name = "tStampDataGridViewTextBoxColumn";
            this.tStampDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourceComments
            // 
            this.bindingSourceComments.DataSource = typeof(DaldaTra.CustomersManagement.CustomerComplaints.ComplaintHistory);
            // 
            // panelCommentActions
            // 
            this.panelCommentActions.Controls.Add(this.buttonAddComment);
            resources.ApplyResources(this.panelCommentActions, "panelCommentActions");
            this.panelCommentActions.Name = "panelCommentActions";
            // 
            // buttonAddComment
            // 
            resources.ApplyResources(this.buttonAddComment, "buttonAddComment");
            this.buttonAddComment.Name = "buttonAddComment";
            this.buttonAddComment.UseVisualStyleBackColor = true;
            this.buttonAddComment.Click += new System.EventHandler(this.buttonAddComment_Click);
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.tableLayoutPanelForm);
            resources.ApplyResources(this.panelForm, "panelForm");
            this.panelForm.Name = "panelForm";
            // 
            // FrmEditComplaint
            // 
            resources.ApplyResources(this, "$this");
            this.MaximizeBox = false;
            this.Name = "FrmEditComplaint";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditComplaint_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditComplaint_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.tableLayoutPanelForm.ResumeLayout(false);
            this.tableLayoutPanelForm.PerformLayout();
            this.panelComments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComplaints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceComments)).EndInit();
            this.panelCommentActions.ResumeLayout(false);
            this.panelForm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelForm;
        private System.Windows.Forms.TextBox textBoxDetail;
        private System.Windows.Forms.Label labelDetail;
        private System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Label labelCustomerID;
        private System.Windows.Forms.TextBox textBoxCustomerID;
        private System.Windows.Forms.Label labelContactNo;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxContactNo;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.ComboBox comboBoxStatuses;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelComplaintType;
        private System.Windows.Forms.ComboBox comboBoxComplaintType;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.Label labelVehicleID;
        private System.Windows.Forms.Panel panelComments;
        private System.Windows.Forms.Panel panelCommentActions;
        protected System.Windows.Forms.DataGridView dataGridViewComplaints;
        private System.Windows.Forms.Button buttonAddComment;
        private System.Windows.Forms.BindingSource bindingSourceComments;
        private System.Windows.Forms.Panel panelForm;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ticketNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentedByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn;
    }
}
