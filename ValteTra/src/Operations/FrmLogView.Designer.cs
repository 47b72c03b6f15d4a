namespace ValteTra.Forms.Operations
{
    partial class FrmLogView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogView));
            this.tableLayoutPanelLogForm = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxReason = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxRegNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxLogDetail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxCategory = new System.Windows.Forms.TextBox();
            this.textBoxCommunication = new System.Windows.Forms.TextBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.textBoxReasonType = new System.Windows.Forms.TextBox();
            this.labelLogTime = new System.Windows.Forms.Label();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.labelUserStatus = new System.Windows.Forms.Label();
            this.textBoxUserStatus = new System.Windows.Forms.TextBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.tableLayoutPanelLogForm.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.tableLayoutPanelLogForm);
            this.xPnlFill.Controls.Add(this.panelBottom);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            // 
            // tableLayoutPanelLogForm
            // 
            resources.ApplyResources(this.tableLayoutPanelLogForm, "tableLayoutPanelLogForm");
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxReason, 4, 5);
            this.tableLayoutPanelLogForm.Controls.Add(this.label9, 3, 5);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxRegNo, 4, 2);
            this.tableLayoutPanelLogForm.Controls.Add(this.label8, 1, 5);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxLogDetail, 2, 5);
            this.tableLayoutPanelLogForm.Controls.Add(this.label3, 1, 2);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxVehicleID, 2, 2);
            this.tableLayoutPanelLogForm.Controls.Add(this.label6, 1, 4);
            this.tableLayoutPanelLogForm.Controls.Add(this.label4, 3, 2);
            this.tableLayoutPanelLogForm.Controls.Add(this.label5, 3, 3);
            this.tableLayoutPanelLogForm.Controls.Add(this.label10, 1, 3);
            this.tableLayoutPanelLogForm.Controls.Add(this.label7, 3, 4);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxCategory, 2, 3);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxCommunication, 4, 3);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxStatus, 2, 4);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxReasonType, 4, 4);
            this.tableLayoutPanelLogForm.Controls.Add(this.labelLogTime, 1, 1);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxTime, 2, 1);
            this.tableLayoutPanelLogForm.Controls.Add(this.labelUserStatus, 3, 1);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxUserStatus, 4, 1);
            this.tableLayoutPanelLogForm.Name = "tableLayoutPanelLogForm";
            // 
            // textBoxReason
            // 
            this.textBoxReason.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxReason, "textBoxReason");
            this.textBoxReason.Name = "textBoxReason";
            this.textBoxReason.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxRegNo
            // 
            resources.ApplyResources(this.textBoxRegNo, "textBoxRegNo");
            this.textBoxRegNo.BackColor = System.Drawing.Color.White;
            this.textBoxRegNo.Name = "textBoxRegNo";
            this.textBoxRegNo.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxLogDetail
            // 
            this.textBoxLogDetail.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxLogDetail, "textBoxLogDetail");
            this.textBoxLogDetail.Name = "textBoxLogDetail";
            this.textBoxLogDetail.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.textBoxVehicleID.BackColor = System.Drawing.Color.White;
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.textBoxVehicleID.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxCategory
            // 
            resources.ApplyResources(this.textBoxCategory, "textBoxCategory");
            this.textBoxCategory.BackColor = System.Drawing.Color.White;
            this.textBoxCategory.Name = "textBoxCategory";
            this.textBoxCategory.ReadOnly = true;
            // 
            // textBoxCommunication
            // 
            resources.ApplyResources(this.textBoxCommunication, "textBoxCommunication");
            this.textBoxCommunication.BackColor = System.Drawing.Color.White;
            this.textBoxCommunication.Name = "textBoxCommunication";
            this.textBoxCommunication.ReadOnly = true;
            // 
            // textBoxStatus
            // 
            resources.ApplyResources(this.textBoxStatus, "textBoxStatus");
            this.textBoxStatus.BackColor = System.Drawing.Color.White;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            // 
            // textBoxReasonType
            // 
            resources.ApplyResources(this.textBoxReasonType, "textBoxReasonType");
            this.textBoxReasonType.BackColor = System.Drawing.Color.White;
            this.textBoxReasonType.Name = "textBoxReasonType";
            this.textBoxReasonType.ReadOnly = true;
            // 
            // labelLogTime
            // 
            resources.ApplyResources(this.labelLogTime, "labelLogTime");
            this.labelLogTime.Name = "labelLogTime";
            // 
            // textBoxTime
            // 
            resources.ApplyResources(this.textBoxTime, "textBoxTime");
            this.textBoxTime.BackColor = System.Drawing.Color.White;
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.ReadOnly = true;
            // 
            // labelUserStatus
            // 
            resources.ApplyResources(this.labelUserStatus, "labelUserStatus");
            this.labelUserStatus.Name = "labelUserStatus";
            // 
            // textBoxUserStatus
            // 
            resources.ApplyResources(this.textBoxUserStatus, "textBoxUserStatus");
            this.textBoxUserStatus.BackColor = System.Drawing.Color.White;
            this.textBoxUserStatus.Name = "textBoxUserStatus";
            this.textBoxUserStatus.ReadOnly = true;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.label2);
            this.panelBottom.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FrmLogView
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonClose;
            this.MaximizeBox = false;
            this.Name = "FrmLogView";
            this.Load += new System.EventHandler(this.FrmLogView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            this.tableLayoutPanelLogForm.ResumeLayout(false);
            this.tableLayoutPanelLogForm.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLogForm;
        private System.Windows.Forms.TextBox textBoxReason;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxRegNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxLogDetail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxCategory;
        private System.Windows.Forms.TextBox textBoxCommunication;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxReasonType;
        private System.Windows.Forms.Label labelLogTime;
        private System.Windows.Forms.TextBox textBoxTime;
        private System.Windows.Forms.Label labelUserStatus;
        private System.Windows.Forms.TextBox textBoxUserStatus;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label label2;
    }
}
