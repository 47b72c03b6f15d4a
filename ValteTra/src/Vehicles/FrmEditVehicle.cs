/*
 * Edits one existing vehicle record through a set of WCF service channels. Loading runs in a fixed
 * order: the constructor stores the vehicle ID and timestamp, Load fills every lookup combo box,
 * and only then is the vehicle fetched, so its IDs can be matched against lists that are already
 * bound. Each service call uses a Begin/End pair and keeps the window responsive by polling the
 * async result while pumping messages. Channels are created lazily by private properties and
 * dropped after a fault or after use. Saving validates the fields, asks for ownership comments
 * when the customer changed, and sends every field together with the alert settings held in
 * private fields.
 */
using TFControlsLibrary.Util;
namespace ValteTra.Forms.Vehicles
{
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.ServiceModel;
    using TFCommonLibrary.Validators;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using DaldaTra.CustomersManagement.Customers;
    using TFControlsLibrary.ParentForms;
    using TFCommonLibrary.Delegates;
    using DaldaTra.VehiclesManagement.Vehicles;
    using DaldaTra.MembersManagement;
    using DaldaTra.VehiclesManagement.Financers;
    using DaldaTra.VehiclesManagement.Packages;
    using DaldaTra.VehiclesManagement.VehicleBrands;
    using DaldaTra.VehiclesManagement.Colors;
    using DaldaTra.VehiclesManagement.ServiceStatus;
    using DaldaTra.GsmSerialGateways;

    public partial class FrmEditVehicle : FrmUpdateStyle1
    {
            /// <summary>
            /// Vehicle being edited. The constructor sets it once, and xLoadVehicle and xUpdate
            /// send it as the record key.
            /// </summary>
            private long m_VehicleID = -1;
            /// <summary>
            /// Owner as loaded from the server. Picking a customer changes only the text boxes,
            /// never this field, so xUpdate can compare the two and detect a change of owner.
            /// </summary>
            private long m_CustomerID = -1;
            /// <summary>
            /// Starts as the timestamp the caller passed in. xLoadVehicle replaces it with the
            /// value from the vehicle fetch, and xUpdate sends it back unchanged.
            /// </summary>
            private string m_TStamp;
            /// <summary>
            /// Set only when xUpdate detects a new owner. Otherwise it stays null when it is passed
            /// to the update call.
            /// </summary>
            private string m_OwnershipComments;

            /// <summary>
            /// Service channels created on demand. Each one is read through its matching x-prefixed
            /// property and set back to null when it faults or is closed, so the next read builds a
            /// fresh channel.
            /// </summary>
            private ICustomersAsync m_CustomersProxy;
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
            /// Alert settings that no control on this form holds. They are loaded with the vehicle,
            /// edited through FrmAlerts dialogs and sent as they are by xUpdate.
            /// </summary>
            private string m_Alerts = string.Empty;
            private long m_MaintenanceThreshold;
            private long m_NextMaintenanceAlert;
            private string m_EmailAlerts = string.Empty;

