namespace ValteTra.Forms.Miscllaneous
{
    partial class FrmLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.xTxtUsername = new System.Windows.Forms.TextBox();
            this.xTxtPassword = new System.Windows.Forms.TextBox();
            this.xBtnLogin = new System.Windows.Forms.Button();
            this.xBtnCancel = new System.Windows.Forms.Button();
            this.xErrProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // xTxtUsername
            // 
            resources.ApplyResources(this.xTxtUsername, "xTxtUsername");
            this.xTxtUsername.Name = "xTxtUsername";
            // 
            // xTxtPassword
            // 
            resources.ApplyResources(this.xTxtPassword, "xTxtPassword");
            this.xTxtPassword.Name = "xTxtPassword";
            // 
            // xBtnLogin
            // 
            resources.ApplyResources(this.xBtnLogin, "xBtnLogin");
            this.xBtnLogin.Name = "xBtnLogin";
            this.xBtnLogin.UseVisualStyleBackColor = true;
            this.xBtnLogin.Click += new System.EventHandler(this.xBtnLogin_Click);
            // 
            // xBtnCancel
            // 
            resources.ApplyResources(this.xBtnCancel, "xBtnCancel");
            this.xBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xBtnCancel.Name = "xBtnCancel";
            this.xBtnCancel.UseVisualStyleBackColor = true;
            this.xBtnCancel.Click += new System.EventHandler(this.xBtnCancel_Click);
            // 
            // xErrProvider
            // 
            this.xErrProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.xTxtUsername, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.xTxtPassword, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xBtnLogin);
            this.panel1.Controls.Add(this.xBtnCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.xBtnLogin;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.xBtnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLogin_FormClosing);
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox xTxtPassword;
        private System.Windows.Forms.TextBox xTxtUsername;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button xBtnLogin;
        private System.Windows.Forms.Button xBtnCancel;
        private System.Windows.Forms.ErrorProvider xErrProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
    }
}
