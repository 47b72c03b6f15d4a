/*
 * A login dialog checks that both fields are non-blank, then verifies the credentials with
 * BrariZa.DxUtil.Login. On success it raises OnLogged with the entered username and password and
 * closes itself. Every close, whether from Cancel, Escape or a successful login, raises OnCloing
 * and then stops the base form's server timer. Exceptions during login are shown in a message box,
 * written to the status bar and logged, and the form stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using BrariZa;
using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;

namespace TFAdmin.Forms.Miscllaneous
{
	public class FrmLogin : FrmStyle1
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox xTxtPassword;
		private System.Windows.Forms.TextBox xTxtUsername;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button xBtnLogin;
		private System.Windows.Forms.Button xBtnCancel;
		private System.Windows.Forms.ErrorProvider xErrProvider;

		public event dlg_OnCloing OnCloing;
		/// <summary>
		/// Called only from FormClosing, so after a successful login subscribers get OnLogged first
		/// and then OnCloing.
		/// </summary>
		void xFireOnClosing()
		{
			if (OnCloing != null) OnCloing();
		}

		public event dlg_OnLogged OnLogged;
		/// <summary>
		/// Raised before Close, so handlers run while the form and its text boxes still exist.
		/// </summary>
		void xFireLoggedOn(string username, string password)
		{
			if (OnLogged != null) OnLogged(username, password);
		}

		#region FUNCTIONS/METHODS
		public FrmLogin()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Text is trimmed only for this check, so a value of only spaces counts as empty. flag2
		/// keeps focus on the first empty field: if both are empty, focus goes to the username box,
		/// not the password box. Valid fields get an empty error so marks left by an earlier
		/// attempt are cleared.
		/// </summary>
		private bool xIsValidForm()
		{
			bool flag = true;
			bool flag2 = false;

			//check control :: Username
			if (this.xTxtUsername.Text.Trim().Length > 0)
				this.xErrProvider.SetError(this.xTxtUsername, "");
			else
			{
				flag = false;
				this.xErrProvider.SetError(this.xTxtUsername, "Enter username to login.");
				if (!flag2)
				{
					this.xTxtUsername.Focus();
					flag2 = true;
				}
			}

			//check control :: Password
			if (this.xTxtPassword.Text.Trim().Length > 0)
				this.xErrProvider.SetError(this.xTxtPassword, "");
			else
			{
				flag = false;
				this.xErrProvider.SetError(this.xTxtPassword, "Enter password to login.");
				if (!flag2)
				{
					this.xTxtPassword.Focus();
					flag2 = true;
				}
			}

			return flag;
		}
		#endregion

		#region EVENT HANDLERS
		private void xBtnLogin_Click(object sender, EventArgs e)
		{
			try
			{
				if (xIsValidForm())
				{
					// The untrimmed text is passed on, so leading or trailing spaces reach Login
					// and the OnLogged handlers.
					if (BrariZa.DxUtil.Login(this.xTxtUsername.Text, this.xTxtPassword.Text))
					{
                        xFireLoggedOn(this.xTxtUsername.Text, this.xTxtPassword.Text);
						this.Close();
					}
					else
					{
						MessageBox.Show(string.Format("Login failed for user {0}.", this.xTxtUsername.Text), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					MessageBox.Show("Provide information to continue.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
            }
            catch (Exception ex)
            {
                // Exceptions from Login or from an OnLogged handler also end up here.
                MessageBox.Show("Failed to login.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.xSetStatus("Failed to login.");
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to login.", ex.Message));
            }
        }
        private void xBtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            this.xSetStatus("Ready.");
        }

        private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            xFireOnClosing();
            // Runs after the OnCloing handlers on every close path.
            base.xStopServerTimer();
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            this.xLblFormTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.xLblFormTitle.Size = new System.Drawing.Size(291, 31);
            this.xLblFormTitle.Text = "Administrator Login Form";
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xBtnCancel);
            this.xPnlFill.Controls.Add(this.xBtnLogin);
            this.xPnlFill.Controls.Add(this.xTxtPassword);
            this.xPnlFill.Controls.Add(this.xTxtUsername);
            this.xPnlFill.Controls.Add(this.label2);
            this.xPnlFill.Controls.Add(this.label1);
            this.xPnlFill.Location = new System.Drawing.Point(0, 80);
            this.xPnlFill.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.xPnlFill.Size = new System.Drawing.Size(520, 208);
            // 
            // xPnlTop
            // 
            this.xPnlTop.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.xPnlTop.Size = new System.Drawing.Size(520, 80);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 52);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Username:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 89);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Password:";
            // 
            // xTxtUsername
            // 
            this.xTxtUsername.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.xTxtUsername.Location = new System.Drawing.Point(189, 49);
            this.xTxtUsername.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xTxtUsername.MaxLength = 50;
            this.xTxtUsername.Name = "xTxtUsername";
            this.xTxtUsername.Size = new System.Drawing.Size(228, 23);
            this.xTxtUsername.TabIndex = 4;
            // 
            // xTxtPassword
            // 
            this.xTxtPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.xTxtPassword.Location = new System.Drawing.Point(189, 86);
            this.xTxtPassword.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xTxtPassword.MaxLength = 50;
            this.xTxtPassword.Name = "xTxtPassword";
            this.xTxtPassword.PasswordChar = '*';
            this.xTxtPassword.Size = new System.Drawing.Size(228, 23);
            this.xTxtPassword.TabIndex = 5;
            // 
            // xBtnLogin
            // 
            this.xBtnLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.xBtnLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.xBtnLogin.Location = new System.Drawing.Point(345, 135);
            this.xBtnLogin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xBtnLogin.Name = "xBtnLogin";
            this.xBtnLogin.Size = new System.Drawing.Size(73, 28);
            this.xBtnLogin.TabIndex = 6;
            this.xBtnLogin.Text = "&Login";
            this.xBtnLogin.UseVisualStyleBackColor = true;
            this.xBtnLogin.Click += new System.EventHandler(this.xBtnLogin_Click);
            // 
            // xBtnCancel
            // 
            this.xBtnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.xBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xBtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.xBtnCancel.Location = new System.Drawing.Point(263, 135);
            this.xBtnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xBtnCancel.Name = "xBtnCancel";
            this.xBtnCancel.Size = new System.Drawing.Size(73, 28);
            this.xBtnCancel.TabIndex = 7;
            this.xBtnCancel.Text = "&Cancel";
            this.xBtnCancel.UseVisualStyleBackColor = true;
            this.xBtnCancel.Click += new System.EventHandler(this.xBtnCancel_Click);
            // 
            // xErrProvider
            // 
            this.xErrProvider.ContainerControl = this;
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.xBtnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.CancelButton = this.xBtnCancel;
            this.ClientSize = new System.Drawing.Size(520, 313);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLogin_FormClosing);
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlFill.PerformLayout();
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, so disposing it releases that provider too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
