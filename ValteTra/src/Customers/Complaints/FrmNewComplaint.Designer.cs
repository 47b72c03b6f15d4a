namespace ValteTra.Forms.Customers.Complaints
{
    partial class FrmNewComplaint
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewComplaint));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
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
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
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
            this.xPnlFill.Controls.Add(this.tableLayoutPanel1);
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBoxDetail, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelDetail, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSubject, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelSubject, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelCustomerID, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCustomerID, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelContactNo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelEmail, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxContactNo, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEmail, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxStatuses, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelStatus, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelComplaintType, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxComplaintType, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVehicleID, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelVehicleID, 3, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBoxDetail
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxDetail, 3);
            resources.ApplyResources(this.textBoxDetail, "textBoxDetail");
            this.textBoxDetail.Name = "textBoxDetail";
            // 
            // labelDetail
            // 
            resources.ApplyResources(this.labelDetail, "labelDetail");
            this.labelDetail.Name = "labelDetail";
            // 
            // textBoxSubject
            // 
            resources.ApplyResources(this.textBoxSubject, "textBoxSubject");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxSubject, 3);
            this.textBoxSubject.Name = "textBoxSubject";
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
            this.textBoxContactNo.Name = "textBoxContactNo";
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.Name = "textBoxEmail";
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
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.textBoxVehicleID.ReadOnly = true;
            // 
            // labelVehicleID
            // 
            resources.ApplyResources(this.labelVehicleID, "labelVehicleID");
            this.labelVehicleID.Name = "labelVehicleID";
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FrmNewComplaint
            // 
            resources.ApplyResources(this, "$this");
            this.MaximizeBox = false;
            this.Name = "FrmNewComplaint";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNewComplaint_FormClosing);
            this.Load += new System.EventHandler(this.FrmNewComplaint_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelCustomerID;
        private System.Windows.Forms.TextBox textBoxCustomerID;
        private System.Windows.Forms.Label labelComplaintType;
        private System.Windows.Forms.ComboBox comboBoxComplaintType;
        private System.Windows.Forms.Label labelContactNo;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxContactNo;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.TextBox textBoxDetail;
        private System.Windows.Forms.Label labelDetail;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ComboBox comboBoxStatuses;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.Label labelVehicleID;
    }
}
