/*
 * Collects the details of a new tracked vehicle in a Windows Forms dialog and submits them in a
 * single service call. On load, xInitializeForm fetches each lookup list in turn (branches,
 * groups, brands, colors, packages, financers, service statuses, gateways, tracker types and SIMs)
 * and binds it to a combo box. Each list comes through a service channel that a property opens
 * lazily and that is closed or aborted right after its list is bound. The read-only customer
 * fields are filled from the customer selection dialog. xIsValidForm flags every missing or
 * invalid field, and xAdd sends the values only when validation passes.
 */
#region

using System;
using System.ServiceModel;
using System.Windows.Forms;
using ValteTra.Forms.Customers;
using TFCommonLibrary.Delegates;
using TFCommonLibrary.Validators;
using TFControlsLibrary.ParentForms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using DaldaTra;
using DaldaTra.GsmOperators;
using DaldaTra.GsmSerialGateways;
using DaldaTra.MembersManagement;
using DaldaTra.VehiclesManagement.Colors;
using DaldaTra.VehiclesManagement.Financers;
using DaldaTra.VehiclesManagement.Packages;
using DaldaTra.VehiclesManagement.ServiceStatus;
using DaldaTra.VehiclesManagement.VehicleBrands;
using DaldaTra.VehiclesManagement.Vehicles;
using DaldaTra.VehiclesManagement.Devices.TrackerTypes;

#endregion

namespace ValteTra.Forms.Vehicles
{
    /// <summary>
    /// Builds on FrmAddStyle1, from which xAdd, xSetStatus, xShowProcessing, xHideProcessing,
    /// m_LanguageCode and the shared panels come, since none of them are declared in this class.
    /// </summary>
    public class FrmNewVehicleWizard : FrmAddStyle1
    {
        /// <summary>
        /// Cached service channels, one per contract. Each stays null until its property first
        /// creates it. It is set back to null when the channel faults or when a loading step
        /// finishes with it, so the next access through the property builds a fresh channel.
        /// </summary>
        private IVehiclesAsync m_VehiclesProxy;
        private IMemberGroupsAsync m_MemberGroups;
        private IBusinessBranchesAsync m_BusinessBranches;
        private IFinancersAsync m_Financers;
        private IPackagesAsync m_Packages;
        private IVehicleBrandsAsync m_VehicleBrands;
        private IColorsAsync m_Colors;
        private IServiceStatusAsync m_ServiceStatus;
        private IGsmSerialGatewaysAsync m_GsmSerialGateways;
        private ISimsAsync m_SimsProxy;
        private ITrackerTypesAsync m_TrackerTypesProxy;

        /// <summary>
        /// Throws before InitializeComponent when no member profile is loaded, so the form is never
        /// built for a caller without a profile.
        /// </summary>
        public FrmNewVehicleWizard()
        {
            // Every later step reads Util.MemberProfile (roles, branch, member id), so it must be
            // non-null from here on.
            if (Util.MemberProfile == null) throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();
        }

        /// <summary>
        /// Lazily creates the vehicles channel from Util.VehiclesFactory and subscribes to its
        /// Faulted event; later reads return the same channel until the field is reset to null.
        /// </summary>
        private IVehiclesAsync xVehiclesProxy
        {
            get
            {
                if (m_VehiclesProxy == null)
                {
                    // CreateChannel yields a proxy that also implements ICommunicationObject,
                    // which is why it can be cast to reach Faulted, Close and Abort.
                    m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                    ((ICommunicationObject)m_VehiclesProxy).Faulted += m_VehiclesProxy_Faulted;
                }
                return m_VehiclesProxy;
            }
        }

        /// <summary>
        /// A faulted channel cannot be closed normally, so it is aborted and the field is cleared;
        /// the next read of xVehiclesProxy then creates a new channel.
        /// </summary>
        private void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_VehiclesProxy = null;
        }

        /// <summary>
        /// Same lazy create-and-watch pattern as xVehiclesProxy, for the member groups service.
        /// </summary>
        private IMemberGroupsAsync xMemberGroups
        {
            get
            {
                if (m_MemberGroups == null)
                {
                    m_MemberGroups = Util.GroupsFactory.CreateChannel();
                    ((ICommunicationObject)m_MemberGroups).Faulted += m_MemberGroups_Faulted;
                }
                return m_MemberGroups;
            }
        }

