/*
 * A fixed dialog with no control box that asks for required free-text comments. Construction
 * throws unless Util.MemberProfile is set. OK closes the form only when the text has something
 * other than whitespace; otherwise the ErrorProvider marks the box. The caller reads the Comments
 * property after the form closes.
 */
using TFControlsLibrary.Util;
namespace ValteTra.Forms.Vehicles
{
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Windows.Forms;
    using TFCommonLibrary.Delegates;    
    using TFControlsLibrary.ParentForms;

    public class FrmComments : FrmStyle1
    {
        #region - Member Variables -
        private IContainer components;
        private Label label2;
        private TextBox textBoxComments;
        private Button BtnOK;
        private ErrorProvider ErrProvider;
        private TableLayoutPanel tableLayoutPanel1;
        #endregion//Member Variables
        #region - Constructors -
        public FrmComments(string lang):base(lang)
        {
            if (Util.MemberProfile != null)
            {
                InitializeComponent();
            }
            else
            {
                // The form is never initialized without a member profile, so callers must handle
                // this exception.
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }
        #endregion//Constructors
        #region - Properties -
        public string Comments
        {
            // This reads the live text box, so it returns the raw, untrimmed text.
            get { return textBoxComments.Text; }
        }
        #endregion//Properties
        #region - Event Handler Methods -
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Trimming first means text made only of spaces is treated as empty.
            if (textBoxComments.Text.Trim().Length == 0)
            {
                ErrProvider.SetError(textBoxComments, "Please provide comments.");
            }
            else
            {
                // Setting an empty message clears any error mark left by an earlier failed attempt
                // before the form closes.
                ErrProvider.SetError(textBoxComments, "");
                this.Close();
            }
        }
        #endregion//Event Handler Methods

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmComments));
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.ErrProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.tableLayoutPanel1);
            // 
            // textBoxComments
            // 
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.Name = "textBoxComments";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // BtnOK
            // 
            resources.ApplyResources(this.BtnOK, "BtnOK");
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // ErrProvider
            // 
            this.ErrProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.BtnOK, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FrmComments
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmComments";
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
