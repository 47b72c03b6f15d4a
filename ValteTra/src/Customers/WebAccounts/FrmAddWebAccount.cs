/*
 * Collects the details for a new web account, checks them, and sends them to the web accounts
 * service. The customer is picked in a separate customer form whose selection event fills
 * read-only boxes, and the other fields are typed in. On save, xAdd validates all fields, starts
 * an asynchronous add on a lazily created service channel, then polls it while pumping messages.
 * m_IsSaving is set during that wait, so a second Add is ignored and closing is cancelled. The
 * channel is dropped when it faults, after a successful add, or when the form closes.
 */
using System;

using DaldaTra.CustomersManagement.WebAccounts;

namespace ValteTra.Forms.Customers.WebAccounts
{
    /// <summary>
    /// Summary description for FrmAddWebAccount.
    /// </summary>
    public class FrmAddWebAccount : TFControlsLibrary.ParentForms.FrmAddStyle1
    {
        /// <summary>
        /// Cached service channel. It stays null until WebAccountsProxy first creates it and is set
        /// back to null after a fault, after a successful add, or on close.
        /// </summary>
        IWebAccountsAsync m_WebAccountsProxy;
        /// <summary>
        /// True only while xAdd waits for the asynchronous add to finish. xAdd and FormClosing read
        /// it to refuse a second save and to refuse closing.
        /// </summary>
        bool m_IsSaving;

        #region INITIALIZE FORM CONTROLS & DISPOSE
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button xBtnSelectCustomer;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxCustomerID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxNIC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxWebID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxComments;
        private System.Windows.Forms.CheckBox checkBoxEnabled;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxConfirm;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbAccountType;

        /// <summary>
        /// Throws before InitializeComponent when Util.MemberProfile is null, so an unauthorized
        /// caller never gets a built form. The combo is bound only after InitializeComponent,
        /// because that is where cmbAccountType is created.
        /// </summary>
        public FrmAddWebAccount(string lang)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // Each ClsListObject supplies a Key and a DisplayValue. Item 0 is a placeholder
                // row that validation rejects by its index.
                cmbAccountType.DataSource = GetPackages();
                cmbAccountType.DisplayMember = "DisplayValue";
                cmbAccountType.ValueMember = "Key";
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }


        #endregion
        #region INITIALIZE PROXYS
        /// <summary>
        /// Creates the channel on first access and subscribes to its Faulted event. Because of
        /// this, a faulted channel is discarded and the next access builds a fresh one.
        /// </summary>
        IWebAccountsAsync WebAccountsProxy
        {
            get
            {
                if (m_WebAccountsProxy == null)
                {
                    m_WebAccountsProxy = Util.WebAccountsFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)m_WebAccountsProxy).Faulted += m_WebAccountsProxy_Faulted;
                }

