/*
 * Lists web accounts fetched from a remote service, filtered by web ID, customer ID and account
 * ID, and lets authorized users add, delete or edit them, or, in selection mode, only pick one.
 * Filter and delete share one lazily created channel proxy, which is dropped when it faults and
 * closed when the form closes, so the next use builds a fresh one. Each service call is started
 * asynchronously, but the UI thread polls until it completes while pumping messages. After an add,
 * an account edit or a successful delete, xFilter is queued through BeginInvoke to reload the
 * grid.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using TFControlsLibrary.Util;
using TFCommonLibrary.Delegates;

namespace ValteTra.Forms.Customers.WebAccounts
{
    public partial class FrmManageWebAccounts : TFControlsLibrary.ParentForms.FrmManagerStyle1
    {
        /// <summary>
        /// Right tag passed to Util.IsAuthorized; it gates add, delete and double-click editing,
        /// and on load it decides whether the add and delete buttons are shown.
        /// </summary>
        private string m_rightTag = "web-accounts";
        /// <summary>
        /// When true, the form only picks a web ID: xAdd and xDelete do nothing, and a double-click
        /// raises OnSelection instead of opening editors.
        /// </summary>
        private bool m_SelectForm;
        /// <summary>
        /// Cached service channel; null means it has not been created yet or was discarded after a
        /// fault or on closing.
        /// </summary>
        DaldaTra.CustomersManagement.WebAccounts.IWebAccountsAsync m_WebAccountsProxy;
        /// <summary>
        /// Throws before any control is built when no member profile exists. Selection mode hides
        /// and disables add and delete, sets the width to 500 and turns off maximize.
        /// </summary>
        public FrmManageWebAccounts(string lang, bool selectForm)
            : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            m_SelectForm = selectForm;
            InitializeComponent();
            m_SelectForm = selectForm;
            if (m_SelectForm)
            {
                this.Text = "Web ID Selection Form";
                this.xLblFormTitle.Text = "Select Web ID";
                this.xBtnAdd.Enabled = false;
                this.xBtnAdd.Visible = false;

                this.xBtnDelete.Enabled = false;
                this.xBtnDelete.Visible = false;
                this.Width = 500;
                this.MaximizeBox = false;
            }
        }
        /// <summary>
        /// Every service call goes through this property, so a channel that was cleared after a
        /// fault is recreated on its next use, with the Faulted handler attached again.
        /// </summary>
        DaldaTra.CustomersManagement.WebAccounts.IWebAccountsAsync WebAccountsProxy
        {
            get
            {
                if (m_WebAccountsProxy == null)
                {
                    m_WebAccountsProxy = Util.WebAccountsFactory.CreateChannel();
                    ((ICommunicationObject)m_WebAccountsProxy).Faulted += new EventHandler(m_WebAccountsProxy_Faulted);
                }
                return m_WebAccountsProxy;
            }
        }

        /// <summary>
        /// A faulted WCF channel cannot be closed normally, so it is aborted. The handler is
        /// detached first and the field is cleared so that the property builds a new channel.
        /// </summary>
        void m_WebAccountsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_WebAccountsProxy).Faulted -= new EventHandler(m_WebAccountsProxy_Faulted);
            ((ICommunicationObject)m_WebAccountsProxy).Abort();
            m_WebAccountsProxy = null;
        }

        #region overriden methods
        /// <summary>
        /// Reloads the grid from the filter boxes. Calls from other threads are re-posted to the UI
        /// thread. Both a null and an empty result set the total to 0 and show a no-records
        /// message.
        /// </summary>
        protected override void xFilter()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(xFilter));
                    return;
                }
                // Clearing the source first removes the old rows while the load is in progress,
                // and leaves the grid empty if the call fails.
                bindingSourceWebAccounts.DataSource = null;

                // Only the web ID is trimmed; the customer and account IDs are sent exactly as
                // typed.
                IAsyncResult result = WebAccountsProxy.BeginGetWebAccounts(this.textBoxWebID.Text.Trim(),
                    textBoxCustomerID.Text, 
                    textBoxAccountID.Text,                     
                    null, null);
                this.xSetStatus("Loading ...");
                xShowProcessing();
                // DoEvents keeps the form responsive during the wait, but it also lets other UI
                // events such as clicks run re-entrantly before the result arrives.
                while (!result.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                // The End call throws any error the service call hit, and the catch below reports
                // it and logs it.
                DaldaTra.CustomersManagement.WebAccounts.WebAccount[] WebAccounts = WebAccountsProxy.EndGetWebAccounts(result);
                this.xSetStatus("Ready");
                if (WebAccounts != null)
                {
                    if (WebAccounts.Length > 0)
                    {
                        bindingSourceWebAccounts.DataSource = WebAccounts;
                        xLblTotalRecords.Text = "Total = " + WebAccounts.Length.ToString();
                    }
                    else
                    {
                        xLblTotalRecords.Text = "Total = 0";
                        MessageBox.Show("No record found as per your criteria.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    xLblTotalRecords.Text = "Total = 0";
                    MessageBox.Show("No record found as per your criteria.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedLoading, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.FaildLoadingRecords, ex.Message));
            }
        }
        /// <summary>
        /// Works only outside selection mode and only for authorized users. It opens the add dialog
        /// modally and then queues a reload, whatever the dialog's outcome.
        /// </summary>
        protected override void xAdd()
        {
            if (!m_SelectForm)
            {
                if (Util.IsAuthorized(m_rightTag))
                {
                    base.xAdd();
                    using (FrmAddWebAccount frm = new FrmAddWebAccount(this.m_LanguageCode))
                    {
                        frm.ShowDialog(this);
                        GC.Collect();
                    }
                    this.BeginInvoke(new dlg_ZeroParamDelgate(xFilter));
                }
                else
                    MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Needs a current row and a Yes confirmation. It sends the row's web ID and timestamp
        /// together with the member ID. A false result shows a warning and does not reload.
        /// </summary>
        protected override void xDelete()
        {
            if (!m_SelectForm)
            {
                if (Util.IsAuthorized(m_rightTag))
                {
                    base.xDelete();
                    if (xGridView.CurrentRow != null && xGridView.CurrentRow.Index >= 0)
                    {
                        try
                        {
                            if (MessageBox.Show(StandardMessages.AreYouSureToDeleted, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // The fixed index 2 is the WebID column, given the order in which
                                // the designer adds the columns (CustomerID 0, AccountID 1, WebID
                                // 2, Comments 3, Enabled 4, WebAccType 5, TStamp 6). Reordering
                                // those columns breaks every numeric index in this form.
                                string webId = Convert.ToString(xGridView[2, xGridView.CurrentRow.Index].Value);
                                string tStamp = Convert.ToString(xGridView[tStampDataGridViewTextBoxColumn.Index, xGridView.CurrentRow.Index].Value);
                                IAsyncResult result = WebAccountsProxy.BeginDeleteWebAccount(webId, tStamp, Util.MemberProfile.MemberID, null, null);
                                this.xSetStatus(StandardMessages.TryDeleteing);
                                while (!result.IsCompleted)
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(5);
                                }
                                if(WebAccountsProxy.EndDeleteWebAccount(result))
                                {
                                    this.xSetStatus(StandardMessages.SucDeleted);
                                    MessageBox.Show(StandardMessages.SucDeleted, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                                    this.BeginInvoke(new dlg_ZeroParamDelgate(xFilter));
                                }
                                else
                                {
                                    this.xSetStatus("Unable to delete web account.");
                                    MessageBox.Show("Unable to delete web account.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(StandardMessages.UnableToDelete + " " + ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.UnableToSave, ex.Message));
                        }
                    }
                }
                else
                    MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Editing has no handler here beyond the base class; accounts are edited through a
        /// double-click on the grid.
        /// </summary>
        protected override void xEdit()
        {
            base.xEdit();
        }
        /// <summary>
        /// Runs the base filter step and then this form's own reload.
        /// </summary>
        protected override void xRefresh()
        {
            base.xFilter();
            xFilter();
        }
        #endregion
        #region Select Form Events
        /// <summary>
        /// Raised with the chosen web ID when a row is double-clicked in selection mode; with no
        /// subscribers it has no effect.
        /// </summary>
        public event dlg_OnSelect OnSelection;
        private void xFireSelectEvent(string WebID)
        {
            if (OnSelection != null)
                OnSelection(WebID);
        }
        #endregion
        #region Form Events
        /// <summary>
        /// In selection mode the row is handed to OnSelection and the method returns with no
        /// authorization check. Otherwise unauthorized users get no response, and a customer ID
        /// that does not convert to Int64 ends in the error message below.
        /// </summary>
        private void xGridView_DoubleClick(object sender, EventArgs e)
        {
            if (xGridView.CurrentRow != null && xGridView.CurrentRow.Index >= 0)
            {
                if(m_SelectForm)
                {
                    string webId = Convert.ToString(xGridView[2, xGridView.CurrentRow.Index].Value);
                    xFireSelectEvent(webId);
                    return;
                }
                try
                {
                    if (Util.IsAuthorized(m_rightTag))
                    {
                        long customerId = Convert.ToInt64(xGridView[0, xGridView.CurrentRow.Index].Value);
                        string webId = Convert.ToString(xGridView[2, xGridView.CurrentRow.Index].Value);
                        string vehicleWebAccType = Convert.ToString(xGridView[5, xGridView.CurrentRow.Index].Value);
                        DialogResult result = DialogResult.Yes;
                        // For a type of "Business" (any case), No opens the web groups; for any
                        // other type, No opens the web vehicles. Cancel does nothing in both
                        // cases.
                        if (vehicleWebAccType.Equals("Business", StringComparison.OrdinalIgnoreCase))
                        {
                            result = MessageBox.Show("Click YES to edit web account and NO to edit web groups.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.No)
                            {
                                using (FrmManageWebGroups frm = new FrmManageWebGroups(this.m_LanguageCode, webId, customerId))
                                {
                                    frm.ShowDialog(this);
                                    GC.Collect();
                                }
                            }
                        }
                        else
                        {
                            result = MessageBox.Show("Click YES to edit web account and NO to edit web vehicles.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.No)
                            {
                                using (FrmManageWebVehicles frm = new FrmManageWebVehicles(this.m_LanguageCode, webId, customerId))
                                {
                                    frm.ShowDialog(this);
                                    GC.Collect();
                                }
                            }
                        }
                        // Only the account edit path queues a reload; the groups and vehicles
                        // dialogs leave the grid as it is.
                        if (result == DialogResult.Yes)
                        {
                            using (FrmEditWebAccount frm = new FrmEditWebAccount(this.m_LanguageCode, webId))
                            {
                                frm.ShowDialog(this);
                                GC.Collect();
                            }
                            this.BeginInvoke(new dlg_ZeroParamDelgate(xFilter));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(StandardMessages.FaildLoadingRecordsShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.FaildLoadingRecords, ex.Message));
                }
            }
        }
        /// <summary>
        /// Only hides the buttons; xAdd and xDelete still check authorization themselves.
        /// </summary>
        private void FrmManageWebAccounts_Load(object sender, EventArgs e)
        {
            if (!Util.IsAuthorized(m_rightTag))
            {
                this.xBtnAdd.Visible = false;
                this.xBtnDelete.Visible = false;
            }
        }
        /// <summary>
        /// The handler is detached before Close so that closing cannot fire the fault path. Errors
        /// from Close are swallowed so that they can never stop the form from closing.
        /// </summary>
        private void FrmManageWebAccounts_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_WebAccountsProxy != null)
            {
                try
                {
                    ((ICommunicationObject)m_WebAccountsProxy).Faulted -= new EventHandler(m_WebAccountsProxy_Faulted);
                    ((ICommunicationObject)m_WebAccountsProxy).Close();
                    m_WebAccountsProxy = null;
                }
                catch { }
            }
        }
        #endregion
    }
}
