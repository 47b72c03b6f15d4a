namespace ValteTra.Forms.Miscllaneous
{
    partial class FrmVerifyCredentials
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVerifyCredentials));
            this.panelActions = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelVehicleIDRegNo = new System.Windows.Forms.Label();
            this.labelPincode = new System.Windows.Forms.Label();
            this.textBoxPinCode = new System.Windows.Forms.TextBox();
            this.buttonVerifyPinCode = new System.Windows.Forms.Button();
            this.labelPinCodeEmg = new System.Windows.Forms.Label();
            this.textBoxEmgPinCode = new System.Windows.Forms.TextBox();
            this.buttonVerifyEmgPinCode = new System.Windows.Forms.Button();
            this.panelFill = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.panelFill);
            this.xPnlFill.Controls.Add(this.panelActions);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.label2);
            this.panelActions.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.panelActions, "panelActions");
            this.panelActions.Name = "panelActions";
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelVehicleIDRegNo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelPincode, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPinCode, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonVerifyPinCode, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelPinCodeEmg, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEmgPinCode, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonVerifyEmgPinCode, 3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelVehicleIDRegNo
            // 
            resources.ApplyResources(this.labelVehicleIDRegNo, "labelVehicleIDRegNo");
            this.tableLayoutPanel1.SetColumnSpan(this.labelVehicleIDRegNo, 3);
            this.labelVehicleIDRegNo.Name = "labelVehicleIDRegNo";
            // 
            // labelPincode
            // 
            resources.ApplyResources(this.labelPincode, "labelPincode");
            this.labelPincode.Name = "labelPincode";
            // 
            // textBoxPinCode
            // 
            resources.ApplyResources(this.textBoxPinCode, "textBoxPinCode");
            this.textBoxPinCode.Name = "textBoxPinCode";
            // 
            // buttonVerifyPinCode
            // 
            resources.ApplyResources(this.buttonVerifyPinCode, "buttonVerifyPinCode");
            this.buttonVerifyPinCode.Name = "buttonVerifyPinCode";
            this.buttonVerifyPinCode.UseVisualStyleBackColor = true;
            this.buttonVerifyPinCode.Click += new System.EventHandler(this.buttonVerifyPinCode_Click);
            // 
            // labelPinCodeEmg
            // 
            resources.ApplyResources(this.labelPinCodeEmg, "labelPinCodeEmg");
            this.labelPinCodeEmg.Name = "labelPinCodeEmg";
            // 
            // textBoxEmgPinCode
            // 
            resources.ApplyResources(this.textBoxEmgPinCode, "textBoxEmgPinCode");
            this.textBoxEmgPinCode.Name = "textBoxEmgPinCode";
            // 
            // buttonVerifyEmgPinCode
            // 
            resources.ApplyResources(this.buttonVerifyEmgPinCode, "buttonVerifyEmgPinCode");
            this.buttonVerifyEmgPinCode.Name = "buttonVerifyEmgPinCode";
            this.buttonVerifyEmgPinCode.UseVisualStyleBackColor = true;
            this.buttonVerifyEmgPinCode.Click += new System.EventHandler(this.buttonVerifyEmgPinCode_Click);
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panelFill, "panelFill");
            this.panelFill.Name = "panelFill";
            // 
            // FrmVerifyCredentials
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmVerifyCredentials";
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            this.panelActions.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelFill.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.Label labelPincode;
        private System.Windows.Forms.TextBox textBoxPinCode;
        private System.Windows.Forms.Button buttonVerifyPinCode;
        private System.Windows.Forms.Label labelPinCodeEmg;
        private System.Windows.Forms.TextBox textBoxEmgPinCode;
        private System.Windows.Forms.Button buttonVerifyEmgPinCode;
        private System.Windows.Forms.Label labelVehicleIDRegNo;
        private System.Windows.Forms.Label label2;
    }
}
