/*
 * Lets a signed-in member record a logged action against one vehicle. The constructor fixes the
 * vehicle ID and registration number, and the Load handler queues InitializeForm, which fills four
 * drop-down lists from separate WCF services, one after another. xAdd checks the form with
 * isValidForm and then sends the entry through the member-logs service. Each service channel is
 * held in a protected field, created on the first read of its property, aborted and cleared when
 * it faults, and closed after use. Picking the status whose key is "pending" enables the reason
 * fields, which validation then requires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra.LogsManagement;
using ValteTra.Forms.Miscllaneous;
using TFControlsLibrary.ParentForms;
using DaldaTra;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;
using System.Threading;

namespace ValteTra.Forms.Miscllaneous
{
    /// <summary>
    /// Data-entry form built on FrmAddStyle1. It overrides xAdd as the submit action and uses the
    /// base class's processing indicator (xShowProcessing/xHideProcessing) and status line
    /// (xSetStatus).
    /// </summary>
    public class FrmLogAction : TFControlsLibrary.ParentForms.FrmAddStyle1
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLogForm;
        private System.Windows.Forms.TextBox textBoxReason;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxRegNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxLogDetail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxReason;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxStatus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxCategory;
        private System.Windows.Forms.ComboBox comboBoxCommunication;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Shows the per-control validation messages set by isValidForm; setting a control's error
        /// to an empty string removes its icon.
        /// </summary>
        private System.Windows.Forms.ErrorProvider ErrProvider;

        /// <summary>
        /// Starts at -1, but the constructor overwrites it whenever the form is actually built,
        /// because the only other path throws.
        /// </summary>
        private long m_VehicleID=-1;
        /// <summary>
        /// Sent unchanged to the log service and shown in the read-only registration text box.
        /// </summary>
        private string m_RegNo;

        /// <summary>
        /// These channel fields are meant to be read through the matching properties, which create
        /// a channel on demand. The code closes a channel and nulls its field after each use so
        /// that the next read builds a new one.
        /// </summary>
        protected IComActionTypesAsync m_ComActionTypesProxy;
        protected ILogCategoryTypesAsync m_LogCategoryTypesProxy;
        protected ILogStatusTypesAsync m_LogStatusTypesProxy;
        protected IMemberLogsAsync m_MemberLogsProxy;
        protected IReasonTypesAsync m_ReasonTypesProxy;
        /// <summary>
        /// Designer container; it owns ErrProvider and is disposed in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The member-profile check runs before InitializeComponent, so an unauthorised caller gets
        /// an exception and no controls are ever created.
        /// </summary>
        public FrmLogAction(string lang,long vehicleID, string regNo):base(lang)
        {
            if (Util.MemberProfile != null)
            {
                InitializeComponent();
                this.m_VehicleID = vehicleID;
                this.m_RegNo = regNo;
                // The ID text box is read-only, so this text is what isValidForm checks; a value
                // such as -1 becomes "-1", which is not blank and passes.
                this.textBoxVehicleID.Text = this.m_VehicleID.ToString();
                // A null regNo leaves the text box empty, and isValidForm then rejects the form.
                this.textBoxRegNo.Text = this.m_RegNo;
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }

        /// <summary>
        /// Lazily creates the channel from the shared factory on first read and subscribes the
        /// fault handler. Later reads return the same channel until the field is cleared by the
        /// fault handler or after use.
        /// </summary>
        protected IComActionTypesAsync ComActionTypesProxy
        {
            get
            {
                if (m_ComActionTypesProxy == null)
                {
                    m_ComActionTypesProxy = Util.ComActionTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_ComActionTypesProxy).Faulted += new EventHandler(m_ComActionTypesProxy_Faulted);
                }
                return m_ComActionTypesProxy;
            }
            set
            {
                // The setter replaces the channel without wiring a fault handler, so a channel
                // assigned here is not reset by m_ComActionTypesProxy_Faulted.
                m_ComActionTypesProxy = value;
            }
        }

        /// <summary>
        /// Unsubscribes, then aborts the faulted channel, because a faulted WCF channel cannot be
        /// used again. Clearing the field makes the next property read create a new channel.
        /// </summary>
        protected virtual void m_ComActionTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_ComActionTypesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_ComActionTypesProxy = null;
        }

        /// <summary>
        /// Same lazy create-and-watch pattern as ComActionTypesProxy, for the log-category lookup
        /// service.
        /// </summary>
        protected ILogCategoryTypesAsync LogCategoryTypesProxy
        {
            get
            {
                if (m_LogCategoryTypesProxy == null)
                {
                    m_LogCategoryTypesProxy = Util.LogCategoryTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_LogCategoryTypesProxy).Faulted += new EventHandler(m_LogCategoryTypesProxy_Faulted);
                }
                return m_LogCategoryTypesProxy;
            }
            set
            {
                m_LogCategoryTypesProxy = value;
            }
        }

        /// <summary>
        /// Aborts the faulted category channel and clears the field so the property creates a
        /// replacement on next use.
        /// </summary>
        protected virtual void m_LogCategoryTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_LogCategoryTypesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_LogCategoryTypesProxy = null;
        }

        /// <summary>
        /// Same lazy create-and-watch pattern, for the log-status lookup service.
        /// </summary>
        protected ILogStatusTypesAsync LogStatusTypesProxy
        {
            get
            {
                if (m_LogStatusTypesProxy == null)
                {
                    m_LogStatusTypesProxy = Util.LogStatusTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_LogStatusTypesProxy).Faulted += new EventHandler(m_LogStatusTypesProxy_Faulted);
                }
                return m_LogStatusTypesProxy;
            }
            set
            {
                m_LogStatusTypesProxy = value;
            }
        }

        /// <summary>
        /// Aborts the faulted status channel and clears its field so the next property read creates
        /// a new one.
        /// </summary>
        protected virtual void m_LogStatusTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_LogStatusTypesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_LogStatusTypesProxy = null;
        }

        /// <summary>
        /// Same lazy create-and-watch pattern, for the service that records the member's action in
        /// xAdd.
        /// </summary>
        protected IMemberLogsAsync MemberLogsProxy
        {
            get
            {
                if (m_MemberLogsProxy == null)
                {
                    m_MemberLogsProxy = Util.MemberLogsFactory.CreateChannel();
                    ((ICommunicationObject)m_MemberLogsProxy).Faulted += new EventHandler(m_MemberLogsProxy_Faulted);
                }
                return m_MemberLogsProxy;
            }
            set
            {
                m_MemberLogsProxy = value;
            }
        }

        /// <summary>
        /// Aborts the faulted member-logs channel and clears the field. xAdd's finally block then
        /// sees null and skips its Close call.
        /// </summary>
        protected virtual void m_MemberLogsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_MemberLogsProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_MemberLogsProxy = null;
        }

        /// <summary>
        /// Same lazy create-and-watch pattern, for the reason lookup service.
        /// </summary>
        protected IReasonTypesAsync ReasonTypesProxy
        {
            get
            {
                if (m_ReasonTypesProxy == null)
                {
                    m_ReasonTypesProxy = Util.ReasonTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_ReasonTypesProxy).Faulted += new EventHandler(m_ReasonTypesProxy_Faulted);
                }
                return m_ReasonTypesProxy;
            }
            set
            {
                m_ReasonTypesProxy = value;
            }
        }

        /// <summary>
        /// Aborts the faulted reason channel and clears the field so the property creates a new
        /// one.
        /// </summary>
        protected virtual void m_ReasonTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_ReasonTypesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_ReasonTypesProxy = null;
        }

        /// <summary>
        /// Loads the category, reason, communication-type and status lists in that order, each in
        /// its own try/catch/finally. A failure in one list is logged and the remaining lists still
        /// load. When called off the UI thread, it re-queues itself on the UI thread, because it
        /// sets combo box data sources.
        /// </summary>
        private void InitializeForm()
        {
            if (InvokeRequired == true)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
            }
            else
            {
                xShowProcessing();

                #region LoadLogCategories
                // The "NA" key passed to each list call is the same key isValidForm treats as
                // "nothing chosen", so it pairs with the prompt text as the list's unselected
                // entry.
                try
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "categories"));
                    var iAsyncResult = LogCategoryTypesProxy.BeginGetLogCategoryTypesList(
                        "NA",
                        "Select Log Category",
                        null, null);
                    // Polls the asynchronous call on the UI thread. DoEvents keeps the form
                    // repainting and responsive, and the 5 ms sleep stops the loop from spinning
                    // flat out.
                    while (iAsyncResult.IsCompleted != true)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    var clsListObject = LogCategoryTypesProxy.EndGetLogCategoryTypesList(iAsyncResult);
                    // The list's items must expose DisplayValue and Key, because these member
                    // names are bound as the shown text and as SelectedValue.
                    comboBoxCategory.DataSource = clsListObject;
                    comboBoxCategory.DisplayMember = "DisplayValue";
                    comboBoxCategory.ValueMember = "Key";
                    xSetStatus("Ready.");
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "categories"));
                    // Log lines take the form "local time - message - stack trace"; the exception
                    // message itself is not written.
                    Logger.Write(string.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "categories"),
                        ex.StackTrace));
                }
                finally
                {
                    ((ICommunicationObject)LogCategoryTypesProxy).Close();
                    // If the channel faulted during the call, the handler has already cleared the
                    // field, so the property read in Close creates a new channel and closes that
                    // one. Nulling the field here means later use gets a new channel.
                    m_LogCategoryTypesProxy = null;
                }
                #endregion

                #region LoadReasons
                // Loads the reasons shown in comboBoxReason, which stays usable only while the
                // "pending" status is chosen.
                try
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "reasons"));
                    var iAsyncResult = ReasonTypesProxy.BeginGetReasonTypesList(
                        "NA",
                        "Select Reason",
                        null, null);
                    while (iAsyncResult.IsCompleted != true)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    var clsListObject = ReasonTypesProxy.EndGetReasonTypesList(iAsyncResult);
                    comboBoxReason.DataSource = clsListObject;
                    comboBoxReason.DisplayMember = "DisplayValue";
                    comboBoxReason.ValueMember = "Key";
                    xSetStatus("Ready.");
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "reasons"));
                    Logger.Write(string.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "reasons"),
                        ex.StackTrace));
                }
                finally
                {
                    ((ICommunicationObject)ReasonTypesProxy).Close();
                    m_ReasonTypesProxy = null;
                }
                #endregion

                #region LoadCommunicationTypes
                // Loads the communication types; isValidForm requires one that is not "NA".
                try
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "communication types"));
                    var iAsyncResult = ComActionTypesProxy.BeginGetComActionTypesList(
                        "NA",
                        "Select Communication Type",
                        null, null);
                    while (iAsyncResult.IsCompleted != true)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    var clsListObject = ComActionTypesProxy.EndGetComActionTypesList(iAsyncResult);
                    comboBoxCommunication.DataSource = clsListObject;
                    comboBoxCommunication.DisplayMember = "DisplayValue";
                    comboBoxCommunication.ValueMember = "Key";
                    xSetStatus("Ready.");
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "communication types"));
                    Logger.Write(string.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "communication types"),
                        ex.StackTrace));
                }
                finally
                {
                    ((ICommunicationObject)ComActionTypesProxy).Close();
                    m_ComActionTypesProxy = null;
                }
                #endregion

                #region LoadLogStatuses
                // The status list loaded here drives comboBoxStatus_SelectionChangeCommitted and
                // the reason checks in isValidForm.
                try
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "statuses"));
                    var iAsyncResult = LogStatusTypesProxy.BeginGetLogStatusTypesList(
                        "NA",
                        "Select Status",
                        null, null);
                    while (iAsyncResult.IsCompleted != true)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    var clsListObject = LogStatusTypesProxy.EndGetLogStatusTypesList(iAsyncResult);
                    comboBoxStatus.DataSource = clsListObject;
                    comboBoxStatus.DisplayMember = "DisplayValue";
                    comboBoxStatus.ValueMember = "Key";
                    xSetStatus("Ready.");
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "statuses"));
                    Logger.Write(string.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "statuses"),
                        ex.StackTrace));
                }
                finally
                {
                    ((ICommunicationObject)LogStatusTypesProxy).Close();
                    m_LogCategoryTypesProxy = null;
                }
                #endregion

                // Runs after all four blocks, whether or not they succeeded, because each failure
                // is caught inside its own block.
                xHideProcessing();
            }
        }
        /// <summary>
        /// Checks every field without stopping at the first failure, so all invalid controls get
        /// their error icon at once. Fields that pass have their icons cleared. The result is true
        /// only if no check failed.
        /// </summary>
        private bool isValidForm()
        {
            bool valid = true;

            if (this.textBoxVehicleID.Text.Trim().Length == 0)
            {
                this.ErrProvider.SetError(this.textBoxVehicleID, "Select vehicle id.");
                valid = false;
            }
            else
            {
                this.ErrProvider.SetError(this.textBoxVehicleID, "");
            }

            if (this.textBoxRegNo.Text.Trim().Length == 0)
            {
                this.ErrProvider.SetError(this.textBoxRegNo, "Select vehicle registration number.");
                valid = false;
            }
            else
            {
                this.ErrProvider.SetError(this.textBoxRegNo, "");
            }

            // If a list failed to load, SelectedValue is null and Convert.ToString returns an
            // empty string, which does not equal "NA", so this check passes.
            if (Convert.ToString(this.comboBoxCategory.SelectedValue).Equals("NA", StringComparison.OrdinalIgnoreCase))
            {
                this.ErrProvider.SetError(this.comboBoxCategory, "Select log category.");                
                valid = false;
            }
            else
            {
                this.ErrProvider.SetError(this.comboBoxCategory, "");
            }

            if (Convert.ToString(this.comboBoxCommunication.SelectedValue).Equals("NA", StringComparison.OrdinalIgnoreCase))
            {
                this.ErrProvider.SetError(this.comboBoxCommunication, "Select log communication type.");
                valid = false;
            }
            else
            {
                this.ErrProvider.SetError(this.comboBoxCommunication, "");                
            }

            if (Convert.ToString(this.comboBoxStatus.SelectedValue).Equals("NA", StringComparison.OrdinalIgnoreCase))
            {
                this.ErrProvider.SetError(this.comboBoxStatus, "Select log status.");
                valid = false;
            }
            else
            {                
                this.ErrProvider.SetError(this.comboBoxStatus, "");

                // Reason fields are checked only while a real status is chosen and the reason
                // combo is enabled. For example, status "Pending" enables it, and then both a
                // non-"NA" reason and non-blank reason text are required.
                if (this.comboBoxReason.Enabled == true)
                {
                    if (Convert.ToString(this.comboBoxReason.SelectedValue).Equals("NA", StringComparison.OrdinalIgnoreCase))
                    {
                        this.ErrProvider.SetError(this.comboBoxReason, "Select reason.");
                        valid = false;
                    }
                    else
                    {
                        this.ErrProvider.SetError(this.comboBoxReason, "");                        
                    }

                    if (this.textBoxReason.Text.Trim().Length == 0)
                    {
                        this.ErrProvider.SetError(this.textBoxReason, "Provide reason detail.");
                        valid = false;
                    }
                    else
                    {
                        this.ErrProvider.SetError(this.textBoxReason, "");
                    }
                }
                else
                {
                    // When reasons do not apply, any earlier reason errors are cleared so stale
                    // icons do not stay after the status changes.
                    this.ErrProvider.SetError(this.comboBoxReason, "");
                    this.ErrProvider.SetError(this.textBoxReason, "");                    
                }
            }

            // Unlike the other text checks, this one measures the untrimmed text, so text made
            // only of spaces counts as given.
            if (this.textBoxLogDetail.Text.Length == 0)
            {
                this.ErrProvider.SetError(this.textBoxLogDetail, "Provide log detail.");
                valid = false;
            }
            else
            {
                this.ErrProvider.SetError(this.textBoxLogDetail, "");
            }

            return valid;
        }
        /// <summary>
        /// Submit action: runs the base xAdd, validates the form, sends one log entry, and closes
        /// the form only when the service reports success.
        /// </summary>
        protected override void xAdd()
        {
            base.xAdd();
            try
            {
                xShowProcessing();
                // The reason key and detail stay null unless the reason combo is enabled and its
                // key is not exactly "NA". This comparison is case-sensitive, unlike the one in
                // isValidForm.
                string defaultReasonKey = null;
                string reasonDetail = null;
                if (comboBoxReason.Enabled == true && Convert.ToString(this.comboBoxReason.SelectedValue).Equals("NA") != true)
                {
                    defaultReasonKey = Convert.ToString(this.comboBoxReason.SelectedValue);
                    reasonDetail = this.textBoxReason.Text;
                }
                // An invalid form sends nothing. The finally block still hides the processing
                // indicator, and the errors shown by isValidForm tell the user what to fix.
                if (isValidForm() == true)
                {
                    // Sends a new GUID per submission along with the stored vehicle ID and
                    // registration, the selected keys, the detail text and the signed-in member's
                    // ID. The remaining arguments are passed as null.
                    var iAsyncResult = MemberLogsProxy.BeginLogUserAction(
                     Guid.NewGuid(),
                     this.m_VehicleID,
                     this.m_RegNo,
                     Convert.ToString(this.comboBoxCategory.SelectedValue),
                     Convert.ToString(this.comboBoxStatus.SelectedValue),
                     this.textBoxLogDetail.Text,
                     Convert.ToString(this.comboBoxCommunication.SelectedValue),
                     defaultReasonKey,
                     reasonDetail,Util.MemberProfile.MemberID,null, null, null,
                     null, null);
                    // Same polling wait as the list loads, keeping the UI responsive until the
                    // service replies.
                    while (iAsyncResult.IsCompleted != true)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    // The service's boolean result decides the outcome: true confirms and closes
                    // the form, while false keeps the form open so the user can retry.
                    if (MemberLogsProxy.EndLogUserAction(iAsyncResult))
                    {
                        xSetStatus("Action logged successfully.");
                        MessageBox.Show("Action logged successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK);
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Failed to log user action.",
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        xSetStatus("Failed to log user action.");
                        // No exception exists on this path, so the stack-trace slot of the log
                        // line is left empty.
                        Logger.Write(string.Format("{0} - {1} - {2}",
                                                DateTime.Now.ToLocalTime(),
                                                "Failed to log user action.",
                                                ""));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as an unreachable service, update only the status line and the
                // log. No message box is shown, and the form stays open.
                this.xSetStatus("Failed to log user action. Make sure server is reachable.");
                Logger.Write(string.Format("{0} - {1} - {2}",
                                                DateTime.Now.ToLocalTime(),
                                                "Failed to log user action. Make sure server is reachable.",
                                                ex.StackTrace));
            }
            finally
            {
                // Reads the field directly rather than the property, so a channel that faulted or
                // was never created (an invalid form) is not created just to be closed.
                if (m_MemberLogsProxy != null)
                {
                    ((ICommunicationObject)m_MemberLogsProxy).Close();
                    m_MemberLogsProxy = null;
                }
                xHideProcessing();
            }
        }
        /// <summary>
        /// BeginInvoke queues InitializeForm to run after the Load handler returns, so the form can
        /// finish showing before the list loads begin.
        /// </summary>
        private void FrmLogAction_Load(object sender, EventArgs e)
        {
            BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
        }
        /// <summary>
        /// SelectionChangeCommitted fires on user selection, not when data binding sets the first
        /// item, so loading the list does not toggle the reason fields.
        /// </summary>
        private void comboBoxStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.comboBoxStatus.SelectedValue != null)
            {
                // Compares the selected status key, not its display text, ignoring case. Any other
                // key disables both reason controls, and xAdd then sends no reason.
                if (Convert.ToString(comboBoxStatus.SelectedValue).Equals("pending", StringComparison.OrdinalIgnoreCase))
                {
                    this.comboBoxReason.Enabled = true;
                    this.textBoxReason.Enabled = true;
                }
                else
                {
                    this.comboBoxReason.Enabled = false;
                    this.textBoxReason.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns ErrProvider, before the base form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: most sizes and texts come from the form's resources. It
        /// places the fields in the table layout, makes the vehicle ID and registration boxes
        /// read-only, and wires the status-change and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogAction));
            this.tableLayoutPanelLogForm = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxReason = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxRegNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxLogDetail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxReason = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.comboBoxCommunication = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ErrProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanelLogForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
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
            this.xPnlFill.Controls.Add(this.tableLayoutPanelLogForm);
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
            // tableLayoutPanelLogForm
            // 
            resources.ApplyResources(this.tableLayoutPanelLogForm, "tableLayoutPanelLogForm");
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxReason, 4, 4);
            this.tableLayoutPanelLogForm.Controls.Add(this.label9, 3, 4);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxRegNo, 4, 1);
            this.tableLayoutPanelLogForm.Controls.Add(this.label8, 1, 4);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxLogDetail, 2, 4);
            this.tableLayoutPanelLogForm.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanelLogForm.Controls.Add(this.textBoxVehicleID, 2, 1);
            this.tableLayoutPanelLogForm.Controls.Add(this.label6, 1, 3);
            this.tableLayoutPanelLogForm.Controls.Add(this.comboBoxReason, 4, 3);
            this.tableLayoutPanelLogForm.Controls.Add(this.label4, 3, 1);
            this.tableLayoutPanelLogForm.Controls.Add(this.label5, 3, 2);
            this.tableLayoutPanelLogForm.Controls.Add(this.comboBoxStatus, 2, 3);
            this.tableLayoutPanelLogForm.Controls.Add(this.label10, 1, 2);
            this.tableLayoutPanelLogForm.Controls.Add(this.comboBoxCategory, 2, 2);
            this.tableLayoutPanelLogForm.Controls.Add(this.comboBoxCommunication, 4, 2);
            this.tableLayoutPanelLogForm.Controls.Add(this.label7, 3, 3);
            this.tableLayoutPanelLogForm.Name = "tableLayoutPanelLogForm";
            // 
            // textBoxReason
            // 
            resources.ApplyResources(this.textBoxReason, "textBoxReason");
            this.textBoxReason.Name = "textBoxReason";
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
            resources.ApplyResources(this.textBoxLogDetail, "textBoxLogDetail");
            this.textBoxLogDetail.Name = "textBoxLogDetail";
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
            // comboBoxReason
            // 
            resources.ApplyResources(this.comboBoxReason, "comboBoxReason");
            this.comboBoxReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReason.FormattingEnabled = true;
            this.comboBoxReason.Name = "comboBoxReason";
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
            // comboBoxStatus
            // 
            resources.ApplyResources(this.comboBoxStatus, "comboBoxStatus");
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStatus_SelectionChangeCommitted);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // comboBoxCategory
            // 
            resources.ApplyResources(this.comboBoxCategory, "comboBoxCategory");
            this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategory.FormattingEnabled = true;
            this.comboBoxCategory.Name = "comboBoxCategory";
            // 
            // comboBoxCommunication
            // 
            resources.ApplyResources(this.comboBoxCommunication, "comboBoxCommunication");
            this.comboBoxCommunication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommunication.FormattingEnabled = true;
            this.comboBoxCommunication.Name = "comboBoxCommunication";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ErrProvider
            // 
            this.ErrProvider.ContainerControl = this;
            resources.ApplyResources(this, "$this");
            this.MaximizeBox = false;
            this.Name = "FrmLogAction";
            this.Load += new System.EventHandler(this.FrmLogAction_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanelLogForm.ResumeLayout(false);
            this.tableLayoutPanelLogForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
