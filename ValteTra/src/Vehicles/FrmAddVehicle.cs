/*
 * A Windows Forms dialog that collects a new vehicle's customer, registration, lookup and alert
 * details and sends them to a vehicles service in one register call. On load it queues tooltip
 * setup and then xInitializeForm, which fills eight drop-downs one after another from separate
 * service channels. Each channel is opened lazily through its x-prefixed property, polled until
 * its asynchronous call completes, and released in a finally block. The customer fields are filled
 * only through a selection dialog, and the SMS and email alert settings come from FrmAlerts and
 * are held in four fields until xAdd sends them. xAdd runs xIsValidForm first, registers the
 * vehicle, and closes the form when the service returns a positive result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TFControlsLibrary.Util;
using DaldaTra.MembersManagement;
using DaldaTra.VehiclesManagement.Colors;
using DaldaTra.VehiclesManagement.Financers;
using DaldaTra.VehiclesManagement.Packages;
using DaldaTra.VehiclesManagement.ServiceStatus;
using DaldaTra.VehiclesManagement.VehicleBrands;
using DaldaTra.VehiclesManagement.Vehicles;
using DaldaTra.GsmSerialGateways;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ValteTra.Forms.Vehicles
{
    /// <summary>
    /// Derives from FrmAddStyle1 and overrides its xAdd, so the inherited add action validates the
    /// form and registers a vehicle.
    /// </summary>
    public class FrmAddVehicle : TFControlsLibrary.ParentForms.FrmAddStyle1
    {
        /// <summary>
        /// One channel field per service. Each stays null until its x-prefixed property creates it,
        /// and is set back to null after a fault or after the code that used it closes it, so the
        /// next read opens a new channel.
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
        /// <summary>
        /// Alert settings edited through FrmAlerts. m_Alerts, m_MaintenanceThreshold and
        /// m_NextMaintenanceAlert come from the SMS alerts dialog, and m_EmailAlerts from the email
        /// one. All four start empty or zero and are passed as they stand to BeginRegisterVehicle.
        /// </summary>
        private string m_Alerts = string.Empty;
        private string m_EmailAlerts = string.Empty;
        private long m_MaintenanceThreshold;
        private long m_NextMaintenanceAlert;
        /// <summary>
        /// Throws before InitializeComponent when no member profile is set, so no controls are
        /// built without a profile. Later code reads MemberProfile's MemberID, Roles and BranchID
        /// without checking the profile again.
        /// </summary>
        public FrmAddVehicle(string lang) : base(lang)
        {
            if (Util.MemberProfile == null) { throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized); }
            InitializeComponent();
        }

        /// <summary>
        /// Lazily opens a vehicles channel from the shared factory and hooks its Faulted event.
        /// Repeated reads return the same channel until the field is cleared.
        /// </summary>
        private IVehiclesAsync xVehiclesProxy
        {
            get
            {
                if (m_VehiclesProxy == null)
                {
                    m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                    ((System.ServiceModel.Channels.IChannel)m_VehiclesProxy).Faulted += new EventHandler(m_VehiclesProxy_Faulted);
                }
                return m_VehiclesProxy;
            }
        }
        /// <summary>
        /// A faulted WCF channel can no longer be used or closed normally, so it is aborted and the
        /// field cleared; the next xVehiclesProxy read then creates a fresh channel.
        /// </summary>
        private void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.Channels.IChannel)sender).Abort();
            m_VehiclesProxy = null;
        }

        /// <summary>
        /// Same lazy pattern for the member groups service, used once by xInitializeForm to fill
        /// the groups list.
        /// </summary>
        private IMemberGroupsAsync xMemberGroups
        {
            get
            {
                if (m_MemberGroups == null)
                {
                    m_MemberGroups = Util.GroupsFactory.CreateChannel();
                    ((System.ServiceModel.Channels.IChannel)m_MemberGroups).Faulted += new EventHandler(m_MemberGroups_Faulted);
                }
                return m_MemberGroups;
            }
        }
        private void m_MemberGroups_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.Channels.IChannel)sender).Abort();
            m_MemberGroups = null;
        }

        /// <summary>
        /// Same lazy pattern for the business branches service, whose list also drives the
        /// administrator branch lock in xInitializeForm.
        /// </summary>
        private IBusinessBranchesAsync xBusinessBranches
        {
            get
            {
                if (m_BusinessBranches == null)
                {
                    m_BusinessBranches = Util.BusinessBranchesFactory.CreateChannel();
                    ((System.ServiceModel.Channels.IChannel)m_BusinessBranches).Faulted += new EventHandler(m_BusinessBranches_Faulted);
                }
                return m_BusinessBranches;
            }
        }
        private void m_BusinessBranches_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.Channels.IChannel)sender).Abort();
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
                    ((System.ServiceModel.Channels.IChannel)m_Financers).Faulted += new EventHandler(m_Financers_Faulted);
                }
                return m_Financers;
            }
        }
        private void m_Financers_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.Channels.IChannel)sender).Abort();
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
                    ((System.ServiceModel.Channels.IChannel)m_Packages).Faulted += new EventHandler(m_Packages_Faulted);
                }
                return m_Packages;
            }
        }
        private void m_Packages_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.Channels.IChannel)sender).Abort();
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
                    ((System.ServiceModel.Channels.IChannel)m_VehicleBrands).Faulted += new EventHandler(m_VehicleBrands_Faulted);
                }
                return m_VehicleBrands;
            }
        }
        private void m_VehicleBrands_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.Channels.IChannel)sender).Abort();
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
                    ((System.ServiceModel.Channels.IChannel)m_Colors).Faulted += new EventHandler(m_Colors_Faulted);
                }
                return m_Colors;
            }
        }
        private void m_Colors_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.Channels.IChannel)sender).Abort();
            m_Colors = null;
        }

        /// <summary>
        /// Same lazy pattern for the service statuses service.
        /// </summary>
        private IServiceStatusAsync xServiceStatus
        {
            get
            {
                if (m_ServiceStatus == null)
                {
                    m_ServiceStatus = Util.ServiceStatusFactory.CreateChannel();
                    ((System.ServiceModel.Channels.IChannel)m_ServiceStatus).Faulted += new EventHandler(m_ServiceStatus_Faulted);
                }
                return m_ServiceStatus;
            }
        }
        private void m_ServiceStatus_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.Channels.IChannel)sender).Abort();
            m_ServiceStatus = null;
        }

        /// <summary>
        /// Same lazy pattern for the GSM serial gateways service, whose list is filtered by the
        /// current member.
        /// </summary>
        private IGsmSerialGatewaysAsync xGsmSerialGateways
        {
            get
            {

                if (m_GsmSerialGateways == null)
                {
                    m_GsmSerialGateways = Util.GsmSerialGatewaysFactory.CreateChannel();
                    ((System.ServiceModel.Channels.IChannel)m_GsmSerialGateways).Faulted += new EventHandler(m_GsmSerialGateways_Faulted);
                }
                return m_GsmSerialGateways;
            }
        }
        /// <summary>
        /// Acts on the field rather than on the sender, and detaches itself before aborting. This
        /// matches the teardown that the gateways finally block in xInitializeForm performs.
        /// </summary>
        private void m_GsmSerialGateways_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.Channels.IChannel)m_GsmSerialGateways).Faulted -= new EventHandler(m_GsmSerialGateways_Faulted);
            ((System.ServiceModel.Channels.IChannel)m_GsmSerialGateways).Abort();
            m_GsmSerialGateways = null;
        }

        /// <summary>
        /// Runs only on the UI thread: a call from another thread is re-posted with BeginInvoke and
        /// returns at once. It sets the date pickers, then loads each lookup list in its own try
        /// block. If one service fails, that failure is logged and its combo box stays unbound,
        /// while the later lists still load.
        /// </summary>
        private void xInitializeForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.xInitializeForm));
            }
            else
            {
                // Installation date defaults to today at midnight, and expiry to the same midnight
                // one year later. For day D of month M in year Y, DOI becomes D/M/Y 00:00 and ExD
                // becomes D/M/(Y+1) 00:00.
                dateTimePickerDOI.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                dateTimePickerExD.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).AddYears(1);

                try
                {
                    // Begins the call before showing progress, then polls IsCompleted every 5 ms
                    // while DoEvents keeps the form painting and handling input; every list below
                    // repeats this pattern. EndGetBrandsList rethrows any service error, which
                    // lands in the catch.
                    IAsyncResult asyncResult = this.xVehicleBrands.BeginGetBrandsList(true, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, ("vehicle brands")));
                    xShowProcessing();
                    while (!asyncResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    // Binding the ClsListObject array shows each item's DisplayValue and makes
                    // SelectedValue return its Key, which is what xIsValidForm and xAdd read.
                    comboBoxBrands.DataSource = (DaldaTra.ClsListObject[])xVehicleBrands.EndGetBrandsList(asyncResult);
                    comboBoxBrands.DisplayMember = "DisplayValue";
                    comboBoxBrands.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, ("vehicle brands")));
                    // Logs the timestamp, the long failure text and the exception message, while
                    // the status bar gets only the short message.
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, ("vehicle brands")), ex.Message));
                }
                finally
                {
                    // Closing and clearing the field means any later brand request would open a
                    // new channel. The null check covers the case where the Faulted handler has
                    // already cleared the field.
                    if (m_VehicleBrands != null) { ((System.ServiceModel.Channels.IChannel)m_VehicleBrands).Close(); }
                    m_VehicleBrands = null;
                }
                try
                {
                    IAsyncResult asyncResult = this.xColors.BeginGetColorsList(true, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, ("colors")));
                    xShowProcessing();
                    while (!asyncResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxColors.DataSource = (DaldaTra.ClsListObject[])xColors.EndGetColorsList(asyncResult);
                    comboBoxColors.DisplayMember = "DisplayValue";
                    comboBoxColors.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, ("colors")));
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "colors"), ex.Message));
                }
                finally
                {
                    if (m_Colors != null) { ((System.ServiceModel.Channels.IChannel)m_Colors).Close(); }
                    m_Colors = null;
                }
                //groups
                try
                {
                    // Groups are fetched for the current member, with "NA" and "Select Group" as
                    // extra arguments. xIsValidForm rejects a selected key of "NA", so an item
                    // with that key blocks saving.
                    IAsyncResult asyncResult = this.xMemberGroups.BeginGetGroupsListByMember(Util.MemberProfile.MemberID, "NA", "Select Group", null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, ("groups")));
                    xShowProcessing();
                    while (!asyncResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    DaldaTra.ClsListObject[] tmpGroups = (DaldaTra.ClsListObject[])xMemberGroups.EndGetGroupsListByMember(asyncResult);
                    comboBoxGroups.DataSource = tmpGroups;
                    comboBoxGroups.DisplayMember = "DisplayValue";
                    comboBoxGroups.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, ("groups")));
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, ("groups")), ex.Message));
                }
                finally
                {
                    ((System.ServiceModel.Channels.IChannel)xMemberGroups).Close();
                    m_MemberGroups = null;
                }
                //Packages
                try
                {
                    IAsyncResult asyncResult = this.xPackages.BeginGetPackagesList(true, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, ("packages")));
                    xShowProcessing();
                    while (!asyncResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxPackages.DataSource = (DaldaTra.ClsListObject[])xPackages.EndGetPackagesList(asyncResult);
                    comboBoxPackages.DisplayMember = "DisplayValue";
                    comboBoxPackages.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, ("packages")));
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, ("packages")), ex.Message));
                }
                finally
                {
                    ((System.ServiceModel.Channels.IChannel)xPackages).Close();
                    m_Packages = null;
                }
                //branches
                try
                {
                    // The branch list is loaded for every user; the role check below then decides
                    // whether the selection may be changed.
                    IAsyncResult asyncResult = this.xBusinessBranches.BeginGetBusinessBranchesList(true, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, ("branches")));
                    xShowProcessing();
                    while (!asyncResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxBranches.DataSource = (DaldaTra.ClsListObject[])xBusinessBranches.EndGetBusinessBranchesList(asyncResult);
                    comboBoxBranches.DisplayMember = "DisplayValue";
                    comboBoxBranches.ValueMember = "Key";

                    // Scans every role case-insensitively, so roles {"Operator", "administrator"}
                    // set isAdmin to true. A null or empty role list leaves isAdmin false.
                    bool isAdmin = false;
                    if (Util.MemberProfile.Roles != null && Util.MemberProfile.Roles.Length > 0)
                    {
                        foreach (string role in Util.MemberProfile.Roles)
                        {
                            if (role.Equals("Administrator", System.StringComparison.OrdinalIgnoreCase))
                            {
                                isAdmin = true;
                            }
                        }
                    }

                    // Non-administrators get the combo box set to their own branch and disabled,
                    // so the branch sent to RegisterVehicle is fixed to the profile's BranchID.
                    // This runs only when the branch list loaded, because a failure jumps straight
                    // to the catch.
                    if (!isAdmin)
                    {
                        comboBoxBranches.SelectedValue = Util.MemberProfile.BranchID;
                        comboBoxBranches.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, ("branches")));
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, ("branches")), ex.Message));
                }
                finally
                {
                    ((System.ServiceModel.Channels.IChannel)xBusinessBranches).Close();
                    m_BusinessBranches = null;
                }
                //Financers
                try
                {
                    IAsyncResult asyncResult = this.xFinancers.BeginGetFinancersList(true, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, ("financers")));
                    xShowProcessing();
                    while (!asyncResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxFinancers.DataSource = (DaldaTra.ClsListObject[])xFinancers.EndGetFinancersList(asyncResult);
                    comboBoxFinancers.DisplayMember = "DisplayValue";
                    comboBoxFinancers.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, ("financers")));
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, ("financers")), ex.Message));
                }
                finally
                {
                    ((System.ServiceModel.Channels.IChannel)xFinancers).Close();
                    m_Financers = null;
                }
                //service statuses
                try
                {
                    // Service statuses fill the last list that xIsValidForm checks against the
                    // "NA" key.
                    IAsyncResult asyncResult = this.xServiceStatus.BeginGetServiceStatusesList(true, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, ("service statuses")));
                    xShowProcessing();
                    while (!asyncResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxServiceStatus.DataSource = (DaldaTra.ClsListObject[])xServiceStatus.EndGetServiceStatusesList(asyncResult);
                    comboBoxServiceStatus.DisplayMember = "DisplayValue";
                    comboBoxServiceStatus.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, ("service statuses")));
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, ("service statuses")), ex.Message));
                }
                finally
                {
                    ((System.ServiceModel.Channels.IChannel)xServiceStatus).Close();
                    m_ServiceStatus = null;
                }

                try
                {
                    // Gateways are listed for the current member. xIsValidForm has no check for
                    // this combo box, so an empty gateway selection still passes and reaches xAdd
                    // as an empty string through Convert.ToString.
                    IAsyncResult asyncResult = this.xGsmSerialGateways.BeginGetGsmSerialGatewaysListByMember(true, Util.MemberProfile.MemberID, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, ("serial gateways")));
                    xShowProcessing();
                    while (!asyncResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxGateways.DataSource = (DaldaTra.ClsListObject[])xGsmSerialGateways.EndGetGsmSerialGatewaysListByMember(asyncResult);
                    comboBoxGateways.DisplayMember = "DisplayValue";
                    comboBoxGateways.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, ("serial gateways")));
                    Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, ("serial gateways")), ex.Message));
                }
                finally
                {
                    // Detaches the fault handler and aborts instead of closing, the same teardown
                    // as m_GsmSerialGateways_Faulted.
                    if (m_GsmSerialGateways != null)
                    {
                        ((System.ServiceModel.Channels.IChannel)m_GsmSerialGateways).Faulted -= new EventHandler(m_GsmSerialGateways_Faulted);
                        ((System.ServiceModel.Channels.IChannel)m_GsmSerialGateways).Abort();
                    }
                    m_GsmSerialGateways = null;
                }

                // Set after all eight loads, including failed ones, so a failure message from a
                // catch above is replaced here; the log keeps the details.
                xSetStatus("Ready.");
            }
        }

        /// <summary>
        /// Tooltips for the form's fields. FrmAddVehicle_Load posts this ahead of xInitializeForm,
        /// so the tooltips are in place before the lists start loading.
        /// </summary>
        private void xSetToolTips()
        {
            xToolTip.SetToolTip(textBoxCustomerID, "System generated customer ID.");
            xToolTip.SetToolTip(textBoxNIC, "Customer national ID number.");
            xToolTip.SetToolTip(textBoxName, "Customer name.");
            xToolTip.SetToolTip(textBoxRegNo, "Vehicle registration number.");
            xToolTip.SetToolTip(textBoxAccountID, "Vehicle account id.");
            xToolTip.SetToolTip(dateTimePickerDOI, "Date of installation.");
            xToolTip.SetToolTip(textBoxEngineNo, "Engine number.");
            xToolTip.SetToolTip(textBoxChasisNo, "Chasis number.");
            xToolTip.SetToolTip(dateTimePickerModelYear, "Model year.");
            xToolTip.SetToolTip(textBoxDriver, "Driver name.");
            xToolTip.SetToolTip(comboBoxBrands, "Vehicle brand.");
            xToolTip.SetToolTip(comboBoxColors, "Vehicle color.");
            xToolTip.SetToolTip(comboBoxGroups, "Vehicle group.");
            xToolTip.SetToolTip(comboBoxPackages, "Vehicle package.");
            xToolTip.SetToolTip(comboBoxBranches, "Vehicle branch.");
            xToolTip.SetToolTip(comboBoxFinancers, "Vehicle financer.");
            xToolTip.SetToolTip(comboBoxServiceStatus, "Service status.");
            xToolTip.SetToolTip(textBoxComments, "Comments.");
            xToolTip.SetToolTip(textBoxPincode, "PIN code for customer enquiry.");
            xToolTip.SetToolTip(textBoxEmgCode, "Emergency PIN code for customer enquiry.");
            xToolTip.SetToolTip(textBoxEmgPhone1, "Phone number 1.");
            xToolTip.SetToolTip(textBoxEmgPhone2, "Phone number 2.");
            xToolTip.SetToolTip(textBoxEmgCell1, "Cell number 1.");
            xToolTip.SetToolTip(textBoxEmgCell2, "Cell number 2.");
        }

        /// <summary>
        /// Checks every rule instead of stopping at the first failure. Each check sets or clears an
        /// ErrorProvider message on its control, so all problems show at once, and l_result ends
        /// false if any rule fails. An unexpected exception shows a generic error box, is logged,
        /// and returns whatever l_result held at that point.
        /// </summary>
        private bool xIsValidForm()
        {
            bool l_result = true;
            try
            {
                // The customer ID box is read-only, so it is non-empty only after a customer was
                // picked through xBtnSelectCustomer_Click.
                if (textBoxCustomerID.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxCustomerID, "Select customer id.");
                    l_result = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxCustomerID, "");
                }

                if (textBoxRegNo.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxRegNo, "Enter registration number.");
                    l_result = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxRegNo, "");
                }

                // Convert.ToString turns a null SelectedValue into an empty string, so an unbound
                // or unselected combo box fails here just like an "NA" key. Because of ToUpper,
                // "na" fails too. The same test is applied to branches, packages, service status,
                // brands, colors and financers below.
                if (System.Convert.ToString(comboBoxGroups.SelectedValue).ToUpper().Equals("NA") || System.Convert.ToString(comboBoxGroups.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxGroups, "Select a group to proceed.");
                    l_result = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxGroups, "");
                }

                if (System.Convert.ToString(comboBoxBranches.SelectedValue).ToUpper().Equals("NA") || System.Convert.ToString(comboBoxBranches.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxBranches, "Select a branch to proceed.");
                    l_result = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxBranches, "");
                }

                if (System.Convert.ToString(comboBoxPackages.SelectedValue).ToUpper().Equals("NA") || System.Convert.ToString(comboBoxPackages.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxPackages, "Set service package to proceed.");
                    l_result = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxPackages, "");
                }

                if (System.Convert.ToString(comboBoxServiceStatus.SelectedValue).ToUpper().Equals("NA") || System.Convert.ToString(comboBoxServiceStatus.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxServiceStatus, "Set service status to proceed.");
                    l_result = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxServiceStatus, "");
                }

                if (System.Convert.ToString(comboBoxBrands.SelectedValue).ToUpper().Equals("NA") || System.Convert.ToString(comboBoxBrands.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxBrands, "Select a brand to proceed.");
                    l_result = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxBrands, "");
                }

                if (System.Convert.ToString(comboBoxColors.SelectedValue).ToUpper().Equals("NA") || System.Convert.ToString(comboBoxColors.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxColors, "Select a color to proceed.");
                    l_result = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxColors, "");
                }

                if (System.Convert.ToString(comboBoxFinancers.SelectedValue).ToUpper().Equals("NA") || System.Convert.ToString(comboBoxFinancers.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxFinancers, "Select a financer to proceed.");
                    l_result = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxFinancers, "");
                }

                // Optional field: checked only when something is typed, and IsValidPhone decides
                // whether the format is accepted.
                if (textBoxEmgPhone1.Text.Trim().Length > 0)
                {
                    if (TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxEmgPhone1.Text) == false)
                    {
                        xErrorProvider.SetError(textBoxEmgPhone1, "Enter valid phone number here.");
                        l_result = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(textBoxEmgPhone1, "");
                    }
                }

                if (textBoxEmgPhone2.Text.Trim().Length > 0)
                {
                    if (TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxEmgPhone2.Text) == false)
                    {
                        xErrorProvider.SetError(textBoxEmgPhone2, "Enter valid phone number here.");
                        l_result = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(textBoxEmgPhone2, "");
                    }
                }
                else
                {
                    xErrorProvider.SetError(textBoxEmgPhone2, "");
                }

                // Ticking auto SMS makes the first cell number mandatory. The check then runs even
                // when the box is empty, and the result depends on what IsValidPhone returns for
                // that text.
                if (checkBoxAutoSMS.Checked || (textBoxEmgCell1.Text.Trim().Length > 0))
                {
                    if (TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxEmgCell1.Text) == false)
                    {
                        xErrorProvider.SetError(textBoxEmgCell1, "Enter valid cell number here.");
                        l_result = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(textBoxEmgCell1, "");
                    }
                }

                // The second cell number is optional; an empty box clears any earlier error.
                if (textBoxEmgCell2.Text.Trim().Length > 0)
                {
                    if (TFCommonLibrary.Validators.InputValidator.IsValidPhone(textBoxEmgCell2.Text) == false)
                    {
                        xErrorProvider.SetError(textBoxEmgCell2, "Enter valid cell number here.");
                        l_result = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(textBoxEmgCell2, "");
                    }
                }
                else
                {
                    xErrorProvider.SetError(textBoxEmgCell2, "");
                }

                // The same rule for email: if auto email is on or any text is typed, the address
                // must pass IsValidEmail. Otherwise any earlier error is cleared.
                if (checkBoxAutoEmail.Checked || (textBoxEmail.Text.Trim().Length > 0))
                {
                    if (TFCommonLibrary.Validators.InputValidator.IsValidEmail(textBoxEmail.Text) == false)
                    {
                        xErrorProvider.SetError(textBoxEmail, "Enter valid email address.");
                        l_result = false;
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
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(TFControlsLibrary.Util.StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now, TFControlsLibrary.Util.StandardMessages.ErrorOccured, ex.Message));
            }
            return l_result;
        }
        /// <summary>
        /// Expose the alert settings the form currently holds, as last copied back from the alert
        /// dialogs.
        /// </summary>
        public string Alerts { get { return m_Alerts; } }
        public string EmailAlerts { get { return m_EmailAlerts; } }
        public long MaintenanceThreshold { get { return m_MaintenanceThreshold; } }
        public long NextMaintenanceAlert { get { return m_NextMaintenanceAlert; } }
        /// <summary>
        /// Calls the base xAdd first, then validates. When the form is invalid nothing is sent, and
        /// the ErrorProvider marks show what to fix. A valid form becomes one BeginRegisterVehicle
        /// call, awaited with the same DoEvents polling as the lookups.
        /// </summary>
        protected override void xAdd()
        {
            base.xAdd();
            try
            {
                if (xIsValidForm())
                {
                    // Convert.ToInt64 parses the customer ID set by xSetCustomerDetails. Combo
                    // values are sent as their Key strings, the model year as the picker's year
                    // only, and both dates converted to UTC. Email and the gateway key are not
                    // trimmed, two arguments are empty strings, and the final two nulls are the
                    // callback and state of the async pattern.
                    IAsyncResult asyncResult = this.xVehiclesProxy.BeginRegisterVehicle(System.Convert.ToInt64(textBoxCustomerID.Text.Trim()),
                                                                           textBoxAccountID.Text.Trim(),
                                                                           System.Convert.ToString(comboBoxGroups.SelectedValue).Trim(),
                                                                           System.Convert.ToString(comboBoxBranches.SelectedValue).Trim(),
                                                                           System.Convert.ToString(comboBoxFinancers.SelectedValue).Trim(),
                                                                           System.Convert.ToString(comboBoxPackages.SelectedValue).Trim(),
                                                                           textBoxRegNo.Text.Trim(),
                                                                           textBoxEngineNo.Text.Trim(),
                                                                           textBoxChasisNo.Text.Trim(),
                                                                           System.Convert.ToString(comboBoxBrands.SelectedValue).Trim(),
                                                                           dateTimePickerModelYear.Value.Year,
                                                                           System.Convert.ToString(comboBoxColors.SelectedValue).Trim(),
                                                                           textBoxPincode.Text.Trim(),
                                                                           dateTimePickerDOI.Value.ToUniversalTime(),
                                                                           dateTimePickerExD.Value.ToUniversalTime(),
                                                                           textBoxEmgCode.Text.Trim(),
                                                                           textBoxEmgPhone1.Text.Trim(),
                                                                           textBoxEmgPhone2.Text.Trim(),
                                                                           textBoxEmgCell1.Text.Trim(),
                                                                           textBoxEmgCell2.Text.Trim(),
                                                                           textBoxEmail.Text,
                                                                           System.Convert.ToString(comboBoxGateways.SelectedValue),
                                                                           "",
                                                                           textBoxDriver.Text.Trim(),
                                                                           textBoxComments.Text.Trim(),
                                                                           System.Convert.ToString(comboBoxServiceStatus.SelectedValue).Trim(),
                                                                           "",
                                                                           checkBoxAutoSMS.Checked,
                                                                           m_Alerts,
                                                                           checkBoxAutoEmail.Checked, m_EmailAlerts, m_MaintenanceThreshold, m_NextMaintenanceAlert,
                                                                           Util.MemberProfile.MemberID, null, null);
                    xShowProcessing();
                    while (!asyncResult.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();

                    // A positive return counts as success: the channel is closed, the user is
                    // told, and the form closes. Zero or a negative value leaves the form open
                    // with its data, ready for another try.
                    if (xVehiclesProxy.EndRegisterVehicle(asyncResult) > 0)
                    {
                        if (m_VehiclesProxy != null) { ((System.ServiceModel.Channels.IChannel)m_VehiclesProxy).Close(); m_VehiclesProxy = null; }
                        xSetStatus(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully);
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        this.Close();
                    }
                    else
                    {
                        xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches parse errors and service faults rethrown by EndRegisterVehicle. The
                // message box shows the exception text, while the log records the stack trace.
                xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                System.Windows.Forms.MessageBox.Show(string.Format("{0} {1}", TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
        }

        /// <summary>
        /// Opens the customer manager as a modal picker, and its OnSelection event feeds the chosen
        /// customer into this form. The handler is removed after the dialog closes, before the
        /// picker is disposed.
        /// </summary>
        private void xBtnSelectCustomer_Click(object sender, EventArgs e)
        {
            using (ValteTra.Forms.Customers.FrmManageCustomers frm = new ValteTra.Forms.Customers.FrmManageCustomers(this.m_LanguageCode, true))
            {
                frm.OnSelection += new ValteTra.Forms.Customers.dlg_OnSelect(this.frm_OnSelection);
                frm.ShowDialog();
                System.Windows.Forms.Application.DoEvents();
                frm.OnSelection -= new ValteTra.Forms.Customers.dlg_OnSelect(this.frm_OnSelection);
            }
        }
        /// <summary>
        /// Marshals to the UI thread when called from another thread. Fills the ID and NIC, and
        /// builds the name by joining first and last name with one space, so "A" and "B" give "A
        /// B".
        /// </summary>
        private void xSetCustomerDetails(long customerID, string nic, string firstname, string lastname)
        {
            if (this.InvokeRequired) { this.BeginInvoke(new ValteTra.Forms.Customers.dlg_OnSelect(this.xSetCustomerDetails), new object[] { customerID, nic, firstname, lastname }); ; }
            else
            {
                textBoxCustomerID.Text = System.Convert.ToString(customerID);
                textBoxNIC.Text = nic;
                textBoxName.Text = firstname + " " + lastname;
            }
        }
        /// <summary>
        /// Forwards a picker selection to xSetCustomerDetails, which handles any thread change.
        /// </summary>
        private void frm_OnSelection(long customerID, string nic, string firstname, string lastname)
        {
            xSetCustomerDetails(customerID, nic, firstname, lastname);
        }

        /// <summary>
        /// BeginInvoke posts both calls to run in order after Load returns, so the form can appear
        /// before the blocking lookup loads start.
        /// </summary>
        private void FrmAddVehicle_Load(object sender, EventArgs e)
        {
            xSetStatus("Initializing ...");
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.xSetToolTips));
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.xInitializeForm));
        }

        /// <summary>
        /// Closes the vehicles channel only if one is still open. Only a successful save or a fault
        /// clears the field, so the channel is still open after an unsuccessful save.
        /// </summary>
        private void FrmAddVehicle_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_VehiclesProxy != null) { ((System.ServiceModel.Channels.IChannel)xVehiclesProxy).Close(); m_VehiclesProxy = null; }
            GC.Collect();
        }

        /// <summary>
        /// Passes the current SMS alert settings into FrmAlerts and copies all three back after the
        /// dialog closes, whatever button closed it. The values therefore carry over between
        /// openings and are sent by xAdd.
        /// </summary>
        private void buttonAlerts_Click(object sender, EventArgs e)
        {
            using (FrmAlerts alertFrm = new FrmAlerts(m_Alerts, m_MaintenanceThreshold, m_NextMaintenanceAlert))
            {
                alertFrm.ShowDialog(this);
                Application.DoEvents();
                m_Alerts = alertFrm.Alerts;
                m_MaintenanceThreshold = alertFrm.MaintenanceThreshold;
                m_NextMaintenanceAlert = alertFrm.NextMaintenanceAlert;
            }
        }

        /// <summary>
        /// Reuses FrmAlerts for email alerts with the maintenance fields disabled and given zero
        /// values. Only the alert text is copied back, so the maintenance values from
        /// buttonAlerts_Click stay as they were.
        /// </summary>
        private void buttonAutoEmail_Click(object sender, EventArgs e)
        {
            using (FrmAlerts alertFrm = new FrmAlerts(m_EmailAlerts, 0, 0))
            {
                alertFrm.EnableMaintenaceDetail = false;
                alertFrm.ShowDialog(this);
                Application.DoEvents();
                m_EmailAlerts = alertFrm.Alerts;
            }
        }

        /// <summary>
        /// Holds the ToolTip and ErrorProvider created in InitializeComponent, so both are disposed
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container first, then lets the base form release the rest.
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
        /// Builds and lays out the controls from resources, and wires up the Load, FormClosing and
        /// button click handlers. Every lookup combo box uses DropDownList, so only bound values
        /// can be chosen. The customer ID, NIC and name boxes are read-only, so they change only
        /// through the customer picker. The alert buttons, the email and first cell boxes, and both
        /// auto checkboxes sit in small panels inside the table layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddVehicle));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.buttonAutoEmail = new System.Windows.Forms.Button();
            this.checkBoxAutoEmail = new System.Windows.Forms.CheckBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.buttonAlerts = new System.Windows.Forms.Button();
            this.comboBoxGateways = new System.Windows.Forms.ComboBox();
            this.dateTimePickerExD = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBoxAutoSMS = new System.Windows.Forms.CheckBox();
            this.labelSmsGateway = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.textBoxEmgCell2 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxEmgCell1 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxEmgPhone2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxEmgPhone1 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxEmgCode = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxPincode = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxLocStatus = new System.Windows.Forms.TextBox();
            this.dateTimePickerModelYear = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDOI = new System.Windows.Forms.DateTimePicker();
            this.comboBoxColors = new System.Windows.Forms.ComboBox();
            this.comboBoxBrands = new System.Windows.Forms.ComboBox();
            this.comboBoxServiceStatus = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBoxPackages = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBoxFinancers = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBoxBranches = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBoxGroups = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxDriver = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxChasisNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxEngineNo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxAccountID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxRegNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.xBtnSelectCustomer = new System.Windows.Forms.Button();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxCustomerID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxNIC = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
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
            this.xPnlFill.Controls.Add(this.panel1);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // buttonAutoEmail
            // 
            resources.ApplyResources(this.buttonAutoEmail, "buttonAutoEmail");
            this.buttonAutoEmail.Name = "buttonAutoEmail";
            this.xToolTip.SetToolTip(this.buttonAutoEmail, resources.GetString("buttonAutoEmail.ToolTip"));
            this.buttonAutoEmail.UseVisualStyleBackColor = true;
            this.buttonAutoEmail.Click += new System.EventHandler(this.buttonAutoEmail_Click);
            // 
            // checkBoxAutoEmail
            // 
            resources.ApplyResources(this.checkBoxAutoEmail, "checkBoxAutoEmail");
            this.checkBoxAutoEmail.Name = "checkBoxAutoEmail";
            this.checkBoxAutoEmail.UseVisualStyleBackColor = true;
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.Name = "textBoxEmail";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // buttonAlerts
            // 
            resources.ApplyResources(this.buttonAlerts, "buttonAlerts");
            this.buttonAlerts.Name = "buttonAlerts";
            this.xToolTip.SetToolTip(this.buttonAlerts, resources.GetString("buttonAlerts.ToolTip"));
            this.buttonAlerts.UseVisualStyleBackColor = true;
            this.buttonAlerts.Click += new System.EventHandler(this.buttonAlerts_Click);
            // 
            // comboBoxGateways
            // 
            resources.ApplyResources(this.comboBoxGateways, "comboBoxGateways");
            this.comboBoxGateways.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGateways.FormattingEnabled = true;
            this.comboBoxGateways.Name = "comboBoxGateways";
            // 
            // dateTimePickerExD
            // 
            resources.ApplyResources(this.dateTimePickerExD, "dateTimePickerExD");
            this.dateTimePickerExD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerExD.Name = "dateTimePickerExD";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // checkBoxAutoSMS
            // 
            resources.ApplyResources(this.checkBoxAutoSMS, "checkBoxAutoSMS");
            this.checkBoxAutoSMS.Name = "checkBoxAutoSMS";
            this.checkBoxAutoSMS.UseVisualStyleBackColor = true;
            // 
            // labelSmsGateway
            // 
            resources.ApplyResources(this.labelSmsGateway, "labelSmsGateway");
            this.labelSmsGateway.Name = "labelSmsGateway";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // textBoxComments
            // 
            this.textBoxComments.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxComments, 5);
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.Name = "textBoxComments";
            // 
            // textBoxEmgCell2
            // 
            resources.ApplyResources(this.textBoxEmgCell2, "textBoxEmgCell2");
            this.textBoxEmgCell2.Name = "textBoxEmgCell2";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // textBoxEmgCell1
            // 
            resources.ApplyResources(this.textBoxEmgCell1, "textBoxEmgCell1");
            this.textBoxEmgCell1.Name = "textBoxEmgCell1";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // textBoxEmgPhone2
            // 
            resources.ApplyResources(this.textBoxEmgPhone2, "textBoxEmgPhone2");
            this.textBoxEmgPhone2.Name = "textBoxEmgPhone2";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // textBoxEmgPhone1
            // 
            resources.ApplyResources(this.textBoxEmgPhone1, "textBoxEmgPhone1");
            this.textBoxEmgPhone1.Name = "textBoxEmgPhone1";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // textBoxEmgCode
            // 
            resources.ApplyResources(this.textBoxEmgCode, "textBoxEmgCode");
            this.textBoxEmgCode.Name = "textBoxEmgCode";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // textBoxPincode
            // 
            resources.ApplyResources(this.textBoxPincode, "textBoxPincode");
            this.textBoxPincode.Name = "textBoxPincode";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // textBoxLocStatus
            // 
            resources.ApplyResources(this.textBoxLocStatus, "textBoxLocStatus");
            this.textBoxLocStatus.Name = "textBoxLocStatus";
            this.textBoxLocStatus.ReadOnly = true;
            // 
            // dateTimePickerModelYear
            // 
            resources.ApplyResources(this.dateTimePickerModelYear, "dateTimePickerModelYear");
            this.dateTimePickerModelYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerModelYear.Name = "dateTimePickerModelYear";
            this.dateTimePickerModelYear.ShowUpDown = true;
            // 
            // dateTimePickerDOI
            // 
            resources.ApplyResources(this.dateTimePickerDOI, "dateTimePickerDOI");
            this.dateTimePickerDOI.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDOI.Name = "dateTimePickerDOI";
            // 
            // comboBoxColors
            // 
            resources.ApplyResources(this.comboBoxColors, "comboBoxColors");
            this.comboBoxColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColors.FormattingEnabled = true;
            this.comboBoxColors.Name = "comboBoxColors";
            // 
            // comboBoxBrands
            // 
            resources.ApplyResources(this.comboBoxBrands, "comboBoxBrands");
            this.comboBoxBrands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBrands.FormattingEnabled = true;
            this.comboBoxBrands.Name = "comboBoxBrands";
            // 
            // comboBoxServiceStatus
            // 
            resources.ApplyResources(this.comboBoxServiceStatus, "comboBoxServiceStatus");
            this.comboBoxServiceStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServiceStatus.FormattingEnabled = true;
            this.comboBoxServiceStatus.Name = "comboBoxServiceStatus";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // comboBoxPackages
            // 
            resources.ApplyResources(this.comboBoxPackages, "comboBoxPackages");
            this.comboBoxPackages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPackages.FormattingEnabled = true;
            this.comboBoxPackages.Name = "comboBoxPackages";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // comboBoxFinancers
            // 
            resources.ApplyResources(this.comboBoxFinancers, "comboBoxFinancers");
            this.comboBoxFinancers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFinancers.FormattingEnabled = true;
            this.comboBoxFinancers.Name = "comboBoxFinancers";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // comboBoxBranches
            // 
            resources.ApplyResources(this.comboBoxBranches, "comboBoxBranches");
            this.comboBoxBranches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBranches.FormattingEnabled = true;
            this.comboBoxBranches.Name = "comboBoxBranches";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // comboBoxGroups
            // 
            resources.ApplyResources(this.comboBoxGroups, "comboBoxGroups");
            this.comboBoxGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroups.FormattingEnabled = true;
            this.comboBoxGroups.Name = "comboBoxGroups";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // textBoxDriver
            // 
            resources.ApplyResources(this.textBoxDriver, "textBoxDriver");
            this.textBoxDriver.Name = "textBoxDriver";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textBoxChasisNo
            // 
            resources.ApplyResources(this.textBoxChasisNo, "textBoxChasisNo");
            this.textBoxChasisNo.Name = "textBoxChasisNo";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // textBoxEngineNo
            // 
            resources.ApplyResources(this.textBoxEngineNo, "textBoxEngineNo");
            this.textBoxEngineNo.Name = "textBoxEngineNo";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBoxAccountID
            // 
            resources.ApplyResources(this.textBoxAccountID, "textBoxAccountID");
            this.textBoxAccountID.Name = "textBoxAccountID";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxRegNo
            // 
            resources.ApplyResources(this.textBoxRegNo, "textBoxRegNo");
            this.textBoxRegNo.Name = "textBoxRegNo";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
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
            // label32
            // 
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.label32, 6);
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label34, 5, 13);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCustomerID, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNIC, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label24, 3, 13);
            this.tableLayoutPanel1.Controls.Add(this.label5, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxGateways, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelSmsGateway, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerExD, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEmgCell2, 6, 12);
            this.tableLayoutPanel1.Controls.Add(this.label32, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label30, 5, 12);
            this.tableLayoutPanel1.Controls.Add(this.label33, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.label23, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.label29, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLocStatus, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEmgPhone2, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label28, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRegNo, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEmgPhone1, 6, 11);
            this.tableLayoutPanel1.Controls.Add(this.label18, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.label27, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxBranches, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEmgCode, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.label17, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.label26, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxGroups, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPincode, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label25, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAccountID, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.label10, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerDOI, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.label11, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEngineNo, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxColors, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.label21, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerModelYear, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDriver, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFinancers, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.label16, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxPackages, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.label19, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxBrands, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.label20, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.label12, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBoxChasisNo, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.label14, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.label13, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label15, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxServiceStatus, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 4, 12);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 4, 13);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 6, 13);
            this.tableLayoutPanel1.Controls.Add(this.xBtnSelectCustomer, 6, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBoxEmgCell1);
            this.panel2.Controls.Add(this.buttonAlerts);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.textBoxEmail);
            this.panel3.Controls.Add(this.buttonAutoEmail);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.checkBoxAutoEmail);
            this.panel4.Controls.Add(this.checkBoxAutoSMS);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // FrmAddVehicle
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmAddVehicle";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddVehicle_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddVehicle_Load);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.xPnlTop, 0);
            this.Controls.SetChildIndex(this.xPnlBottom, 0);
            this.Controls.SetChildIndex(this.xPnlFill, 0);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls, positioned by the table layout; the code above reads them by
        /// these names.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxNIC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxCustomerID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button xBtnSelectCustomer;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxAccountID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxRegNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxChasisNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxEngineNo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxDriver;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxBranches;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBoxGroups;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboBoxServiceStatus;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBoxPackages;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBoxFinancers;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dateTimePickerDOI;
        private System.Windows.Forms.ComboBox comboBoxColors;
        private System.Windows.Forms.ComboBox comboBoxBrands;
        private System.Windows.Forms.DateTimePicker dateTimePickerModelYear;
        private System.Windows.Forms.TextBox textBoxEmgCell2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBoxEmgCell1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxEmgPhone2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBoxEmgPhone1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBoxEmgCode;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBoxPincode;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBoxLocStatus;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBoxComments;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.Label labelSmsGateway;
        private System.Windows.Forms.CheckBox checkBoxAutoSMS;
        private System.Windows.Forms.DateTimePicker dateTimePickerExD;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBoxGateways;
        private System.Windows.Forms.Button buttonAlerts;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button buttonAutoEmail;
        private System.Windows.Forms.CheckBox checkBoxAutoEmail;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
    }
}
