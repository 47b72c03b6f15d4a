/*
 * Gives the layout form one lazily created service channel per back-end contract, plus UI routines
 * that show a processing indicator, fill the member-group combo box and build the vehicle tree. On
 * first read, each channel property creates its channel from a factory in Util, stores it in its
 * m_ field and hooks a Faulted handler. That handler unhooks itself, aborts the channel and nulls
 * the field, so the next read builds a fresh channel. The four UI methods re-post themselves with
 * BeginInvoke when called off the UI thread. xLoadMemberGroupsList puts a prompt at index 0 of
 * comboBoxMemberGroups, so xLoadVehicles treats index 0 as "no group" and fetches the member's own
 * vehicles; it also closes and clears the vehicles channel when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaldaTra.VehiclesManagement.Vehicles;
using static ValteTra.Util;
using DaldaTra.VehiclesManagement.RecentValidLocation;
using DaldaTra.CommandLogs;
using DaldaTra.CustomersManagement.WebAccounts;
using DaldaTra.CustomersManagement.CustomerComplaints;
using DaldaTra.CustomersManagement.ComplaintStatuses;
using DaldaTra.SmsLogs;
using DaldaTra.VehiclesManagement.VehicleConfiguration;
using DaldaTra.AlarmsManagement;
using DaldaTra.VehiclesManagement.RecentGPRSLocation;
using DaldaTra.VehiclesManagement.RecentSMSLocation;
using DaldaTra.VehiclesManagement.RecentInvalidLocation;
using DaldaTra.BillMonitors;
using System.Threading;
using DaldaTra.CustomersManagement.ComplaintTypes;
using DaldaTra.HistoryManagement;
using DaldaTra.LogsManagement;
using DaldaTra.GeoLocations;
using DaldaTra.Hubs;


namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : System.Windows.Forms.Form
    {
        #region Properties
        /// <summary>
        /// Creates the weekly-history channel on first read and reuses it until a fault clears the
        /// field. The setter stores a channel without hooking Faulted, so a channel assigned from
        /// outside is not reset by this class when it faults.
        /// </summary>
        protected IVehiclesWeeklyHistoryAsync xVehiclesWeeklyProxy
        {
            get
            {
                // A null field means either no channel has been made yet or the last one faulted
                // and was cleared; both cases build a new channel here.
                if (this.m_VehiclesWeeklyProxy == null)
                {

                    // The Faulted hook is attached only when the channel is created here, so each
                    // channel made by this getter gets exactly one subscription.
                    this.m_VehiclesWeeklyProxy =
                            ValteTra.Util.VehiclesWeeklyHistoryFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_VehiclesWeeklyProxy).Faulted += new EventHandler(this.m_VehiclesWeeklyProxy_Faulted);
                }

                // Later reads return the same channel instance until the fault handler or the
                // setter changes the field.
                return this.m_VehiclesWeeklyProxy;
            }
            set
            {
                this.m_VehiclesWeeklyProxy = value;
            }
        }
        /// <summary>
        /// Runs when the channel enters the Faulted state. A faulted WCF channel cannot be reused
        /// or closed normally, so it is aborted. Unhooking first drops the form's handler from the
        /// dead channel, and nulling the field makes the next read of xVehiclesWeeklyProxy create a
        /// replacement. This handler works through the field rather than sender, so the field must
        /// still hold the channel that faulted.
        /// </summary>
        protected virtual void m_VehiclesWeeklyProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_VehiclesWeeklyProxy).Faulted -= new System.EventHandler(this.m_VehiclesWeeklyProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)this.m_VehiclesWeeklyProxy).Abort();
            // Clearing comes last so the two casts above still reach the faulted instance.
            this.m_VehiclesWeeklyProxy = null;
        }
        /// <summary>
        /// Lazily created alarms channel from VehicleAlarmsFactory, backed by m_VehicleAlarmsProxy
        /// and reset by its own fault handler.
        /// </summary>
        protected IVehicleAlarmsAsyc xVehicleAlarmsProxy
        {
            get
            {
                // Null on first use or after a fault; either way a new channel is created and
                // hooked.
                if (this.m_VehicleAlarmsProxy == null)
                {

                    this.m_VehicleAlarmsProxy =
                            ValteTra.Util.VehicleAlarmsFactory.CreateChannel();

                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_VehicleAlarmsProxy).Faulted += new EventHandler(this.m_VehicleAlarmsProxy_Faulted);
                }

                // The same instance is returned on every read until a fault or the setter changes
                // the field.
                return this.m_VehicleAlarmsProxy;
            }
            set
            {
                this.m_VehicleAlarmsProxy = value;
            }
        }
        /// <summary>
        /// Unhooks, aborts and clears m_VehicleAlarmsProxy through the field rather than sender, so
        /// the field must still refer to the channel that faulted.
        /// </summary>
        protected virtual void m_VehicleAlarmsProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)(this.m_VehicleAlarmsProxy)).Faulted -= new System.EventHandler(this.m_VehicleAlarmsProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)(this.m_VehicleAlarmsProxy)).Abort();
            // After this, the next read of xVehicleAlarmsProxy creates a fresh channel.
            this.m_VehicleAlarmsProxy = null;
        }
        /// <summary>
        /// Uses the same VehicleAlarmsFactory and contract as xVehicleAlarmsProxy but keeps its own
        /// field and channel. A fault on one therefore leaves the other in use.
        /// </summary>
        protected IVehicleAlarmsAsyc xVehicleAlertsProxy
        {
            get
            {
                // Built independently of the alarms channel even though both come from one
                // factory.
                if (this.m_VehicleAlertsProxy == null)
                {

                    this.m_VehicleAlertsProxy =
                            ValteTra.Util.VehicleAlarmsFactory.CreateChannel();

                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_VehicleAlertsProxy).Faulted += new EventHandler(this.m_VehicleAlertsProxy_Faulted);
                }

                // Callers get this second channel, not the one held in m_VehicleAlarmsProxy.
                return this.m_VehicleAlertsProxy;
            }
            set
            {
                this.m_VehicleAlertsProxy = value;
            }
        }
        /// <summary>
        /// Resets only m_VehicleAlertsProxy; the alarms channel made by the same factory is
        /// untouched and has its own handler.
        /// </summary>
        protected virtual void m_VehicleAlertsProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)(this.m_VehicleAlertsProxy)).Faulted -= new System.EventHandler(this.m_VehicleAlertsProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)(this.m_VehicleAlertsProxy)).Abort();
            // The next read of xVehicleAlertsProxy builds a replacement channel.
            this.m_VehicleAlertsProxy = null;
        }
        
        /// <summary>
        /// Lazily created channel for the recent-valid-location contract; it is rebuilt on the
        /// first read after a fault.
        /// </summary>
        protected IRecentValidLocationAsync xRecentValidLocationProxy
        {
            get
            {
                // Covers both the first use and the state left by the fault handler below.
                if (this.m_RecentValidLocationProxy == null)
                {

                    this.m_RecentValidLocationProxy =
                            ValteTra.Util.RecentValidLocationFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_RecentValidLocationProxy).Faulted += new EventHandler(this.m_RecentValidLocationProxy_Faulted);
                }

                // Returns the cached channel, so repeated reads share one connection.
                return this.m_RecentValidLocationProxy;
            }
            set
            {
                this.m_RecentValidLocationProxy = value;
            }
        }
        /// <summary>
        /// Unlike the weekly-history handler, this one unhooks and aborts through sender, the
        /// channel that raised Faulted, rather than through the field.
        /// </summary>
        protected virtual void m_RecentValidLocationProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_RecentValidLocationProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // Clearing the field makes the next read of xRecentValidLocationProxy create a fresh
            // channel.
            this.m_RecentValidLocationProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the recent-invalid-location contract, following the same
        /// create, hook and reuse steps.
        /// </summary>
        protected IRecentInvalidLocationAsync xRecentInvalidLocationProxy
        {
            get
            {
                // Null on first use or after a fault clears it.
                if (this.m_RecentInvalidLocationProxy == null)
                {

                    this.m_RecentInvalidLocationProxy =
                            ValteTra.Util.RecentInvalidLocationFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_RecentInvalidLocationProxy).Faulted += new EventHandler(this.m_RecentInvalidLocationProxy_Faulted);
                }

                // Reused until a fault or the setter replaces it.
                return this.m_RecentInvalidLocationProxy;
            }
            set
            {
                this.m_RecentInvalidLocationProxy = value;
            }
        }
        /// <summary>
        /// Works through sender, so the channel that faulted is the one aborted.
        /// </summary>
        protected virtual void m_RecentInvalidLocationProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_RecentInvalidLocationProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // The next read then creates a new invalid-location channel.
            this.m_RecentInvalidLocationProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the recent SMS location contract.
        /// </summary>
        protected IRecentSMSLocationAsync xRecentSMSLocationProxy
        {
            get
            {
                // A new channel is made and hooked only while the field is null.
                if (this.m_RecentSMSLocationProxy == null)
                {

                    this.m_RecentSMSLocationProxy =
                            ValteTra.Util.RecentSMSLocationFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_RecentSMSLocationProxy).Faulted += new EventHandler(this.m_RecentSMSLocationProxy_Faulted);
                }

                // Shared by all callers until reset.
                return this.m_RecentSMSLocationProxy;
            }
            set
            {
                this.m_RecentSMSLocationProxy = value;
            }
        }
        /// <summary>
        /// Unhooks and aborts the sender, then clears the field.
        /// </summary>
        protected virtual void m_RecentSMSLocationProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_RecentSMSLocationProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // Forces a fresh SMS-location channel on the next read.
            this.m_RecentSMSLocationProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the recent GPRS location contract.
        /// </summary>
        protected IRecentGPRSLocationAsync xRecentGPRSLocationProxy
        {
            get
            {
                // Null on first use or after the fault handler below clears it.
                if (this.m_RecentGPRSLocationProxy == null)
                {

                    this.m_RecentGPRSLocationProxy =
                            ValteTra.Util.RecentGPRSLocationFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_RecentGPRSLocationProxy).Faulted += new EventHandler(this.m_RecentGPRSLocationProxy_Faulted);
                }

                // Same instance until reset.
                return this.m_RecentGPRSLocationProxy;
            }
            set
            {
                this.m_RecentGPRSLocationProxy = value;
            }
        }
        /// <summary>
        /// Acts on sender, the channel that raised Faulted.
        /// </summary>
        protected virtual void m_RecentGPRSLocationProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_RecentGPRSLocationProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // The next read of xRecentGPRSLocationProxy creates a replacement.
            this.m_RecentGPRSLocationProxy = null;
        }


        /// <summary>
        /// Lazily created channel for the commands-sent contract, typed with its full namespace.
        /// </summary>
        protected DaldaTra.CommandLogs.ICommandsSentAsync CommandsSentProxy
        {
            get
            {
                // Creates and hooks a channel only while none is stored.
                if (this.m_CommandsSentProxy == null)
                {

                    this.m_CommandsSentProxy =
                            ValteTra.Util.CommandsSentFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_CommandsSentProxy).Faulted += new EventHandler(this.m_CommandsSentProxy_Faulted);
                }

                // Reused until a fault or the setter changes the field.
                return this.m_CommandsSentProxy;
            }
            set
            {
                this.m_CommandsSentProxy = value;
            }
        }
        /// <summary>
        /// Aborts the sender channel after unhooking this handler from it.
        /// </summary>
        protected virtual void m_CommandsSentProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_CommandsSentProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // Clears the field so CommandsSentProxy builds a fresh channel on next use.
            this.m_CommandsSentProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the sent-SMS log contract.
        /// </summary>
        protected DaldaTra.SmsLogs.ISmsSentLogAsync SmsSentProxy
        {
            get
            {
                // Null on first use or after a fault.
                if (this.m_SmsSentProxy == null)
                {

                    this.m_SmsSentProxy =
                            ValteTra.Util.SmsSentLogFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_SmsSentProxy).Faulted += new EventHandler(this.m_SmsSentProxy_Faulted);
                }

                // Shared instance until reset.
                return this.m_SmsSentProxy;
            }
            set
            {
                this.m_SmsSentProxy = value;
            }
        }
        /// <summary>
        /// Works through sender to unhook and abort the faulted channel.
        /// </summary>
        protected virtual void m_SmsSentProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_SmsSentProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // The next read of SmsSentProxy creates a new channel.
            this.m_SmsSentProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the GPRS monitor contract.
        /// </summary>
        protected IGPRSMonitorAsync GPRSMonitorProxy
        {
            get
            {
                // Creates the channel in one statement, then hooks its fault handler.
                if (this.m_GPRSMonitorProxy == null)
                {

                    this.m_GPRSMonitorProxy = ValteTra.Util.GPRSMonitorFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_GPRSMonitorProxy).Faulted += new EventHandler(this.m_GPRSMonitorProxy_Faulted);
                }

                // Reused until reset.
                return this.m_GPRSMonitorProxy;
            }
            set
            {
                this.m_GPRSMonitorProxy = value;
            }
        }
        /// <summary>
        /// This handler goes through the field rather than sender, so m_GPRSMonitorProxy must still
        /// hold the channel that faulted when it runs.
        /// </summary>
        protected virtual void m_GPRSMonitorProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_GPRSMonitorProxy).Faulted -= new System.EventHandler(this.m_GPRSMonitorProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)this.m_GPRSMonitorProxy).Abort();
            // The next read of GPRSMonitorProxy builds a replacement.
            this.m_GPRSMonitorProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the SMS monitor contract.
        /// </summary>
        protected ISMSMonitorAsync SMSMonitorProxy
        {
            get
            {
                // Null on first use or after a fault.
                if (this.m_SMSMonitorProxy == null)
                {

                    this.m_SMSMonitorProxy = ValteTra.Util.SMSMonitorFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_SMSMonitorProxy).Faulted += new EventHandler(this.m_SMSMonitorProxy_Faulted);
                }

                // Shared instance until reset.
                return this.m_SMSMonitorProxy;
            }
            set
            {
                this.m_SMSMonitorProxy = value;
            }
        }
        /// <summary>
        /// Unhooks and aborts through the field, so the field must still refer to the faulted
        /// channel.
        /// </summary>
        protected virtual void m_SMSMonitorProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_SMSMonitorProxy).Faulted -= new System.EventHandler(this.m_SMSMonitorProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)this.m_SMSMonitorProxy).Abort();
            // Forces a fresh SMS monitor channel on the next read.
            this.m_SMSMonitorProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the command-replies contract.
        /// </summary>
        protected DaldaTra.CommandLogs.ICommandsRepliesAsync CommandsRepliesProxy
        {
            get
            {
                // A channel is made and hooked only while none is stored.
                if (this.m_CommandsRepliesProxy == null)
                {

                    this.m_CommandsRepliesProxy =
                            ValteTra.Util.CommandsRepliesFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_CommandsRepliesProxy).Faulted += new EventHandler(this.m_CommandsRepliesProxy_Faulted);
                }

                // Reused until a fault or the setter changes it.
                return this.m_CommandsRepliesProxy;
            }
            set
            {
                this.m_CommandsRepliesProxy = value;
            }
        }
        /// <summary>
        /// Works through sender, the channel that faulted.
        /// </summary>
        protected virtual void m_CommandsRepliesProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_CommandsRepliesProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // Clears the field so CommandsRepliesProxy rebuilds on next use.
            this.m_CommandsRepliesProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the received-SMS log contract; names keep the spelling used
        /// by the contract and factory.
        /// </summary>
        protected DaldaTra.SmsLogs.ISmsRecievedLogAsync xSmsRecievedProxy
        {
            get
            {
                // Null on first use or after a fault.
                if (this.m_SmsRecievedProxy == null)
                {

                    this.m_SmsRecievedProxy =
                            ValteTra.Util.SmsRecievedLogFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_SmsRecievedProxy).Faulted += new EventHandler(this.m_SmsRecievedProxy_Faulted);
                }

                // Same instance until reset.
                return this.m_SmsRecievedProxy;
            }
            set
            {
                this.m_SmsRecievedProxy = value;
            }
        }
        /// <summary>
        /// Unhooks and aborts the sender channel.
        /// </summary>
        protected virtual void m_SmsRecievedProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_SmsRecievedProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // The next read of xSmsRecievedProxy creates a new channel.
            this.m_SmsRecievedProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the vehicle-configuration contract.
        /// </summary>
        protected IVehicleConfigurationAsync xVehicleConfigurationProxy
        {
            get
            {
                // Creates and hooks a channel while the field is null.
                if (this.m_VehicleConfigurationProxy == null)
                {

                    this.m_VehicleConfigurationProxy =
                            ValteTra.Util.VehicleConfigurationFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_VehicleConfigurationProxy).Faulted += new EventHandler(this.m_VehicleConfigurationProxy_Faulted);
                }

                // Reused until reset.
                return this.m_VehicleConfigurationProxy;
            }
            set
            {
                this.m_VehicleConfigurationProxy = value;
            }
        }
        /// <summary>
        /// Acts on sender to unhook and abort the faulted channel.
        /// </summary>
        protected virtual void m_VehicleConfigurationProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_VehicleConfigurationProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // Forces a new configuration channel on the next read.
            this.m_VehicleConfigurationProxy = null;
        }


        /// <summary>
        /// Lazily created channel for the customer-complaints contract.
        /// </summary>
        protected DaldaTra.CustomersManagement.CustomerComplaints.ICustomerComplaintsAsync CustomerComplaintsProxy
        {
            get
            {
                // Null on first use or after the fault handler clears it.
                if (this.m_CustomerComplaintsProxy == null)
                {

                    this.m_CustomerComplaintsProxy =
                            ValteTra.Util.CustomerComplaintsFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_CustomerComplaintsProxy).Faulted += new EventHandler(this.m_CustomerComplaintsProxy_Faulted);
                }

                // Shared instance until reset.
                return this.m_CustomerComplaintsProxy;
            }
            set
            {
                this.m_CustomerComplaintsProxy = value;
            }
        }
        /// <summary>
        /// Unhooks and aborts through sender.
        /// </summary>
        protected virtual void m_CustomerComplaintsProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_CustomerComplaintsProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // The next read of CustomerComplaintsProxy builds a replacement.
            this.m_CustomerComplaintsProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the complaint-statuses contract.
        /// </summary>
        protected DaldaTra.CustomersManagement.ComplaintStatuses.IComplaintStatusesAsync ComplaintStatusesProxy
        {
            get
            {
                // A channel is made and hooked only while none is stored.
                if (this.m_ComplaintStatusesProxy == null)
                {

                    this.m_ComplaintStatusesProxy =
                            ValteTra.Util.ComplaintStatusesFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_ComplaintStatusesProxy).Faulted += new EventHandler(this.m_ComplaintStatusesProxy_Faulted);
                }

                // Reused until a fault or the setter changes it.
                return this.m_ComplaintStatusesProxy;
            }
            set
            {
                this.m_ComplaintStatusesProxy = value;
            }
        }
        /// <summary>
        /// Works through sender, then clears the field so the next read creates a new channel.
        /// </summary>
        protected virtual void m_ComplaintStatusesProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_ComplaintStatusesProxy_Faulted);
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            this.m_ComplaintStatusesProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the complaint-types contract.
        /// </summary>
        protected DaldaTra.CustomersManagement.ComplaintTypes.IComplaintTypesAsync ComplaintTypesProxy
        {
            get
            {
                // Null on first use or after a fault.
                if (this.m_ComplaintTypesProxy == null)
                {

                    this.m_ComplaintTypesProxy =
                            ValteTra.Util.ComplaintTypesFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_ComplaintTypesProxy).Faulted += new EventHandler(this.m_ComplaintTypesProxy_Faulted);
                }

                // Same instance until reset.
                return this.m_ComplaintTypesProxy;
            }
            set
            {
                this.m_ComplaintTypesProxy = value;
            }
        }
        /// <summary>
        /// Unhooks and aborts the sender channel.
        /// </summary>
        protected virtual void m_ComplaintTypesProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(this.m_ComplaintTypesProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // The next read of ComplaintTypesProxy creates a replacement.
            this.m_ComplaintTypesProxy = null;
        }

        /// <summary>
        /// Lazily created channel for the member-logs contract.
        /// </summary>
        protected DaldaTra.LogsManagement.IMemberLogsAsync MemberLogsProxy
        {
            get
            {
                // Creates and hooks a channel while the field is null.
                if (this.m_MemberLogsProxy == null)
                {

                    this.m_MemberLogsProxy =
                            ValteTra.Util.MemberLogsFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_MemberLogsProxy).Faulted += new EventHandler(this.m_MemberLogsProxy_Faulted);
                }

                // Reused until reset.
                return this.m_MemberLogsProxy;
            }
            set
            {
                this.m_MemberLogsProxy = value;
            }
        }
        /// <summary>
        /// Goes through the field rather than sender, so m_MemberLogsProxy must still hold the
        /// faulted channel.
        /// </summary>
        protected virtual void m_MemberLogsProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_MemberLogsProxy).Faulted -= new System.EventHandler(this.m_MemberLogsProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)this.m_MemberLogsProxy).Abort();
            // Forces a fresh member-logs channel on the next read.
            this.m_MemberLogsProxy = null;
        }


        /// <summary>
        /// Lazily created channel for the geo-locations contract.
        /// </summary>
        protected DaldaTra.GeoLocations.IGeoLocationsAsync GeoLocationsProxy
        {
            get
            {
                // Null on first use or after a fault.
                if (this.m_GeoLocationsProxy == null)
                {

                    this.m_GeoLocationsProxy =
                            ValteTra.Util.GeoLocationsFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_GeoLocationsProxy).Faulted += new EventHandler(this.m_GeoLocationsProxy_Faulted);
                }

                // Shared instance until reset.
                return this.m_GeoLocationsProxy;
            }
            set
            {
                this.m_GeoLocationsProxy = value;
            }
        }
        /// <summary>
        /// Unhooks and aborts through the field, which must still refer to the channel that
        /// faulted.
        /// </summary>
        protected virtual void m_GeoLocationsProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_GeoLocationsProxy).Faulted -= new System.EventHandler(this.m_GeoLocationsProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)this.m_GeoLocationsProxy).Abort();
            // The next read of GeoLocationsProxy builds a replacement.
            this.m_GeoLocationsProxy = null;
        }

        /// <summary>
        /// Private and read-only: there is no setter, so the channel in m_WebAccountsProxy changes
        /// only when this getter creates it or the fault handler clears it.
        /// </summary>
        private DaldaTra.CustomersManagement.WebAccounts.IWebAccountsAsync WebAccountsProxy
        {
            get
            {
                // Null on first use or after a fault.
                if (this.m_WebAccountsProxy == null)
                {

                    this.m_WebAccountsProxy =
                            ValteTra.Util.WebAccountsFactory.CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_WebAccountsProxy).Faulted += new EventHandler(this.m_WebAccountsProxy_Faulted);
                }

                // Reused until the fault handler clears the field.
                return this.m_WebAccountsProxy;
            }
        }
        /// <summary>
        /// Private and not virtual, unlike most handlers above, so derived forms cannot change how
        /// this channel is reset. It works through the field.
        /// </summary>
        private void m_WebAccountsProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_WebAccountsProxy).Faulted -= new System.EventHandler(this.m_WebAccountsProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)this.m_WebAccountsProxy).Abort();
            // The next read of WebAccountsProxy creates a new channel.
            this.m_WebAccountsProxy = null;
        }

        /// <summary>
        /// Private, read-only channel for the hubs contract; it is reset only by its fault handler.
        /// </summary>
        private DaldaTra.Hubs.IHubsAsync HubsProxy
        {
            get
            {
                // Null on first use or after a fault.
                if (this.m_HubsProxy == null)
                {

                    // HubsFactory is called with this form on each channel creation, unlike the
                    // other factories, which are read as members and used directly.
                    this.m_HubsProxy = ValteTra.Util.HubsFactory(this).CreateChannel();
                    //DBService proxy was faulted
                    ((System.ServiceModel.ICommunicationObject)this.m_HubsProxy).Faulted += new EventHandler(this.m_HubsProxy_Faulted);
                }

                // Reused until the fault handler clears the field.
                return this.m_HubsProxy;
            }
        }
        /// <summary>
        /// Private and non-virtual; it unhooks and aborts through the field, then clears it.
        /// </summary>
        private void m_HubsProxy_Faulted(Object sender, System.EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_HubsProxy).Faulted -= new System.EventHandler(this.m_HubsProxy_Faulted);//DBService proxy was faulted
            ((System.ServiceModel.ICommunicationObject)this.m_HubsProxy).Abort();
            // The next read of HubsProxy calls HubsFactory(this) again for a new channel.
            this.m_HubsProxy = null;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows xPicBoxProcessing from any thread. Off the UI thread, it queues itself with
        /// BeginInvoke, which returns at once, so the picture can appear after the caller has moved
        /// on.
        /// </summary>
        protected void xShowProcessing()
        {
            if (this.InvokeRequired)
            {
                // Re-enters this same method on the UI thread, where InvokeRequired is false and
                // the else branch runs.
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xShowProcessing));
            }
            else
            {
                // Skipping Show when already visible makes repeated calls, such as those from both
                // fetch paths in xLoadVehicles, harmless.
                if (!this.xPicBoxProcessing.Visible)
                {
                    this.xPicBoxProcessing.Show();
                }
            }
        }
        /// <summary>
        /// Hides xPicBoxProcessing from any thread, queuing itself on the UI thread with
        /// BeginInvoke when needed, so the hide may happen after this call returns.
        /// </summary>
        protected void xHideProcessing()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xHideProcessing));
            }
            else
            {
                // Hiding only when visible makes extra calls, such as the one in the finally block
                // of xLoadVehicles, harmless.
                if (this.xPicBoxProcessing.Visible)
                {
                    this.xPicBoxProcessing.Hide();
                }
            }
        }

        /// <summary>
        /// Fills comboBoxMemberGroups with a localized prompt followed by the member's group names
        /// in sorted order.
        /// </summary>
        protected void xLoadMemberGroupsList()
        {
            if (this.InvokeRequired)
            {
                // Passes null as the argument array, which suits the zero-parameter delegate.
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadMemberGroupsList), null);
            }
            else
            {
                // With no MemberProfile, the combo box keeps whatever it held before.
                if (Util.MemberProfile != null)
                {

                    // Index 0 is always the prompt, never a group. xLoadVehicles relies on this by
                    // treating SelectedIndex 0 as "no group chosen".
                    List<string> list = new List<string>();
                    // Codes starting with es get the Spanish prompt; codes starting with en and
                    // any unmatched code get English. For example, es-MX gives Selecciona grupo
                    // and fr-FR gives Select Group.
                    if (this.m_LanguageCode.StartsWith("en"))
                    {
                        list.Add("Select Group");
                    }
                    else if (this.m_LanguageCode.StartsWith("es"))
                    {
                        list.Add("Selecciona grupo");
                    }
                    else
                    {
                        list.Add("Select Group");
                    }                                        
                    // If Groups is null, the new list is dropped and DataSource keeps its previous
                    // value.
                    if (Util.MemberProfile.Groups != null)
                    {
                        // Sorts the profile's own array in place, so Util.MemberProfile.Groups
                        // stays sorted for every later reader too.
                        Array.Sort(Util.MemberProfile.Groups);
                        list.AddRange(Util.MemberProfile.Groups);
                        // The prompt lands at index 0 and the sorted groups from index 1 on; for
                        // example, groups {B, A} appear as prompt, A, B.
                        this.comboBoxMemberGroups.DataSource = list;
                    }

                }
            }
        }
        /// <summary>
        /// Fetches vehicles for the selected group or, with the prompt selected, for the current
        /// member. It then rebuilds treeViewVehicles as a root, one node per group and one child
        /// per vehicle with a status icon. It is virtual so derived forms can replace the loading,
        /// and it does nothing unless MemberProfile, its Roles and its Rights are all non-null.
        /// </summary>
        protected virtual void xLoadVehicles()
        {
            if (this.InvokeRequired)
            {
                // Re-posts itself to the UI thread because all tree, label and combo box access
                // below must run there.
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadVehicles));
            }
            else
            {
                if (Util.MemberProfile != null)
                {
                    if ((Util.MemberProfile.Roles != null) && (Util.MemberProfile.Rights != null))
                    {
                        try
                        {
                            xSetStatus("Loading vehicles...");

                            VehicleTag[] VehicleTags = null;
                            // Index 0 is the prompt and -1 means nothing selected; both fall
                            // through to the member's own vehicles.
                            if (this.comboBoxMemberGroups.SelectedIndex > 0)
                            {//get all the vehicles in the selected group

                                // SelectedValue is the group name itself, because the data source
                                // is a plain list of strings.
                                string selectedGroup = this.comboBoxMemberGroups.SelectedValue.ToString();
                                if (!string.IsNullOrEmpty(selectedGroup))
                                {
                                    // The service takes an array of group names; a one-element
                                    // array requests just the selected group.
                                    string[] selectedItems = { selectedGroup };
                                    // The Begin/End pair is called with no callback, so completion
                                    // is detected by polling result.
                                    IAsyncResult result = this.xVehiclesProxy.BeginGetGroupsVehicles(selectedItems, null, null);
                                    xShowProcessing();
                                    // Polls every 5 ms while Application.DoEvents keeps the form
                                    // painting and handling input. The method does not return
                                    // until the call finishes, and other UI events can run inside
                                    // it meanwhile.
                                    while (result.IsCompleted != true)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(5);
                                    }
                                    // EndGetGroupsVehicles returns the tags or rethrows a service
                                    // failure, which lands in the catch block below.
                                    VehicleTags = this.xVehiclesProxy.EndGetGroupsVehicles(result);
                                }
                            }
                            else
                            {
                                // MemberID selects the vehicles belonging to the current member
                                // rather than to one group.
                                IAsyncResult result = this.xVehiclesProxy.BeginGetUserVehicles(Util.MemberProfile.MemberID, null, null);
                                xShowProcessing();
                                // Same 5 ms polling loop as the group branch.
                                while (result.IsCompleted != true)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(5);
                                }
                                VehicleTags = this.xVehiclesProxy.EndGetUserVehicles(result);
                            }

                            // The count covers every tag returned, across all groups.
                            this.labelVehicleCount.Text = string.Format("Total = {0}", VehicleTags.Length);

                            xSetStatus("Arranging vehicles in groups...");
                            // LastGroupID, LastGroupTreeNode and LastGroupVehiclesCount track the
                            // group being filled. The loop expects tags ordered by group, because
                            // a new group node starts whenever GroupID differs from the previous
                            // tag's. Groups A, A, B, A give nodes A /2, B /1 and a second A /1.
                            string LastGroupID = string.Empty;
                            // The tree is rebuilt from scratch on every load.
                            this.treeViewVehicles.Nodes.Clear();
                            TreeNode rootTreeNode = this.treeViewVehicles.Nodes.Add("Vehicle Groups");
                            // Image indexes 0 and 1 are the unselected and selected icons for the
                            // root and group nodes.
                            rootTreeNode.ImageIndex = 0;
                            rootTreeNode.SelectedImageIndex = 1;
                            TreeNode LastGroupTreeNode = null;
                            int LastGroupVehiclesCount = 0;
                            foreach (VehicleTag CurrentVehicleTag in VehicleTags)
                            {

                                // DoEvents once per tag keeps the form responsive while large
                                // lists are added.
                                Application.DoEvents();
                                // Case-insensitive, so g1 and G1 count as the same group.
                                if (LastGroupID.Equals(CurrentVehicleTag.GroupID, StringComparison.OrdinalIgnoreCase) == true)
                                {
                                    TreeNode vehicleTreeNode = LastGroupTreeNode.Nodes.Add(CurrentVehicleTag.RegNo);
                                    // For an active vehicle, a normal location with an alert gives
                                    // 11. Normal with ignition on gives 9 when stopped and 3 when
                                    // moving, and normal with ignition off gives 10. A location
                                    // status starting with nr gives 6, and any other location
                                    // status gives 4.
                                    if (CurrentVehicleTag.ServiceStatusID.Equals("active", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        if (CurrentVehicleTag.LocationStatus.Equals("normal", StringComparison.OrdinalIgnoreCase) == true)
                                        {
                                            if (CurrentVehicleTag.Alert == true)
                                            {
                                                vehicleTreeNode.ImageIndex = 11;
                                            }
                                            else
                                            {
                                                if (CurrentVehicleTag.IgnitionStatus == true)
                                                {
                                                    // A negative speed matches neither branch and leaves
                                                    // the node's image index unset.
                                                    if (CurrentVehicleTag.Speed == 0)
                                                    {
                                                        vehicleTreeNode.ImageIndex = 9;
                                                    }
                                                    else if (CurrentVehicleTag.Speed > 0)
                                                    {
                                                        vehicleTreeNode.ImageIndex = 3;
                                                    }
                                                }
                                                else
                                                {
                                                    vehicleTreeNode.ImageIndex = 10;

                                                }
                                            }
                                        }
                                        else if (CurrentVehicleTag.LocationStatus.StartsWith("nr", StringComparison.OrdinalIgnoreCase) == true)
                                        {
                                            vehicleTreeNode.ImageIndex = 6;
                                        }
                                        else
                                        {
                                            vehicleTreeNode.ImageIndex = 4;
                                        }

                                    }
                                    else if (CurrentVehicleTag.ServiceStatusID.Equals("bnp", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        // bnp maps to 7. The following branches map stolen to 5,
                                        // uninstalled to 8 and any status starting with nr to 6;
                                        // any other status leaves the image index unset.
                                        vehicleTreeNode.ImageIndex = 7;
                                    }
                                    else if (CurrentVehicleTag.ServiceStatusID.Equals("stolen", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        vehicleTreeNode.ImageIndex = 5;
                                    }
                                    else if (CurrentVehicleTag.ServiceStatusID.Equals("uninstalled", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        vehicleTreeNode.ImageIndex = 8;
                                    }
                                    else if (CurrentVehicleTag.ServiceStatusID.StartsWith("nr", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        vehicleTreeNode.ImageIndex = 6;
                                    }

                                    // Vehicle nodes carry the whole VehicleTag, while group nodes
                                    // carry only the GroupID string, so code reading Tag can tell
                                    // them apart by type.
                                    vehicleTreeNode.Tag = CurrentVehicleTag;
                                    // The tooltip is ServiceStatusID, plus /LocationStatus when
                                    // that is not empty: active with normal gives active/normal,
                                    // and stolen with an empty location gives stolen.
                                    vehicleTreeNode.ToolTipText = CurrentVehicleTag.ServiceStatusID +
									  (CurrentVehicleTag.LocationStatus == string.Empty ? "" : "/" + CurrentVehicleTag.LocationStatus);
                                    // Counts this vehicle toward the group label written when the
                                    // group closes.
                                    LastGroupVehiclesCount++;
                                }
                                else
                                {
                                    // A different GroupID closes the previous group by appending
                                    // its count, so Fleet becomes Fleet /3. For the first tag
                                    // there is no previous group, and this step is skipped.
                                    if (LastGroupTreeNode != null)
                                    {
                                        LastGroupTreeNode.Text = string.Format("{0} /{1}", LastGroupTreeNode.Text, LastGroupVehiclesCount);
                                        // Expand runs only on a group change, so a tree with a
                                        // single group leaves the root collapsed.
                                        rootTreeNode.Expand();
                                    }
                                    // Resets to zero; the vehicle added below brings it to 1.
                                    LastGroupVehiclesCount = 0;
                                    LastGroupTreeNode = rootTreeNode.Nodes.Add(CurrentVehicleTag.GroupName);
                                    // The group node's Tag holds the GroupID string.
                                    LastGroupTreeNode.Tag = CurrentVehicleTag.GroupID;
                                    LastGroupTreeNode.ImageIndex = 0;
                                    LastGroupTreeNode.SelectedImageIndex = 1;
                                    // The next tags are compared against this GroupID.
                                    LastGroupID = CurrentVehicleTag.GroupID;
                                    // From here, the vehicle node is built exactly as in the
                                    // same-group branch, so any change to the icon or tooltip
                                    // rules must be made in both places.
                                    TreeNode vehicleTreeNode = LastGroupTreeNode.Nodes.Add(CurrentVehicleTag.RegNo);
                                    if (CurrentVehicleTag.ServiceStatusID.Equals("active", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        if (CurrentVehicleTag.LocationStatus.Equals("normal", StringComparison.OrdinalIgnoreCase) == true)
                                        {
                                            if (CurrentVehicleTag.Alert == true)
                                            {
                                                vehicleTreeNode.ImageIndex = 11;
                                            }
                                            else
                                            {
                                                if (CurrentVehicleTag.IgnitionStatus == true)
                                                {
                                                    if (CurrentVehicleTag.Speed == 0)
                                                    {
                                                        vehicleTreeNode.ImageIndex = 9;
                                                    }
                                                    else if (CurrentVehicleTag.Speed > 0)
                                                    {
                                                        vehicleTreeNode.ImageIndex = 3;
                                                    }
                                                }
                                                else
                                                {
                                                    vehicleTreeNode.ImageIndex = 10;
                                                }
                                            }
                                        }
                                        else if (CurrentVehicleTag.LocationStatus.StartsWith("nr", StringComparison.OrdinalIgnoreCase) == true)
                                        {
                                            vehicleTreeNode.ImageIndex = 6;
                                        }
                                        else
                                        {
                                            vehicleTreeNode.ImageIndex = 4;
                                        }

                                    }
                                    else if (CurrentVehicleTag.ServiceStatusID.Equals("bnp", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        vehicleTreeNode.ImageIndex = 7;
                                    }
                                    else if (CurrentVehicleTag.ServiceStatusID.Equals("stolen", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        vehicleTreeNode.ImageIndex = 5;
                                    }
                                    else if (CurrentVehicleTag.ServiceStatusID.Equals("uninstalled", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        vehicleTreeNode.ImageIndex = 8;
                                    }
                                    else if (CurrentVehicleTag.ServiceStatusID.StartsWith("nr", StringComparison.OrdinalIgnoreCase) == true)
                                    {
                                        vehicleTreeNode.ImageIndex = 6;
                                    }
                                    vehicleTreeNode.Tag = CurrentVehicleTag;
									vehicleTreeNode.ToolTipText = CurrentVehicleTag.ServiceStatusID +
									  (CurrentVehicleTag.LocationStatus == string.Empty ? "" : "/" + CurrentVehicleTag.LocationStatus);
                                    // Counts the first vehicle of the new group, so a group with
                                    // one vehicle ends up labelled /1.
                                    LastGroupVehiclesCount++;
                                }
                            }
                            // The last group is never closed inside the loop, so its count is
                            // appended here.
                            if (LastGroupTreeNode != null)
                            {
                                LastGroupTreeNode.Text = string.Format("{0} /{1}", LastGroupTreeNode.Text, LastGroupVehiclesCount);
                            }
                            else
                            {
                                // No tags means no group node was made; the root then reads None,
                                // and the count label shows Total = 0.
                                rootTreeNode.Text = "None";
                            }

                            xSetStatus("Vehicles loaded successfully.");
                        }
                        catch (Exception ex)
                        {
                            // The same formatted message plus ex.Message goes to the status line
                            // and a message box, and is also logged with the exception.
                            xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "vehicles") + " " + ex.Message);
                            MessageBox.Show(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "vehicles") + " " + ex.Message,
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Util.Log(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "vehicles"), ex);
                        }
                        finally
                        {
                            // Runs on success and failure alike. Since this code is already on the
                            // UI thread, the indicator is hidden before the method returns.
                            xHideProcessing();

                            // Closes the vehicles channel after each load, unhooking the fault
                            // handler first so it cannot run against this channel afterwards. The
                            // field is cleared whether or not a channel existed.
                            if (this.m_VehiclesProxy != null)
                            {
                                ((System.ServiceModel.ICommunicationObject)this.m_VehiclesProxy).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);//DBService proxy was faulted
                                ((System.ServiceModel.ICommunicationObject)this.m_VehiclesProxy).Close();
                            }
                            this.m_VehiclesProxy = null;
                        }
                    }
                }
            }
        }
        #endregion


    }
}