        private void m_MemberGroups_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_MemberGroups = null;
        }

        /// <summary>
        /// Same lazy pattern for the business branches service, which supplies the branch combo.
        /// </summary>
        private IBusinessBranchesAsync xBusinessBranches
        {
            get
            {
                if (m_BusinessBranches == null)
                {
                    m_BusinessBranches = Util.BusinessBranchesFactory.CreateChannel();
                    ((ICommunicationObject)m_BusinessBranches).Faulted += m_BusinessBranches_Faulted;
                }
                return m_BusinessBranches;
            }
        }

        private void m_BusinessBranches_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_BusinessBranches = null;
        }

        /// <summary>
        /// Same lazy pattern for the financers service.
        /// </summary>
        private IFinancersAsync xFinancers
        {
            get
            {
                if (m_Financers == null)
                {
                    m_Financers = Util.FinancersFactory.CreateChannel();
                    ((ICommunicationObject)m_Financers).Faulted += m_Financers_Faulted;
                }
                return m_Financers;
            }
        }

        private void m_Financers_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_Financers = null;
        }

        /// <summary>
        /// Same lazy pattern for the packages service.
        /// </summary>
        private IPackagesAsync xPackages
        {
            get
            {
                if (m_Packages == null)
                {
                    m_Packages = Util.PackagesFactory.CreateChannel();
                    ((ICommunicationObject)m_Packages).Faulted += m_Packages_Faulted;
                }
                return m_Packages;
            }
        }

        private void m_Packages_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_Packages = null;
        }

        /// <summary>
        /// Same lazy pattern for the vehicle brands service.
        /// </summary>
        private IVehicleBrandsAsync xVehicleBrands
        {
            get
            {
                if (m_VehicleBrands == null)
                {
                    m_VehicleBrands = Util.VehicleBrandsFactory.CreateChannel();
                    ((ICommunicationObject)m_VehicleBrands).Faulted += m_VehicleBrands_Faulted;
                }
                return m_VehicleBrands;
            }
        }

        private void m_VehicleBrands_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_VehicleBrands = null;
        }

        /// <summary>
        /// Same lazy pattern for the colors service.
        /// </summary>
        private IColorsAsync xColors
        {
            get
            {
                if (m_Colors == null)
                {
                    m_Colors = Util.ColorsFactory.CreateChannel();
                    ((ICommunicationObject)m_Colors).Faulted += m_Colors_Faulted;
                }
                return m_Colors;
            }
        }

        private void m_Colors_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_Colors = null;
        }

        /// <summary>
        /// Same lazy pattern for the service status list.
        /// </summary>
        private IServiceStatusAsync xServiceStatus
        {
            get
            {
                if (m_ServiceStatus == null)
                {
                    m_ServiceStatus = Util.ServiceStatusFactory.CreateChannel();
                    ((ICommunicationObject)m_ServiceStatus).Faulted += m_ServiceStatus_Faulted;
                }
                return m_ServiceStatus;
            }
        }

        private void m_ServiceStatus_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_ServiceStatus = null;
        }

        /// <summary>
        /// Same lazy pattern for the GSM serial gateways service, which feeds both the SMS gateway
        /// and command gateway combos.
        /// </summary>
        private IGsmSerialGatewaysAsync xGsmSerialGateways
        {
            get
            {
                if (m_GsmSerialGateways == null)
                {
                    m_GsmSerialGateways = Util.GsmSerialGatewaysFactory.CreateChannel();
                    ((ICommunicationObject)m_GsmSerialGateways).Faulted += m_GsmSerialGateways_Faulted;
                }
                return m_GsmSerialGateways;
            }
        }

        /// <summary>
        /// Unlike the earlier handlers, this one unsubscribes itself and acts on the cached field
        /// rather than on sender, then aborts and clears it.
        /// </summary>
        private void m_GsmSerialGateways_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_GsmSerialGateways).Faulted -= m_GsmSerialGateways_Faulted;
            ((ICommunicationObject)m_GsmSerialGateways).Abort();
            m_GsmSerialGateways = null;
        }

        /// <summary>
        /// Lazy channel for the SIMs service, used both at load and by the reload button.
        /// </summary>
        private ISimsAsync SimsProxy
        {
            get
            {
                if (m_SimsProxy == null)
                {
                    m_SimsProxy = Util.SimsFactory.CreateChannel();
                    ((ICommunicationObject)m_SimsProxy).Faulted += m_SimsProxy_Faulted;
                }
                return m_SimsProxy;
            }
        }

        /// <summary>
        /// Unsubscribes, aborts and clears the SIMs channel, so a reload after a fault starts with
        /// a new channel.
        /// </summary>
        private void m_SimsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_SimsProxy).Faulted -= m_SimsProxy_Faulted;
            ((ICommunicationObject)m_SimsProxy).Abort();
            m_SimsProxy = null;
        }

        /// <summary>
        /// Lazy channel for the tracker types service.
        /// </summary>
        private ITrackerTypesAsync TrackerTypesProxy
        {
            get
            {
                if (m_TrackerTypesProxy == null)
                {
                    m_TrackerTypesProxy = Util.TrackerTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_TrackerTypesProxy).Faulted += m_TrackerTypesProxy_Faulted;
                }

                return m_TrackerTypesProxy;
            }
        }

        /// <summary>
        /// Unsubscribes, aborts and clears the tracker types channel in the same way as the SIMs
        /// handler.
        /// </summary>
        private void m_TrackerTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_TrackerTypesProxy).Faulted -= m_TrackerTypesProxy_Faulted;
            ((ICommunicationObject)m_TrackerTypesProxy).Abort();
            m_TrackerTypesProxy = null;
        }

        /// <summary>
        /// Fills the default dates and every lookup combo by running one blocking remote call after
        /// another on the UI thread. Each step has its own try/catch/finally, so a failed list only
        /// leaves its own combo empty with a status message, and loading continues with the next
        /// list.
        /// </summary>
        private void xInitializeForm()
        {
            // Marshals back to the UI thread when called from another thread, because the body
            // writes to controls directly.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
                return;
            }

            // One async result variable is reused by every loading step below; each step assigns
            // it before polling.
            IAsyncResult ar;
            try
            {
                // Truncates today to midnight, so a form opened at 14:30 shows today at 00:00:00
                // as the installation date.
                dateTimePickerDOI.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                // The expiry date defaults to the same midnight one calendar year later, via
                // AddYears(1).
                dateTimePickerExD.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).AddYears(1);

                // Starts the call before updating the status and indicator, then polls; the same
                // shape repeats for every list below.
                ar = xBusinessBranches.BeginGetBusinessBranchesList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "branches"));
                xShowProcessing();
                // Polls until the async call completes; DoEvents keeps the window painting and
                // responsive, and the 5 ms sleep stops the loop from spinning a core at full load.
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                // End must be called on the same channel that began the call; the field is still
                // set at this point unless a fault has cleared it.
                comboBoxBranches.DataSource = xBusinessBranches.EndGetBusinessBranchesList(ar);
                // Each bound item exposes DisplayValue for the text shown and Key for
                // SelectedValue, which xIsValidForm and xAdd read.
                comboBoxBranches.DisplayMember = "DisplayValue";
                comboBoxBranches.ValueMember = "Key";

                // Administrator status is true if any role matches "Administrator" ignoring case;
                // a null or empty role array leaves it false.
                var administrator = false;
                if (Util.MemberProfile.Roles != null && Util.MemberProfile.Roles.Length > 0)
                {
                    foreach (var role in Util.MemberProfile.Roles)
                    {
                        if (role.Equals("Administrator", StringComparison.OrdinalIgnoreCase))
                        {
                            administrator = true;
                        }
                    }
                }
                // Non-administrators are pinned to their own branch: the combo is set to the
                // profile's BranchID and disabled so it cannot be changed.
                if (!administrator)
                {
                    comboBoxBranches.SelectedValue = Util.MemberProfile.BranchID;
                    comboBoxBranches.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Failure only updates the status bar and writes a log entry with a timestamp, the
                // formatted message and the exception text; nothing is rethrown.
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "branches"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format( StandardMessages.FaildLoadingRecords,"branches"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xBusinessBranches).Close();
                // Clearing the field after Close means any later branch lookup would create a new
                // channel instead of reusing a closed one.
                m_BusinessBranches = null;
            }

            try
            {
                // Groups are requested for the current member, passing "NA" and "Select Group" as
                // extra arguments; "NA" is the same key that xIsValidForm rejects for the group
                // combo.
                ar = xMemberGroups.BeginGetGroupsListByMember(Util.MemberProfile.MemberID, "NA", "Select Group", null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "groups"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                var groups = xMemberGroups.EndGetGroupsListByMember(ar);
                comboBoxGroups.DataSource = groups;
                comboBoxGroups.DisplayMember = "DisplayValue";
                comboBoxGroups.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "groups"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "groups"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xMemberGroups).Close();
                m_MemberGroups = null;
            }

            try
            {
                ar = xVehicleBrands.BeginGetBrandsList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "vehicle brands"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                comboBoxBrands.DataSource = xVehicleBrands.EndGetBrandsList(ar);
                comboBoxBrands.DisplayMember = "DisplayValue";
                comboBoxBrands.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "vehicle brands"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "vehicle brands"), ex.Message));
            }
            finally
            {
                // This and the following blocks check the field first, so a channel already
                // cleared by its Faulted handler is not touched again.
                if (m_VehicleBrands != null)
                {
                    ((ICommunicationObject)m_VehicleBrands).Close();
                }
                m_VehicleBrands = null;
            }

            try
            {
                ar = xColors.BeginGetColorsList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "colors"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                comboBoxColors.DataSource = xColors.EndGetColorsList(ar);
                comboBoxColors.DisplayMember = "DisplayValue";
                comboBoxColors.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "colors"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "colors"), ex.Message));
            }
            finally
            {
                if (m_Colors != null)
                {
                    ((ICommunicationObject)m_Colors).Close();
                }
                // The colors channel is released the same way as the brands channel above.
                m_Colors = null;
            }

            try
            {
                ar = xPackages.BeginGetPackagesList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "packages"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                comboBoxPackages.DataSource = xPackages.EndGetPackagesList(ar);
                comboBoxPackages.DisplayMember = "DisplayValue";
                comboBoxPackages.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "packages"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "packages"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xPackages).Close();
                // Releases the packages channel once its list is bound or has failed.
                m_Packages = null;
            }

            try
            {
                ar = xFinancers.BeginGetFinancersList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "financers"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                comboBoxFinancers.DataSource = xFinancers.EndGetFinancersList(ar);
                comboBoxFinancers.DisplayMember = "DisplayValue";
                comboBoxFinancers.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "financers"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "financers"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xFinancers).Close();
                // Releases the financers channel.
                m_Financers = null;
            }

            try
            {
                ar = xServiceStatus.BeginGetServiceStatusesList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "service statuses"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                comboBoxServiceStatus.DataSource = xServiceStatus.EndGetServiceStatusesList(ar);
                comboBoxServiceStatus.DisplayMember = "DisplayValue";
                comboBoxServiceStatus.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "service statuses"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "service statuses"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xServiceStatus).Close();
                // Releases the service status channel.
                m_ServiceStatus = null;
            }

            try
            {
                // Loads the gateways for the current member into the SMS gateway combo; the same
                // call is repeated later for the command gateway combo.
                ar = xGsmSerialGateways.BeginGetGsmSerialGatewaysListByMember(true, Util.MemberProfile.MemberID, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "serial gateways"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                comboBoxSMSGateways.DataSource = xGsmSerialGateways.EndGetGsmSerialGatewaysListByMember(ar);
                comboBoxSMSGateways.DisplayMember = "DisplayValue";
                comboBoxSMSGateways.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "serial gateways"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "serial gateways"), ex.Message));
            }
            finally
            {
                // The gateways channel is unsubscribed and aborted, not closed, whether or not the
                // call succeeded, so the second gateways load starts with a new channel.
                if (m_GsmSerialGateways != null)
                {
                    ((ICommunicationObject)m_GsmSerialGateways).Faulted -= m_GsmSerialGateways_Faulted;
                    ((ICommunicationObject)m_GsmSerialGateways).Abort();
                }
                m_GsmSerialGateways = null;
            }

            try
            {
                ar = TrackerTypesProxy.BeginGetTrackerTypesList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "devices list"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                // Sets "Ready." before the result is read; if EndGetTrackerTypesList throws, the
                // catch overwrites it with the failure message.
                xSetStatus("Ready.");
                var trackers = TrackerTypesProxy.EndGetTrackerTypesList(ar);
                comboBoxTrackerType.DataSource = trackers;
                comboBoxTrackerType.DisplayMember = "DisplayValue";
                comboBoxTrackerType.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "devices list"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "devices list"), ex.Message));
            }
            finally
            {
                if (m_TrackerTypesProxy != null)
                {
                    ((ICommunicationObject)m_TrackerTypesProxy).Faulted -= m_TrackerTypesProxy_Faulted;
                    ((ICommunicationObject)m_TrackerTypesProxy).Close();
                }
                // Unsubscribing before Close keeps a later fault on this discarded channel from
                // reaching the handler, which reads the cached field.
                m_TrackerTypesProxy = null;
            }

            try
            {
                // Fills the SIM combo with the SIMs the service reports as available;
                // buttonReloadSIMS_Click repeats this exact step on demand.
                ar = SimsProxy.BeginGetAllAvailableSims(null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "SIMS list"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                xSetStatus("Ready.");
                var simsList = SimsProxy.EndGetAllAvailableSims(ar);
                comboBoxSIM.DataSource = simsList;
                comboBoxSIM.DisplayMember = "DisplayValue";
                comboBoxSIM.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "SIMS list"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "SIMS list"), ex.Message));
            }
            finally
            {
                if (m_SimsProxy != null)
                {
                    ((ICommunicationObject)m_SimsProxy).Faulted -= m_SimsProxy_Faulted;
                    ((ICommunicationObject)m_SimsProxy).Close();
                }
                m_SimsProxy = null;
            }

            // Marks the start of the final step, which reloads the gateways for the command
            // gateway combo.
            xSetStatus("Loading configuration ...");
            
            try
            {
                // Because the previous gateways step aborted and cleared the field, this read of
                // xGsmSerialGateways creates a fresh channel.
                ar = xGsmSerialGateways.BeginGetGsmSerialGatewaysListByMember(true, Util.MemberProfile.MemberID, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "serial gateways"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                // Binds a separate list instance, so the command gateway and SMS gateway combos
                // keep independent selections.
                comboBoxCMDGateways.DataSource = xGsmSerialGateways.EndGetGsmSerialGatewaysListByMember(ar);
                comboBoxCMDGateways.DisplayMember = "DisplayValue";
                comboBoxCMDGateways.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "serial gateways"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "serial gateways"), ex.Message));
            }
            finally
            {
                if (m_GsmSerialGateways != null)
                {
                    ((ICommunicationObject)m_GsmSerialGateways).Faulted -= m_GsmSerialGateways_Faulted;
                    ((ICommunicationObject)m_GsmSerialGateways).Abort();
                }
                m_GsmSerialGateways = null;
            }

            // Final status once every step has run, whatever the individual results.
            xSetStatus("Ready.");
        }

        /// <summary>
        /// Assigns hover texts to the input controls by code; these replace any tooltip texts that
        /// InitializeComponent loaded from resources for the same controls.
        /// </summary>
        private void xSetToolTips()
        {
            xToolTip.SetToolTip(textBoxCustomerID, "Customer ID.");
            xToolTip.SetToolTip(textBoxName, "Customer Name.");
            xToolTip.SetToolTip(textBoxRegNo, "Vehicle Registration Number.");
            xToolTip.SetToolTip(comboBoxBranches, "Vehicle Branch.");
            xToolTip.SetToolTip(comboBoxGroups, "Vehicle Group.");
            xToolTip.SetToolTip(comboBoxBrands, "Vehicle Brand.");
            xToolTip.SetToolTip(comboBoxColors, "Vehicle Color.");
            xToolTip.SetToolTip(comboBoxPackages, "Vehicle Package.");
            xToolTip.SetToolTip(comboBoxFinancers, "Vehicle Financer.");
            xToolTip.SetToolTip(comboBoxServiceStatus, "Vehicle Service Status.");
            xToolTip.SetToolTip(dateTimePickerModelYear, "Model Year.");
            xToolTip.SetToolTip(dateTimePickerDOI, "Vehicle Installation Date.");
            xToolTip.SetToolTip(dateTimePickerExD, "Service Expiry Date.");
            xToolTip.SetToolTip(comboBoxSMSGateways, "Customer SMS Gateway.");
            xToolTip.SetToolTip(textBoxEmgCell1, "Cell Number.");
            xToolTip.SetToolTip(textBoxEmail, "Email Address.");
            xToolTip.SetToolTip(textBoxIMEI, "IMEI Number.");
            xToolTip.SetToolTip(textBoxGprsTag, "GPRS Tag.");
            xToolTip.SetToolTip(comboBoxTrackerType, "Tracker Type.");
            xToolTip.SetToolTip(comboBoxSIM, "SIM Number.");
            xToolTip.SetToolTip(comboBoxCMDGateways, "Vehicle Text Commands Gateway.");
        }

        /// <summary>
        /// Checks every required field and sets or clears its error-provider message. flgOk only
        /// ever goes from true to false, so every check runs and all bad fields are flagged at once
        /// instead of stopping at the first.
        /// </summary>
        private bool xIsValidForm()
        {
            var flgOk = true;

            try
            {
                // The customer ID box is read-only, so it is empty until a customer is chosen
                // through the selection dialog.
                if (textBoxCustomerID.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxCustomerID, "Select customer id.");
                    flgOk = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxCustomerID, "");
                }

                if (textBoxRegNo.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxRegNo, "Enter vehicle registration number.");
                    flgOk = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxRegNo, "");
                }

                // Convert.ToString on a null SelectedValue returns an empty string, so "no
                // selection" and the "NA" key (in any case, through ToUpper) are both rejected;
                // this rule repeats for each combo below.
                if (Convert.ToString(comboBoxGroups.SelectedValue).ToUpper().Equals("NA") ||
                    Convert.ToString(comboBoxGroups.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxGroups, "Select a group to proceed.");
                    flgOk = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxGroups, "");
                }

                // For non-administrators the branch combo is disabled but still checked, so a
                // profile BranchID missing from the list fails here.
                if (Convert.ToString(comboBoxBranches.SelectedValue).ToUpper().Equals("NA") ||
                    Convert.ToString(comboBoxBranches.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxBranches, "Select a branch to proceed.");
                    flgOk = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxBranches, "");
                }

                if (Convert.ToString(comboBoxPackages.SelectedValue).ToUpper().Equals("NA") ||
                    Convert.ToString(comboBoxPackages.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxPackages, "Set service package to proceed.");
                    flgOk = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxPackages, "");
                }

                if (Convert.ToString(comboBoxServiceStatus.SelectedValue).ToUpper().Equals("NA") ||
                    Convert.ToString(comboBoxServiceStatus.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxServiceStatus, "Set service status to proceed.");
                    flgOk = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxServiceStatus, "");
                }

                if (Convert.ToString(comboBoxBrands.SelectedValue).ToUpper().Equals("NA") ||
                    Convert.ToString(comboBoxBrands.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxBrands, "Select a brand to proceed.");
                    flgOk = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxBrands, "");
                }

                if (Convert.ToString(comboBoxColors.SelectedValue).ToUpper().Equals("NA") ||
                    Convert.ToString(comboBoxColors.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxColors, "Select a color to proceed.");
                    flgOk = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxColors, "");
                }

                if (Convert.ToString(comboBoxFinancers.SelectedValue).ToUpper().Equals("NA") ||
                    Convert.ToString(comboBoxFinancers.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxFinancers, "Select a financer to proceed.");
                    flgOk = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxFinancers, "");
                }

                #region Customer notification channels

                // The cell number is validated when auto-SMS is ticked or anything was typed, so
                // an empty number with auto-SMS on fails InputValidator.IsValidPhone.
                if (checkBoxAutoSMS.Checked || textBoxEmgCell1.Text.Trim().Length > 0)
                {
                    if (!InputValidator.IsValidPhone(textBoxEmgCell1.Text))
                    {
                        xErrorProvider.SetError(textBoxEmgCell1, "Enter valid cell number here.");
                        flgOk = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(textBoxEmgCell1, "");
                    }
                }

                // Email follows the same rule as the cell number; when it is neither required nor
                // filled, its error is cleared explicitly.
                if (checkBoxAutoEmail.Checked || textBoxEmail.Text.Trim().Length > 0)
                {
                    if (!InputValidator.IsValidEmail(textBoxEmail.Text))
                    {
                        xErrorProvider.SetError(textBoxEmail, "Enter valid email address.");
                        flgOk = false;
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


                #endregion
                #region Tracker information

                // Tracker type fails on a null selection (for example when the list failed to
                // load) or on the "na" key compared ignoring case.
                if (comboBoxTrackerType.SelectedValue != null)
                {
                    if (Convert.ToString(comboBoxTrackerType.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase))
                    {
                        flgOk = false;
                        xErrorProvider.SetError(comboBoxTrackerType, "Select tracker (device) type.");
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxTrackerType, "");
                    }
                }
                else
                {
                    flgOk = false;
                    xErrorProvider.SetError(comboBoxTrackerType, "Select tracker (device) type.");
                }

                // IMEI only has to be non-blank after trimming; no format is checked here.
                if (textBoxIMEI.Text.Trim().Length == 0)
                {
                    flgOk = false;
                    xErrorProvider.SetError(textBoxIMEI, "Enter tracker IMEI number.");
                }
                else
                {
                    xErrorProvider.SetError(textBoxIMEI, "");
                }

                // The GPRS tag must also be non-blank after trimming.
                if (textBoxGprsTag.Text.Trim().Length == 0)
                {
                    flgOk = false;
                    xErrorProvider.SetError(textBoxGprsTag, "Enter GPRS TAG.");
                }
                else
                {
                    xErrorProvider.SetError(textBoxGprsTag, "");
                }

                // SIM selection follows the same null-or-"na" rule as the tracker type.
                if (comboBoxSIM.SelectedValue != null)
                {
                    if (Convert.ToString(comboBoxSIM.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase))
                    {
                        flgOk = false;
                        xErrorProvider.SetError(comboBoxSIM, "Select SIM number.");
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxSIM, "");
                    }
                }
                else
                {
                    flgOk = false;
                    xErrorProvider.SetError(comboBoxSIM, "Select SIM number.");
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception during validation shows a generic error box and logs the message;
                // the method then returns whatever flgOk held when the exception was thrown.
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now,StandardMessages.ErrorOccured, ex.Message));
            }

            return flgOk;
        }

        /// <summary>
        /// Sets the status text, then posts xInitializeForm, so the slow remote loading runs only
        /// after the Load handler has returned.
        /// </summary>
        private void FrmNewVehicleWizard_Load(object sender, EventArgs e)
        {
            xSetStatus("Initializing ...");
            BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
        }

        /// <summary>
        /// Opens the customer manager as a modal dialog, with true as its second argument, and
        /// listens for its OnSelection event until the dialog closes.
        /// </summary>
        private void xBtnSelectCustomer_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmManageCustomers(m_LanguageCode,true))
            {
                frm.OnSelection += frm_OnSelection;
                frm.ShowDialog();
                // Processes pending messages so any selection callbacks posted by the dialog can
                // run before the handler is removed.
                Application.DoEvents();
                // Unsubscribing before the using block disposes the dialog keeps it from holding a
                // reference to this form.
                frm.OnSelection -= frm_OnSelection;
            }
        }

        /// <summary>
        /// Receives the chosen customer and writes its id and "first last" name into the read-only
        /// boxes, marshalling to the UI thread when needed.
        /// </summary>
        private void xSetCustomerDetails(long customerID, string nic, string firstname, string lastname)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the same method on the UI thread with the four arguments and
                // returns at once.
                BeginInvoke(new dlg_OnSelect(xSetCustomerDetails), customerID, nic, firstname, lastname);
                return;
            }
            // A customer id of 42 shows as "42"; xAdd later parses this text back with
            // Convert.ToInt64.
            textBoxCustomerID.Text = customerID.ToString();
            textBoxName.Text = firstname + " " + lastname;
        }

        /// <summary>
        /// Adapter between the dialog's OnSelection event and xSetCustomerDetails.
        /// </summary>
        private void frm_OnSelection(long customerID, string nic, string firstname, string lastname)
        {
            xSetCustomerDetails(customerID, nic, firstname, lastname);
        }

        /// <summary>
        /// Closes the vehicles channel if one is still open when the form closes. The other
        /// channels have already been released during loading.
        /// </summary>
        private void FrmNewVehicleWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_VehiclesProxy != null)
            {
                ((ICommunicationObject)xVehiclesProxy).Close();
                m_VehiclesProxy = null;
            }

            GC.Collect();
        }

        /// <summary>
        /// The add action: calls the base handler, validates, then sends all field values in one
        /// NewVehicleTransaction call and polls until it completes.
        /// </summary>
        protected override void xAdd()
        {
            base.xAdd();

            try
            {
                if (xIsValidForm())
                {
                    // Combo values are sent as trimmed strings, model year as its year number
                    // only, and both dates converted to UTC. The current member id goes last,
                    // before the null callback and state.
                    var ar = xVehiclesProxy.BeginNewVehicleTransaction(Convert.ToInt64(textBoxCustomerID.Text.Trim()),
                        Convert.ToString(comboBoxGroups.SelectedValue).Trim(), Convert.ToString(comboBoxBranches.SelectedValue).Trim(),
                        Convert.ToString(comboBoxFinancers.SelectedValue).Trim(), Convert.ToString(comboBoxPackages.SelectedValue).Trim(),
                        textBoxRegNo.Text.Trim(), Convert.ToString(comboBoxBrands.SelectedValue).Trim(),
                        dateTimePickerModelYear.Value.Year, Convert.ToString(comboBoxColors.SelectedValue).Trim(),
                        dateTimePickerDOI.Value.ToUniversalTime(), dateTimePickerExD.Value.ToUniversalTime(),
                        textBoxEmgCell1.Text.Trim(), textBoxEmail.Text, Convert.ToString(comboBoxSMSGateways.SelectedValue),
                        Convert.ToString(comboBoxServiceStatus.SelectedValue).Trim(), checkBoxAutoSMS.Checked, checkBoxAutoEmail.Checked,
                        Convert.ToString(comboBoxTrackerType.SelectedValue).Trim(), textBoxIMEI.Text.Trim(),
                        Convert.ToString(comboBoxSIM.SelectedValue).Trim(), Convert.ToString(comboBoxCMDGateways.SelectedValue).Trim(),textBoxGprsTag.Text.Trim(),
                        Util.MemberProfile.MemberID,null,null);

                    xShowProcessing();

                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    xHideProcessing();
                    // The returned value decides the outcome; a value greater than 0 is treated as
                    // success.
                    var ret = xVehiclesProxy.EndNewVehicleTransaction(ar);

                    // On success the vehicles channel is closed and cleared before the
                    // confirmation box, and then the form is closed.
                    if (ret > 0)
                    {
                        if (m_VehiclesProxy != null)
                        {
                            ((ICommunicationObject)xVehiclesProxy).Close();
                            m_VehiclesProxy = null;
                        }

                        xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        Close();
                    }
                    else
                    {
                        // A non-positive result keeps the form open with the entered values, so
                        // the user can correct them and try again.
                        xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from parsing, the service call or End show the failure text with the
                // exception message and log the stack trace.
                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToSaveShortMsg, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}",DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
        }

        /// <summary>
        /// Shows a form as a non-modal child of this form's MDI parent, so it opens beside this
        /// form in the same container. It takes an object parameter to match
        /// dlg_SingleParamDelegate.
        /// </summary>
        private void xShowForm(object frm)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_SingleParamDelegate(xShowForm), frm);
                return;
            }

            // The cast throws if anything but a Form is passed; the callers here only pass
            // xFrmAddCustomer.
            var f = (Form)frm;
            f.MdiParent = MdiParent;
            f.Show();

            // Restores a minimized instance before bringing it to the front, because the same
            // cached form may be shown again.
            f.WindowState = FormWindowState.Normal;
            f.BringToFront();
        }

        /// <summary>
        /// Reports a form-loading failure in a message box and the log; if that reporting itself
        /// throws, it falls back to a plain message box.
        /// </summary>
        private void xShowFormLoadingException(Exception ex)
        {
            try
            {
                MessageBox.Show("Unable to load form. " + ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                    "Unable to load form.", ex.Message));
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Returns a single cached add-customer form, creating a new one when none exists or when
        /// the old one has been disposed, which WinForms does when a non-modal form is closed.
        /// </summary>
        private FrmAddCustomer xFrmAddCustomer
        {
            get
            {
                if (m_FrmAddCustomer == null)
                {
                    m_FrmAddCustomer = new FrmAddCustomer(m_LanguageCode);
                }
                else if (m_FrmAddCustomer.IsDisposed)
                {
                    m_FrmAddCustomer = new FrmAddCustomer(m_LanguageCode);
                }

                return m_FrmAddCustomer;
            }
        }

        /// <summary>
        /// Backing field for xFrmAddCustomer; null until the first request.
        /// </summary>
        private FrmAddCustomer m_FrmAddCustomer;

        /// <summary>
        /// Opens the add-customer form, but only for a profile that exists, has a non-null rights
        /// list and holds the "customers" right; otherwise it shows an access-denied warning.
        /// </summary>
        private void buttonNewCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile == null)
                {
                    MessageBox.Show(StandardMessages.YouAreNotAuthorized, @"Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (Util.MemberProfile.Rights == null)
                {
                    MessageBox.Show(StandardMessages.YouAreNotAuthorized, @"Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // HashRight is the profile's own rights check, called with the "customers" key.
                if (Util.MemberProfile.HashRight("customers"))
                {
                    try
                    {
                        // The form is created here by the property getter, but it is shown later
                        // through the posted xShowForm call.
                        BeginInvoke(new dlg_SingleParamDelegate(xShowForm), xFrmAddCustomer);
                    }
                    catch (Exception ex)
                    {
                        xShowFormLoadingException(ex);
                    }
                }
                else
                {
                    MessageBox.Show(StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Failures in the checks or in creating the form are reported in the status bar
                // and the log; no dialog is shown.
                xSetStatus("Failed to load new vehicle registration form. Make sure server is reachable.");
                Util.Log("Failed to load new vehicle registration form. Make sure server is reachable.", ex);
            }

            // Hides the processing indicator whichever branch ran above.
            xHideProcessing();
        }

        /// <summary>
        /// Reloads the available SIMs on demand, using the same steps and cleanup as the SIM step
        /// in xInitializeForm, so a SIM released elsewhere can be picked without reopening the
        /// form.
        /// </summary>
        private void buttonReloadSIMS_Click(object sender, EventArgs e)
        {
            try
            {
                var ar = SimsProxy.BeginGetAllAvailableSims(null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "SIMS list"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                xSetStatus("Ready.");
                var simsList = SimsProxy.EndGetAllAvailableSims(ar);
                // Rebinding replaces the list, so the previous SIM selection is not kept.
                comboBoxSIM.DataSource = simsList;
                comboBoxSIM.DisplayMember = "DisplayValue";
                comboBoxSIM.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "SIMS list"));
                Logger.Write(string.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "SIMS list"), ex.Message));
            }
            finally
            {
                if (m_SimsProxy != null)
                {
                    ((ICommunicationObject)m_SimsProxy).Faulted -= m_SimsProxy_Faulted;
                    ((ICommunicationObject)m_SimsProxy).Close();
                }
                m_SimsProxy = null;
            }
        }

        /// <summary>
        /// Disposing the components container also disposes the error provider and tooltip, which
        /// were created with it as their container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, places them in the table layout by column and row, loads their text
        /// and layout from the form's resources, and wires the click, Load and FormClosing
        /// handlers. The base panels are suspended and resumed here as well.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewVehicleWizard));
            tableLayoutPanel1 = new TableLayoutPanel();
            label4 = new Label();
            textBoxCustomerID = new TextBox();
            label5 = new Label();
            textBoxName = new TextBox();
            label7 = new Label();
            label8 = new Label();
            textBoxRegNo = new TextBox();
            label18 = new Label();
            comboBoxBranches = new ComboBox();
            label17 = new Label();
            comboBoxGroups = new ComboBox();
            label13 = new Label();
            comboBoxBrands = new ComboBox();
            label15 = new Label();
            comboBoxColors = new ComboBox();
            label20 = new Label();
            comboBoxPackages = new ComboBox();
            label19 = new Label();
            comboBoxFinancers = new ComboBox();
            label21 = new Label();
            comboBoxServiceStatus = new ComboBox();
            label14 = new Label();
            dateTimePickerModelYear = new DateTimePicker();
            label10 = new Label();
            dateTimePickerDOI = new DateTimePicker();
            label23 = new Label();
            dateTimePickerExD = new DateTimePicker();
            labelSmsGateway = new Label();
            comboBoxSMSGateways = new ComboBox();
            checkBoxAutoSMS = new CheckBox();
            textBoxEmgCell1 = new TextBox();
            label3 = new Label();
            textBoxIMEI = new TextBox();
            label6 = new Label();
            textBoxGprsTag = new TextBox();
            comboBoxCMDGateways = new ComboBox();
            label12 = new Label();
            label11 = new Label();
            comboBoxTrackerType = new ComboBox();
            label9 = new Label();
            comboBoxSIM = new ComboBox();
            checkBoxAutoEmail = new CheckBox();
            textBoxEmail = new TextBox();
            panel1 = new Panel();
            buttonNewCustomer = new Button();
            xBtnSelectCustomer = new Button();
            buttonReloadSIMS = new Button();
            xErrorProvider = new ErrorProvider(components);
            xToolTip = new ToolTip(components);
            xPnlBottom.SuspendLayout();
            xPnlFill.SuspendLayout();
            xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xPicBoxProcessing).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xErrorProvider).BeginInit();
            SuspendLayout();
            // 
            // xPnlBottom
            // 
            resources.ApplyResources(xPnlBottom, "xPnlBottom");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(xPnlTop, "xPnlTop");
            // 
            // xPnlFill
            // 
            xPnlFill.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(xPnlFill, "xPnlFill");
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(xLblFormTitle, "xLblFormTitle");
            // 
            // xBtnAdd
            // 
            resources.ApplyResources(xBtnAdd, "xBtnAdd");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // xBtnCancel
            // 
            resources.ApplyResources(xBtnCancel, "xBtnCancel");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(label4, 1, 1);
            tableLayoutPanel1.Controls.Add(textBoxCustomerID, 2, 1);
            tableLayoutPanel1.Controls.Add(label5, 3, 1);
            tableLayoutPanel1.Controls.Add(textBoxName, 4, 1);
            tableLayoutPanel1.Controls.Add(label7, 1, 0);
            tableLayoutPanel1.Controls.Add(label8, 1, 2);
            tableLayoutPanel1.Controls.Add(textBoxRegNo, 2, 2);
            tableLayoutPanel1.Controls.Add(label18, 3, 2);
            tableLayoutPanel1.Controls.Add(comboBoxBranches, 4, 2);
            tableLayoutPanel1.Controls.Add(label17, 5, 2);
            tableLayoutPanel1.Controls.Add(comboBoxGroups, 6, 2);
            tableLayoutPanel1.Controls.Add(label13, 1, 3);
            tableLayoutPanel1.Controls.Add(comboBoxBrands, 2, 3);
            tableLayoutPanel1.Controls.Add(label15, 3, 3);
            tableLayoutPanel1.Controls.Add(comboBoxColors, 4, 3);
            tableLayoutPanel1.Controls.Add(label20, 5, 3);
            tableLayoutPanel1.Controls.Add(comboBoxPackages, 6, 3);
            tableLayoutPanel1.Controls.Add(label19, 1, 4);
            tableLayoutPanel1.Controls.Add(comboBoxFinancers, 2, 4);
            tableLayoutPanel1.Controls.Add(label21, 3, 4);
            tableLayoutPanel1.Controls.Add(comboBoxServiceStatus, 4, 4);
            tableLayoutPanel1.Controls.Add(label14, 5, 4);
            tableLayoutPanel1.Controls.Add(dateTimePickerModelYear, 6, 4);
            tableLayoutPanel1.Controls.Add(label10, 1, 5);
            tableLayoutPanel1.Controls.Add(dateTimePickerDOI, 2, 5);
            tableLayoutPanel1.Controls.Add(label23, 3, 5);
            tableLayoutPanel1.Controls.Add(dateTimePickerExD, 4, 5);
            tableLayoutPanel1.Controls.Add(labelSmsGateway, 5, 5);
            tableLayoutPanel1.Controls.Add(comboBoxSMSGateways, 6, 5);
            tableLayoutPanel1.Controls.Add(checkBoxAutoSMS, 1, 6);
            tableLayoutPanel1.Controls.Add(textBoxEmgCell1, 2, 6);
            tableLayoutPanel1.Controls.Add(label3, 1, 7);
            tableLayoutPanel1.Controls.Add(textBoxIMEI, 2, 7);
            tableLayoutPanel1.Controls.Add(label6, 3, 7);
            tableLayoutPanel1.Controls.Add(textBoxGprsTag, 4, 7);
            tableLayoutPanel1.Controls.Add(comboBoxCMDGateways, 6, 8);
            tableLayoutPanel1.Controls.Add(label12, 5, 8);
            tableLayoutPanel1.Controls.Add(label11, 1, 8);
            tableLayoutPanel1.Controls.Add(comboBoxTrackerType, 2, 8);
            tableLayoutPanel1.Controls.Add(label9, 3, 8);
            tableLayoutPanel1.Controls.Add(comboBoxSIM, 4, 8);
            tableLayoutPanel1.Controls.Add(checkBoxAutoEmail, 3, 6);
            tableLayoutPanel1.Controls.Add(textBoxEmail, 4, 6);
            tableLayoutPanel1.Controls.Add(panel1, 6, 1);
            tableLayoutPanel1.Controls.Add(buttonReloadSIMS, 4, 9);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // textBoxCustomerID
            // 
            resources.ApplyResources(textBoxCustomerID, "textBoxCustomerID");
            textBoxCustomerID.BackColor = System.Drawing.Color.White;
            textBoxCustomerID.Name = "textBoxCustomerID";
            textBoxCustomerID.ReadOnly = true;
            xToolTip.SetToolTip(textBoxCustomerID, resources.GetString("textBoxCustomerID.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // textBoxName
            // 
            resources.ApplyResources(textBoxName, "textBoxName");
            textBoxName.BackColor = System.Drawing.Color.White;
            tableLayoutPanel1.SetColumnSpan(textBoxName, 2);
            textBoxName.Name = "textBoxName";
            textBoxName.ReadOnly = true;
            xToolTip.SetToolTip(textBoxName, resources.GetString("textBoxName.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            tableLayoutPanel1.SetColumnSpan(label7, 2);
            label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // textBoxRegNo
            // 
            resources.ApplyResources(textBoxRegNo, "textBoxRegNo");
            textBoxRegNo.Name = "textBoxRegNo";
            xToolTip.SetToolTip(textBoxRegNo, resources.GetString("textBoxRegNo.ToolTip"));
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // comboBoxBranches
            // 
            resources.ApplyResources(comboBoxBranches, "comboBoxBranches");
            comboBoxBranches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxBranches.FormattingEnabled = true;
            comboBoxBranches.Name = "comboBoxBranches";
            xToolTip.SetToolTip(comboBoxBranches, resources.GetString("comboBoxBranches.ToolTip"));
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // comboBoxGroups
            // 
            resources.ApplyResources(comboBoxGroups, "comboBoxGroups");
            comboBoxGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxGroups.FormattingEnabled = true;
            comboBoxGroups.Name = "comboBoxGroups";
            xToolTip.SetToolTip(comboBoxGroups, resources.GetString("comboBoxGroups.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // comboBoxBrands
            // 
            resources.ApplyResources(comboBoxBrands, "comboBoxBrands");
            comboBoxBrands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxBrands.FormattingEnabled = true;
            comboBoxBrands.Name = "comboBoxBrands";
            xToolTip.SetToolTip(comboBoxBrands, resources.GetString("comboBoxBrands.ToolTip"));
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // comboBoxColors
            // 
            resources.ApplyResources(comboBoxColors, "comboBoxColors");
            comboBoxColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxColors.FormattingEnabled = true;
            comboBoxColors.Name = "comboBoxColors";
            xToolTip.SetToolTip(comboBoxColors, resources.GetString("comboBoxColors.ToolTip"));
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // comboBoxPackages
            // 
            resources.ApplyResources(comboBoxPackages, "comboBoxPackages");
            comboBoxPackages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPackages.FormattingEnabled = true;
            comboBoxPackages.Name = "comboBoxPackages";
            xToolTip.SetToolTip(comboBoxPackages, resources.GetString("comboBoxPackages.ToolTip"));
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // comboBoxFinancers
            // 
            resources.ApplyResources(comboBoxFinancers, "comboBoxFinancers");
            comboBoxFinancers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFinancers.FormattingEnabled = true;
            comboBoxFinancers.Name = "comboBoxFinancers";
            xToolTip.SetToolTip(comboBoxFinancers, resources.GetString("comboBoxFinancers.ToolTip"));
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // comboBoxServiceStatus
            // 
            resources.ApplyResources(comboBoxServiceStatus, "comboBoxServiceStatus");
            comboBoxServiceStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxServiceStatus.FormattingEnabled = true;
            comboBoxServiceStatus.Name = "comboBoxServiceStatus";
            xToolTip.SetToolTip(comboBoxServiceStatus, resources.GetString("comboBoxServiceStatus.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // dateTimePickerModelYear
            // 
            resources.ApplyResources(dateTimePickerModelYear, "dateTimePickerModelYear");
            dateTimePickerModelYear.Format = DateTimePickerFormat.Custom;
            dateTimePickerModelYear.Name = "dateTimePickerModelYear";
            dateTimePickerModelYear.ShowUpDown = true;
            xToolTip.SetToolTip(dateTimePickerModelYear, resources.GetString("dateTimePickerModelYear.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // dateTimePickerDOI
            // 
            resources.ApplyResources(dateTimePickerDOI, "dateTimePickerDOI");
            dateTimePickerDOI.Format = DateTimePickerFormat.Custom;
            dateTimePickerDOI.Name = "dateTimePickerDOI";
            xToolTip.SetToolTip(dateTimePickerDOI, resources.GetString("dateTimePickerDOI.ToolTip"));
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // dateTimePickerExD
            // 
            resources.ApplyResources(dateTimePickerExD, "dateTimePickerExD");
            dateTimePickerExD.Format = DateTimePickerFormat.Custom;
            dateTimePickerExD.Name = "dateTimePickerExD";
            xToolTip.SetToolTip(dateTimePickerExD, resources.GetString("dateTimePickerExD.ToolTip"));
            // 
            // labelSmsGateway
            // 
            resources.ApplyResources(labelSmsGateway, "labelSmsGateway");
            labelSmsGateway.Name = "labelSmsGateway";
            // 
            // comboBoxSMSGateways
            // 
            resources.ApplyResources(comboBoxSMSGateways, "comboBoxSMSGateways");
            comboBoxSMSGateways.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxSMSGateways.FormattingEnabled = true;
            comboBoxSMSGateways.Name = "comboBoxSMSGateways";
            xToolTip.SetToolTip(comboBoxSMSGateways, resources.GetString("comboBoxSMSGateways.ToolTip"));
            // 
            // checkBoxAutoSMS
            // 
            resources.ApplyResources(checkBoxAutoSMS, "checkBoxAutoSMS");
            checkBoxAutoSMS.Name = "checkBoxAutoSMS";
            xToolTip.SetToolTip(checkBoxAutoSMS, resources.GetString("checkBoxAutoSMS.ToolTip"));
            checkBoxAutoSMS.UseVisualStyleBackColor = true;
            // 
            // textBoxEmgCell1
            // 
            resources.ApplyResources(textBoxEmgCell1, "textBoxEmgCell1");
            textBoxEmgCell1.Name = "textBoxEmgCell1";
            xToolTip.SetToolTip(textBoxEmgCell1, resources.GetString("textBoxEmgCell1.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // textBoxIMEI
            // 
            resources.ApplyResources(textBoxIMEI, "textBoxIMEI");
            textBoxIMEI.Name = "textBoxIMEI";
            xToolTip.SetToolTip(textBoxIMEI, resources.GetString("textBoxIMEI.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // textBoxGprsTag
            // 
            resources.ApplyResources(textBoxGprsTag, "textBoxGprsTag");
            textBoxGprsTag.Name = "textBoxGprsTag";
            xToolTip.SetToolTip(textBoxGprsTag, resources.GetString("textBoxGprsTag.ToolTip"));
            // 
            // comboBoxCMDGateways
            // 
            resources.ApplyResources(comboBoxCMDGateways, "comboBoxCMDGateways");
            comboBoxCMDGateways.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxCMDGateways.FormattingEnabled = true;
            comboBoxCMDGateways.Name = "comboBoxCMDGateways";
            xToolTip.SetToolTip(comboBoxCMDGateways, resources.GetString("comboBoxCMDGateways.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // comboBoxTrackerType
            // 
            resources.ApplyResources(comboBoxTrackerType, "comboBoxTrackerType");
            comboBoxTrackerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxTrackerType.FormattingEnabled = true;
            comboBoxTrackerType.Name = "comboBoxTrackerType";
            xToolTip.SetToolTip(comboBoxTrackerType, resources.GetString("comboBoxTrackerType.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // comboBoxSIM
            // 
            resources.ApplyResources(comboBoxSIM, "comboBoxSIM");
            comboBoxSIM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxSIM.FormattingEnabled = true;
            comboBoxSIM.Name = "comboBoxSIM";
            xToolTip.SetToolTip(comboBoxSIM, resources.GetString("comboBoxSIM.ToolTip"));
            // 
            // checkBoxAutoEmail
            // 
            resources.ApplyResources(checkBoxAutoEmail, "checkBoxAutoEmail");
            checkBoxAutoEmail.Name = "checkBoxAutoEmail";
            xToolTip.SetToolTip(checkBoxAutoEmail, resources.GetString("checkBoxAutoEmail.ToolTip"));
            checkBoxAutoEmail.UseVisualStyleBackColor = true;
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(textBoxEmail, "textBoxEmail");
            textBoxEmail.Name = "textBoxEmail";
            xToolTip.SetToolTip(textBoxEmail, resources.GetString("textBoxEmail.ToolTip"));
            // 
            // panel1
            // 
            panel1.Controls.Add(buttonNewCustomer);
            panel1.Controls.Add(xBtnSelectCustomer);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // buttonNewCustomer
            // 
            resources.ApplyResources(buttonNewCustomer, "buttonNewCustomer");
            buttonNewCustomer.Name = "buttonNewCustomer";
            xToolTip.SetToolTip(buttonNewCustomer, resources.GetString("buttonNewCustomer.ToolTip"));
            buttonNewCustomer.UseVisualStyleBackColor = true;
            buttonNewCustomer.Click += buttonNewCustomer_Click;
            // 
            // xBtnSelectCustomer
            // 
            resources.ApplyResources(xBtnSelectCustomer, "xBtnSelectCustomer");
            xBtnSelectCustomer.Name = "xBtnSelectCustomer";
            xToolTip.SetToolTip(xBtnSelectCustomer, resources.GetString("xBtnSelectCustomer.ToolTip"));
            xBtnSelectCustomer.UseVisualStyleBackColor = true;
            xBtnSelectCustomer.Click += xBtnSelectCustomer_Click;
            // 
            // buttonReloadSIMS
            // 
            resources.ApplyResources(buttonReloadSIMS, "buttonReloadSIMS");
            buttonReloadSIMS.Name = "buttonReloadSIMS";
            xToolTip.SetToolTip(buttonReloadSIMS, resources.GetString("buttonReloadSIMS.ToolTip"));
            buttonReloadSIMS.UseVisualStyleBackColor = true;
            buttonReloadSIMS.Click += buttonReloadSIMS_Click;
            // 
            // xErrorProvider
            // 
            xErrorProvider.ContainerControl = this;
            // 
            // FrmNewVehicleWizard
            // 
            resources.ApplyResources(this, "$this");
            Name = "FrmNewVehicleWizard";
            FormClosing += FrmNewVehicleWizard_FormClosing;
            Load += FrmNewVehicleWizard_Load;
            xPnlBottom.ResumeLayout(false);
            xPnlFill.ResumeLayout(false);
            xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xPicBoxProcessing).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xErrorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Container that owns xErrorProvider and xToolTip; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label4;
        /// <summary>
        /// Read-only; xSetCustomerDetails is the only code here that writes to it.
        /// </summary>
        private TextBox textBoxCustomerID;
        private Label label5;
        private TextBox textBoxName;
        private Button xBtnSelectCustomer;
        private Label label7;
        private Label label8;
        private TextBox textBoxRegNo;
        private Label label18;
        private ComboBox comboBoxBranches;
        private Label label17;
        private ComboBox comboBoxGroups;
        private Label label13;
        private ComboBox comboBoxBrands;
        private Label label15;
        private ComboBox comboBoxColors;
        private Label label20;
        private ComboBox comboBoxPackages;
        private Label label19;
        private ComboBox comboBoxFinancers;
        private Label label21;
        private ComboBox comboBoxServiceStatus;
        private Label label14;
        private DateTimePicker dateTimePickerModelYear;
        private Label label10;
        private DateTimePicker dateTimePickerDOI;
        private Label label23;
        private DateTimePicker dateTimePickerExD;
        private Label labelSmsGateway;
        /// <summary>
        /// Bound to the gateways list in the first gateways step; its value is sent to xAdd without
        /// being validated.
        /// </summary>
        private ComboBox comboBoxSMSGateways;
        private TextBox textBoxEmgCell1;
        private CheckBox checkBoxAutoSMS;
        private CheckBox checkBoxAutoEmail;
        private TextBox textBoxEmail;
        private Label label3;
        private TextBox textBoxIMEI;
        private Label label6;
        private TextBox textBoxGprsTag;
        private Label label9;
        private ComboBox comboBoxSIM;
        private Label label11;
        private ComboBox comboBoxTrackerType;
        private Label label12;
        /// <summary>
        /// Bound to a second gateways list fetched in the final loading step.
        /// </summary>
        private ComboBox comboBoxCMDGateways;
        /// <summary>
        /// Shows the per-field messages set in xIsValidForm; an empty message clears the icon.
        /// </summary>
        private ErrorProvider xErrorProvider;
        /// <summary>
        /// Hover texts come from resources in InitializeComponent, and from xSetToolTips when that
        /// method is called.
        /// </summary>
        private ToolTip xToolTip;
        private Panel panel1;
        private Button buttonNewCustomer;
        private Button buttonReloadSIMS;
    }
}
