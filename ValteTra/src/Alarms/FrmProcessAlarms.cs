/*
 * Shows a dialog for one vehicle's alarms. The grid lists the Alarm objects given to a
 * constructor, and the process button calls the alarms service once per alarm, first writing a
 * member log entry when the log panel is open. Opening the log panel loads four pick lists from
 * separate services. The same panel can send the text box contents as an SMS or as an app message
 * to each web account of the vehicle, and can open a command window. Each service channel is
 * created lazily by a property getter and dropped on fault; several callers also close it and
 * clear the field after a call, so the next use builds a new channel. Remote calls start with a
 * Begin method and are polled on the UI thread until complete, most loops pumping messages with
 * Application.DoEvents, and one Guid made with the form goes to the log, SMS, alarm and command
 * calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;
using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;
using DaldaTra.AlarmsManagement;
using DaldaTra.VehiclesManagement.RecentValidLocation;

namespace ValteTra.Forms.Alarms
{
    /// <summary>
    /// Holds no alarm data of its own beyond what a constructor passes in; the grid, log fields and
    /// buttons are built by InitializeComponent near the end of the class.
    /// </summary>
    public class FrmProcessAlarms : FrmStyle1
    {
        /// <summary>
        /// Overwritten by every constructor; it is shown in the read-only vehicle box and passed to
        /// the SMS, app alert, log, alarm and command calls.
        /// </summary>
        private long m_VehicleID = -1;
        /// <summary>
        /// Created once per form instance and reused for the log entry, every ProcessAlarm call,
        /// the SMS and the command window, so all of them carry the same value for this dialog.
        /// </summary>
        private Guid m_LogUID = Guid.NewGuid();
        /// <summary>
        /// May be null or empty; Load then leaves the grid unbound.
        /// </summary>
        private Alarm[] m_Alarms;
        private string m_RegNo = null;
        /// <summary>
        /// Becomes true only after the log service reports success and is never reset. A later
        /// press of the process button, for example after an alarm call failed, skips logging and
        /// only repeats the alarm calls.
        /// </summary>
        private bool m_Logged = false;
        /// <summary>
        /// Handed to the hubs factory; it stays null when one of the constructors without a form is
        /// used.
        /// </summary>
        private Form m_CallbackContractForm = null;

        #region Service Proxies

        /// <summary>
        /// Pattern shared by every proxy below: the getter creates a channel from its factory on
        /// first use and subscribes to Faulted, and the handler unsubscribes, aborts and clears the
        /// field so the next get builds a fresh channel.
        /// </summary>
        protected DaldaTra.VehiclesManagement.Vehicles.IVehiclesAsync m_VehiclesProxy = null;
        protected DaldaTra.VehiclesManagement.Vehicles.IVehiclesAsync VehiclesProxy
        {
            get
            {
                if (m_VehiclesProxy == null)
                {
                    m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                    ((ICommunicationObject)m_VehiclesProxy).Faulted += m_VehiclesProxy_Faulted;
                }
                return m_VehiclesProxy;
            }
            // Replaces the channel without subscribing to Faulted, unlike the getter.
            set
            {
                m_VehiclesProxy = value;
            }
        }
        /// <summary>
        /// Works on the sender, so it aborts exactly the channel that raised the event, then clears
        /// the field.
        /// </summary>
        protected virtual void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_VehiclesProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_VehiclesProxy = null;
        }

        /// <summary>
        /// InitializeForm uses this to fill the communication type list, then closes it and clears
        /// the field after that single call.
        /// </summary>
        protected DaldaTra.LogsManagement.IComActionTypesAsync m_ComActionTypesProxy = null;
        protected DaldaTra.LogsManagement.IComActionTypesAsync ComActionTypesProxy
        {
            get
            {
                if (m_ComActionTypesProxy == null)
                {
                    m_ComActionTypesProxy = Util.ComActionTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_ComActionTypesProxy).Faulted += m_ComActionTypesProxy_Faulted;
                }
                return m_ComActionTypesProxy;
            }
            set
            {
                m_ComActionTypesProxy = value;
            }
        }
        protected virtual void m_ComActionTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_ComActionTypesProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_ComActionTypesProxy = null;
        }

        /// <summary>
        /// InitializeForm uses this to fill the category list, then closes and clears it.
        /// </summary>
        protected DaldaTra.LogsManagement.ILogCategoryTypesAsync m_LogCategoryTypesProxy = null;
        protected DaldaTra.LogsManagement.ILogCategoryTypesAsync LogCategoryTypesProxy
        {
            get
            {
                if (m_LogCategoryTypesProxy == null)
                {
                    m_LogCategoryTypesProxy = Util.LogCategoryTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_LogCategoryTypesProxy).Faulted += m_LogCategoryTypesProxy_Faulted;
                }
                return m_LogCategoryTypesProxy;
            }
            set
            {
                m_LogCategoryTypesProxy = value;
            }
        }
        protected virtual void m_LogCategoryTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_LogCategoryTypesProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_LogCategoryTypesProxy = null;
        }

        /// <summary>
        /// InitializeForm uses this to fill the status list, whose "pending" key turns the reason
        /// fields on.
        /// </summary>
        protected DaldaTra.LogsManagement.ILogStatusTypesAsync m_LogStatusTypesProxy = null;
        protected DaldaTra.LogsManagement.ILogStatusTypesAsync LogStatusTypesProxy
        {
            get
            {
                if (m_LogStatusTypesProxy == null)
                {
                    m_LogStatusTypesProxy = Util.LogStatusTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_LogStatusTypesProxy).Faulted += m_LogStatusTypesProxy_Faulted;
                }
                return m_LogStatusTypesProxy;
            }
            set
            {
                m_LogStatusTypesProxy = value;
            }
        }
        protected virtual void m_LogStatusTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_LogStatusTypesProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_LogStatusTypesProxy = null;
        }

        /// <summary>
        /// The process button uses this to write the member log entry before processing alarms.
        /// </summary>
        protected DaldaTra.LogsManagement.IMemberLogsAsync m_MemberLogsProxy = null;
        protected DaldaTra.LogsManagement.IMemberLogsAsync MemberLogsProxy
        {
            get
            {
                if (m_MemberLogsProxy == null)
                {
                    m_MemberLogsProxy = Util.MemberLogsFactory.CreateChannel();
                    ((ICommunicationObject)m_MemberLogsProxy).Faulted += m_MemberLogsProxy_Faulted;
                }
                return m_MemberLogsProxy;
            }
            set
            {
                m_MemberLogsProxy = value;
            }
        }
        protected virtual void m_MemberLogsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_MemberLogsProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_MemberLogsProxy = null;
        }

        /// <summary>
        /// InitializeForm uses this to fill the reason list, then closes and clears it.
        /// </summary>
        protected DaldaTra.LogsManagement.IReasonTypesAsync m_ReasonTypesProxy = null;
        protected DaldaTra.LogsManagement.IReasonTypesAsync ReasonTypesProxy
        {
            get
            {
                if (m_ReasonTypesProxy == null)
                {
                    m_ReasonTypesProxy = Util.ReasonTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_ReasonTypesProxy).Faulted += m_ReasonTypesProxy_Faulted;
                }
                return m_ReasonTypesProxy;
            }
            set
            {
                m_ReasonTypesProxy = value;
            }
        }
        protected virtual void m_ReasonTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_ReasonTypesProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_ReasonTypesProxy = null;
        }

        /// <summary>
        /// Same lazy pattern as the other proxies.
        /// </summary>
        protected DaldaTra.VehiclesManagement.Devices.CommandTypes.ICommandTypesAsync m_CommandTypesProxy = null;
        protected DaldaTra.VehiclesManagement.Devices.CommandTypes.ICommandTypesAsync CommandTypesProxy
        {
            get
            {
                if (m_CommandTypesProxy == null)
                {
                    m_CommandTypesProxy = Util.CommandTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_CommandTypesProxy).Faulted += m_CommandTypesProxy_Faulted;
                }
                return m_CommandTypesProxy;
            }
            set
            {
                m_CommandTypesProxy = value;
            }
        }
        protected virtual void m_CommandTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_CommandTypesProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_CommandTypesProxy = null;
        }

        /// <summary>
        /// SendSMS closes this channel after each send and clears the field in its finally block.
        /// </summary>
        protected DaldaTra.SmsLogs.ISmsSentLogAsync m_SmsSentProxy = null;
        protected DaldaTra.SmsLogs.ISmsSentLogAsync SmsSentProxy
        {
            get
            {
                if (m_SmsSentProxy == null)
                {
                    m_SmsSentProxy = Util.SmsSentLogFactory.CreateChannel();
                    ((ICommunicationObject)m_SmsSentProxy).Faulted += m_SmsSentProxy_Faulted;
                }
                return m_SmsSentProxy;
            }
            set
            {
                m_SmsSentProxy = value;
            }
        }
        protected virtual void m_SmsSentProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_SmsSentProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_SmsSentProxy = null;
        }

        /// <summary>
        /// The process button sends each alarm through this channel in turn.
        /// </summary>
        protected DaldaTra.AlarmsManagement.IVehicleAlarmsAsyc m_VehicleAlarmsProxy = null;
        protected DaldaTra.AlarmsManagement.IVehicleAlarmsAsyc xVehicleAlarmsProxy
        {
            get
            {
                if (m_VehicleAlarmsProxy == null)
                {
                    m_VehicleAlarmsProxy = Util.VehicleAlarmsFactory.CreateChannel();
                    ((ICommunicationObject)m_VehicleAlarmsProxy).Faulted += m_VehicleAlarmsProxy_Faulted;
                }
                return m_VehicleAlarmsProxy;
            }
            set
            {
                m_VehicleAlarmsProxy = value;
            }
        }
        /// <summary>
        /// Unlike most handlers here, this one acts on the field rather than on sender, so it
        /// unsubscribes and aborts whatever channel the field holds at that moment.
        /// </summary>
        protected virtual void m_VehicleAlarmsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_VehicleAlarmsProxy).Faulted -= m_VehicleAlarmsProxy_Faulted;
            ((ICommunicationObject)m_VehicleAlarmsProxy).Abort();
            m_VehicleAlarmsProxy = null;
        }

        /// <summary>
        /// The grid double-click uses this to fetch the vehicle's last stored location.
        /// </summary>
        protected DaldaTra.VehiclesManagement.RecentValidLocation.IRecentValidLocationAsync m_RecentValidLocationProxy = null;
        protected DaldaTra.VehiclesManagement.RecentValidLocation.IRecentValidLocationAsync xRecentValidLocationProxy
        {
            get
            {
                if (m_RecentValidLocationProxy == null)
                {
                    m_RecentValidLocationProxy = Util.RecentValidLocationFactory.CreateChannel();
                    ((ICommunicationObject)m_RecentValidLocationProxy).Faulted += m_RecentValidLocationProxy_Faulted;
                }
                return m_RecentValidLocationProxy;
            }
            set
            {
                m_RecentValidLocationProxy = value;
            }
        }
        /// <summary>
        /// Same reset as the other handlers: unsubscribe, abort, clear.
        /// </summary>
        protected virtual void m_RecentValidLocationProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_RecentValidLocationProxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            m_RecentValidLocationProxy = null;
        }

        /// <summary>
        /// Read-only property with no setter, so only the getter ever fills the field.
        /// </summary>
        private DaldaTra.CustomersManagement.WebAccounts.IWebAccountsAsync m_WebAccountsProxy = null;
        private DaldaTra.CustomersManagement.WebAccounts.IWebAccountsAsync WebAccountsProxy
        {
            get
            {
                if (m_WebAccountsProxy == null)
                {
                    m_WebAccountsProxy = Util.WebAccountsFactory.CreateChannel();
                    ((ICommunicationObject)m_WebAccountsProxy).Faulted += m_WebAccountsProxy_Faulted;
                }
                return m_WebAccountsProxy;
            }
        }
        private void m_WebAccountsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_WebAccountsProxy).Faulted -= m_WebAccountsProxy_Faulted;
            ((ICommunicationObject)m_WebAccountsProxy).Abort();
            m_WebAccountsProxy = null;
        }

        /// <summary>
        /// The factory receives m_CallbackContractForm, so the channel is built for whichever form
        /// the constructor was given.
        /// </summary>
        private DaldaTra.Hubs.IHubsAsync m_HubsProxy = null;
        private DaldaTra.Hubs.IHubsAsync HubsProxy
        {
            get
            {
                if (m_HubsProxy == null)
                {
                    m_HubsProxy = Util.HubsFactory(m_CallbackContractForm).CreateChannel();
                    ((ICommunicationObject)m_HubsProxy).Faulted += m_HubsProxy_Faulted;
                }
                return m_HubsProxy;
            }
        }
        /// <summary>
        /// Acts on the field, not on sender, like the alarms handler.
        /// </summary>
        private void m_HubsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_HubsProxy).Faulted -= m_HubsProxy_Faulted;
            ((ICommunicationObject)m_HubsProxy).Abort();
            m_HubsProxy = null;
        }

        #endregion
  
        #region InitializeForm

        /// <summary>
        /// Makes InitializeForm load the lists once per form. It is set even when some loads
        /// failed, so those lists are not retried on a later toggle.
        /// </summary>
        private bool m_initialized = false;

        /// <summary>
        /// Loads the category, reason, communication type and status lists in that order, each in
        /// its own try block, and binds each result to its combo box.
        /// </summary>
        private void InitializeForm()
        {
            // The combo boxes must be bound on the UI thread, so a call from another thread is
            // queued there with BeginInvoke and this call returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(InitializeForm));
                return;
            }
            if (!m_initialized)
            {
                this.xShowProcessing();
                try
                {
                    this.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "categories"));
                    // The first two arguments are the key and text passed for the list;
                    // isValidForm treats the key "NA" as nothing chosen.
                    IAsyncResult iar = LogCategoryTypesProxy.BeginGetLogCategoryTypesList("NA", "Select Log Category", null, null);
                    // Polls instead of blocking. DoEvents keeps the window painting, and the 5 ms
                    // sleep stops the loop from spinning at full speed; other event handlers can
                    // run during this wait.
                    while (!iar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    DaldaTra.ClsListObject[] results = LogCategoryTypesProxy.EndGetLogCategoryTypesList(iar);
                    // DisplayMember and ValueMember name properties of ClsListObject, so
                    // SelectedValue later yields the Key.
                    comboBoxCategory.DataSource = results;
                    comboBoxCategory.DisplayMember = "DisplayValue";
                    comboBoxCategory.ValueMember = "Key";
                    this.xSetStatus("Ready.");
                }
                catch (Exception Ex)
                {
                    // A failure only leaves this list unbound; the next try block still loads its
                    // own list.
                    this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "categories"));
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "categories"), Ex.StackTrace));
                }
                finally
                {
                    ((ICommunicationObject)LogCategoryTypesProxy).Close();
                    // Runs whether or not the call worked; with the field cleared, the next use of
                    // the getter builds a new channel.
                    m_LogCategoryTypesProxy = null;
                }
                // Same load pattern for the reason list, which only matters while the status is
                // "pending".
                try
                {
                    this.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "reasons"));
                    IAsyncResult iar = ReasonTypesProxy.BeginGetReasonTypesList("NA", "Select Reason", null, null);
                    while (!iar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    DaldaTra.ClsListObject[] results = ReasonTypesProxy.EndGetReasonTypesList(iar);
                    comboBoxReason.DataSource = results;
                    comboBoxReason.DisplayMember = "DisplayValue";
                    comboBoxReason.ValueMember = "Key";
                    this.xSetStatus("Ready.");
                }
                catch (Exception Ex)
                {
                    this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "reasons"));
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "reasons"), Ex.StackTrace));
                }
                finally
                {
                    ((ICommunicationObject)ReasonTypesProxy).Close();
                    m_ReasonTypesProxy = null;
                }
                // Same load pattern for communication types.
                try
                {
                    this.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "communication types"));
                    IAsyncResult iar = ComActionTypesProxy.BeginGetComActionTypesList("NA", "Select Communication Type", null, null);
                    while (!iar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    DaldaTra.ClsListObject[] results = ComActionTypesProxy.EndGetComActionTypesList(iar);
                    comboBoxCommunication.DataSource = results;
                    comboBoxCommunication.DisplayMember = "DisplayValue";
                    comboBoxCommunication.ValueMember = "Key";
                    this.xSetStatus("Ready.");
                }
                catch (Exception Ex)
                {
                    this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "communication types"));
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "communication types"), Ex.StackTrace));
                }
                finally
                {
                    ((ICommunicationObject)ComActionTypesProxy).Close();
                    m_ComActionTypesProxy = null;
                }
                // Same load pattern for statuses.
                try
                {
                    this.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "statuses"));
                    IAsyncResult iar = LogStatusTypesProxy.BeginGetLogStatusTypesList("NA", "Select Status", null, null);
                    while (!iar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    DaldaTra.ClsListObject[] results = LogStatusTypesProxy.EndGetLogStatusTypesList(iar);
                    comboBoxStatus.DataSource = results;
                    comboBoxStatus.DisplayMember = "DisplayValue";
                    comboBoxStatus.ValueMember = "Key";
                    this.xSetStatus("Ready.");
                }
                catch (Exception Ex)
                {
                    this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "statuses"));
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "statuses"), Ex.StackTrace));
                }
                finally
                {
                    ((ICommunicationObject)LogStatusTypesProxy).Close();
                    m_LogStatusTypesProxy = null;
                }
                // Marked done only after all four attempts, successful or not.
                m_initialized = true;
                this.xHideProcessing();
            }
        }

        #endregion

        #region Form Validations

        /// <summary>
        /// Runs all six rules without stopping at the first failure, so every bad field gets its
        /// ErrorProvider mark at once. Setting an empty message clears a mark left by an earlier
        /// attempt. Returns true only when no rule failed.
        /// </summary>
        private bool isValidForm()
        {
            bool valid = true;
            //Rule 1
            if (textBoxVehicleID.Text.Trim().Length == 0)
            {
                ErrProvider.SetError(textBoxVehicleID, "Select vehicle id.");
                valid = false;
            }
            else
            {
                ErrProvider.SetError(textBoxVehicleID, "");
            }
            //Rule 2
            if (textBoxRegNo.Text.Trim().Length == 0)
            {
                ErrProvider.SetError(textBoxRegNo, "Select vehicle registration number.");
                valid = false;
            }
            else
            {
                ErrProvider.SetError(textBoxRegNo, "");
            }
            //Rule 3
            if (Convert.ToString(comboBoxCategory.SelectedValue).Equals("NA", StringComparison.OrdinalIgnoreCase))
            {
                ErrProvider.SetError(comboBoxCategory, "Select log category.");
                valid = false;
            }
            else
            {
                ErrProvider.SetError(comboBoxCategory, "");
            }
            //Rule 4
            if (Convert.ToString(comboBoxCommunication.SelectedValue).Equals("NA", StringComparison.OrdinalIgnoreCase))
            {
                ErrProvider.SetError(comboBoxCommunication, "Select log communication type.");
                valid = false;
            }
            else
            {
                ErrProvider.SetError(comboBoxCommunication, "");
            }
            //Rule 5
            if (Convert.ToString(comboBoxStatus.SelectedValue).Equals("NA", StringComparison.OrdinalIgnoreCase))
            {
                ErrProvider.SetError(comboBoxStatus, "Select log status.");
                valid = false;
            }
            else
            {
                ErrProvider.SetError(comboBoxStatus, "");
                // Reason fields are checked only while enabled, which
                // comboBoxStatus_SelectionChangeCommitted ties to a "pending" status; otherwise
                // their marks are cleared. None of this runs while the status itself is still
                // "NA".
                if (comboBoxReason.Enabled)
                {
                    if (Convert.ToString(comboBoxReason.SelectedValue).Equals("NA", StringComparison.OrdinalIgnoreCase))
                    {
                        ErrProvider.SetError(comboBoxReason, "Select reason.");
                        valid = false;
                    }
                    else
                    {
                        ErrProvider.SetError(comboBoxReason, "");
                    }
                    // Trimmed, so a reason text of only spaces fails.
                    if (textBoxReason.Text.Trim().Length == 0)
                    {
                        ErrProvider.SetError(textBoxReason, "Provide reason detail.");
                        valid = false;
                    }
                    else
                    {
                        ErrProvider.SetError(textBoxReason, "");
                    }
                }
                else
                {
                    ErrProvider.SetError(comboBoxReason, "");
                    ErrProvider.SetError(textBoxReason, "");
                }
            }
            //Rule 6
            if (textBoxLogDetail.Text.Length == 0)
            {
                ErrProvider.SetError(textBoxLogDetail, "Provide log detail.");
                valid = false;
            }
            else
            {
                ErrProvider.SetError(textBoxLogDetail, "");
            }
            // false when any of the rules above failed.
            return valid;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The four constructors differ only in taking one alarm or an array and in whether a
        /// callback form is given. Each refuses to build the form when Util.MemberProfile is null.
        /// </summary>
        public FrmProcessAlarms(string lang, long vehicleID, string regNo, Alarm[] alarms)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                m_Alarms = alarms;
                m_VehicleID = vehicleID;
                m_RegNo = regNo;
                InitializeComponent();
            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }
        /// <summary>
        /// Array form with a callback form for the hubs channel.
        /// </summary>
        public FrmProcessAlarms(string lang, long vehicleID, string regNo, Form callbackContractForm, Alarm[] alarms)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                m_Alarms = alarms;
                m_VehicleID = vehicleID;
                m_RegNo = regNo;
                m_CallbackContractForm = callbackContractForm;
                InitializeComponent();
            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }

        /// <summary>
        /// A single alarm is wrapped in a one-element array so the rest of the form only deals with
        /// arrays.
        /// </summary>
        public FrmProcessAlarms(string lang, long vehicleID, string regNo, Alarm alarm)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                m_Alarms = new Alarm[] { alarm };
                m_VehicleID = vehicleID;
                m_RegNo = regNo;
                InitializeComponent();
            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }
        /// <summary>
        /// Single-alarm form with a callback form for the hubs channel.
        /// </summary>
        public FrmProcessAlarms(string lang, long vehicleID, string regNo, Form callbackContractForm, Alarm alarm)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                m_Alarms = new Alarm[] { alarm };
                m_VehicleID = vehicleID;
                m_RegNo = regNo;
                m_CallbackContractForm = callbackContractForm;
                InitializeComponent();
            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Copies the constructor values into the header label and the read-only boxes, then binds
        /// the grid directly to the alarm array, replacing the designer's BindingSource. Example:
        /// registration "ABC" with vehicle id 42 gives the label "ABC (42)".
        /// </summary>
        private void FrmProcessAlarms_Load(object sender, EventArgs e)
        {
            gvAlarms.DataSource = null;
            labelRegNo.Text = string.Format("{0} ({1})", m_RegNo, m_VehicleID);
            textBoxVehicleID.Text = m_VehicleID.ToString();
            textBoxRegNo.Text = m_RegNo;
            // Null and empty arrays both leave the grid unbound.
            if (m_Alarms == null)
            {
                gvAlarms.DataSource = null;
                return;
            }
            else if (m_Alarms.Length == 0)
            {
                gvAlarms.DataSource = null;
                return;
            }
            // AutoGenerateColumns is off, so only the designer columns show, each bound by its
            // DataPropertyName.
            gvAlarms.DataSource = m_Alarms;
        }

        #endregion

        #region buttonCancel Events

        /// <summary>
        /// The button is also the form's CancelButton, so Escape ends here too.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region ShowAlarmDetail

        /// <summary>
        /// Takes object so it fits the single-parameter delegate used for BeginInvoke; the value
        /// must be a string or the cast throws.
        /// </summary>
        private void ShowAlarmDetail(object alarmMessage)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_SingleParamDelegate(ShowAlarmDetail), alarmMessage);
                return;
            }

            // Placed in the SMS box so the user can edit the text and send it with the SMS or app
            // alert buttons.
            textBoxSMS.Text = (string)alarmMessage;
        }
        #endregion

        #region gvAlarms DoubleClick

        /// <summary>
        /// Builds the alarm text for the selected row, adds the vehicle's last stored location when
        /// there is one, and shows it in the SMS box.
        /// </summary>
        private void gvAlarms_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Reads the second-to-last column of the current row: with the nine designer
                // columns that is index 7, the AlarmType column, so reordering the columns changes
                // what is read. With no current row, CurrentRow is null and the catch below
                // reports it.
                TFCommonLibrary.AvlAlarms alarmType = (TFCommonLibrary.AvlAlarms)gvAlarms[gvAlarms.ColumnCount - 2, gvAlarms.CurrentRow.Index].Value;
                // The vehicle id comes from the read-only box, which Load filled from m_VehicleID.
                IAsyncResult iar = xRecentValidLocationProxy.BeginGetRecentValidLocation(long.Parse(textBoxVehicleID.Text), null, null);
                // This wait pumps messages with no sleep between checks.
                while (!iar.IsCompleted)
                {
                    Application.DoEvents();
                }
                RecentValidLocation recentValidLocation = xRecentValidLocationProxy.EndGetRecentValidLocation(iar);
                string location = string.Empty;
                // With a stored location, it follows the alarm detail on a second line; without
                // one, the text is the alarm detail alone.
                if (recentValidLocation != null)
                {
                    location = string.Format("{0}\n{1}", TFCommonLibrary.Util.GetAlarmDetail(m_RegNo, alarmType), recentValidLocation.Location);
                }
                else
                {
                    location = string.Format("{0}", TFCommonLibrary.Util.GetAlarmDetail(m_RegNo, alarmType));
                }
                ShowAlarmDetail(location);
            }
            catch (Exception Ex)
            {
                this.xSetStatus("Failed to get alarm type.");
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to get alarm type.", Ex.StackTrace));
            }
        }

        #endregion

        #region comboBoxStatus

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's choice, not when code sets the
        /// selection, so the reason controls keep their designer state until the user picks a
        /// status. The "pending" key enables them in any letter case.
        /// </summary>
        private void comboBoxStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxStatus.SelectedValue != null)
            {
                if (Convert.ToString(comboBoxStatus.SelectedValue).Equals("pending", StringComparison.OrdinalIgnoreCase))
                {
                    comboBoxReason.Enabled = true;
                    textBoxReason.Enabled = true;
                }
                else
                {
                    comboBoxReason.Enabled = false;
                    textBoxReason.Enabled = false;
                }
            }
        }

        #endregion

        #region buttonSMS Events

        private void buttonSMS_Click(object sender, EventArgs e)
        {
            SendSMS();
        }

        /// <summary>
        /// Needs the "alerts" right and non-blank text. Sends the SMS box text unchanged with
        /// "HIGH", the member id and m_LogUID, then reports the service's boolean result.
        /// </summary>
        private void SendSMS()
        {
            if (Util.MemberProfile.HashRight("alerts"))
            {
                if (textBoxSMS.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Can not send empty SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.xSetStatus("Can not send empty SMS.");
                    return;
                }
                try
                {
                    this.xShowProcessing();
                    // The text is trimmed only for the emptiness check; leading and trailing
                    // spaces are still sent.
                    IAsyncResult iar = SmsSentProxy.BeginSendSMS(m_VehicleID, m_RegNo, textBoxSMS.Text, "HIGH", Util.MemberProfile.MemberID, m_LogUID, null, null);
                    while (!iar.IsCompleted)
                    {
                        Application.DoEvents();
                    }
                    // A false result is shown as failure; an exception, such as an unreachable
                    // server, goes to the catch instead.
                    bool smsSent = SmsSentProxy.EndSendSMS(iar);
                    if (smsSent)
                    {
                        MessageBox.Show("SMS queued successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        this.xSetStatus("SMS queued successfully.");
                    }
                    else
                    {
                        MessageBox.Show("Failed to send SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.xSetStatus("Failed to send SMS.");
                    }
                    ((ICommunicationObject)m_SmsSentProxy).Faulted -= m_SmsSentProxy_Faulted;
                    ((ICommunicationObject)m_SmsSentProxy).Close();
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Failed to send SMS. Make sure server is reachable.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.xSetStatus("Failed to send SMS. Make sure server is reachable.");
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to send SMS. Make sure server is reachable.", Ex.StackTrace));
                }
                finally
                {
                    this.xHideProcessing();
                    // Clearing the field in finally makes the next send build a new channel,
                    // whether this call worked or failed.
                    m_SmsSentProxy = null;
                }
            }
            else
            {
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void buttonAPPAlert_Click(object sender, EventArgs e)
        {
            SendAppAlert();
        }

        /// <summary>
        /// Needs the "alerts" right. Looks up the web accounts linked to the vehicle and sends the
        /// SMS box text to each through the hubs channel, then closes that channel.
        /// </summary>
        private void SendAppAlert()
        {
            if (Util.MemberProfile.HashRight("alerts"))
            {
                // Newlines are replaced in the text box itself, so the user sees the single-line
                // text that is sent. Carriage returns stay: "a\r\nb" becomes "a\r b".
                textBoxSMS.Text = textBoxSMS.Text.Replace("\n", " ");
                if (textBoxSMS.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Can not send empty app alert.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.xSetStatus("Can not send empty app alert.");
                    return;
                }
                try
                {
                    this.xShowProcessing();
                    this.xSetStatus("Loading app users...");
                    DaldaTra.CustomersManagement.WebAccounts.WebAccount[] webAccounts = null;
                    // The vehicle id is sent as a string here.
                    IAsyncResult iar = WebAccountsProxy.BeginGetWebAccountsByVehicleID(m_VehicleID.ToString(), null, null);
                    this.xShowProcessing();
                    while (!iar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    webAccounts = WebAccountsProxy.EndGetWebAccountsByVehicleID(iar);
                    // With a null or empty account list nothing is sent and no message box
                    // appears; only the finally block runs.
                    if (webAccounts != null)
                    {
                        if (webAccounts.Length != 0)
                        {
                            foreach (DaldaTra.CustomersManagement.WebAccounts.WebAccount acc in webAccounts)
                            {
                                // One call per account, all through the same hubs channel; an
                                // exception stops the loop, and the accounts after it receive
                                // nothing.
                                iar = HubsProxy.BeginSendUserMessage(acc.WebID, textBoxSMS.Text, Util.MemberProfile.MemberID, null, null);
                                // This wait sleeps but does not call DoEvents, so the window does
                                // not repaint during each send.
                                while (!iar.IsCompleted)
                                {
                                    System.Threading.Thread.Sleep(5);
                                }
                                HubsProxy.EndSendUserMessage(iar);
                            }
                            MessageBox.Show("APP message request placed successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                            this.xSetStatus("APP message request placed successfully.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("{0} {1}", "Failed to app alert.", ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.xSetStatus("Failed to app alert. Make sure server is reachable.");
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to app alert. Make sure server is reachable.", ex.StackTrace));
                }
                finally
                {
                    this.xHideProcessing();
                    // Kept in its own try because m_HubsProxy is null when no send happened or
                    // after a fault cleared it. The empty catch absorbs that, so the field is
                    // still cleared below.
                    try
                    {
                        ((ICommunicationObject)m_HubsProxy).Faulted -= m_HubsProxy_Faulted;
                        ((ICommunicationObject)m_HubsProxy).Close();
                    }
                    catch
                    { }
                    m_HubsProxy = null;
                }
            }
            else
            {
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region buttonProcessAlarm Events

        /// <summary>
        /// Has two paths. With the log panel visible it validates the form, writes one member log
        /// entry per form and then processes the alarms; with the panel hidden it processes the
        /// alarms directly, with no validation or log. The dialog closes after every alarm is
        /// processed.
        /// </summary>
        private void buttonProcessAlarm_Click(object sender, EventArgs e)
        {
            if (Util.MemberProfile.HashRight("alerts"))
            {
                try
                {
                    if (panelLog.Visible)
                    {
                        //Check if log entry required
                        this.xShowProcessing();
                        // Alarm UIDs are joined with no separator, appending while the string is
                        // under 1024 characters, then cut to exactly 1024. Example: with
                        // 36-character UIDs, 28 give 1008 characters, the 29th is still appended
                        // (1008 < 1024) for 1044, no more are added, and Remove trims to 1024, so
                        // the last UID is partial.
                        string alarmUids = string.Empty;
                        Application.DoEvents();
                        foreach (DaldaTra.AlarmsManagement.Alarm alarm in m_Alarms)
                        {
                            Application.DoEvents();
                            if (alarmUids.Length < 1024)
                            {
                                alarmUids += alarm.AlarmUID;
                            }
                        }
                        if (alarmUids.Length > 1024)
                        {
                            alarmUids = alarmUids.Remove(1024, alarmUids.Length - 1024);
                        }

                        string reasonID = null;
                        string reason = null;
                        // Reason fields are sent only while enabled and with a real reason picked;
                        // this "NA" check is case-sensitive, unlike isValidForm. Otherwise both
                        // stay null.
                        if (comboBoxReason.Enabled)
                        {
                            if (!Convert.ToString(comboBoxReason.SelectedValue).Equals("NA"))
                            {
                                reasonID = Convert.ToString(comboBoxReason.SelectedValue);
                                reason = textBoxReason.Text;
                            }
                        }
                        // Validation runs after the UID string is built; failing it leaves the
                        // form open with its error marks and makes no call.
                        if (isValidForm())
                        {
                            // Disabled during the calls because the DoEvents waits would otherwise
                            // let a second click start another run; finally enables them again.
                            buttonProcessAlarm.Enabled = false;
                            buttonCancel.Enabled = false;
                            if (!m_Logged)
                            {
                                // Category, status and communication keys come from SelectedValue;
                                // the two trailing strings are sent as null.
                                IAsyncResult iar = MemberLogsProxy.BeginLogUserAction(m_LogUID, m_VehicleID, m_RegNo, Convert.ToString(comboBoxCategory.SelectedValue),
                                                                                                                Convert.ToString(comboBoxStatus.SelectedValue), textBoxLogDetail.Text,
                                                                                                                Convert.ToString(comboBoxCommunication.SelectedValue),
                                                                                                                reasonID, reason, Util.MemberProfile.MemberID, alarmUids, (string)null, (string)null, null, null);
                                while (!iar.IsCompleted)
                                {
                                    Application.DoEvents();
                                }
                                // The server's result decides whether logging counts as done. A
                                // false result stops here, before any alarm is processed.
                                m_Logged = MemberLogsProxy.EndLogUserAction(iar);
                                if (!m_Logged)
                                {
                                    MessageBox.Show("Failed to log action.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.xSetStatus("Failed to log action.");
                                    return;
                                }
                                this.xSetStatus("Action logged successfully.");
                            }
                            //Process Alarm
                            foreach (DaldaTra.AlarmsManagement.Alarm alarm in m_Alarms)
                            {
                                // AlarmUID must parse as a Guid. A value that does not parse
                                // throws FormatException, which the catch reports, and the alarms
                                // before it have already been processed.
                                IAsyncResult iar = xVehicleAlarmsProxy.BeginProcessAlarm(Util.MemberProfile.MemberID, m_LogUID, new Guid(alarm.AlarmUID), null, null);
                                while (!iar.IsCompleted)
                                {
                                    Application.DoEvents();
                                }
                                // Any exception from the service stops the loop and is reported by
                                // the catch, leaving the dialog open.
                                xVehicleAlarmsProxy.EndProcessAlarm(iar);
                            }
                            this.xSetStatus("Alarm processed successfully.");
                            MessageBox.Show("Alarm processed successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                            // Close runs inside the try; the finally still re-enables the buttons
                            // on the closing form.
                            this.Close();
                        }
                    }
                    else
                    {
                        //Process Alarm
                        foreach (DaldaTra.AlarmsManagement.Alarm alarm in m_Alarms)
                        {
                            // Same loop as the logged path, reached when the log panel is hidden;
                            // nothing is validated or logged first.
                            IAsyncResult iar = xVehicleAlarmsProxy.BeginProcessAlarm(Util.MemberProfile.MemberID, m_LogUID, new Guid(alarm.AlarmUID), null, null);
                            while (!iar.IsCompleted)
                            {
                                Application.DoEvents();
                            }
                            xVehicleAlarmsProxy.EndProcessAlarm(iar);
                        }
                        this.xSetStatus("Alarm processed successfully.");
                        MessageBox.Show("Alarm processed successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        this.Close();
                    }
                }
                catch (Exception Ex)
                {
                    // The message includes the exception text, so a parse or service error is
                    // shown to the user.
                    MessageBox.Show("Unable to process alarm. " + Ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.xSetStatus("Unable to process alarm. " + Ex.Message);
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Unable to process alarm.", Ex.StackTrace));
                }
                finally
                {
                    // Runs on every path, including the early return after a failed log.
                    buttonProcessAlarm.Enabled = true;
                    buttonCancel.Enabled = true;
                    this.xHideProcessing();
                }
            }
            else
            {
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region buttonSendCommand Events
        /// <summary>
        /// Needs the "alerts" right. Opens the command window as an owned, modeless form with the
        /// language code, vehicle, registration and m_LogUID; this form stays usable behind it.
        /// </summary>
        private void buttonSendCommand_Click(object sender, EventArgs e)
        {
            if (Util.MemberProfile.HashRight("alerts"))
            {
                try
                {
                    this.xShowProcessing();
                    Miscllaneous.FrmCommand frmCommand = new Miscllaneous.FrmCommand(m_LanguageCode, m_VehicleID, m_RegNo, m_LogUID);
                    frmCommand.Show(this);
                }
                catch (Exception ex)
                {
                    this.xSetStatus(string.Format("Failed to load commands. Make sure server is reachable."));
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to load commands. Make sure server is reachable.", ex.StackTrace));
                }
                // Runs after both success and failure, since the catch does not return.
                this.xHideProcessing();
            }
            else
            {
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region linkLabelShowHide LinkClicked

        /// <summary>
        /// Each toggle changes the form height by 285 to make room for the panel. The lists load
        /// through BeginInvoke, so this handler returns and the form resizes before the blocking
        /// loads start; InitializeForm skips the work after its first run.
        /// </summary>
        private void linkLabelShowHide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panelLog.Visible = !panelLog.Visible;
            if (panelLog.Visible)
            {
                this.Height += 285;
                linkLabelShowHide.Text = "Hide Log Panel";
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(InitializeForm));
            }
            else
            {
                this.Height -= 285;
                linkLabelShowHide.Text = "Show Log Panel";
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components holds the BindingSource and ErrorProvider that InitializeComponent creates
        /// with it.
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
        /// Builds the layout. The grid's nine columns, in the order the double-click handler relies
        /// on, bind to Alarm properties by name; the event handlers are wired here, and the process
        /// and cancel buttons become the form's Accept and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProcessAlarms));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelLog = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxSMS = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonSMS = new System.Windows.Forms.Button();
            this.buttonSendCommand = new System.Windows.Forms.Button();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxRegNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxReason = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxLogDetail = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxCommunication = new System.Windows.Forms.ComboBox();
            this.comboBoxReason = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.panelAlarms = new System.Windows.Forms.Panel();
            this.gvAlarms = new System.Windows.Forms.DataGridView();
            this.alarmUIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vehicleIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localAlarmTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localGPSTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alarmDetailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alarmTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsAlarms = new System.Windows.Forms.BindingSource(this.components);
            this.panelShowHideLogs = new System.Windows.Forms.Panel();
            this.labelRegNo = new System.Windows.Forms.Label();
            this.linkLabelShowHide = new System.Windows.Forms.LinkLabel();
            this.panelProcessAlarm = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonProcessAlarm = new System.Windows.Forms.Button();
            this.ErrProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pictureBoxSiren = new System.Windows.Forms.PictureBox();
            this.panelSiren = new System.Windows.Forms.Panel();
            this.panelSMS_APP = new System.Windows.Forms.Panel();
            this.buttonAPPAlert = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.panelLog.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelAlarms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvAlarms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAlarms)).BeginInit();
            this.panelShowHideLogs.SuspendLayout();
            this.panelProcessAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSiren)).BeginInit();
            this.panelSiren.SuspendLayout();
            this.panelSMS_APP.SuspendLayout();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPicBoxProcessing
            // 
            resources.ApplyResources(this.xPicBoxProcessing, "xPicBoxProcessing");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.panelAlarms);
            this.xPnlFill.Controls.Add(this.panelProcessAlarm);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xPnlTop
            // 
            this.xPnlTop.Controls.Add(this.panelSiren);
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            this.xPnlTop.Controls.SetChildIndex(this.xLblFormTitle, 0);
            this.xPnlTop.Controls.SetChildIndex(this.panelSiren, 0);
            // 
            // panelLog
            // 
            this.panelLog.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panelLog, "panelLog");
            this.panelLog.Name = "panelLog";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonSendCommand, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVehicleID, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSMS, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.label11, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRegNo, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxReason, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.label9, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCategory, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLogDetail, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label5, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCommunication, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxReason, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxStatus, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelSMS_APP, 4, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBoxSMS
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxSMS, 3);
            resources.ApplyResources(this.textBoxSMS, "textBoxSMS");
            this.textBoxSMS.Name = "textBoxSMS";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonSMS
            // 
            resources.ApplyResources(this.buttonSMS, "buttonSMS");
            this.buttonSMS.Name = "buttonSMS";
            this.buttonSMS.UseVisualStyleBackColor = true;
            this.buttonSMS.Click += new System.EventHandler(this.buttonSMS_Click);
            // 
            // buttonSendCommand
            // 
            resources.ApplyResources(this.buttonSendCommand, "buttonSendCommand");
            this.buttonSendCommand.Name = "buttonSendCommand";
            this.buttonSendCommand.UseVisualStyleBackColor = true;
            this.buttonSendCommand.Click += new System.EventHandler(this.buttonSendCommand_Click);
            // 
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.textBoxVehicleID.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBoxRegNo
            // 
            resources.ApplyResources(this.textBoxRegNo, "textBoxRegNo");
            this.textBoxRegNo.Name = "textBoxRegNo";
            this.textBoxRegNo.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // comboBoxCategory
            // 
            resources.ApplyResources(this.comboBoxCategory, "comboBoxCategory");
            this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategory.FormattingEnabled = true;
            this.comboBoxCategory.Name = "comboBoxCategory";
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // comboBoxCommunication
            // 
            resources.ApplyResources(this.comboBoxCommunication, "comboBoxCommunication");
            this.comboBoxCommunication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommunication.FormattingEnabled = true;
            this.comboBoxCommunication.Name = "comboBoxCommunication";
            // 
            // comboBoxReason
            // 
            resources.ApplyResources(this.comboBoxReason, "comboBoxReason");
            this.comboBoxReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReason.FormattingEnabled = true;
            this.comboBoxReason.Name = "comboBoxReason";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBoxStatus
            // 
            resources.ApplyResources(this.comboBoxStatus, "comboBoxStatus");
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStatus_SelectionChangeCommitted);
            // 
            // panelAlarms
            // 
            this.panelAlarms.Controls.Add(this.gvAlarms);
            this.panelAlarms.Controls.Add(this.panelLog);
            this.panelAlarms.Controls.Add(this.panelShowHideLogs);
            resources.ApplyResources(this.panelAlarms, "panelAlarms");
            this.panelAlarms.Name = "panelAlarms";
            // 
            // gvAlarms
            // 
            this.gvAlarms.AllowUserToAddRows = false;
            this.gvAlarms.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.gvAlarms.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvAlarms.AutoGenerateColumns = false;
            this.gvAlarms.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gvAlarms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvAlarms.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvAlarms.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvAlarms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.alarmUIDDataGridViewTextBoxColumn,
            this.vehicleIDDataGridViewTextBoxColumn,
            this.groupIDDataGridViewTextBoxColumn,
            this.localAlarmTimeDataGridViewTextBoxColumn,
            this.localGPSTimeDataGridViewTextBoxColumn,
            this.regNoDataGridViewTextBoxColumn,
            this.alarmDetailDataGridViewTextBoxColumn,
            this.alarmTypeDataGridViewTextBoxColumn,
            this.tStampDataGridViewTextBoxColumn});
            this.gvAlarms.DataSource = this.bsAlarms;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvAlarms.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.gvAlarms, "gvAlarms");
            this.gvAlarms.EnableHeadersVisualStyles = false;
            this.gvAlarms.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.gvAlarms.MultiSelect = false;
            this.gvAlarms.Name = "gvAlarms";
            this.gvAlarms.ReadOnly = true;
            this.gvAlarms.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvAlarms.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvAlarms.DoubleClick += new System.EventHandler(this.gvAlarms_DoubleClick);
            // 
            // alarmUIDDataGridViewTextBoxColumn
            // 
            this.alarmUIDDataGridViewTextBoxColumn.DataPropertyName = "AlarmUID";
            resources.ApplyResources(this.alarmUIDDataGridViewTextBoxColumn, "alarmUIDDataGridViewTextBoxColumn");
            this.alarmUIDDataGridViewTextBoxColumn.Name = "alarmUIDDataGridViewTextBoxColumn";
            this.alarmUIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // vehicleIDDataGridViewTextBoxColumn
            // 
            this.vehicleIDDataGridViewTextBoxColumn.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn, "vehicleIDDataGridViewTextBoxColumn");
            this.vehicleIDDataGridViewTextBoxColumn.Name = "vehicleIDDataGridViewTextBoxColumn";
            this.vehicleIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // groupIDDataGridViewTextBoxColumn
            // 
            this.groupIDDataGridViewTextBoxColumn.DataPropertyName = "GroupID";
            resources.ApplyResources(this.groupIDDataGridViewTextBoxColumn, "groupIDDataGridViewTextBoxColumn");
            this.groupIDDataGridViewTextBoxColumn.Name = "groupIDDataGridViewTextBoxColumn";
            this.groupIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // localAlarmTimeDataGridViewTextBoxColumn
            // 
            this.localAlarmTimeDataGridViewTextBoxColumn.DataPropertyName = "LocalAlarmTime";
            dataGridViewCellStyle5.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.localAlarmTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.localAlarmTimeDataGridViewTextBoxColumn, "localAlarmTimeDataGridViewTextBoxColumn");
            this.localAlarmTimeDataGridViewTextBoxColumn.Name = "localAlarmTimeDataGridViewTextBoxColumn";
            this.localAlarmTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // localGPSTimeDataGridViewTextBoxColumn
            // 
            this.localGPSTimeDataGridViewTextBoxColumn.DataPropertyName = "LocalGPSTime";
            dataGridViewCellStyle6.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.localGPSTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.localGPSTimeDataGridViewTextBoxColumn, "localGPSTimeDataGridViewTextBoxColumn");
            this.localGPSTimeDataGridViewTextBoxColumn.Name = "localGPSTimeDataGridViewTextBoxColumn";
            this.localGPSTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // regNoDataGridViewTextBoxColumn
            // 
            this.regNoDataGridViewTextBoxColumn.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn, "regNoDataGridViewTextBoxColumn");
            this.regNoDataGridViewTextBoxColumn.Name = "regNoDataGridViewTextBoxColumn";
            this.regNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // alarmDetailDataGridViewTextBoxColumn
            // 
            this.alarmDetailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.alarmDetailDataGridViewTextBoxColumn.DataPropertyName = "AlarmDetail";
            resources.ApplyResources(this.alarmDetailDataGridViewTextBoxColumn, "alarmDetailDataGridViewTextBoxColumn");
            this.alarmDetailDataGridViewTextBoxColumn.Name = "alarmDetailDataGridViewTextBoxColumn";
            this.alarmDetailDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // alarmTypeDataGridViewTextBoxColumn
            // 
            this.alarmTypeDataGridViewTextBoxColumn.DataPropertyName = "AlarmType";
            resources.ApplyResources(this.alarmTypeDataGridViewTextBoxColumn, "alarmTypeDataGridViewTextBoxColumn");
            this.alarmTypeDataGridViewTextBoxColumn.Name = "alarmTypeDataGridViewTextBoxColumn";
            this.alarmTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tStampDataGridViewTextBoxColumn
            // 
            this.tStampDataGridViewTextBoxColumn.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn, "tStampDataGridViewTextBoxColumn");
            this.tStampDataGridViewTextBoxColumn.Name = "tStampDataGridViewTextBoxColumn";
            this.tStampDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsAlarms
            // 
            this.bsAlarms.DataSource = typeof(DaldaTra.AlarmsManagement.Alarm);
            // 
            // panelShowHideLogs
            // 
            this.panelShowHideLogs.Controls.Add(this.labelRegNo);
            this.panelShowHideLogs.Controls.Add(this.linkLabelShowHide);
            resources.ApplyResources(this.panelShowHideLogs, "panelShowHideLogs");
            this.panelShowHideLogs.Name = "panelShowHideLogs";
            // 
            // labelRegNo
            // 
            resources.ApplyResources(this.labelRegNo, "labelRegNo");
            this.labelRegNo.Name = "labelRegNo";
            // 
            // linkLabelShowHide
            // 
            resources.ApplyResources(this.linkLabelShowHide, "linkLabelShowHide");
            this.linkLabelShowHide.Name = "linkLabelShowHide";
            this.linkLabelShowHide.TabStop = true;
            this.linkLabelShowHide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelShowHide_LinkClicked);
            // 
            // panelProcessAlarm
            // 
            this.panelProcessAlarm.Controls.Add(this.buttonCancel);
            this.panelProcessAlarm.Controls.Add(this.buttonProcessAlarm);
            resources.ApplyResources(this.panelProcessAlarm, "panelProcessAlarm");
            this.panelProcessAlarm.Name = "panelProcessAlarm";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonProcessAlarm
            // 
            resources.ApplyResources(this.buttonProcessAlarm, "buttonProcessAlarm");
            this.buttonProcessAlarm.Name = "buttonProcessAlarm";
            this.buttonProcessAlarm.UseVisualStyleBackColor = true;
            this.buttonProcessAlarm.Click += new System.EventHandler(this.buttonProcessAlarm_Click);
            // 
            // ErrProvider
            // 
            this.ErrProvider.ContainerControl = this;
            // 
            // pictureBoxSiren
            // 
            resources.ApplyResources(this.pictureBoxSiren, "pictureBoxSiren");
            this.pictureBoxSiren.Image = global::ValteTra.Properties.Resources.siren;
            this.pictureBoxSiren.Name = "pictureBoxSiren";
            this.pictureBoxSiren.TabStop = false;
            // 
            // panelSiren
            // 
            this.panelSiren.Controls.Add(this.pictureBoxSiren);
            resources.ApplyResources(this.panelSiren, "panelSiren");
            this.panelSiren.Name = "panelSiren";
            // 
            // panelSMS_APP
            // 
            this.panelSMS_APP.Controls.Add(this.buttonAPPAlert);
            this.panelSMS_APP.Controls.Add(this.buttonSMS);
            resources.ApplyResources(this.panelSMS_APP, "panelSMS_APP");
            this.panelSMS_APP.Name = "panelSMS_APP";
            // 
            // buttonAPPAlert
            // 
            resources.ApplyResources(this.buttonAPPAlert, "buttonAPPAlert");
            this.buttonAPPAlert.Name = "buttonAPPAlert";
            this.buttonAPPAlert.UseVisualStyleBackColor = true;
            this.buttonAPPAlert.Click += new System.EventHandler(this.buttonAPPAlert_Click);
            // 
            // FrmProcessAlarms
            // 
            this.AcceptButton = this.buttonProcessAlarm;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmProcessAlarms";
            this.Load += new System.EventHandler(this.FrmProcessAlarms_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            this.panelLog.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelAlarms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvAlarms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAlarms)).EndInit();
            this.panelShowHideLogs.ResumeLayout(false);
            this.panelShowHideLogs.PerformLayout();
            this.panelProcessAlarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSiren)).EndInit();
            this.panelSiren.ResumeLayout(false);
            this.panelSiren.PerformLayout();
            this.panelSMS_APP.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelAlarms;
        private System.Windows.Forms.Panel panelLog;
        /// <summary>
        /// Its columns are fixed in InitializeComponent; gvAlarms_DoubleClick reads cells by column
        /// position.
        /// </summary>
        protected System.Windows.Forms.DataGridView gvAlarms;
        private System.Windows.Forms.Panel panelProcessAlarm;
        private System.Windows.Forms.Button buttonProcessAlarm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxRegNo;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.ComboBox comboBoxCommunication;
        private System.Windows.Forms.ComboBox comboBoxCategory;
        /// <summary>
        /// Enabled only while the chosen status is "pending"; isValidForm and the process button
        /// check it only when enabled.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxReason;
        private System.Windows.Forms.ComboBox comboBoxStatus;
        /// <summary>
        /// Enabled and disabled together with comboBoxReason.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxReason;
        private System.Windows.Forms.TextBox textBoxLogDetail;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Filled by the grid double-click and sent as-is by the SMS button, or with newlines
        /// replaced by the app alert button.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxSMS;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSMS;
        private System.Windows.Forms.ErrorProvider ErrProvider;
        private System.Windows.Forms.Button buttonSendCommand;
        private System.Windows.Forms.BindingSource bsAlarms;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmUIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn localAlarmTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn localGPSTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmDetailDataGridViewTextBoxColumn;
        /// <summary>
        /// Second-to-last column; gvAlarms_DoubleClick reads the alarm type from this position.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel panelShowHideLogs;
        private System.Windows.Forms.LinkLabel linkLabelShowHide;
        private System.Windows.Forms.PictureBox pictureBoxSiren;
        private System.Windows.Forms.Panel panelSiren;
        private System.Windows.Forms.Label labelRegNo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelSMS_APP;
        private System.Windows.Forms.Button buttonAPPAlert;

        #endregion
    }
}