            /// <summary>
            /// Refuses to build the form when no member profile is set. Because the exception ends
            /// construction, the controls are created only after the check passes.
            /// </summary>
            public FrmEditVehicle(string lang,long vehicleID,string TStamp):base(lang)
            {
                if(Util.MemberProfile != null)
                {
                    InitializeComponent();
                    m_VehicleID = vehicleID;
                    m_TStamp = TStamp;
                }
                else
                    throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
            /// <summary>
            /// Creates the customers channel on first use and hooks its Faulted event. A faulted
            /// channel is then thrown away, and the next read of this property creates a new one.
            /// </summary>
            private ICustomersAsync xCustomersProxy
            {
                get
                {
                    if(m_CustomersProxy == null)
                    {
                        m_CustomersProxy = Util.CustomersFactory.CreateChannel();
                        ((ICommunicationObject)m_CustomersProxy).Faulted += m_CustomersProxy_Faulted;
                    }
                    return m_CustomersProxy;
                }
            }
            /// <summary>
            /// A faulted channel cannot be used again, so it is aborted rather than closed. The
            /// field is cleared so the property builds a replacement.
            /// </summary>
            void m_CustomersProxy_Faulted(object sender, EventArgs args)
            {
               ((ICommunicationObject)sender).Abort();
               m_CustomersProxy = null;
            }

            /// <summary>
            /// Same on-demand pattern for the vehicles channel. It serves both the fetch in
            /// xLoadVehicle and the save in xUpdate, and it stays open between them.
            /// </summary>
            private IVehiclesAsync xVehiclesProxy
            {
                get
                {
                    if(m_VehiclesProxy == null)
                    {
                        m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                        ((ICommunicationObject)m_VehiclesProxy).Faulted += m_VehiclesProxy_Faulted;
                    }
                    return m_VehiclesProxy;
                }
            }
            /// <summary>
            /// Aborts the faulted vehicles channel and clears the field, so the next read of
            /// xVehiclesProxy opens a new one.
            /// </summary>
            void m_VehiclesProxy_Faulted(object sender, EventArgs args)
            {
                ((ICommunicationObject)sender).Abort();
                m_VehiclesProxy = null;
            }

            /// <summary>
            /// On-demand channel for member groups, used only while xInitializeForm fills the
            /// groups combo.
            /// </summary>
            private IMemberGroupsAsync xMemberGroups
            {
                get
                {
                    if(m_MemberGroups == null)
                    {
                        m_MemberGroups = Util.GroupsFactory.CreateChannel();
                        ((ICommunicationObject)m_MemberGroups).Faulted += m_MemberGroups_Faulted;
                    }
                    return m_MemberGroups;
                }
            }

            /// <summary>
            /// Aborts the faulted groups channel and clears the field.
            /// </summary>
            void m_MemberGroups_Faulted(object sender, EventArgs args)
            {
                ((ICommunicationObject)sender).Abort();
                m_MemberGroups = null;
            }

            /// <summary>
            /// On-demand channel for business branches, used only while the branches combo is
            /// filled.
            /// </summary>
            private IBusinessBranchesAsync xBusinessBranches
            {
                get
                {
                    if(m_BusinessBranches == null)
                    {
                        m_BusinessBranches = Util.BusinessBranchesFactory.CreateChannel();
                        ((ICommunicationObject)m_BusinessBranches).Faulted += m_BusinessBranches_Faulted;
                    }
                    return m_BusinessBranches;
                }
            }
            void m_BusinessBranches_Faulted(object sender, EventArgs args)
            {
                ((ICommunicationObject)sender).Abort();
                m_BusinessBranches = null;
            }

            /// <summary>
            /// On-demand channel for financers, closed right after the financers list is bound.
            /// </summary>
            private IFinancersAsync xFinancers
            {
                get
                {
                    if(m_Financers == null)
                    {
                        m_Financers = Util.FinancersFactory.CreateChannel();
                        ((ICommunicationObject)m_Financers).Faulted += m_Financers_Faulted;
                    }
                    return m_Financers;
                }
            }
            void m_Financers_Faulted(object sender, EventArgs args)
            {
                ((ICommunicationObject)sender).Abort();
                m_Financers = null;
            }

            /// <summary>
            /// On-demand channel for service packages, closed right after the packages list is
            /// bound.
            /// </summary>
            private IPackagesAsync xPackages
            {
                get
                {
                    if(m_Packages == null)
                    {
                        m_Packages = Util.PackagesFactory.CreateChannel();
                        ((ICommunicationObject)m_Packages).Faulted += m_Packages_Faulted;
                    }
                    return m_Packages;
                }
            }
            void m_Packages_Faulted(object sender, EventArgs args)
            {
                ((ICommunicationObject)sender).Abort();
                m_Packages = null;
            }

            /// <summary>
            /// On-demand channel for vehicle brands, closed right after the brands list is bound.
            /// </summary>
            private IVehicleBrandsAsync xVehicleBrands
            {
                get
                {
                    if(m_VehicleBrands == null)
                    {
                        m_VehicleBrands = Util.VehicleBrandsFactory.CreateChannel();
                        ((ICommunicationObject)m_VehicleBrands).Faulted += m_VehicleBrands_Faulted;
                    }
                    return m_VehicleBrands;
                }
            }
            void m_VehicleBrands_Faulted(object sender, EventArgs args)
            {
                ((ICommunicationObject)sender).Abort();
                m_VehicleBrands = null;
            }

            /// <summary>
            /// On-demand channel for colors, closed right after the colors list is bound.
            /// </summary>
            private IColorsAsync xColors
            {
                get
                {
                    if(m_Colors == null)
                    {
                        m_Colors = Util.ColorsFactory.CreateChannel();
                        ((ICommunicationObject)m_Colors).Faulted += m_Colors_Faulted;
                    }
                    return m_Colors;
                }
            }
            void m_Colors_Faulted(object sender, EventArgs args)
            {
                ((ICommunicationObject)sender).Abort();
                m_Colors = null;
            }

            /// <summary>
            /// On-demand channel for service statuses, closed right after the statuses list is
            /// bound.
            /// </summary>
            private IServiceStatusAsync xServiceStatus
            {
                get
                {
                    if(m_ServiceStatus == null)
                    {
                        m_ServiceStatus = Util.ServiceStatusFactory.CreateChannel();
                        ((ICommunicationObject)m_ServiceStatus).Faulted += m_ServiceStatus_Faulted;
                    }
                    return m_ServiceStatus;
                }
            }
            void m_ServiceStatus_Faulted(object sender, EventArgs args)
            {
                ((ICommunicationObject)sender).Abort();
                m_ServiceStatus = null;
            }

            /// <summary>
            /// On-demand channel for SMS serial gateways. xLoadVehicle uses it and aborts it once
            /// the gateway combo is filled.
            /// </summary>
            private IGsmSerialGatewaysAsync xGsmSerialGateways
            {
                get
                {
                    if(m_GsmSerialGateways == null)
                    {
                        m_GsmSerialGateways = Util.GsmSerialGatewaysFactory.CreateChannel();
                        ((ICommunicationObject)m_GsmSerialGateways).Faulted += m_GsmSerialGateways_Faulted;
                    }
                    return m_GsmSerialGateways;
                }
            }

            /// <summary>
            /// Unhooks itself and aborts the channel held in the field, not the one passed as
            /// sender, and then clears the field.
            /// </summary>
            void m_GsmSerialGateways_Faulted(object sender, EventArgs args)
            {
                ((ICommunicationObject)m_GsmSerialGateways).Faulted -= m_GsmSerialGateways_Faulted;
                ((ICommunicationObject)m_GsmSerialGateways).Abort();
                m_GsmSerialGateways = null;
            }

            /// <summary>
            /// Fills the seven lookup combo boxes one after another. Each block starts its call,
            /// shows the processing indicator, polls every 5 ms while pumping messages, and then
            /// binds the result with Key as the value and DisplayValue as the text. When a block
            /// fails, it only sets the status and writes a log entry, which leaves that combo
            /// unbound, and the next block still runs. Each finally closes its channel and clears
            /// the field, so no lookup channel outlives this method.
            /// </summary>
            private void xInitializeForm()
            {
                // Posts itself back to the UI thread when it is called from another thread,
                // because every block below touches controls.
                if (InvokeRequired)
                {
                    BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
                    return;
                }
                try
                {
                    // The request starts before the status text changes. EndGetBrandsList below is
                    // where a service error surfaces, so it lands in the catch.
                    var stats = xVehicleBrands.BeginGetBrandsList(true, null, null);
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "vehicle brands"));
                    xShowProcessing();
                    // Calling DoEvents keeps the form painting and responding while the call runs.
                    // The 5 ms sleep limits CPU use between checks.
                    while(!stats.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxBrands.DataSource = xVehicleBrands.EndGetBrandsList(stats);
                    comboBoxBrands.DisplayMember = "DisplayValue";
                    comboBoxBrands.ValueMember = "Key";
                }
                catch(Exception err)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "vehicle brands"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "vehicle brands"), err.Message));
                }
                finally
                {
                    // The field is checked before closing because the channel may already have
                    // faulted and been cleared during the call.
                    if(m_VehicleBrands != null)
                        ((ICommunicationObject)m_VehicleBrands).Close();
                    m_VehicleBrands = null;
                }
                try
                {
                    // Colors follow the same start, poll, bind and close sequence as brands.
                    var stats = xColors.BeginGetColorsList(true, null, null);
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "colors"));
                    xShowProcessing();
                    while(!stats.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxColors.DataSource = xColors.EndGetColorsList(stats);
                    comboBoxColors.DisplayMember = "DisplayValue";
                    comboBoxColors.ValueMember = "Key";
                }
                catch(Exception err)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "colors"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "colors"), err.Message));
                }
                finally
                {
                    if(m_Colors != null)
                        ((ICommunicationObject)m_Colors).Close();
                    m_Colors = null;
                }
                try
                {
                    // Groups are requested for the current member, with "NA" and a caption as
                    // extra arguments. "NA" is also the value that xIsValidForm treats as no
                    // selection.
                    var stats = xMemberGroups.BeginGetGroupsListByMember(Util.MemberProfile.MemberID,"NA","Select Group", null, null);
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "groups"));
                    xShowProcessing();
                    while(!stats.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    DaldaTra.ClsListObject[] grps = xMemberGroups.EndGetGroupsListByMember(stats);
                    comboBoxGroups.DataSource = grps;
                    comboBoxGroups.DisplayMember = "DisplayValue";
                    comboBoxGroups.ValueMember = "Key";
                }
                catch(Exception err)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "groups"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "groups"), err.Message));
                }
                finally
                {
                    ((ICommunicationObject)xMemberGroups).Close();
                    m_MemberGroups = null;
                }
                try
                {
                    // Packages are loaded with the same sequence. Their combo later feeds the
                    // service package check in xIsValidForm.
                    var stats = xPackages.BeginGetPackagesList(true, null, null);
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "packages"));
                    xShowProcessing();
                    while(!stats.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxPackages.DataSource = xPackages.EndGetPackagesList(stats);
                    comboBoxPackages.DisplayMember = "DisplayValue";
                    comboBoxPackages.ValueMember = "Key";
                }
                catch(Exception err)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "packages"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "packages"), err.Message));
                }
                finally
                {
                    ((ICommunicationObject)xPackages).Close();
                    m_Packages = null;
                }
                try
                {
                    // Branches are loaded first. The role check below then decides whether the
                    // user may change the branch.
                    var stats = xBusinessBranches.BeginGetBusinessBranchesList(true, null, null);
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "branches"));
                    xShowProcessing();
                    while(!stats.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxBranches.DataSource = xBusinessBranches.EndGetBusinessBranchesList(stats);
                    comboBoxBranches.DisplayMember = "DisplayValue";
                    comboBoxBranches.ValueMember = "Key";
                    // The branch combo stays editable only for a member who holds the
                    // Administrator role, matched without regard to case. With roles {"user",
                    // "ADMINISTRATOR"} it stays enabled. With {"user"}, or with no roles, it is
                    // disabled but still shows the branch that xLoadVehicle selects.
                    var boolHasAdminRole = false;
                    if(Util.MemberProfile.Roles != null && Util.MemberProfile.Roles.Length > 0)
                    {
                        foreach(var role in Util.MemberProfile.Roles)
                        {
                            if(role.Equals("Administrator", StringComparison.OrdinalIgnoreCase))
                            {
                                boolHasAdminRole = true;
                            }
                        }
                    }
                    if(!boolHasAdminRole)
                        comboBoxBranches.Enabled = false;
                }
                catch(Exception err)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "branches"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "branches"), err.Message));
                }
                finally
                {
                    ((ICommunicationObject)xBusinessBranches).Close();
                    m_BusinessBranches = null;
                }

                try
                {
                    // Financers are loaded with the same sequence. A failure leaves the combo
                    // empty, and validation will then reject it.
                    var stats = xFinancers.BeginGetFinancersList(true, null, null);
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "financers"));
                    xShowProcessing();
                    while(!stats.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxFinancers.DataSource = xFinancers.EndGetFinancersList(stats);
                    comboBoxFinancers.DisplayMember = "DisplayValue";
                    comboBoxFinancers.ValueMember = "Key";
                }
                catch(Exception err)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "financers"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "financers"), err.Message));
                }
                finally
                {
                    ((ICommunicationObject)xFinancers).Close();
                    m_Financers = null;
                }
                try
                {
                    // The service statuses list is the last lookup. After it, xLoadVehicle can
                    // select values in all seven combos.
                    var stats = xServiceStatus.BeginGetServiceStatusesList(true, null, null);
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "service statuses"));
                    xShowProcessing();
                    while(!stats.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    comboBoxServiceStatus.DataSource = xServiceStatus.EndGetServiceStatusesList(stats);
                    comboBoxServiceStatus.DisplayMember = "DisplayValue";
                    comboBoxServiceStatus.ValueMember = "Key";
                }
                catch(Exception err)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "service statuses"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "service statuses"), err.Message));
                }
                finally
                {
                    ((ICommunicationObject)xServiceStatus).Close();
                    m_ServiceStatus = null;
                }
                // The status is reset even when some lookups failed. Those failures show only in
                // the log and in the earlier status text.
                xSetStatus("Ready.");
            }
            /// <summary>
            /// Sets fixed English tooltips on the input fields. The two alert buttons get their
            /// tooltips from resources in InitializeComponent.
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
            /// Checks every rule before returning, so every failing control gets its error icon at
            /// once and passing controls have theirs cleared. Returns false if any rule failed.
            /// </summary>
            private bool xIsValidForm()
            {
                bool boolIsValid = true;
                try
                {
                    // The customer ID box is read-only, so only the customer picker or the loaded
                    // vehicle can fill it.
                    if(textBoxCustomerID.Text.Trim().Length == 0)
                    {
                        xErrorProvider.SetError(textBoxCustomerID, "Select customer.");
                        boolIsValid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(textBoxCustomerID, "");
                    }

                    // Registration number is the only free-text field that must not be blank.
                    // Spaces alone count as blank.
                    if(textBoxRegNo.Text.Trim().Length == 0)
                    {
                        xErrorProvider.SetError(textBoxRegNo, "Enter registration number.");
                        boolIsValid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(textBoxRegNo, "");
                    }

                    // Each lookup combo fails when its selected value is "NA" in any case, or
                    // empty. A null SelectedValue also fails, because Convert.ToString turns null
                    // into an empty string.
                    if(Convert.ToString(comboBoxGroups.SelectedValue).ToUpper().Equals("NA") ||
                        Convert.ToString(comboBoxGroups.SelectedValue) == string.Empty)
                    {
                        xErrorProvider.SetError(comboBoxGroups, "Select a group to proceed.");
                        boolIsValid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxGroups, "");
                    }

                    // Branch is checked even when the combo is disabled for users without the
                    // Administrator role, so the loaded branch must match a bound key.
                    if(Convert.ToString(comboBoxBranches.SelectedValue).ToUpper().Equals("NA") ||
                        Convert.ToString(comboBoxBranches.SelectedValue) == string.Empty)
                    {
                        xErrorProvider.SetError(comboBoxBranches, "Select a branch to proceed.");
                        boolIsValid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxBranches, "");
                    }

                    if(Convert.ToString(comboBoxPackages.SelectedValue).ToUpper().Equals("NA") ||
                        Convert.ToString(comboBoxPackages.SelectedValue) == string.Empty)
                    {
                        xErrorProvider.SetError(comboBoxPackages, "Set service package to proceed.");
                        boolIsValid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxPackages, "");

                    }

                    if(Convert.ToString(comboBoxServiceStatus.SelectedValue).ToUpper().Equals("NA") ||
                        Convert.ToString(comboBoxServiceStatus.SelectedValue) == string.Empty)
                    {
                        xErrorProvider.SetError(comboBoxServiceStatus, "Set service status to proceed.");
                        boolIsValid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxServiceStatus, "");
                    }

                    if(Convert.ToString(comboBoxBrands.SelectedValue).ToUpper().Equals("NA") ||
                        Convert.ToString(comboBoxBrands.SelectedValue) == string.Empty)
                    {
                        xErrorProvider.SetError(comboBoxBrands, "Select a brand to proceed.");
                        boolIsValid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxBrands, "");
                    }

                    if(Convert.ToString(comboBoxColors.SelectedValue).ToUpper().Equals("NA") ||
                        Convert.ToString(comboBoxColors.SelectedValue) == string.Empty)
                    {
                        xErrorProvider.SetError(comboBoxColors, "Select a color to proceed.");
                        boolIsValid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxColors, "");
                    }

                    if(Convert.ToString(comboBoxFinancers.SelectedValue).ToUpper().Equals("NA") ||
                        Convert.ToString(comboBoxFinancers.SelectedValue) == string.Empty)
                    {
                        xErrorProvider.SetError(comboBoxFinancers, "Select a financer to proceed.");
                        boolIsValid = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxFinancers, "");
                    }
                    // Optional numbers are checked only when something was typed. Spaces alone
                    // count as nothing typed.
                    if(textBoxEmgPhone1.Text.Trim().Length > 0)
                    {
                        if(!InputValidator.IsValidPhone(textBoxEmgPhone1.Text))
                        {
                            xErrorProvider.SetError(textBoxEmgPhone1, "Enter valid phone number here.");
                            boolIsValid = false;
                        }
                        else
                            xErrorProvider.SetError(textBoxEmgPhone1, "");
                    }

                    // An empty second phone number clears any earlier error on that box.
                    if(textBoxEmgPhone2.Text.Trim().Length > 0)
                    {
                        if(!InputValidator.IsValidPhone(textBoxEmgPhone2.Text))
                        {
                            xErrorProvider.SetError(textBoxEmgPhone2, "Enter valid phone number here.");
                            boolIsValid = false;
                        }
                        else
                            xErrorProvider.SetError(textBoxEmgPhone2, "");
                    }
                    else
                        xErrorProvider.SetError(textBoxEmgPhone2, "");

                    // The first cell number is checked even when it is empty if automatic SMS is
                    // ticked, because SMS alerts need a number to send to.
                    if(checkBoxAutoSMS.Checked || textBoxEmgCell1.Text.Trim().Length > 0)
                    {
                        if(!InputValidator.IsValidPhone(textBoxEmgCell1.Text))
                        {
                            xErrorProvider.SetError(textBoxEmgCell1, "Enter valid cell number here.");
                            boolIsValid = false;
                        }
                        else
                            xErrorProvider.SetError(textBoxEmgCell1, "");
                    }
                    // The second cell number stays optional whatever the SMS setting is.
                    if(textBoxEmgCell2.Text.Trim().Length > 0)
                    {
                        if(!InputValidator.IsValidPhone(textBoxEmgCell2.Text))
                        {
                            xErrorProvider.SetError(textBoxEmgCell2, "Enter valid cell number here.");
                            boolIsValid = false;
                        }
                        else
                            xErrorProvider.SetError(textBoxEmgCell2, "");
                    }
                    else
                        xErrorProvider.SetError(textBoxEmgCell2, "");
                    // Email follows the same rule: it is checked whenever automatic email is
                    // ticked or any text is present.
                    if(checkBoxAutoEmail.Checked || textBoxEmail.Text.Trim().Length > 0)
                    {
                        if(!InputValidator.IsValidEmail(textBoxEmail.Text))
                        {
                            xErrorProvider.SetError(textBoxEmail, "Enter valid email address.");
                            boolIsValid = false;
                        }
                        else
                            xErrorProvider.SetError(textBoxEmail, "");
                    }
                    else
                        xErrorProvider.SetError(textBoxEmail, "");
                }
                catch(Exception err)
                {
                    MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.ErrorOccured, err.Message));
                }
                return boolIsValid;
            }
            /// <summary>
            /// Runs after the lookups are bound. It fetches the vehicle, then the SMS gateway list,
            /// then the owner's NIC and name. Each combo is selected by ID, which is matched
            /// against the Key member bound in xInitializeForm.
            /// </summary>
            private void xLoadVehicle()
            {
                if(InvokeRequired)
                {
                    BeginInvoke(new dlg_ZeroParamDelgate(xLoadVehicle));
                    return;
                }
                try
                {
                    // Uses the same polling loop as the lookups. The vehicles channel stays open
                    // afterwards for use by xUpdate.
                    var stats = xVehiclesProxy.BeginGetVehicleByID(m_VehicleID, null, null);
                    xShowProcessing();
                    while(!stats.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    var vehicle = xVehiclesProxy.EndGetVehicleByID(stats);
                    // Keeps the timestamp of the version shown on screen, so the update sends that
                    // version back.
                    m_TStamp = vehicle.TStamp;
                    try
                    {
                        // Gateways are loaded here for the current member. A failure only logs,
                        // and the vehicle fields still load afterwards.
                        var iMres = xGsmSerialGateways.BeginGetGsmSerialGatewaysListByMember(true, Util.MemberProfile.MemberID,null,null);
                        xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "serial gateways"));
                        xShowProcessing();
                        while(!iMres.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        xHideProcessing();
                        // The gateway combo must be bound before the vehicle's SmsGateway value is
                        // selected further down.
                        comboBoxGateways.DataSource = xGsmSerialGateways.EndGetGsmSerialGatewaysListByMember(iMres);
                        comboBoxGateways.DisplayMember = "DisplayValue";
                        comboBoxGateways.ValueMember = "Key";
                    }
                    catch(Exception err)
                    {
                        xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "serial gateways"));
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                            string.Format(StandardMessages.FaildLoadingRecords, "serial gateways"), err.Message));
                    }
                    finally
                    {
                        // The gateway channel is unhooked and aborted rather than closed, and then
                        // the field is cleared.
                        if(m_GsmSerialGateways != null)
                        {
                            ((ICommunicationObject)m_GsmSerialGateways).Faulted -= m_GsmSerialGateways_Faulted;
                            ((ICommunicationObject)m_GsmSerialGateways).Abort();
                        }
                        m_GsmSerialGateways = null;
                    }

                    if(vehicle != null)
                    {
                        // Records the loaded owner. xUpdate compares this with the customer ID box
                        // to detect a change of owner.
                        m_CustomerID = vehicle.CustomerID;
                        textBoxCustomerID.Text = Convert.ToString(vehicle.CustomerID);
                        textBoxRegNo.Text = vehicle.RegNo;
                        textBoxAccountID.Text = vehicle.AccountID;
                        // Dates are converted to local time for display, and xUpdate converts them
                        // back to UTC.
                        dateTimePickerDOI.Value = vehicle.InstallationDate.ToLocalTime();
                        dateTimePickerExD.Value = vehicle.ServiceExpiryDate.ToLocalTime();
                        textBoxEngineNo.Text = vehicle.EngineNo;
                        textBoxChasisNo.Text = vehicle.ChasisNo;
                        // Only the year matters here. It is combined with today's month and day,
                        // so model year 2015 on 7 March gives 7 March 2015, and xUpdate sends back
                        // only .Year.
                        dateTimePickerModelYear.Value = new DateTime((int)vehicle.ModelYear,DateTime.Now.Month,DateTime.Now.Day,0,0,0);

                        textBoxDriver.Text = vehicle.DriverName;
                        // Selecting by value works only because the lists are already bound. An ID
                        // missing from a list leaves no selection, and validation later flags that
                        // combo.
                        comboBoxBrands.SelectedValue = vehicle.BrandID;
                        comboBoxColors.SelectedValue = vehicle.ColorID;
                        comboBoxGroups.SelectedValue = vehicle.GroupID;
                        comboBoxPackages.SelectedValue = vehicle.PackageID;
                        comboBoxBranches.SelectedValue = vehicle.BranchID;
                        comboBoxFinancers.SelectedValue = vehicle.FinancerID;
                        comboBoxServiceStatus.SelectedValue = vehicle.ServiceStatusID;
                        textBoxLocStatus.Text = vehicle.LocationStatus;
                        checkBoxAutoSMS.Checked = vehicle.AutoSMS;
                        // Alert strings are stored for FrmAlerts and for the update call. They
                        // have no control of their own on this form.
                        m_Alerts = vehicle.Alerts;
                        m_EmailAlerts = vehicle.EmailAlerts;
                        checkBoxAutoEmail.Checked = vehicle.AutoEmail;

                        // A missing threshold or next alert leaves the field at its previous
                        // value, which is zero on first load.
                        if(vehicle.AlertThreshold.HasValue)
                        {
                            m_MaintenanceThreshold = vehicle.AlertThreshold.Value;
                        }
                        
                        if(vehicle.NextMaintenanceAlert.HasValue)
                        {
                            m_NextMaintenanceAlert = vehicle.NextMaintenanceAlert.Value;
                        }

                        textBoxComments.Text = vehicle.Comments;
                        textBoxPincode.Text = vehicle.PinCode;


                        textBoxEmgCode.Text = vehicle.EmgPinCode;
                        textBoxEmgPhone1.Text = vehicle.EmgContactNo1;
                        textBoxEmgPhone2.Text = vehicle.EmgContactNo2;
                        textBoxEmgCell1.Text = vehicle.EmgCellNo1;
                        textBoxEmgCell2.Text = vehicle.EmgCellNo2;
                        textBoxEmail.Text = vehicle.Email;
                        comboBoxGateways.SelectedValue = vehicle.SmsGateway;
                        // Customer details are best-effort. Any failure is swallowed and leaves
                        // NIC and name blank, while the vehicle fields stay loaded.
                        try
                        {
                            var custRes = xCustomersProxy.BeginGetCustomer(vehicle.CustomerID, null, null);
                            xShowProcessing();
                            while(!custRes.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }
                            xHideProcessing();
                            Customer customer = xCustomersProxy.EndGetCustomer(custRes);
                            if(customer != null)
                            {
                                textBoxNIC.Text = customer.NIC;
                                // Name is shown as first and last name joined by one space, the
                                // same format used by xSetCustomerDetails.
                                textBoxName.Text = customer.FirstName + " " + customer.LastName;
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // A null vehicle leaves every field at its designer default, and the
                        // status still returns to Ready.
                        MessageBox.Show("Not a valid vehicle or vehicle does not exist.",TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    }
                    xSetStatus("Ready.");
                }
                catch(Exception err)
                {
                    // Any failure in the vehicle fetch or while filling the controls ends here. It
                    // shows a message box and writes the stack trace to the log.
                    MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedLoading, err.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "vehicle"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "customer"), err.StackTrace));
                }
            }
            /// <summary>
            /// Read-only views of the alert settings, as last loaded or as edited on this form.
            /// </summary>
            public string Alerts
            {
                get
                {
                    return m_Alerts;
                }
            }

            public string EmailAlerts
            {
                get
                {
                    return m_EmailAlerts;
                }
            }

            /// <summary>
            /// Maintenance values come from the vehicle's nullable fields or from the SMS alerts
            /// dialog.
            /// </summary>
            public long MaintenanceThreshold
            {
                get
                {
                    return m_MaintenanceThreshold;
                }
            }
            public long NextMaintenanceAlert
            {
                get
                {
                    return m_NextMaintenanceAlert;
                }
            }
            /// <summary>
            /// Saves the form. It runs the base update step, asks for ownership comments if the
            /// customer changed, validates, and then sends every field in one UpdateVehicle call
            /// together with the member ID, vehicle ID and stored timestamp. On success it closes
            /// both long-lived channels and the form. A false result keeps the form open so the
            /// user can try again.
            /// </summary>
            protected override void xUpdate()
            {
                try
                {
                    base.xUpdate();
                    // Detects a change of owner by comparing the displayed customer with the
                    // loaded one. For example, loaded 12 and picked 15 opens FrmComments, and both
                    // 15 and the old 12 are sent.
                    long iMcustomerID = Convert.ToInt64(textBoxCustomerID.Text);
                    if(m_CustomerID != iMcustomerID)
                    {
                        // The comments are collected before validation runs, so the dialog appears
                        // on every save attempt while the owner differs.
                        using(var frm = new FrmComments(m_LanguageCode))
                        {
                            frm.ShowDialog();
                            m_OwnershipComments = frm.Comments;
                        }
                    }
                    if(xIsValidForm())
                    {
                        // Text fields are trimmed, combo values are sent as their Key strings, the
                        // model year as an integer and both dates in UTC. The alert strings and
                        // maintenance values come from the private fields, not from controls.
                        var iAsycRes = xVehiclesProxy.BeginUpdateVehicle(Convert.ToInt64(textBoxCustomerID.Text.Trim()),m_CustomerID,m_OwnershipComments,
                            textBoxAccountID.Text.Trim(), Convert.ToString(comboBoxGroups.SelectedValue).Trim(), Convert.ToString(comboBoxBranches.SelectedValue).Trim(),
                            Convert.ToString(comboBoxFinancers.SelectedValue).Trim(), Convert.ToString(comboBoxPackages.SelectedValue).Trim(), textBoxRegNo.Text.Trim(),
                            textBoxEngineNo.Text.Trim(), textBoxChasisNo.Text.Trim(), Convert.ToString(comboBoxBrands.SelectedValue).Trim(),
                            dateTimePickerModelYear.Value.Year, Convert.ToString(comboBoxColors.SelectedValue).Trim(), textBoxPincode.Text.Trim(), dateTimePickerDOI.Value.ToUniversalTime(),
                            dateTimePickerExD.Value.ToUniversalTime(), textBoxEmgCode.Text.Trim(), textBoxEmgPhone1.Text.Trim(), textBoxEmgPhone2.Text.Trim(), textBoxEmgCell1.Text.Trim(),
                            textBoxEmgCell2.Text.Trim(), textBoxEmail.Text.Trim(), Convert.ToString(comboBoxGateways.SelectedValue), "",textBoxDriver.Text.Trim(), textBoxComments.Text.Trim(), 
                            Convert.ToString(comboBoxServiceStatus.SelectedValue).Trim(), "",checkBoxAutoSMS.Checked, m_Alerts, checkBoxAutoEmail.Checked, m_EmailAlerts,
                            m_MaintenanceThreshold,m_NextMaintenanceAlert,
                            Util.MemberProfile.MemberID, m_VehicleID, m_TStamp, null, null);
                        xShowProcessing();
                        while(!iAsycRes.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        xHideProcessing();
                        // The service reports success as a boolean. Exceptions from the call go to
                        // the catch below.
                        if(xVehiclesProxy.EndUpdateVehicle(iAsycRes))
                        {
                            // The channels are closed and cleared here, so FormClosing, which is
                            // triggered by Close below, finds nothing left to close.
                            if(m_CustomersProxy != null)
                            {
                                ((ICommunicationObject)m_CustomersProxy).Close();
                                m_CustomersProxy = null;
                            }
                            if(m_VehiclesProxy != null)
                            {
                                ((ICommunicationObject)m_VehiclesProxy).Close();
                                m_VehiclesProxy = null;
                            }
                            xSetStatus(StandardMessages.SavedSuccessfully);
                            MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                            this.Close();
                        }
                        else
                        {
                            xSetStatus(StandardMessages.FailedToSaveShortMsg);
                            MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch(Exception err)
                {
                    xSetStatus(StandardMessages.FailedToSaveShortMsg);
                    MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToSaveShortMsg, err.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        StandardMessages.FailedToSaveShortMsg, err.StackTrace));
                }
            }
            /// <summary>
            /// Opens the customer manager as a modal dialog, passing true, and listens for its
            /// selection event only while the dialog is open.
            /// </summary>
            private void xBtnSelectCustomer_Click(object sender, EventArgs e)
            {
                using(var frm = new Customers.FrmManageCustomers(m_LanguageCode, true))
                {
                    frm.OnSelection += frm_OnSelection;
                    frm.ShowDialog();
                    Application.DoEvents();
                    // Unsubscribes before disposal so the closed dialog keeps no reference to this
                    // form.
                    frm.OnSelection -= frm_OnSelection;
                }
            }
            /// <summary>
            /// Posts itself to the UI thread when the selection arrives from another thread. It
            /// changes only the text boxes, while m_CustomerID keeps the loaded owner.
            /// </summary>
            private void xSetCustomerDetails(long customerID, string nic, string firstname, string lastname)
            {
                if(InvokeRequired)
                {
                    object[] args = new object[] { customerID, nic, firstname, lastname };
                    BeginInvoke(new Customers.dlg_OnSelect(xSetCustomerDetails), args);
                    return;
                
                }
                textBoxCustomerID.Text = customerID.ToString();
                textBoxNIC.Text = nic;
                textBoxName.Text = firstname + " " + lastname;
            }
            /// <summary>
            /// Forwards the picker's selection to xSetCustomerDetails, which handles the thread
            /// switch.
            /// </summary>
            void frm_OnSelection(long customerID, string nic, string firstname, string lastname)
            {
                xSetCustomerDetails(customerID, nic, firstname, lastname);
            }

            /// <summary>
            /// Queues the tooltips and the lookups on the message loop, and waits for the lookups
            /// by pumping messages. Only after that does it queue the vehicle load, so the
            /// SelectedValue assignments in xLoadVehicle find bound lists.
            /// </summary>
            private void FrmEditVehicle_Load(object sender, EventArgs e)
            {
                xSetStatus("Initializing ...");
                BeginInvoke(new dlg_ZeroParamDelgate(xSetToolTips));
                var iAsyncRes = BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
                while(!iAsyncRes.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                EndInvoke(iAsyncRes);
                // Posted rather than called directly so the form can finish showing before the
                // vehicle fetch starts.
                BeginInvoke(new dlg_ZeroParamDelgate(xLoadVehicle));
            }

            /// <summary>
            /// Closes any channel still open when the form shuts, whether it closes after a save or
            /// in another way.
            /// </summary>
            private void FrmEditVehicle_FormClosing(object sender, FormClosingEventArgs e)
            {
                if(m_CustomersProxy != null)
                {
                    ((ICommunicationObject)m_CustomersProxy).Close();
                    m_CustomersProxy = null;
                }
                if(m_VehiclesProxy != null)
                {
                    ((ICommunicationObject)m_VehiclesProxy).Close();
                    m_VehiclesProxy = null;
                }
                GC.Collect();
            }

            private void checkBoxAutoSMS_CheckedChanged(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// Hands the current SMS alert settings to FrmAlerts and copies the dialog's values
            /// back once it closes, whichever way it was closed. The values are saved only when
            /// xUpdate runs.
            /// </summary>
            private void buttonAlerts_Click(object sender, EventArgs e)
            {
                using(FrmAlerts newFrm = new FrmAlerts(m_Alerts,m_MaintenanceThreshold,m_NextMaintenanceAlert))
                {
                    newFrm.ShowDialog(this);
                    Application.DoEvents();
                    m_Alerts = newFrm.Alerts;
                    m_MaintenanceThreshold = newFrm.MaintenanceThreshold;
                    m_NextMaintenanceAlert = newFrm.NextMaintenanceAlert;
                }
            }

            private void buttonAutoEmail_Click(object sender, EventArgs e)
            {
                // Email alerts reuse FrmAlerts with maintenance detail disabled and zero
                // thresholds. Only the alerts text is copied back, so the maintenance fields stay
                // as they were.
                using(FrmAlerts newFrm = new FrmAlerts(m_EmailAlerts,0,0))
                {
                    newFrm.EnableMaintenaceDetail = false;
                    newFrm.ShowDialog(this);
                    Application.DoEvents();
                    m_EmailAlerts = newFrm.Alerts;
                }
            }
    }
}
