/*
 * Loads one web account by its ID from a remote service into an edit form, checks the edits and
 * sends them back as an update. The Load handler queues xLoadWebAccount, which fills the package
 * list, fetches the account while pumping UI messages, fills the fields and keeps the account's
 * timestamp. xUpdate validates with xIsValidForm, then sends the edited values together with that
 * timestamp. All calls go through one lazily created proxy, which is dropped when it faults and
 * closed after a successful save or when the form closes.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Windows.Forms;
using TFCommonLibrary.Delegates;
using DaldaTra;
using TFControlsLibrary.Util;
using DaldaTra.CustomersManagement.WebAccounts;
using System.ServiceModel;

namespace ValteTra.Forms.Customers.WebAccounts
{
    public partial class FrmEditWebAccount : TFControlsLibrary.ParentForms.FrmUpdateStyle1
    {
        /// <summary>
        /// Set once in the constructor and used only to look up the account.
        /// </summary>
        string m_WebID;
        /// <summary>
        /// Copied from the loaded account and passed back unchanged in the update; stays null if no
        /// account was loaded.
        /// </summary>
        string m_TStamp;
        /// <summary>
        /// Backing field for WebAccountsProxy; null means the next access builds a new channel.
        /// </summary>
        IWebAccountsAsync m_WebAccountsProxy;

        public FrmEditWebAccount(string lang, string webID) : base(lang)
        {
            // Runs before InitializeComponent, so an unauthorized caller gets an exception before
            // any controls are built.
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);

            InitializeComponent();
            m_WebID = webID;
        }

        IWebAccountsAsync WebAccountsProxy
        {
            get
            {
                if (m_WebAccountsProxy == null)
                {
                    // A new channel is created whenever the field is null, and it is subscribed to
                    // Faulted so that a broken channel gets discarded.
                    m_WebAccountsProxy = Util.WebAccountsFactory.CreateChannel();
                    ((ICommunicationObject)m_WebAccountsProxy).Faulted += new EventHandler(m_WebAccountsProxy_Faulted);
                }
                return m_WebAccountsProxy;
            }
        }

        /// <summary>
        /// Unsubscribes and aborts rather than closes, because a faulted channel cannot be closed
        /// normally.
        /// </summary>
        void m_WebAccountsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_WebAccountsProxy).Faulted -= new EventHandler(m_WebAccountsProxy_Faulted);
            ((ICommunicationObject)m_WebAccountsProxy).Abort();
            // Clearing the field makes the next WebAccountsProxy access build a fresh channel.
            m_WebAccountsProxy = null;
        }

        /// <summary>
        /// Checks every rule instead of stopping at the first failure, so all errors appear at
        /// once; fields that pass have their error text cleared.
        /// </summary>
        bool xIsValidForm()
        {
            bool validForm = true;
            try
            {
                if (textBoxCustomerID.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxCustomerID, "Select customer to create web account.");
                    validForm = false;
                }
                else
                    xErrorProvider.SetError(textBoxCustomerID, "");

                // Length is counted on trimmed text, so "  abc12 " counts as 5 characters and is
                // rejected.
                if (textBoxWebID.Text.Trim().Length < 6)
                {
                    xErrorProvider.SetError(textBoxWebID, "Enter atleast 6 character web account id.");
                    validForm = false;
                }
                else
                    xErrorProvider.SetError(textBoxWebID, "");

                if (textBoxPassword.Text.Trim().Length < 6)
                {
                    xErrorProvider.SetError(textBoxPassword, "Enter atleast 6 character password.");
                    validForm = false;
                }
                else
                    xErrorProvider.SetError(textBoxPassword, "");

                // Compared untrimmed and ordinal, so "secret1 " and "secret1" do not match.
                if (textBoxPassword.Text.Equals(textBoxConfirm.Text, StringComparison.Ordinal) == false)
                {
                    xErrorProvider.SetError(textBoxConfirm, "Password and Confirm Password fields does not match.");
                    validForm = false;
                }
                else
                    xErrorProvider.SetError(textBoxConfirm, "");

                // Index 0 is the "Select Account Type" placeholder from GetPackages, so this
                // rejects both the placeholder and no selection (-1).
                if (cmbAccountType.SelectedIndex <= 0)
                {
                    xErrorProvider.SetError(cmbAccountType, "Please select package type to proceed.");
                    validForm = false;
                }
                else
                    xErrorProvider.SetError(cmbAccountType, "");

                if (textBoxComments.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxComments, "Enter comments.");
                    validForm = false;
                }
                else
                    xErrorProvider.SetError(textBoxComments, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
            }
            return validForm;
        }

        void xLoadWebAccount()
        {
            // When called from a worker thread, the call is re-posted to the UI thread and this
            // one returns.
            if (InvokeRequired) { BeginInvoke(new dlg_ZeroParamDelgate(xLoadWebAccount)); return; }
            try
            {
                // The list is bound before SelectedValue is assigned below, so the account type
                // can be matched against Key.
                cmbAccountType.DataSource = GetPackages();
                cmbAccountType.DisplayMember = "DisplayValue";
                cmbAccountType.ValueMember = "Key";

                xShowProcessing();
                var xResult = WebAccountsProxy.BeginGetWebAccountByID(m_WebID, null, null);
                // Polls every 5 ms while pumping messages, so the UI stays responsive, but other
                // form events can run while the call is still pending.
                while (!xResult.IsCompleted) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
                
                WebAccount account = WebAccountsProxy.EndGetWebAccountByID(xResult);

                if (account != null)
                {
                    textBoxCustomerID.Text = account.CustomerID.ToString();
                    textBoxNIC.Text = account.NIC;
                    textBoxName.Text = account.Name;
                    textBoxWebID.Text = account.WebID;
                    // Filling both password boxes makes the confirm check pass unless the user
                    // changes only one of them.
                    textBoxPassword.Text = account.WebPassword;
                    textBoxConfirm.Text = account.WebPassword;
                    cmbAccountType.SelectedValue = account.WebAccType;
                    textBoxComments.Text = account.Comments;
                    checkBoxEnabled.Checked = account.Enabled;
                    m_TStamp = account.TStamp;
                }
                else
                {
                    // The fields stay empty and m_TStamp stays null.
                    MessageBox.Show("Not a valid Web ID or Web ID does not exist.", Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.ErrorOccured, ex.Message), Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.ErrorOccured, ex.StackTrace));
            }
            finally { xHideProcessing(); }
        }

        protected override void xUpdate()
        {
            // The base implementation runs first, before validation.
            base.xUpdate();
            try
            {
                if (xIsValidForm())
                {
                    xSetStatus(StandardMessages.Saving);
                    // Arguments are password, customer ID parsed from the read-only box filled at
                    // load, an empty string, package key, comments, enabled flag, current member
                    // ID, web ID and the stored timestamp.
                    var xIAsyncResult = WebAccountsProxy.BeginUpdateWebAccount(textBoxPassword.Text, Convert.ToInt64(textBoxCustomerID.Text), "", Convert.ToString(cmbAccountType.SelectedValue), textBoxComments.Text, checkBoxEnabled.Checked, Util.MemberProfile.MemberID, textBoxWebID.Text, m_TStamp, null, null);
                    xPicBoxProcessing.Show();
                    while (!xIAsyncResult.IsCompleted) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
                    // The processing image is hidden before EndUpdateWebAccount, so if that call
                    // throws, the catch block runs with the image already hidden.
                    xPicBoxProcessing.Hide();
                    bool result = WebAccountsProxy.EndUpdateWebAccount(xIAsyncResult);
                    xSetStatus("Ready.");
                    if (result == true)
                    {
                        // The proxy is closed and cleared before this.Close, so FormClosing finds
                        // nothing left to close.
                        if (m_WebAccountsProxy != null)
                        {
                            ((ICommunicationObject)m_WebAccountsProxy).Faulted -= new EventHandler(m_WebAccountsProxy_Faulted);
                            ((ICommunicationObject)m_WebAccountsProxy).Close();
                            m_WebAccountsProxy = null;
                        }
                        xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        this.Close();
                    }
                    else
                    {
                        // A false result keeps the form open so the user can retry.
                        xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            catch (Exception ex)
            {
                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToSaveShortMsg, ex.Message), Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
        }

        private void FrmEditWebAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Errors while closing are swallowed so that they cannot block the form from closing.
            if (m_WebAccountsProxy != null)
            {
                try
                {
                    ((ICommunicationObject)m_WebAccountsProxy).Faulted -= new EventHandler(m_WebAccountsProxy_Faulted);
                    ((ICommunicationObject)m_WebAccountsProxy).Close();
                    m_WebAccountsProxy = null;
                }
                catch (Exception) { }
            }
        }

        private void FrmEditWebAccount_Load(object sender, EventArgs e)
        {
            // Posting the call lets the Load handler return before the service is contacted.
            BeginInvoke(new dlg_ZeroParamDelgate(xLoadWebAccount));
        }

        /// <summary>
        /// Each entry uses the same string as key and display text; the first entry is the
        /// placeholder that validation rejects.
        /// </summary>
        ClsListObject[] GetPackages()
        {
            return new ClsListObject[] {
            new ClsListObject("Select Account Type", "Select Account Type"),
			new ClsListObject("Express", "Express"),
			new ClsListObject("Executive", "Executive"),
			new ClsListObject("Business", "Business")};
        }
    }
}
