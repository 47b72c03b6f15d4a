/*
 * Loads one customer complaint by ticket number from remote services, shows its fields read-only,
 * and lets the user change its status or add comments. The Load event posts InializeForm, which
 * fetches the complaint, the complaint types, the statuses and the comment history one after
 * another, each in its own try block so a failed step does not stop the later ones. Every remote
 * call is started with a Begin method and polled with Application.DoEvents until complete, so
 * window messages, including other button clicks, keep being handled during the wait. Service
 * channels are created lazily by the proxy properties and dropped on fault. The types, statuses
 * and history channels are closed after each use. The complaints channel stays open until a status
 * change succeeds or the form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ServiceModel;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;
using DaldaTra;
using DaldaTra.CustomersManagement;
using DaldaTra.CustomersManagement.ComplaintTypes;
using DaldaTra.CustomersManagement.ComplaintStatuses;
using DaldaTra.CustomersManagement.CustomerComplaints;
using TFCommonLibrary;

namespace ValteTra.Forms.Customers.Complaints
{
    public partial class FrmEditComplaint : FrmUpdateStyle1
    {
        /// <summary>
        /// Set only by the constructor; identifies the complaint for GetComplaint,
        /// GetComplaintHistory and ChangeStatus, and is handed to FrmAddComment.
        /// </summary>
        private long m_TicketNo;
        /// <summary>
        /// Stays null until InializeForm gets a non-null complaint back; its TStamp is sent with
        /// the status change in xUpdate.
        /// </summary>
        private CustomerComplaint m_Complaint;
        /// <summary>
        /// True while a status change call is waiting for its reply.
        /// </summary>
        private Boolean m_ChangingStatus;

        /// <summary>
        /// Each channel field is null until its property creates it, and is set back to null when
        /// the channel faults or after it is closed or aborted, so the next property access builds
        /// a new one.
        /// </summary>
        private IComplaintTypesAsync m_ComplaintTypesProxy;
        private IComplaintStatusesAsync m_ComplaintStatusesProxy;
        private ICustomerComplaintsAsync m_CustomerComplaintsProxy;        
        private IComplaintHistoryAsync m_ComplaintHistoryProxy;

        /// <summary>
        /// Refuses construction before any control is built when no member profile is set; no data
        /// is fetched here, only the ticket number is kept for the Load event.
        /// </summary>
        public FrmEditComplaint(String lang, long ticketNo)
            :
            base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);

            InitializeComponent();
            m_TicketNo = ticketNo;
        }

        /// <summary>
        /// Returns the current complaint-types channel, creating it on first use; the other three
        /// proxy properties follow the same pattern for their own services.
        /// </summary>
        private IComplaintTypesAsync ComplaintTypesProxy
        {
            get
            {
                if (m_ComplaintTypesProxy == null)
                {
                    // The Faulted subscription lets a broken channel discard itself, so a later
                    // access gets a fresh channel instead of a faulted one.
                    m_ComplaintTypesProxy = Util.ComplaintTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_ComplaintTypesProxy).Faulted +=
                        new EventHandler(m_ComplaintTypesProxy_Faulted);
                }
                return m_ComplaintTypesProxy;
            }
        }

        /// <summary>
        /// Unsubscribes before aborting so this handler is not left attached to a dead channel;
        /// Abort is used because Close on a faulted WCF channel throws. Nulling the field also
        /// makes the finally blocks in InializeForm skip their Close call.
        /// </summary>
        private void m_ComplaintTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_ComplaintTypesProxy).Faulted -=
                new EventHandler(m_ComplaintTypesProxy_Faulted);
            ((ICommunicationObject)m_ComplaintTypesProxy).Abort();
            m_ComplaintTypesProxy = null;
        }

        /// <summary>
        /// Same lazy create-and-subscribe pattern as ComplaintTypesProxy, for the complaint
        /// statuses service.
        /// </summary>
        private IComplaintStatusesAsync ComplaintStatusesProxy
        {
            get
            {
                if (m_ComplaintStatusesProxy == null)
                {
                    m_ComplaintStatusesProxy = Util.ComplaintStatusesFactory.CreateChannel();
                    ((ICommunicationObject)m_ComplaintStatusesProxy).Faulted +=
                        new EventHandler(m_ComplaintStatusesProxy_Faulted);
                }
                return m_ComplaintStatusesProxy;
            }
        }

        /// <summary>
        /// Same cleanup as the complaint-types fault handler: unsubscribe, abort, clear the field.
        /// </summary>
        private void m_ComplaintStatusesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_ComplaintStatusesProxy).Faulted -=
                new EventHandler(m_ComplaintStatusesProxy_Faulted);
            ((ICommunicationObject)m_ComplaintStatusesProxy).Abort();
            m_ComplaintStatusesProxy = null;
        }

        /// <summary>
        /// Lazily created complaints channel; unlike the others it is not closed after loading,
        /// because xUpdate reuses it for ChangeStatus.
        /// </summary>
        private ICustomerComplaintsAsync CustomerComplaintsProxy
        {
            get
            {
                if (m_CustomerComplaintsProxy == null)
                {
                    m_CustomerComplaintsProxy = Util.CustomerComplaintsFactory.CreateChannel();
                    ((ICommunicationObject)m_CustomerComplaintsProxy).Faulted +=
                        new EventHandler(m_CustomerComplaintsProxy_Faulted);
                }
                return m_CustomerComplaintsProxy;
            }
        }

        /// <summary>
        /// Discards the faulted complaints channel so xUpdate's next access builds a new one.
        /// </summary>
        private void m_CustomerComplaintsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_CustomerComplaintsProxy).Faulted -=
                new EventHandler(m_CustomerComplaintsProxy_Faulted);
            ((ICommunicationObject)m_CustomerComplaintsProxy).Abort();
            m_CustomerComplaintsProxy = null;
        }

        /// <summary>
        /// Lazily created history channel, used both by the initial load and by the reload after a
        /// comment is added.
        /// </summary>
        private IComplaintHistoryAsync ComplaintHistoryProxy
        {
            get
            {
                if (m_ComplaintHistoryProxy == null)
                {
                    m_ComplaintHistoryProxy = Util.ComplaintHistoryFactory.CreateChannel();
                    ((ICommunicationObject)m_ComplaintHistoryProxy).Faulted +=
                        new EventHandler(m_ComplaintHistoryProxy_Faulted);
                }
                return m_ComplaintHistoryProxy;
            }
        }

        /// <summary>
        /// Discards the faulted history channel; the finally blocks then see null and skip Close.
        /// </summary>
        private void m_ComplaintHistoryProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_ComplaintHistoryProxy).Faulted -=
                new EventHandler(m_ComplaintHistoryProxy_Faulted);
            ((ICommunicationObject)m_ComplaintHistoryProxy).Abort();
            m_ComplaintHistoryProxy = null;
        }

        /// <summary>
        /// Runs the four load steps on the UI thread; if called from another thread it re-posts
        /// itself with BeginInvoke and returns at once.
        /// </summary>
        private void InializeForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(
                    new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(
                        InializeForm));
            }
            else
            {
                #region Load Complaint

                try
                {
                    // The processing indicator is shown once here and hidden only after all four
                    // sections, at the end of this method.
                    xShowProcessing();
                    xSetStatus(String.Format(StandardMessages.TryLoadingRecords,
                        "complaint"));

                    // No callback or state is passed; completion is detected by polling the
                    // returned IAsyncResult below.
                    var result = CustomerComplaintsProxy.BeginGetComplaint(
                        m_TicketNo,
                        null,
                        null);

                    // DoEvents keeps the window painting and responsive while waiting, and the 5
                    // ms sleep stops the loop from spinning a CPU core.
                    while (result.IsCompleted == false)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }

                    // EndGetComplaint returns the result or rethrows the service's exception,
                    // which lands in the catch below.
                    m_Complaint = CustomerComplaintsProxy.EndGetComplaint(result);
                    // With no complaint returned, the text boxes stay empty and the later sections
                    // skip selecting the stored type and status.
                    if (m_Complaint != null)
                    {
                        textBoxCustomerID.Text = Convert.ToString(m_Complaint.CustomerID);
                        textBoxVehicleID.Text = Convert.ToString(m_Complaint.VehicleID);
                        textBoxContactNo.Text = m_Complaint.ContactNo;
                        textBoxEmail.Text = m_Complaint.Email;
                        textBoxSubject.Text = m_Complaint.Subject;
                        textBoxDetail.Text = m_Complaint.Detail;                        

                        // The match ignores case, so "Closed" or "CLOSED" also lock the form: both
                        // Update and the status list are disabled.
                        if (m_Complaint.Status.Equals("closed", StringComparison.OrdinalIgnoreCase))
                        {
                            xBtnUpdate.Enabled = false;
                            comboBoxStatuses.Enabled = false;
                        }
                    }
                    xSetStatus("Ready.");
                }
                catch (Exception ex0)
                {
                    // Only a short message reaches the status bar; the stack trace goes to the
                    // log.
                    xSetStatus(String.Format(StandardMessages.FaildLoadingRecordsShortMsg,
                        "complaint"));
                    Logger.Write(String.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        String.Format(StandardMessages.FaildLoadingRecords, "complaint"),
                        ex0.StackTrace));
                }

                #endregion

                #region Load Complaint Types

                try
                {
                    xSetStatus(String.Format(StandardMessages.TryLoadingRecords,
                        "complaint types"));

                    var result = ComplaintTypesProxy.BeginGetComplaintTypesList(true,
                        null,
                        null);

                    while (result.IsCompleted == false)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }

                    // Each list item is bound through its DisplayValue for the shown text and its
                    // Key as the value.
                    ClsListObject[] complaintTypes =
                        ComplaintTypesProxy.EndGetComplaintTypesList(result);

                    comboBoxComplaintType.DataSource = complaintTypes;
                    comboBoxComplaintType.DisplayMember = "DisplayValue";
                    comboBoxComplaintType.ValueMember = "Key";

                    if (m_Complaint != null)
                    {
                        // Any exception from selecting the stored type is swallowed, leaving the
                        // list's default selection so the section still reports Ready.
                        try
                        {
                            comboBoxComplaintType.SelectedValue = m_Complaint.ComplaintTypeID;
                        }
                        catch
                        {
                        }
                    }

                    xSetStatus("Ready.");
                }
                catch (Exception ex1)
                {
                    xSetStatus(String.Format(StandardMessages.FaildLoadingRecordsShortMsg,
                        "complaint types"));
                    Logger.Write(String.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        String.Format(StandardMessages.FaildLoadingRecords, "complaint types"),
                        ex1.StackTrace));
                }
                finally
                {
                    // The types channel is closed as soon as the list is loaded; the Faulted
                    // handler is removed first so it cannot run on a closed channel. If the
                    // channel faulted, the handler already nulled the field and this block is
                    // skipped.
                    if (m_ComplaintTypesProxy != null)
                    {
                        ((ICommunicationObject)m_ComplaintTypesProxy).Faulted -=
                            new EventHandler(m_ComplaintTypesProxy_Faulted);
                        ((ICommunicationObject)m_ComplaintTypesProxy).Close();
                        m_ComplaintTypesProxy = null;
                    }
                }

                #endregion

                #region Load Statuses

                try
                {
                    xSetStatus(String.Format(StandardMessages.TryLoadingRecords,
                        "statuses"));

                    var result = ComplaintStatusesProxy.BeginGetComplaintStatusesList(true,
                        null,
                        null);

                    while (result.IsCompleted == false)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }

                    ClsListObject[] complaintStatuses =
                        ComplaintStatusesProxy.EndGetComplaintStatusesList(result);

                    comboBoxStatuses.DataSource = complaintStatuses;
                    comboBoxStatuses.DisplayMember = "DisplayValue";
                    comboBoxStatuses.ValueMember = "Key";

                    if (m_Complaint != null)
                    {
                        try
                        {
                            // The complaint's Status string is used as the selected value, so the
                            // status list keys are the same strings that ChangeStatus receives.
                            comboBoxStatuses.SelectedValue = m_Complaint.Status;
                        }
                        catch
                        {                            
                        }
                    }

                    xSetStatus("Ready.");
                }
                catch (Exception ex2)
                {
                    xSetStatus(String.Format(StandardMessages.FaildLoadingRecordsShortMsg,
                        "statuses"));
                    Logger.Write(String.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        String.Format(StandardMessages.FaildLoadingRecords, "statuses"),
                        ex2.Message));
                }
                finally
                {
                    // Closes the statuses channel the same way as the types channel above.
                    if (m_ComplaintStatusesProxy != null)
                    {
                        ((ICommunicationObject)m_ComplaintStatusesProxy).Faulted -=
                            new EventHandler(m_ComplaintStatusesProxy_Faulted);
                        ((ICommunicationObject)m_ComplaintStatusesProxy).Close();
                        m_ComplaintStatusesProxy = null;
                    }
                }

                #endregion

                #region Load Comments

                try
                {
                    xSetStatus(String.Format(StandardMessages.TryLoadingRecords,
                        "comments"));

                    var result = ComplaintHistoryProxy.BeginGetComplaintHistory(
                        m_TicketNo,
                        null,
                        null);

                    while (result.IsCompleted == false)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }

                    var comments = ComplaintHistoryProxy.EndGetComplaintHistory(result);
                    // The grid is rebound only when at least one comment comes back; a null or
                    // empty array leaves whatever the binding source already held.
                    if (comments != null && comments.Length > 0)
                    {
                        bindingSourceComments.DataSource = comments;
                    }

                    xSetStatus("Ready.");
                }
                catch (Exception ex3)
                {
                    xSetStatus(String.Format(StandardMessages.FaildLoadingRecordsShortMsg,
                        "comments"));
                    Logger.Write(String.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        String.Format(StandardMessages.FaildLoadingRecords, "comments"),
                        ex3.Message));
                }
                finally
                {
                    // The history channel is closed here; buttonAddComment_Click gets a new one
                    // through ComplaintHistoryProxy.
                    if (m_ComplaintHistoryProxy != null)
                    {
                        ((ICommunicationObject)m_ComplaintHistoryProxy).Faulted -=
                            new EventHandler(m_ComplaintHistoryProxy_Faulted);
                        ((ICommunicationObject)m_ComplaintHistoryProxy).Close();
                        m_ComplaintHistoryProxy = null;
                    }
                }

                #endregion

                xHideProcessing();
            }
        }

        /// <summary>
        /// Checks every field instead of stopping at the first failure, setting an error on each
        /// bad control and clearing it on each good one so no error stays from an earlier check. If
        /// an exception occurs, a message box is shown and the flag is returned as it stood at that
        /// point.
        /// </summary>
        private Boolean IsValidForm()
        {
            Boolean isvalid = true;

            try
            {
                // "na" is the key treated as no choice; Convert.ToString of a null SelectedValue
                // gives an empty string, which does not match "na".
                if (Convert.ToString(comboBoxComplaintType.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase))
                {
                    xErrorProvider.SetError(comboBoxComplaintType, "Select a complaint type.");
                    isvalid = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxComplaintType, "");
                }

                // The contact number is required to pass the library phone check, even though the
                // box is read-only on this form.
                if (!TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxContactNo.Text))
                {
                    xErrorProvider.SetError(textBoxContactNo, "Enter valid phone number here.");
                    isvalid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxContactNo, "");
                }

                // Email is optional: text that is empty or only spaces, such as "   ", clears the
                // error instead of being validated.
                if (textBoxEmail.Text.Trim().Length > 0)
                {
                    if (!TFCommonLibrary.Validators.InputValidator.IsValidEmail(textBoxEmail.Text))
                    {
                        xErrorProvider.SetError(textBoxEmail, "Enter valid email address here.");
                        isvalid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(textBoxEmail, "");
                    }
                }
                else
                {
                    xErrorProvider.SetError(textBoxEmail, "");
                }

                // Subject and detail must each hold at least one non-space character.
                if (textBoxSubject.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxSubject, "Enter complaint subject here.");
                    isvalid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxSubject, "");
                }

                if (textBoxDetail.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxDetail, "Enter complaint detail here.");
                    isvalid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxDetail, "");
                }

                if (Convert.ToString(comboBoxStatuses.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase))
                {
                    xErrorProvider.SetError(comboBoxStatuses, "Select a complaint status here.");
                    isvalid = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxStatuses, "");
                }                         
            }
            catch(Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured,
                    Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}",
                    DateTime.Now,
                    StandardMessages.ErrorOccured,
                    ex.Message));
            }

            return isvalid;
        }

        /// <summary>
        /// Saves only the selected status; the other fields are read-only and are not sent.
        /// </summary>
        protected override void xUpdate()
        {
            // DoEvents in the wait loop below can deliver another Update click while a change is
            // in flight; this guard makes that second call return at once.
            if (m_ChangingStatus)
                return;

            base.xUpdate();

            try
            {
                if (IsValidForm())
                {
                    xSetStatus(StandardMessages.Saving);

                    // The complaint's TStamp from the load is passed back together with the new
                    // status, the ticket and the signed-in member ID.
                    var result = CustomerComplaintsProxy.BeginChangeStatus(
                        Convert.ToString(comboBoxStatuses.SelectedValue),
                        m_TicketNo,
                        m_Complaint.TStamp,
                        Util.MemberProfile.MemberID,
                        null,
                        null);

                    xPicBoxProcessing.Show();
                    // The flag is set just before polling and cleared right after, so the guard
                    // above covers only the waiting period.
                    m_ChangingStatus = true;
                    while (result.IsCompleted == false)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    m_ChangingStatus = false;
                    xPicBoxProcessing.Hide();

                    // A true reply means the change was stored; false shows a failure message and
                    // leaves the form open for another try.
                    if (CustomerComplaintsProxy.EndChangeStatus(result) == true)
                    {
                        // The complaints channel is no longer needed once the save succeeded, so
                        // it is aborted and nulled before the form closes; FormClosing then finds
                        // null and does nothing.
                        if (this.m_CustomerComplaintsProxy != null)
                        {
                            ((ICommunicationObject)this.m_CustomerComplaintsProxy).Faulted -=
                                new EventHandler(this.m_CustomerComplaintsProxy_Faulted);
                            ((ICommunicationObject)this.m_CustomerComplaintsProxy).Abort();
                            this.m_CustomerComplaintsProxy = null;
                        }

                        xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully,
                            Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.None);
                        this.Close();
                    }
                    else
                    {
                        xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg,
                            Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch(Exception ex)
            {
                // The exception text is appended both to the status bar and to the message box.
                xSetStatus(StandardMessages.FailedToSaveShortMsg + " " + ex.Message);
                MessageBox.Show(StandardMessages.FailedToSaveShortMsg + " " + ex.Message,
                    Util.Util.DefaultMsgBoxCaption,
                     MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(),
                    StandardMessages.FailedToSaveShortMsg,
                    ex.StackTrace));
            }
        }

        /// <summary>
        /// Posting InializeForm lets Load return first, so the form is shown before the blocking
        /// loads start.
        /// </summary>
        private void FrmEditComplaint_Load(object sender, EventArgs e)
        {
            this.BeginInvoke(
                new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(
                    InializeForm));
        }

        /// <summary>
        /// Opens the add-comment dialog modally for this ticket and reloads the history grid only
        /// when the dialog reports a stored comment.
        /// </summary>
        private void buttonAddComment_Click(object sender, EventArgs e)
        {
            try
            {
                FrmAddComment frmAddComment = new FrmAddComment(
                    m_LanguageCode,
                    m_TicketNo);

                frmAddComment.ShowDialog(this);

                if (frmAddComment.CommentStored == true)
                {
                    try
                    {
                        xSetStatus(String.Format(StandardMessages.TryLoadingRecords,
                            "comments"));

                        var result = ComplaintHistoryProxy.BeginGetComplaintHistory(
                            m_TicketNo,
                            null,
                            null);

                        // The indicator is shown only after the call has been started, and it is
                        // hidden after the finally block below.
                        xShowProcessing();
                        while (result.IsCompleted == false)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }

                        var comments = ComplaintHistoryProxy.EndGetComplaintHistory(result);
                        if (comments != null && comments.Length > 0)
                        {
                            bindingSourceComments.DataSource = comments;
                        }

                        xSetStatus("Ready.");
                    }
                    catch (Exception ex)
                    {
                        xSetStatus(String.Format(StandardMessages.FaildLoadingRecordsShortMsg,
                            "comments"));
                        Logger.Write(String.Format("{0} - {1} - {2}",
                            DateTime.Now.ToLocalTime(),
                            String.Format(StandardMessages.FaildLoadingRecords, "comments"),
                            ex.Message));
                    }
                    finally
                    {
                        // Closes the history channel after the reload, as in the initial load.
                        if (m_ComplaintHistoryProxy != null)
                        {
                            ((ICommunicationObject)m_ComplaintHistoryProxy).Faulted -=
                                new EventHandler(m_ComplaintHistoryProxy_Faulted);
                            ((ICommunicationObject)m_ComplaintHistoryProxy).Close();
                            m_ComplaintHistoryProxy = null;
                        }
                    }

                    xHideProcessing();
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the reload, such as creating or showing the dialog.
                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(StandardMessages.ErrorOccured,
                    Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(),
                    StandardMessages.ErrorOccured,
                    ex.StackTrace));
            }
        }

        /// <summary>
        /// Aborts the complaints channel if it is still open, for instance when the form is closed
        /// without a successful save. The Faulted handler is removed first so no callback runs on a
        /// form that is closing.
        /// </summary>
        private void FrmEditComplaint_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_CustomerComplaintsProxy != null)
            {
                ((ICommunicationObject)this.m_CustomerComplaintsProxy).Faulted -=
                    new EventHandler(this.m_CustomerComplaintsProxy_Faulted);
                ((ICommunicationObject)this.m_CustomerComplaintsProxy).Abort();
                this.m_CustomerComplaintsProxy = null;
            }
        }
    }
}