                return m_WebAccountsProxy;
            }
        }
        /// <summary>
        /// Unsubscribes before aborting, since a faulted channel cannot be closed gracefully and
        /// Abort drops it at once. Nulling the field makes the WebAccountsProxy getter create a new
        /// channel next time.
        /// </summary>
        private void m_WebAccountsProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)m_WebAccountsProxy).Faulted -= m_WebAccountsProxy_Faulted;
            ((System.ServiceModel.ICommunicationObject)m_WebAccountsProxy).Abort();
            m_WebAccountsProxy = null;
        }
        #endregion

        #region VALIDATING FORM
        /// <summary>
        /// Runs every check instead of stopping at the first failure, so all bad fields show their
        /// error icons together, and setting "" clears an earlier error. For example, a web id of
        /// "abc" plus empty comments marks both fields and returns false. If an exception is
        /// caught, the flag is returned as it stood at that point.
        /// </summary>
        private bool xIsValidForm()
        {
            bool xIsFormValid = true;
            try
            {
                #region CUSTOMERID VALIDATION
                if (textBoxCustomerID.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxCustomerID, "Select customer to create web account.");
                    xIsFormValid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxCustomerID, "");
                }
                #endregion

                #region WEB ID VALIDATION
                // The length is measured after Trim, so "  abcde " counts as 5 and fails. The
                // untrimmed text is what gets sent to the service.
                if (textBoxWebID.Text.Trim().Length < 6)
                {
                    xErrorProvider.SetError(textBoxWebID, "Enter atleast 6 character web account id.");
                    xIsFormValid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxWebID, "");
                }
                #endregion

                #region PASSWORD VALIDATION
                if (textBoxPassword.Text.Trim().Length < 6)
                {
                    xErrorProvider.SetError(textBoxPassword, "Enter atleast 6 character password.");
                    xIsFormValid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxPassword, "");
                }

                // The raw texts are compared ordinally, so case and any surrounding spaces must
                // match exactly.
                if (!textBoxPassword.Text.Equals(textBoxConfirm.Text, StringComparison.Ordinal))
                {
                    xErrorProvider.SetError(textBoxConfirm, "Password and Confirm Password fields does not match.");
                    xIsFormValid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxConfirm, "");
                }
                #endregion

                #region PACKAGES VALIDATION

                // Index 0 is the placeholder from GetPackages and -1 means nothing is selected, so
                // both are rejected.
                if (cmbAccountType.SelectedIndex <= 0)
                {
                    xErrorProvider.SetError(cmbAccountType, "Please select package type to proceed.");
                    xIsFormValid = false;
                }
                else
                {
                    xErrorProvider.SetError(cmbAccountType, "");
                }
                #endregion

                #region COMMENTS VALIDATION
                if (textBoxComments.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxComments, "Enter comments.");
                    xIsFormValid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxComments, "");
                }
                #endregion
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    TFControlsLibrary.Util.StandardMessages.ErrorOccured,
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand
                    );

                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, TFControlsLibrary.Util.StandardMessages.ErrorOccured, ex.Message));
            }

            return xIsFormValid;
        }
        #endregion

        #region WEB ACCOUNT METHODS(ADD EDIT DELETE)
        /// <summary>
        /// DoEvents in the polling loop below can deliver another Add click while a save is
        /// running, and this check drops that click.
        /// </summary>
        protected override void xAdd()
        {
            if (m_IsSaving)
            {
                return;
            }

            base.xAdd();

            try
            {
                if (xIsValidForm())
                {
                    xSetStatus(TFControlsLibrary.Util.StandardMessages.Saving);

                    #region ADD WEB ACCOUNT
                    // textBoxCustomerID is read-only and filled only from a long by
                    // xSetCustomerDetails, so Convert.ToInt64 parses it back. SelectedValue is the
                    // Key string of the chosen item. The callback and state are null because
                    // completion is detected by polling IsCompleted.
                    IAsyncResult result_xParentAsync = WebAccountsProxy.BeginAddWebAccount(
                        textBoxWebID.Text,
                        textBoxPassword.Text,
                        Convert.ToInt64(textBoxCustomerID.Text),
                        "",
                        Convert.ToString(cmbAccountType.SelectedValue),
                        textBoxComments.Text,
                        checkBoxEnabled.Checked,
                        Util.MemberProfile.MemberID,
                        null, null);

                    xPicBoxProcessing.Show();

                    // Polls the async call while pumping messages, so the form keeps repainting
                    // and the processing picture stays visible. Because DoEvents runs here, other
                    // clicks can be handled before the call finishes; Add again is ignored and
                    // closing the form is refused until then.
                    m_IsSaving = true;
                    // The finally block clears the flag even if a handler run by DoEvents throws,
                    // so the form can still be closed afterwards.
                    try
                    {
                        while (!result_xParentAsync.IsCompleted)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            // The short sleep keeps the loop from spinning the CPU between message
                            // pumps.
                            System.Threading.Thread.Sleep(5);
                        }
                    }
                    finally
                    {
                        m_IsSaving = false;
                    }

                    xPicBoxProcessing.Hide();

                    // EndAddWebAccount rethrows any error from the call, and that error reaches
                    // the outer catch. A false result means the service refused the add.
                    if (WebAccountsProxy.EndAddWebAccount(result_xParentAsync))
                    {
                        // Closes and releases the channel after success, so FormClosing later
                        // finds the field null and skips its own close.
                        if (m_WebAccountsProxy != null)
                        {
                            ((System.ServiceModel.ICommunicationObject)m_WebAccountsProxy).Faulted -= m_WebAccountsProxy_Faulted;
                            ((System.ServiceModel.ICommunicationObject)m_WebAccountsProxy).Close();
                            m_WebAccountsProxy = null;
                        }

                        xSetStatus(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully);

                        System.Windows.Forms.MessageBox.Show(
                            TFControlsLibrary.Util.StandardMessages.SavedSuccessfully,
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.None
                            );

                        // The form closes only on success. On failure it stays open with the
                        // entered data, so the user can retry.
                        Close();
                    }
                    else
                    {
                        xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                        System.Windows.Forms.MessageBox.Show(
                            TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg,
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand
                            );
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Also catches format errors from Convert and exceptions from the End call. The
                // user sees the message, while the log records the stack trace.
                xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                System.Windows.Forms.MessageBox.Show(
                    string.Format("{0} {1}", TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.Message),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand
                    );

                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
        }
        #endregion
        
        #region CUSTOMER SELECTION
        /// <summary>
        /// Shows the customer manager modally and listens to its OnSelection event only while it is
        /// open. DoEvents then processes pending messages, including any BeginInvoke posted by
        /// xSetCustomerDetails, before the handler is detached and the dialog is disposed.
        /// </summary>
        private void xBtnSelectCustomer_Click(object sender, System.EventArgs e)
        {
            using (Forms.Customers.FrmManageCustomers frm = new Forms.Customers.FrmManageCustomers(m_LanguageCode, true))
            {
                frm.OnSelection += frm_OnSelection;
                frm.ShowDialog();
                
                System.Windows.Forms.Application.DoEvents();

                frm.OnSelection -= frm_OnSelection;
            }
        }
        /// <summary>
        /// When called off the UI thread, it re-posts itself with the same arguments through
        /// BeginInvoke and returns. On the UI thread it fills the three read-only boxes; for
        /// example, "A" and "B" become the name "A B".
        /// </summary>
        void xSetCustomerDetails(long customerID, string nic, string firstname, string lastname)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Forms.Customers.dlg_OnSelect(xSetCustomerDetails), customerID, nic, firstname, lastname);
            }
            else
            {
                textBoxCustomerID.Text = customerID.ToString();
                textBoxNIC.Text = nic;
                textBoxName.Text = firstname + " " + lastname;
            }
        }
        /// <summary>
        /// Forwards the child form's selection so the thread check in xSetCustomerDetails applies.
        /// </summary>
        void frm_OnSelection(long customerID, string nic, string firstname, string lastname)
        {
            xSetCustomerDetails(customerID, nic, firstname, lastname);
        }
        #endregion

        #region FORM LOAD & CLOSING EVENTS
        private void FrmAddWebAccount_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Cancels closing while a save is in progress. Otherwise it closes any open channel, and
        /// errors from Close are swallowed so that closing never fails.
        /// </summary>
        private void FrmAddWebAccount_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (m_IsSaving)
            {
                e.Cancel = true;
                return;
            }

            if (m_WebAccountsProxy != null)
            {
                try
                {
                    ((System.ServiceModel.ICommunicationObject)m_WebAccountsProxy).Faulted -= m_WebAccountsProxy_Faulted;
                    ((System.ServiceModel.ICommunicationObject)m_WebAccountsProxy).Close();
                    m_WebAccountsProxy = null;
                }
                catch
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Key and display text are the same string, so the value sent to the service is the
        /// visible name, for example "Express". Row 0 is the placeholder that xIsValidForm rejects.
        /// </summary>
        DaldaTra.ClsListObject[] GetPackages()
        {
            return new DaldaTra.ClsListObject[]{
                new DaldaTra.ClsListObject("Select Account Type", "Select Account Type"),
                new DaldaTra.ClsListObject("Express", "Express"),
                new DaldaTra.ClsListObject("Executive", "Executive"),
                new DaldaTra.ClsListObject("Business", "Business")
            };
        }

        #region FROM CONTROL INITIALIZATION
        /// <summary>
        /// components owns the ErrorProvider and ToolTip created in InitializeComponent, so they
        /// are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies localized text and layout by resource name. The customer
        /// id, NIC and name boxes are read-only, so only the selection dialog fills them. Both
        /// password boxes mask input, and Enabled starts checked. Layout of the base panels is
        /// suspended during setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddWebAccount));
            this.xBtnSelectCustomer = new System.Windows.Forms.Button();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxCustomerID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxNIC = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxConfirm = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxWebID = new System.Windows.Forms.TextBox();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbAccountType = new System.Windows.Forms.ComboBox();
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
            // xBtnAdd
            // 
            resources.ApplyResources(this.xBtnAdd, "xBtnAdd");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // xBtnCancel
            // 
            resources.ApplyResources(this.xBtnCancel, "xBtnCancel");
            // 
            // xBtnSelectCustomer
            // 
            resources.ApplyResources(this.xBtnSelectCustomer, "xBtnSelectCustomer");
            this.xBtnSelectCustomer.Name = "xBtnSelectCustomer";
            this.xBtnSelectCustomer.UseVisualStyleBackColor = true;
            this.xBtnSelectCustomer.Click += new System.EventHandler(this.xBtnSelectCustomer_Click);
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.BackColor = System.Drawing.Color.White;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxCustomerID
            // 
            resources.ApplyResources(this.textBoxCustomerID, "textBoxCustomerID");
            this.textBoxCustomerID.BackColor = System.Drawing.Color.White;
            this.textBoxCustomerID.Name = "textBoxCustomerID";
            this.textBoxCustomerID.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxNIC
            // 
            resources.ApplyResources(this.textBoxNIC, "textBoxNIC");
            this.textBoxNIC.BackColor = System.Drawing.Color.White;
            this.textBoxNIC.Name = "textBoxNIC";
            this.textBoxNIC.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.xBtnSelectCustomer, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCustomerID, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNIC, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPassword, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label10, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxConfirm, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.label7, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxWebID, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxEnabled, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmbAccountType, 2, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxComments
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxComments, 3);
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.Name = "textBoxComments";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBoxConfirm
            // 
            resources.ApplyResources(this.textBoxConfirm, "textBoxConfirm");
            this.textBoxConfirm.Name = "textBoxConfirm";
            this.textBoxConfirm.UseSystemPasswordChar = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxWebID
            // 
            resources.ApplyResources(this.textBoxWebID, "textBoxWebID");
            this.textBoxWebID.Name = "textBoxWebID";
            // 
            // checkBoxEnabled
            // 
            resources.ApplyResources(this.checkBoxEnabled, "checkBoxEnabled");
            this.checkBoxEnabled.Checked = true;
            this.checkBoxEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbAccountType
            // 
            resources.ApplyResources(this.cmbAccountType, "cmbAccountType");
            this.cmbAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountType.FormattingEnabled = true;
            this.cmbAccountType.Name = "cmbAccountType";
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FrmAddWebAccount
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmAddWebAccount";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddWebAccount_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddWebAccount_Load);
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
    }
}
