/*
 * Lets the user enter a new complaint for a customer id and an optional vehicle id. Both ids are
 * passed in and shown read-only. After Load, InializeForm fills the complaint type and status
 * lists from two services. xAdd checks every field with IsValidForm, sends AddComplaint, and
 * closes the form when a positive result comes back. Each service proxy is created lazily through
 * a property and cleared when it faults. The m_Saving flag blocks a second save and blocks closing
 * while a save is still waiting.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using TFCommonLibrary.Validators;
using TFControlsLibrary.Util;

using DaldaTra;
using DaldaTra.CustomersManagement.ComplaintTypes;
using DaldaTra.CustomersManagement.ComplaintStatuses;
using DaldaTra.CustomersManagement.CustomerComplaints;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using TFCommonLibrary.Delegates;

namespace ValteTra.Forms.Customers.Complaints
{
    public partial class FrmNewComplaint : TFControlsLibrary.ParentForms.FrmAddStyle1
    {
        /// <summary>
        /// Passed to AddComplaint unchanged; null means no vehicle, and the text box then shows an
        /// empty string because Convert.ToString of a null value returns string.Empty.
        /// </summary>
        private long? m_VehicleID;
        /// <summary>
        /// True while the add request is in flight. The wait loop pumps messages with DoEvents, so
        /// clicks and close requests can re-enter; xAdd returns early and FormClosing cancels while
        /// this is set.
        /// </summary>
        private bool m_Saving;

        public FrmNewComplaint(string lang, string customerID, long? vehicleID)
            : base(lang)
        {
            // A member profile must exist, since xAdd later sends its MemberID; without one the
            // constructor throws before InitializeComponent, so no controls are built.
            if (Util.MemberProfile != null)
            {
                InitializeComponent();

                m_VehicleID = vehicleID;

                textBoxCustomerID.Text = customerID;

                textBoxVehicleID.Text = Convert.ToString(vehicleID);
            }
            else
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
        }

        #region Private Properties

        private IComplaintTypesAsync m_ComplaintTypesProxy;
        /// <summary>
        /// Creates the channel on first access and subscribes to Faulted. The handler clears the
        /// field, so the next access builds a fresh channel instead of reusing a faulted one.
        /// </summary>
        private IComplaintTypesAsync ComplaintTypesProxy
        {
            get
            {
                if (m_ComplaintTypesProxy == null)
                {
                    m_ComplaintTypesProxy = Util.ComplaintTypesFactory.CreateChannel();
                    m_ComplaintTypesProxy.Faulted += new EventHandler(m_ComplaintTypesProxy_Faulted);
                }
                return m_ComplaintTypesProxy;
            }
        }

        /// <summary>
        /// Unsubscribes before dropping the reference so the handler does not keep the old channel
        /// alive. Abort is used rather than Close because the channel is already faulted.
        /// </summary>
        private void m_ComplaintTypesProxy_Faulted(object sender, EventArgs args)
        {
            m_ComplaintTypesProxy.Faulted -= new EventHandler(m_ComplaintTypesProxy_Faulted);
            m_ComplaintTypesProxy.Abort();
            m_ComplaintTypesProxy = null;
        }

        private IComplaintStatusesAsync m_ComplaintStatusesProxy;
        /// <summary>
        /// Same lazy create-and-reset pattern as ComplaintTypesProxy, for the status list.
        /// </summary>
        private IComplaintStatusesAsync ComplaintStatusesProxy
        {
            get
            {
                if (m_ComplaintStatusesProxy == null)
                {
                    m_ComplaintStatusesProxy = Util.ComplaintStatusesFactory.CreateChannel();
                    m_ComplaintStatusesProxy.Faulted += new EventHandler(m_ComplaintStatusesProxy_Faulted);
                }
                return m_ComplaintStatusesProxy;
            }
        }

        private void m_ComplaintStatusesProxy_Faulted(object sender, EventArgs args)
        {
            m_ComplaintStatusesProxy.Faulted -= new EventHandler(m_ComplaintStatusesProxy_Faulted);
            m_ComplaintStatusesProxy.Abort();
            m_ComplaintStatusesProxy = null;
        }

        private ICustomerComplaintsAsync m_CustomerComplaintsProxy;
        /// <summary>
        /// Same pattern again, for saving; this proxy lives until a successful save or form
        /// closing.
        /// </summary>
        private ICustomerComplaintsAsync CustomerComplaintsProxy
        {
            get
            {
                if (m_CustomerComplaintsProxy == null)
                {
                    m_CustomerComplaintsProxy = Util.CustomerComplaintsFactory.CreateChannel();
                    m_CustomerComplaintsProxy.Faulted += new EventHandler(m_CustomerComplaintsProxy_Faulted);
                }
                return m_CustomerComplaintsProxy;
            }
        }

        private void m_CustomerComplaintsProxy_Faulted(object sender, EventArgs args)
        {
            m_CustomerComplaintsProxy.Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
            m_CustomerComplaintsProxy.Abort();
            m_CustomerComplaintsProxy = null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// May be called from any thread; off the UI thread it re-posts itself with BeginInvoke,
        /// because it binds combo boxes. The two loads sit in separate try blocks, so a failed type
        /// load still lets the status load run.
        /// </summary>
        private void InializeForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(InializeForm));
                return;
            }
            else
            {
                try
                {
                    xShowProcessing();
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "complaint types"));
                    
                    // Started with no callback; completion is found by polling IsCompleted every 5
                    // ms while DoEvents keeps the form responsive.
                    var __result = ComplaintTypesProxy.BeginGetComplaintTypesList(true, null, null);
                    while (!__result.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    var m_Types = ComplaintTypesProxy.EndGetComplaintTypesList(__result);

                    // Items show DisplayValue, and their Key becomes SelectedValue, which
                    // IsValidForm checks and xAdd sends to the service.
                    comboBoxComplaintType.DataSource = m_Types;
                    comboBoxComplaintType.DisplayMember = "DisplayValue";
                    comboBoxComplaintType.ValueMember = "Key";

                    xSetStatus("Ready.");
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint types"));
                    // Errors are only written to the status bar and the log, not shown in a
                    // dialog; this entry records the stack trace.
                    Logger.Write(
                        string.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "complaint types"),
                        ex.StackTrace));
                }
                finally
                {
                    // Reads the field rather than the property so it does not build a new channel
                    // just to close it. The channel is closed after every load, success or
                    // failure.
                    if (m_ComplaintTypesProxy != null)
                    {
                        m_ComplaintTypesProxy.Faulted -= new EventHandler(m_ComplaintTypesProxy_Faulted);
                        m_ComplaintTypesProxy.Close();
                        m_ComplaintTypesProxy = null;
                    }
                }

                try
                {
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "statuses"));
                    var __result = ComplaintStatusesProxy.BeginGetComplaintStatusesList(true, null, null);
                    while (!__result.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    var m_Types = ComplaintStatusesProxy.EndGetComplaintStatusesList(__result);

                    comboBoxStatuses.DataSource = m_Types;
                    comboBoxStatuses.DisplayMember = "DisplayValue";
                    comboBoxStatuses.ValueMember = "Key";

                    xSetStatus("Ready.");
                }
                catch (Exception ex)
                {
                    // Unlike the type load, this log entry records the exception message rather
                    // than the stack trace.
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "statuses"));
                    Logger.Write(
                       string.Format("{0} - {1} - {2}",
                       DateTime.Now.ToLocalTime(),
                       string.Format(StandardMessages.FaildLoadingRecords, "statuses"),
                       ex.Message));
                }
                finally
                {
                    if (m_ComplaintStatusesProxy != null)
                    {
                        m_ComplaintStatusesProxy.Faulted -= new EventHandler(m_ComplaintStatusesProxy_Faulted);
                        m_ComplaintStatusesProxy.Close();
                        m_ComplaintStatusesProxy = null;
                    }
                }

                // Runs after both loads whatever their outcome, so the processing indicator never
                // stays visible.
                xHideProcessing();
            }
        }

        /// <summary>
        /// Checks every field rather than stopping at the first failure, so all error markers
        /// appear at once. Setting an empty message clears a marker left from an earlier attempt.
        /// If an exception occurs, it shows a message and returns whatever isValid held at that
        /// point.
        /// </summary>
        private bool IsValidForm()
        {
            var isValid = true;
            try
            {
                if (textBoxCustomerID.Text.Length == 0)
                {
                    xErrorProvider.SetError(textBoxCustomerID, "Enter valid customer id to launch complaint.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(textBoxCustomerID, "");

                // A key of "na" marks the no-selection entry; the comparison ignores case, so "NA"
                // or "Na" are rejected too.
                if (Convert.ToString(comboBoxComplaintType.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase))
                {
                    xErrorProvider.SetError(comboBoxComplaintType, "Select a complaint type.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(comboBoxComplaintType, "");

                if (!InputValidator.IsValidPhone(textBoxContactNo.Text))
                {
                    xErrorProvider.SetError(textBoxContactNo, "Enter valid phone number here.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(textBoxContactNo, "");

                // Email is optional: blank or whitespace-only text passes and clears the marker;
                // only non-blank text goes to IsValidEmail.
                if (textBoxEmail.Text.Trim().Length > 0)
                {
                    if (!InputValidator.IsValidEmail(textBoxEmail.Text))
                    {
                        xErrorProvider.SetError(textBoxEmail, "Enter valid email address here.");
                        isValid = false;
                    }
                    else
                        xErrorProvider.SetError(textBoxEmail, "");
                }
                else
                    xErrorProvider.SetError(textBoxEmail, "");

                if (textBoxSubject.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxSubject, "Enter complaint subject here.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(textBoxSubject, "");

                if (textBoxDetail.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxDetail, "Enter complaint detail here.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(textBoxDetail, "");

                if (Convert.ToString(comboBoxStatuses.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase))
                {
                    xErrorProvider.SetError(comboBoxStatuses, "Select a complaint status here.");
                    isValid = false;
                }
                else
                    xErrorProvider.SetError(comboBoxStatuses, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(
                    string.Format(
                    "{0} - {1} - {2}",
                    DateTime.Now,
                    StandardMessages.ErrorOccured,
                    ex.Message));
            }
            return isValid;
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Returns at once if a save is already waiting, since DoEvents in the loop below can
        /// deliver a second add click. base.xAdd runs before validation.
        /// </summary>
        protected override void xAdd()
        {
            if (m_Saving)
                return;
            base.xAdd();
            try
            {
                if (IsValidForm())
                {
                    xSetStatus(StandardMessages.Saving);

                    m_Saving = true;
                    // The flag is set before the call starts so re-entry is blocked for the whole
                    // wait. The customer id comes from the read-only box filled by the
                    // constructor; Convert.ToInt64 throws on non-numeric text, which lands in the
                    // catch below.
                    var result = CustomerComplaintsProxy.BeginAddComplaint(Convert.ToInt64(textBoxCustomerID.Text), m_VehicleID, textBoxSubject.Text, textBoxDetail.Text, textBoxContactNo.Text, textBoxEmail.Text, Convert.ToString(comboBoxComplaintType.SelectedValue), null, null, Util.MemberProfile.MemberID, Convert.ToString(comboBoxStatuses.SelectedValue), null, null);
                    xPicBoxProcessing.Show();

                    // Polls instead of blocking so the UI and the processing image keep repainting
                    // during the save.
                    while (!result.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }

                    xPicBoxProcessing.Hide();
                    m_Saving = false;

                    // A result greater than zero counts as success; zero or a negative value shows
                    // the failure message and leaves the form open for another try with the same
                    // proxy.
                    if (CustomerComplaintsProxy.EndAddComplaint(result) > 0L)
                    {
                        // On success the channel is dropped before Close, so FormClosing finds
                        // nothing left to abort.
                        if (m_CustomerComplaintsProxy != null)
                        {
                            m_CustomerComplaintsProxy.Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                            m_CustomerComplaintsProxy.Abort();
                            m_CustomerComplaintsProxy = null;
                        }
                        xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        // m_Saving is already false here, so FormClosing does not cancel this
                        // close.
                        this.Close();
                    }
                    else
                    {
                        xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(
                    string.Format(
                    "{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(),
                    StandardMessages.FailedToSaveShortMsg,
                    ex.StackTrace));
            }
            finally
            {
                // Clears the flag on every path, so an exception during the save cannot leave the
                // form unable to close or save again.
                m_Saving = false;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Posting through BeginInvoke makes the loading run from the message queue after this
        /// handler returns, not inside Load.
        /// </summary>
        private void FrmNewComplaint_Load(object sender, EventArgs e)
        {
            this.BeginInvoke(new dlg_ZeroParamDelgate(InializeForm));
        }

        /// <summary>
        /// Refuses to close while a save waits, because its result would have no form to report to.
        /// Otherwise it aborts any remaining complaints channel; the other two proxies were already
        /// closed by InializeForm.
        /// </summary>
        private void FrmNewComplaint_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Saving)
            {
                e.Cancel = true;
                return;
            }
            if (m_CustomerComplaintsProxy != null)
            {
                m_CustomerComplaintsProxy.Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                m_CustomerComplaintsProxy.Abort();
                m_CustomerComplaintsProxy = null;
            }
        }

        #endregion
    }
}
