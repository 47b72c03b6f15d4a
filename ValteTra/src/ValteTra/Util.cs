/*
 * Keeps the client's process-wide state and builds its connections to the server. The signed-in
 * member profile drives IsAuthorized, and the loaded settings feed GetsServiceAddress and the two
 * cached net.tcp bindings. Those in turn feed every channel factory property and HubsFactory. A
 * caller takes a factory from a property and creates channels on it; a property returns its cached
 * factory while that factory is still in the Created state, and otherwise builds a new one against
 * the current address. ClientSettings must be assigned before the first binding, address or
 * factory is requested, because those read it without a null check. Around this sit helpers for
 * the critical alert list, the local machine registry and DNS lookups.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Description;
using TFCommonLibrary;
using DaldaTra;
using DaldaTra.AlarmsManagement;
using DaldaTra.AnalogInputs;
using DaldaTra.BillMonitors;
using DaldaTra.Booking;
using DaldaTra.CommandLogs;
using DaldaTra.CustomersManagement.BusinessTypes;
using DaldaTra.CustomersManagement.Cities;
using DaldaTra.CustomersManagement.ComplaintStatuses;
using DaldaTra.CustomersManagement.ComplaintTypes;
using DaldaTra.CustomersManagement.Countries;
using DaldaTra.CustomersManagement.CustomerComplaints;
using DaldaTra.CustomersManagement.Customers;
using DaldaTra.CustomersManagement.Designations;
using DaldaTra.CustomersManagement.Districts;
using DaldaTra.CustomersManagement.Provinces;
using DaldaTra.CustomersManagement.WebAccounts;
using DaldaTra.CustomersManagement.WebGroups;
using DaldaTra.CustomersManagement.WebVehicles;
using DaldaTra.DigitalInputs;
using DaldaTra.DigitalOutputs;
using DaldaTra.EmailCommunicator;
using DaldaTra.EmployeesManagement.Departments;
using DaldaTra.EventManagement;
using DaldaTra.FleetManagement.FleetAccounts;
using DaldaTra.FleetManagement.FleetGroups;
using DaldaTra.GeoCities;
using DaldaTra.GeoLocations;
using DaldaTra.GeoRoutes;
using DaldaTra.GeoZones;
using DaldaTra.GsmGatewayGroups;
using DaldaTra.GsmOperators;
using DaldaTra.GsmOperators.MobileOperatorPackages;
using DaldaTra.GsmOperators.MobileOperators;
using DaldaTra.GsmSerialGateways;
using DaldaTra.Hubs;
using DaldaTra.HistoryManagement;
using DaldaTra.LogsManagement;
using DaldaTra.MembersManagement;
using DaldaTra.SmsLogs;
using DaldaTra.VehiclesManagement.Colors;
using DaldaTra.VehiclesManagement.Devices.CommandTypes;
using DaldaTra.VehiclesManagement.Devices.TrackerTypes;
using DaldaTra.VehiclesManagement.Financers;
using DaldaTra.VehiclesManagement.LocationStatus;
using DaldaTra.VehiclesManagement.Packages;
using DaldaTra.VehiclesManagement.RecentGPRSLocation;
using DaldaTra.VehiclesManagement.RecentInvalidLocation;
using DaldaTra.VehiclesManagement.RecentSMSLocation;
using DaldaTra.VehiclesManagement.RecentValidLocation;
using DaldaTra.VehiclesManagement.ServiceStatus;
using DaldaTra.VehiclesManagement.VehicleBrands;
using DaldaTra.VehiclesManagement.VehicleConfiguration;
using DaldaTra.VehiclesManagement.VehicleIO;
using DaldaTra.VehiclesManagement.VehicleRoutes;
using DaldaTra.VehiclesManagement.VehicleZones;
using DaldaTra.VehiclesManagement.Vehicles;
using Microsoft.Web.WebView2.Core;

namespace ValteTra
{
    /// <summary>
    /// Process-wide static state for the client: the signed-in member, the loaded settings, and one
    /// cached WCF channel factory per server service. Each factory is created lazily and handed out
    /// until it opens (its first CreateChannel); the next access then builds a new one, because on
    /// Mono aborting a channel disposes its factory's inner factory while the factory still reports
    /// Opened. A factory stays open while its channels are in use.
    /// </summary>
    public class Util : UtilNames
    {
        /// <summary>
        /// The MDI main window. Management forms show their add and edit dialogs through it.
        /// </summary>
        public static ValteTra.Forms.FrmApplication MDIPraentRef { get; set; }

        /// <summary>
        /// Backing field for MemberProfile. It starts null, and IsAuthorized answers false for
        /// every right until a profile with a non-blank MemberID and a rights collection has been
        /// assigned.
        /// </summary>
        static ClsMemberProfile m_MemberProfile;
        /// <summary>
        /// A plain get/set over the static field, so one assignment replaces the profile for every
        /// caller in the process at once. No change notification is raised, so code that cached
        /// rights earlier keeps its old view.
        /// </summary>
        public static ClsMemberProfile MemberProfile
        {
            get { return Util.m_MemberProfile; }
            set { Util.m_MemberProfile = value; }
        }

        /// <summary>
        /// Backing field for ClientSettings. GetTCPBinding, GetTCPDuplexBinding, GetsServiceAddress
        /// and HubsFactory all dereference it directly, so reading any factory property while this
        /// is still null throws a NullReferenceException.
        /// </summary>
        static Settings m_Settings;
        /// <summary>
        /// The bindings are cached on first use, so a later assignment here changes the address of
        /// factories built afterwards. It does not change the security mode, transfer mode or size
        /// limits, which are already fixed inside the cached bindings.
        /// </summary>
        public static Settings ClientSettings
        {
            get { return Util.m_Settings; }
            set { Util.m_Settings = value; }
        }

        /// <summary>
        /// Writes one line through the Enterprise Library Logger, prefixed with the current local
        /// time. When ex is given, the only text taken from it is its StackTrace, so the message
        /// argument has to say what went wrong. For example, Log("Login failed", ex) writes
        /// "&lt;time&gt; - Login failed - &lt;stack trace&gt;".
        /// </summary>
        public static void Log(string message, Exception ex)
        {
            // A null exception selects the two-part format, which has no trailing separator.
            if (ex == null)
                Logger.Write(string.Format("{0} - {1}", DateTime.Now.ToLocalTime(), message));
            else
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), message, ex.StackTrace));
        }

        //Check the member has the specified rights
        public static bool IsAuthorized(string userright)
        {
            // Three guards must all pass before any right is compared: a profile exists, its
            // MemberID is neither empty nor whitespace, and its Rights collection is not null.
            // Each right is then compared with an ordinal, case-insensitive match, so
            // "EditVehicles" and "editvehicles" count as the same right, and the first match
            // returns true. A null userright throws as soon as there is at least one right to
            // compare, because Equals is called on it.
            if (Util.MemberProfile != null)
                if (Util.MemberProfile.MemberID != null && Util.MemberProfile.MemberID.Trim().Length > 0)
                    if (Util.MemberProfile.Rights != null)
                        foreach (string right in Util.MemberProfile.Rights)
                            if (userright.Equals(right, StringComparison.OrdinalIgnoreCase))
                                return true;
            // Reached when any guard fails, when the Rights collection is empty, or when no right
            // matches.
            return false;
        }

        /// <summary>
        /// Turns the critical alarms reported by TFCommonLibrary.Util.GetCriticalAlerts into list
        /// items, keeping their order. Each item is built from the alarm's numeric value as a
        /// decimal string and its enum name, in that argument order; an alarm whose value is 12
        /// becomes an item built from "12" and its name. An empty alarm array gives an empty array,
        /// not null.
        /// </summary>
        public static ClsListObject[] GetCriticalAlertsList()
        {
            try
            {
                // The alarm source is queried on every call and nothing is cached here, so two
                // calls can differ if the source changes.
                AvlAlarms[] alerts = TFCommonLibrary.Util.GetCriticalAlerts();
                List<ClsListObject> CriticalObject = new List<ClsListObject>();
                foreach (AvlAlarms avlAlarm in alerts)
                {
                    // The int cast gives the underlying enum value, and ToString on the enum gives
                    // the member name. For a value with no named member, ToString yields the
                    // number itself, so both parts of the item would then read the same.
                    ClsListObject item = new ClsListObject(((int)avlAlarm).ToString(), avlAlarm.ToString());
                    CriticalObject.Add(item);
                }
                return CriticalObject.ToArray();
            }
            catch (Exception ex)
            {
                // Any exception from the alarm source or from building the list reaches the
                // caller; the try block adds no handling of its own.
                throw ex;
            }
        }

        /// <summary>
        /// Builds a typed DataSet that lists every critical alarm, each with a flag saying whether
        /// its value appears in alertsList, a comma-separated list of numeric alarm values. Tokens
        /// are compared as text without trimming, so "3,7" marks the alarms with values 3 and 7,
        /// while "3, 7" marks only 3, because " 7" never equals "7". A null list leaves every flag
        /// false, and so does an empty string, which splits into a single empty token.
        /// </summary>
        public static DsAlertsList GetCriticalAlertsDataset(string alertsList)
        {
            try
            {
                // The typed DataSet starts empty, and only its AlertsList table is filled here.
                DsAlertsList dsCriticalAlerts = new DsAlertsList();
                // Same alarm source as GetCriticalAlertsList, so the rows here line up with the
                // list items there in value, name and order.
                AvlAlarms[] alerts = TFCommonLibrary.Util.GetCriticalAlerts();
                string[] alertsCollection = null;
                // The split is on commas only. Empty tokens from ",," or from a trailing comma are
                // kept, but they can never match a decimal value.
                if (alertsList != null)
                    alertsCollection = alertsList.Split(new char[] { ',' });
                // isExists carries the match result from the inner loop to the row being added. It
                // is reset right after each row, so one alarm's match does not carry over into the
                // next alarm.
                bool isExists = false;
                foreach (AvlAlarms avlAlarm in alerts)
                {
                    if (alertsCollection != null)
                    {
                        foreach (string alarmID in alertsCollection)
                        {
                            // Case-insensitivity makes no difference for digits, so this is exact
                            // text equality with the decimal value; a token such as "07" does not
                            // match the alarm whose value is 7.
                            if (alarmID.Equals(((int)avlAlarm).ToString(), StringComparison.OrdinalIgnoreCase))
                            {
                                isExists = true;
                                // The search stops at the first match, so duplicate tokens in
                                // alertsList still produce exactly one row per alarm.
                                break;
                            }
                        }
                    }
                    // One row is added for every alarm, matched or not, holding its numeric value,
                    // its enum name and the match flag. An alarm value present in alertsList but
                    // absent from the source adds no row.
                    dsCriticalAlerts.AlertsList.AddAlertsListRow((int)avlAlarm, avlAlarm.ToString(), isExists);
                    isExists = false;
                }
                // AcceptChanges marks all new rows as Unchanged. A caller that later edits the
                // flags and asks the DataSet for its changes then sees only its own edits, not
                // these initial inserts.
                dsCriticalAlerts.AcceptChanges();
                return dsCriticalAlerts;
            }
            catch (Exception ex)
            {
                // Exceptions from the alarm source or from the DataSet pass on to the caller
                // without handling here.
                throw ex;
            }
        }
        
        /// <summary>
        /// Reads one value from the client's own key under HKEY_LOCAL_MACHINE. Null comes back both
        /// when the key is missing and when the key exists without a value of that name, so a
        /// caller cannot tell the two cases apart. Values written by WriteKey come back as strings.
        /// </summary>
        public static object ReadKey(string key)
        {
            // Opened read-only, so reading works without the write access that WriteKey needs. For
            // a 32-bit process on 64-bit Windows, the registry redirects this path to its
            // WOW6432Node view.
            Microsoft.Win32.RegistryKey cu = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\ExampleVendor\DrateRel Enterprise Client");
            if (cu != null)
                return cu.GetValue(key);
            else
                return null;
        }

        /// <summary>
        /// Reads a value from the browser emulation feature key in the local machine hive. As in
        /// ReadKey, a missing key and a missing value both give null. Values stored by
        /// WriteBrowserKey come back boxed as int, because they are written as DWORD.
        /// </summary>
        public static object ReadBrowserKey(string key)
        {
            Microsoft.Win32.RegistryKey cu = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\MAIN\FeatureControl\FEATURE_BROWSER_EMULATION");
            if (cu != null)
                return cu.GetValue(key);
            else
                return null;
        }

        /// <summary>
        /// Returns true as soon as the EdgeUpdate client key is found under the WOW6432Node path,
        /// then tries the same path without WOW6432Node, and returns false only when neither key
        /// exists. Only the presence of the key is tested; no value under it is read.
        /// </summary>
        public static bool ExistsEdgeRuntimeKey()
        {
            Microsoft.Win32.RegistryKey cu = Microsoft.Win32.Registry.LocalMachine;
            var installedWebviewVersion = cu.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}");
            if (installedWebviewVersion != null)
                return true;

            // The native path is tried only when the WOW6432Node path was absent, so a key present
            // in both views is found by the first probe.
            installedWebviewVersion = cu.OpenSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}");
            if (installedWebviewVersion != null)
                return true;

            return false;
        }

        /// <summary>
        /// Stores value as a string under the client key in HKEY_LOCAL_MACHINE, creating the key
        /// first when it does not exist. Opening either key for writing needs write access to that
        /// hive; without it, the open call throws instead of returning null, and nothing is
        /// written.
        /// </summary>
        public static void WriteKey(string key, string value)
        {
            Microsoft.Win32.RegistryKey ct = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\ExampleVendor\DrateRel Enterprise Client", true);
            if (ct != null)
                ct.SetValue(key, value);
            else
            {
                // Reached only when the client key is missing. CreateSubKey builds both path
                // levels in one call and returns the new key, so the value is set on that key
                // directly.
                Microsoft.Win32.RegistryKey ff = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software", true);
                ff.CreateSubKey(@"ExampleVendor\DrateRel Enterprise Client", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(key, value);
            }
        }

        /// <summary>
        /// Same create-or-update pattern as WriteKey, applied to the browser emulation feature key.
        /// The value is parsed as a number and always stored as a DWORD.
        /// </summary>
        public static void WriteBrowserKey(string key, string value)
        {
            // When the key exists, a value that is not a whole number (for example "11x") throws
            // FormatException before anything is written. When the key is missing, CreateSubKey
            // runs before int.Parse, so the key can be created even though the value is then
            // rejected.
            Microsoft.Win32.RegistryKey cu = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\MAIN\FeatureControl\FEATURE_BROWSER_EMULATION", true);
            if (cu != null)
                cu.SetValue(key, int.Parse(value), Microsoft.Win32.RegistryValueKind.DWord);
            else
            {
                // "Software" here reaches the same path as "SOFTWARE" above, because registry key
                // names are case-insensitive.
                Microsoft.Win32.RegistryKey ff = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software", true);
                ff.CreateSubKey(@"Microsoft\Internet Explorer\MAIN\FeatureControl\FEATURE_BROWSER_EMULATION", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(key, int.Parse(value), Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// Resolves domainName through the system resolver and returns each address as text, IPv4
        /// in dotted form and IPv6 in colon form, in the order the resolver gives them. An IP
        /// literal comes back as itself, with no lookup. A name that cannot be resolved throws
        /// SocketException rather than giving an empty array.
        /// </summary>
        public static string[] GetDnsIPAddresses(string domainName)
        {
            IPAddress[] dnsServers = Dns.GetHostAddresses(domainName);
            List<string> IPs = new List<string>();
            foreach (IPAddress dns in dnsServers)
            {
                IPs.Add(dns.ToString());
            }
            return IPs.ToArray();
        }

        public static string GetDnsIPAddressesAsString(string domainName)
        {
            IPAddress[] dnsServers = Dns.GetHostAddresses(domainName);
            string IPs = string.Empty;
            foreach (IPAddress dns in dnsServers)
                IPs += dns.ToString() + " ";
            return IPs;
        }

        /// <summary>
        /// Cached request/response binding shared by every factory property. It is built once, on
        /// the first call, from the settings present at that moment. This private field is set
        /// nowhere else, so changing EnableSecurity or TransferMode afterwards does not affect it
        /// for the rest of the process.
        /// </summary>
        private static System.ServiceModel.NetTcpBinding m_TcpBinding;
        public static System.ServiceModel.NetTcpBinding GetTCPBinding()
        {
            if (m_TcpBinding == null)
            {
                // With security on, the transport uses Windows authentication, so the server must
                // accept the caller's Windows identity, and messages are encrypted and signed. The
                // false passed to the constructor turns reliable sessions off in both branches.
                if (Util.ClientSettings.EnableSecurity)
                {
                    m_TcpBinding = new System.ServiceModel.NetTcpBinding(SecurityMode.Transport, false);
                    m_TcpBinding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Windows;
                    m_TcpBinding.Security.Transport.ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign;
                }
                else
                {
                    // Without security, the transport carries no authentication or encryption, and
                    // the server binding must use the same mode for the connection to be accepted.
                    m_TcpBinding = new System.ServiceModel.NetTcpBinding(SecurityMode.None, false);
                }
                // Streamed transfer (the default of the config's TransferMode) lets large responses
                // flow without buffering the whole message in memory. That is the reason
                // MaxBufferSize can equal MaxReceivedMessageSize here.
                m_TcpBinding.TransferMode = ClientSettings.TransferMode;
                // All three limits are raised to Int32.MaxValue so that large responses are not
                // rejected by the default 64 KB quotas. Buffered transfer requires MaxBufferSize
                // to equal MaxReceivedMessageSize, and setting both to the same value keeps the
                // binding valid whichever TransferMode the settings choose.
                m_TcpBinding.MaxBufferPoolSize = Int32.MaxValue;
                m_TcpBinding.MaxBufferSize = Int32.MaxValue;
                m_TcpBinding.MaxReceivedMessageSize = Int32.MaxValue;
            }
            // Every later call returns this same binding instance, whatever the settings say by
            // then.
            return m_TcpBinding;
        }

        /// <summary>
        /// Second cached binding, and the one HubsFactory uses. It repeats the security choice of
        /// GetTCPBinding, but it fixes the transfer mode to Buffered instead of reading it from the
        /// settings, so the duplex channel does not follow the configured TransferMode. Like the
        /// first binding, it is built once from the settings at its first call.
        /// </summary>
        private static System.ServiceModel.NetTcpBinding m_TcpDuplexBinding;
        public static System.ServiceModel.NetTcpBinding GetTCPDuplexBinding()
        {
            if (m_TcpDuplexBinding == null)
            {
                // EnableSecurity is read separately for this binding. The two bindings can
                // therefore disagree only if the setting changes between their first calls.
                if (Util.ClientSettings.EnableSecurity)
                {
                    m_TcpDuplexBinding = new System.ServiceModel.NetTcpBinding(SecurityMode.Transport, false);
                    m_TcpDuplexBinding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Windows;
                    m_TcpDuplexBinding.Security.Transport.ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign;
                }
                else
                {
                    m_TcpDuplexBinding = new System.ServiceModel.NetTcpBinding(SecurityMode.None, false);
                }
                // Because Buffered is set explicitly and the buffer and receive limits below are
                // equal, the binding meets the buffered-mode rule that those two limits match.
                m_TcpDuplexBinding.TransferMode = System.ServiceModel.TransferMode.Buffered;
                m_TcpDuplexBinding.MaxBufferPoolSize = Int32.MaxValue;
                m_TcpDuplexBinding.MaxBufferSize = Int32.MaxValue;
                m_TcpDuplexBinding.MaxReceivedMessageSize = Int32.MaxValue;
            }
            return m_TcpDuplexBinding;
        }

        public static string GetsServiceAddress(string serviceName)
        {
            return string.Format("net.tcp://{0}:{1}/{2}", ClientSettings.IP, ClientSettings.Port, serviceName);
        }

        /// <summary>
        /// Lazy factory for the member authentication service. It is rebuilt when it is null or no
        /// longer in the Created state, as every factory below.
        /// </summary>
        private static ChannelFactory<IMembersAsync> m_MembersFactory;
        public static System.ServiceModel.ChannelFactory<IMembersAsync> MembersFactory
        {
            get
            {
                // A fresh factory is built with the current address, so new settings apply from
                // the next channel on.
                if (m_MembersFactory == null || m_MembersFactory.State != CommunicationState.Created)
                {
                    // Authentication is served under the Members path. This factory gets no
                    // object-graph adjustment, so its responses stay under the serializer's
                    // default item count of 65536.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Members/Authentication"));
                    m_MembersFactory = new ChannelFactory<IMembersAsync>(GetTCPBinding(), remoteAddress);
                }
                // When a replacement is built, this class only drops the previous factory from the
                // field and never closes or aborts it, so whoever created channels from it remains
                // responsible for them.
                return m_MembersFactory;
            }
        }

        /// <summary>
        /// Serves the IGroupsAsync contract at Members/Groups. GroupsFactory, despite the
        /// near-identical name, serves a different contract, IMemberGroupsAsync, at
        /// Members/MemberGroups.
        /// </summary>
        private static ChannelFactory<IGroupsAsync> m_GroupFactory;
        public static System.ServiceModel.ChannelFactory<IGroupsAsync> GroupFactory
        {
            get
            {
                // The test treats every state other than Created alike: Opening, Opened, Closing,
                // Closed and Faulted all lead to a new factory. A factory that faulted after a
                // dropped connection is therefore replaced on the next read too.
                if (m_GroupFactory == null || m_GroupFactory.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Members/Groups"));
                    m_GroupFactory = new ChannelFactory<IGroupsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_GroupFactory;
            }
        }

        private static ChannelFactory<IVehiclesAsync> m_VehiclesFactory;
        public static System.ServiceModel.ChannelFactory<IVehiclesAsync> VehiclesFactory
        {
            get
            {
                if (m_VehiclesFactory == null || m_VehiclesFactory.State != CommunicationState.Created)
                {
                    // The vehicle list is served at Vehicles/Vehicles, and this factory lifts the
                    // serializer item limit because its results can hold many objects.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/Vehicles"));
                    m_VehiclesFactory = new ChannelFactory<IVehiclesAsync>(GetTCPBinding(), remoteAddress);
                    // Raises the DataContractSerializer limit on the number of objects in one
                    // message, 65536 by default, for every operation of the contract. The change
                    // must be made here, before the factory opens, because operation behaviors are
                    // applied when the first channel is created; changing them later does not
                    // reach that factory.
                    foreach (OperationDescription op in m_VehiclesFactory.Endpoint.Contract.Operations)
                    {
                        // Find already returns the typed behavior, so the as cast only passes its
                        // result through. Null means the operation carries no
                        // DataContractSerializer behavior, for instance when it uses another
                        // serializer, and that operation is skipped.
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            // With int.MaxValue, the item count no longer limits messages in
                            // practice; the byte limits on the shared binding still cap their
                            // size.
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_VehiclesFactory;
            }
        }

        /// <summary>
        /// Shares the IVehicleMaintenanceHistoryAsync contract with
        /// VehicleMaintenanceHistoryFactory but connects to Histories/Maintenances instead of
        /// Vehicles/VehicleMaintenanceHistory. The two fields are cached separately, so choosing
        /// the property chooses the server endpoint.
        /// </summary>
        private static ChannelFactory<IVehicleMaintenanceHistoryAsync> m_MaintenancesFactory;
        public static System.ServiceModel.ChannelFactory<IVehicleMaintenanceHistoryAsync> MaintenancesFactory
        {
            get
            {
                if (m_MaintenancesFactory == null || m_MaintenancesFactory.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Histories/Maintenances"));
                    m_MaintenancesFactory = new ChannelFactory<IVehicleMaintenanceHistoryAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_MaintenancesFactory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_MaintenancesFactory;
            }
        }

        /// <summary>
        /// The field name lacks the Factory suffix used by most fields here, but it follows the
        /// same lazy rule as the rest.
        /// </summary>
        private static ChannelFactory<IVehicleConfigurationAsync> m_VehicleConfiguration;
        public static System.ServiceModel.ChannelFactory<IVehicleConfigurationAsync> VehicleConfigurationFactory
        {
            get
            {
                if (m_VehicleConfiguration == null || m_VehicleConfiguration.State != CommunicationState.Created)
                {
                    // Served at Vehicles/VehicleConfiguration, with the raised object-graph limit
                    // applied just below.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/VehicleConfiguration"));
                    m_VehicleConfiguration = new ChannelFactory<IVehicleConfigurationAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_VehicleConfiguration.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_VehicleConfiguration;
            }
        }

        /// <summary>
        /// Cached separately from the three input/output factories that follow, each of which has
        /// its own address under the Vehicles path.
        /// </summary>
        private static ChannelFactory<IVehicleIOAsync> m_VehicleIOFactory;
        public static System.ServiceModel.ChannelFactory<IVehicleIOAsync> VehicleIOFactory
        {
            get
            {
                if (m_VehicleIOFactory == null || m_VehicleIOFactory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/VehicleIO; like its neighbours, it lifts the serializer
                    // item limit for every operation.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/VehicleIO"));
                    m_VehicleIOFactory = new ChannelFactory<IVehicleIOAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_VehicleIOFactory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_VehicleIOFactory;
            }
        }

        private static ChannelFactory<IAnalogInputsAsync> m_AnalogInputsFactory;
        public static System.ServiceModel.ChannelFactory<IAnalogInputsAsync> AnalogInputsFactory
        {
            get
            {
                if (m_AnalogInputsFactory == null || m_AnalogInputsFactory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/AnalogInputs. The whole setup, including the operation
                    // loop, runs again each time a new factory is built, because the limit belongs
                    // to the factory's own contract description.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/AnalogInputs"));
                    m_AnalogInputsFactory = new ChannelFactory<IAnalogInputsAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_AnalogInputsFactory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_AnalogInputsFactory;
            }
        }

        private static ChannelFactory<IDigitalInputsAsync> m_DigitalInputsFactory;
        public static System.ServiceModel.ChannelFactory<IDigitalInputsAsync> DigitalInputsFactory
        {
            get
            {
                if (m_DigitalInputsFactory == null || m_DigitalInputsFactory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/DigitalInputs, with the same per-operation serializer
                    // limit as the analog inputs factory.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/DigitalInputs"));
                    m_DigitalInputsFactory = new ChannelFactory<IDigitalInputsAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_DigitalInputsFactory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_DigitalInputsFactory;
            }
        }

        private static ChannelFactory<IDigitalOutputsAsync> m_DigitalOutputsFactory;
        public static System.ServiceModel.ChannelFactory<IDigitalOutputsAsync> DigitalOutputsFactory
        {
            get
            {
                if (m_DigitalOutputsFactory == null || m_DigitalOutputsFactory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/DigitalOutputs; this is the last of the input/output
                    // group and is set up the same way.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/DigitalOutputs"));
                    m_DigitalOutputsFactory = new ChannelFactory<IDigitalOutputsAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_DigitalOutputsFactory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_DigitalOutputsFactory;
            }
        }

        /// <summary>
        /// The factories without the operation loop, from here down to EmailCommunicatorFactory
        /// wherever the loop is absent, keep the serializer's default item limit. A response from
        /// one of them that holds more than 65536 objects fails to deserialize on the client.
        /// </summary>
        private static ChannelFactory<ICommandTypesAsync> m_CommandTypesFactory;
        public static System.ServiceModel.ChannelFactory<ICommandTypesAsync> CommandTypesFactory
        {
            get
            {
                if (m_CommandTypesFactory == null || m_CommandTypesFactory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/CommandTypes, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/CommandTypes"));
                    m_CommandTypesFactory = new ChannelFactory<ICommandTypesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_CommandTypesFactory;
            }
        }

        private static ChannelFactory<ITrackerTypesAsync> m_TrackerTypesFactory;
        public static System.ServiceModel.ChannelFactory<ITrackerTypesAsync> TrackerTypesFactory
        {
            get
            {
                if (m_TrackerTypesFactory == null || m_TrackerTypesFactory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/TrackerTypes, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/TrackerTypes"));
                    m_TrackerTypesFactory = new ChannelFactory<ITrackerTypesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_TrackerTypesFactory;
            }
        }

        /// <summary>
        /// Customers/Customers keeps the default object-graph limit, unlike the complaint and web
        /// account factories further down the same Customers path, which raise it.
        /// </summary>
        private static ChannelFactory<ICustomersAsync> m_CustomersFactory;
        public static System.ServiceModel.ChannelFactory<ICustomersAsync> CustomersFactory
        {
            get
            {
                if (m_CustomersFactory == null || m_CustomersFactory.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/Customers"));
                    m_CustomersFactory = new ChannelFactory<ICustomersAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_CustomersFactory;
            }
        }

        private static ChannelFactory<IMemberGroupsAsync> m_GroupsFactory;
        public static System.ServiceModel.ChannelFactory<IMemberGroupsAsync> GroupsFactory
        {
            get
            {
                if (m_GroupsFactory == null || m_GroupsFactory.State != CommunicationState.Created)
                {
                    // Served at Members/MemberGroups; see GroupFactory for the similarly named
                    // factory on Members/Groups.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Members/MemberGroups"));
                    m_GroupsFactory = new ChannelFactory<IMemberGroupsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_GroupsFactory;
            }
        }

        private static ChannelFactory<IColorsAsync> m_ColorsFactory;
        public static System.ServiceModel.ChannelFactory<IColorsAsync> ColorsFactory
        {
            get
            {
                if (m_ColorsFactory == null || m_ColorsFactory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/Colors; lookups of this kind share the request/response
                    // binding and its size limits with the larger services.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/Colors"));
                    m_ColorsFactory = new ChannelFactory<IColorsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_ColorsFactory;
            }
        }

        private static ChannelFactory<IBusinessBranchesAsync> m_BusinessBranches;
        public static System.ServiceModel.ChannelFactory<IBusinessBranchesAsync> BusinessBranchesFactory
        {
            get
            {
                if (m_BusinessBranches == null || m_BusinessBranches.State != CommunicationState.Created)
                {
                    // Business branches are served under the Members path rather than the
                    // Customers path.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Members/BusinessBranches"));
                    m_BusinessBranches = new ChannelFactory<IBusinessBranchesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_BusinessBranches;
            }
        }

        private static ChannelFactory<IFinancersAsync> m_Financers;
        public static System.ServiceModel.ChannelFactory<IFinancersAsync> FinancersFactory
        {
            get
            {
                if (m_Financers == null || m_Financers.State != CommunicationState.Created)
                {
                    // Served at Vehicles/Financers, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/Financers"));
                    m_Financers = new ChannelFactory<IFinancersAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_Financers;
            }
        }

        private static ChannelFactory<IPackagesAsync> m_Packages;
        public static System.ServiceModel.ChannelFactory<IPackagesAsync> PackagesFactory
        {
            get
            {
                if (m_Packages == null || m_Packages.State != CommunicationState.Created)
                {
                    // Served at Vehicles/Packages. This is a different endpoint from
                    // GsmOperators/MobileOperatorPackages, which MobileOperatorPackagesFactory
                    // serves.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/Packages"));
                    m_Packages = new ChannelFactory<IPackagesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_Packages;
            }
        }

        private static ChannelFactory<IVehicleBrandsAsync> m_VehicleBrands;
        public static System.ServiceModel.ChannelFactory<IVehicleBrandsAsync> VehicleBrandsFactory
        {
            get
            {
                if (m_VehicleBrands == null || m_VehicleBrands.State != CommunicationState.Created)
                {
                    // Served at Vehicles/VehicleBrands, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/VehicleBrands"));
                    m_VehicleBrands = new ChannelFactory<IVehicleBrandsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_VehicleBrands;
            }
        }

        private static ChannelFactory<IServiceStatusAsync> m_ServiceStatus;
        public static System.ServiceModel.ChannelFactory<IServiceStatusAsync> ServiceStatusFactory
        {
            get
            {
                if (m_ServiceStatus == null || m_ServiceStatus.State != CommunicationState.Created)
                {
                    // Served at Vehicles/ServiceStatus, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/ServiceStatus"));
                    m_ServiceStatus = new ChannelFactory<IServiceStatusAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_ServiceStatus;
            }
        }

        private static ChannelFactory<ILocationStatusAsync> m_LocationStatus;
        public static System.ServiceModel.ChannelFactory<ILocationStatusAsync> LocationStatusFactory
        {
            get
            {
                if (m_LocationStatus == null || m_LocationStatus.State != CommunicationState.Created)
                {
                    // Served at Vehicles/LocationStatus, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/LocationStatus"));
                    m_LocationStatus = new ChannelFactory<ILocationStatusAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_LocationStatus;
            }
        }

        /// <summary>
        /// The contract type is IBusinessTypesIAsync as declared, with its extra I, and the address
        /// is Customers/BusinessTypes.
        /// </summary>
        private static ChannelFactory<IBusinessTypesIAsync> m_BusinessTypesFactory;
        public static System.ServiceModel.ChannelFactory<IBusinessTypesIAsync> BusinessTypesFactory
        {
            get
            {
                if (m_BusinessTypesFactory == null || m_BusinessTypesFactory.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/BusinessTypes"));
                    m_BusinessTypesFactory = new ChannelFactory<IBusinessTypesIAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_BusinessTypesFactory;
            }
        }

        /// <summary>
        /// Countries, provinces, districts and cities form the administrative lookups under the
        /// Customers path. They are separate from GeoCitiesFactory, which serves Geo/GeoCities.
        /// </summary>
        private static ChannelFactory<ICountriesAsync> m_CountriesFactory;
        public static System.ServiceModel.ChannelFactory<ICountriesAsync> CountriesFactory
        {
            get
            {
                if (m_CountriesFactory == null || m_CountriesFactory.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/Countries"));
                    m_CountriesFactory = new ChannelFactory<ICountriesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_CountriesFactory;
            }
        }

        private static ChannelFactory<IProvincesAsync> m_ProvincesFactory;
        public static System.ServiceModel.ChannelFactory<IProvincesAsync> ProvincesFactory
        {
            get
            {
                if (m_ProvincesFactory == null || m_ProvincesFactory.State != CommunicationState.Created)
                {
                    // Served at Customers/Provinces, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/Provinces"));
                    m_ProvincesFactory = new ChannelFactory<IProvincesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_ProvincesFactory;
            }
        }

        private static ChannelFactory<IDistrictsAsync> m_DistrictsFactory;
        public static System.ServiceModel.ChannelFactory<IDistrictsAsync> DistrictsFactory
        {
            get
            {
                if (m_DistrictsFactory == null || m_DistrictsFactory.State != CommunicationState.Created)
                {
                    // Served at Customers/Districts, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/Districts"));
                    m_DistrictsFactory = new ChannelFactory<IDistrictsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_DistrictsFactory;
            }
        }

        private static ChannelFactory<ICitiesAsync> m_CitiesFactory;
        public static System.ServiceModel.ChannelFactory<ICitiesAsync> CitiesFactory
        {
            get
            {
                if (m_CitiesFactory == null || m_CitiesFactory.State != CommunicationState.Created)
                {
                    // Customers/Cities is a different service from Geo/GeoCities, even though both
                    // names refer to cities.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/Cities"));
                    m_CitiesFactory = new ChannelFactory<ICitiesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_CitiesFactory;
            }
        }

        private static ChannelFactory<IDesignationsAsync> m_DesignationsFactory;
        public static System.ServiceModel.ChannelFactory<IDesignationsAsync> DesignationsFactory
        {
            get
            {
                if (m_DesignationsFactory == null || m_DesignationsFactory.State != CommunicationState.Created)
                {
                    // Served at Customers/Designations, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/Designations"));
                    m_DesignationsFactory = new ChannelFactory<IDesignationsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_DesignationsFactory;
            }
        }

        private static ChannelFactory<IDepartmentsAsync> m_DepartmentsFactory;
        public static System.ServiceModel.ChannelFactory<IDepartmentsAsync> DepartmentsFactory
        {
            get
            {
                if (m_DepartmentsFactory == null || m_DepartmentsFactory.State != CommunicationState.Created)
                {
                    // Departments are the only factory served under the Employees path.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Employees/Departments"));
                    m_DepartmentsFactory = new ChannelFactory<IDepartmentsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_DepartmentsFactory;
            }
        }

        /// <summary>
        /// The mobile operator, operator package and SIM factories share the GsmOperators path.
        /// </summary>
        private static ChannelFactory<IMobileOperatorsAsync> m_MobileOperators;
        public static System.ServiceModel.ChannelFactory<IMobileOperatorsAsync> MobileOperatorsFactory
        {
            get
            {
                if (m_MobileOperators == null || m_MobileOperators.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("GsmOperators/MobileOperators"));
                    m_MobileOperators = new ChannelFactory<IMobileOperatorsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_MobileOperators;
            }
        }

        private static ChannelFactory<IMobileOperatorPackagesAsync> m_MobileOperatorPackages;
        public static System.ServiceModel.ChannelFactory<IMobileOperatorPackagesAsync> MobileOperatorPackagesFactory
        {
            get
            {
                if (m_MobileOperatorPackages == null || m_MobileOperatorPackages.State != CommunicationState.Created)
                {
                    // Served at GsmOperators/MobileOperatorPackages, with default serializer
                    // limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("GsmOperators/MobileOperatorPackages"));
                    m_MobileOperatorPackages = new ChannelFactory<IMobileOperatorPackagesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_MobileOperatorPackages;
            }
        }

        private static ChannelFactory<ISimsAsync> m_Sims;
        public static System.ServiceModel.ChannelFactory<ISimsAsync> SimsFactory
        {
            get
            {
                if (m_Sims == null || m_Sims.State != CommunicationState.Created)
                {
                    // Served at GsmOperators/Sims, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("GsmOperators/Sims"));
                    m_Sims = new ChannelFactory<ISimsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_Sims;
            }
        }
        /// <summary>
        /// The first of the Geo path factories. Unlike the other three in that group, it keeps the
        /// default serializer item limit.
        /// </summary>
        private static ChannelFactory<IGeoCitiesAsync> m_GeoCities;
        public static System.ServiceModel.ChannelFactory<IGeoCitiesAsync> GeoCitiesFactory
        {
            get
            {
                if (m_GeoCities == null || m_GeoCities.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Geo/GeoCities"));
                    m_GeoCities = new ChannelFactory<IGeoCitiesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_GeoCities;
            }
        }

        private static ChannelFactory<IGeoLocationsAsync> m_GeoLocations;
        public static System.ServiceModel.ChannelFactory<IGeoLocationsAsync> GeoLocationsFactory
        {
            get
            {
                if (m_GeoLocations == null || m_GeoLocations.State != CommunicationState.Created)
                {
                    // Served at Geo/GeoLocations, with the serializer item limit lifted for every
                    // operation.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Geo/GeoLocations"));
                    m_GeoLocations = new ChannelFactory<IGeoLocationsAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_GeoLocations.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_GeoLocations;
            }
        }

        private static ChannelFactory<IGeoZonesAsync> m_GeoZones;
        public static System.ServiceModel.ChannelFactory<IGeoZonesAsync> GeoZonesFactory
        {
            get
            {
                if (m_GeoZones == null || m_GeoZones.State != CommunicationState.Created)
                {
                    // Served at Geo/GeoZones. VehicleZonesFactory uses a separate endpoint,
                    // Vehicles/VehicleZones.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Geo/GeoZones"));
                    m_GeoZones = new ChannelFactory<IGeoZonesAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_GeoZones.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_GeoZones;
            }
        }

        private static ChannelFactory<IGeoRoutesAsync> m_GeoRoutes;
        public static System.ServiceModel.ChannelFactory<IGeoRoutesAsync> GeoRoutesFactory
        {
            get
            {
                if (m_GeoRoutes == null || m_GeoRoutes.State != CommunicationState.Created)
                {
                    // Served at Geo/GeoRoutes. VehicleRoutesFactory uses a separate endpoint,
                    // Vehicles/VehicleRoutes.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Geo/GeoRoutes"));
                    m_GeoRoutes = new ChannelFactory<IGeoRoutesAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_GeoRoutes.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_GeoRoutes;
            }
        }

        /// <summary>
        /// Four recent-location factories follow (valid, invalid, SMS and GPRS), each with its own
        /// contract and endpoint under Vehicles, and none of them raises the serializer item limit.
        /// </summary>
        private static ChannelFactory<IRecentValidLocationAsync> m_RecentValidLocation;
        public static System.ServiceModel.ChannelFactory<IRecentValidLocationAsync> RecentValidLocationFactory
        {
            get
            {
                if (m_RecentValidLocation == null || m_RecentValidLocation.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/RecentValidLocation"));
                    m_RecentValidLocation = new ChannelFactory<IRecentValidLocationAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_RecentValidLocation;
            }
        }

        private static ChannelFactory<IRecentInvalidLocationAsync> m_RecentInvalidLocation;
        public static System.ServiceModel.ChannelFactory<IRecentInvalidLocationAsync> RecentInvalidLocationFactory
        {
            get
            {
                if (m_RecentInvalidLocation == null || m_RecentInvalidLocation.State != CommunicationState.Created)
                {
                    // Served at Vehicles/RecentInvalidLocation, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/RecentInvalidLocation"));
                    m_RecentInvalidLocation = new ChannelFactory<IRecentInvalidLocationAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_RecentInvalidLocation;
            }
        }

        private static ChannelFactory<IRecentSMSLocationAsync> m_RecentSMSLocation;
        public static System.ServiceModel.ChannelFactory<IRecentSMSLocationAsync> RecentSMSLocationFactory
        {
            get
            {
                if (m_RecentSMSLocation == null || m_RecentSMSLocation.State != CommunicationState.Created)
                {
                    // Served at Vehicles/RecentSMSLocation, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/RecentSMSLocation"));
                    m_RecentSMSLocation = new ChannelFactory<IRecentSMSLocationAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_RecentSMSLocation;
            }
        }

        private static ChannelFactory<IRecentGPRSLocationAsync> m_RecentGPRSLocation;
        public static System.ServiceModel.ChannelFactory<IRecentGPRSLocationAsync> RecentGPRSLocationFactory
        {
            get
            {
                if (m_RecentGPRSLocation == null || m_RecentGPRSLocation.State != CommunicationState.Created)
                {
                    // Served at Vehicles/RecentGPRSLocation, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/RecentGPRSLocation"));
                    m_RecentGPRSLocation = new ChannelFactory<IRecentGPRSLocationAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_RecentGPRSLocation;
            }
        }

        /// <summary>
        /// The contract type is IVehicleAlarmsAsyc as declared, and the server path is
        /// Vehicles/Alarms rather than Vehicles/VehicleAlarms.
        /// </summary>
        private static ChannelFactory<IVehicleAlarmsAsyc> m_VehicleAlarms;
        public static System.ServiceModel.ChannelFactory<IVehicleAlarmsAsyc> VehicleAlarmsFactory
        {
            get
            {
                if (m_VehicleAlarms == null || m_VehicleAlarms.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/Alarms"));
                    m_VehicleAlarms = new ChannelFactory<IVehicleAlarmsAsyc>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_VehicleAlarms.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_VehicleAlarms;
            }
        }

        private static ChannelFactory<IComActionTypesAsync> m_ComActionTypes;
        public static System.ServiceModel.ChannelFactory<IComActionTypesAsync> ComActionTypesFactory
        {
            get
            {
                if (m_ComActionTypes == null || m_ComActionTypes.State != CommunicationState.Created)
                {
                    // The server path is Logs/LogComTypes, which does not follow the property
                    // name, so renaming either side breaks the connection.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Logs/LogComTypes"));
                    m_ComActionTypes = new ChannelFactory<IComActionTypesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_ComActionTypes;
            }
        }

        private static ChannelFactory<ILogCategoryTypesAsync> m_LogCategoryTypes;
        public static System.ServiceModel.ChannelFactory<ILogCategoryTypesAsync> LogCategoryTypesFactory
        {
            get
            {
                if (m_LogCategoryTypes == null || m_LogCategoryTypes.State != CommunicationState.Created)
                {
                    // Served at Logs/LogCategoryTypes, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Logs/LogCategoryTypes"));
                    m_LogCategoryTypes = new ChannelFactory<ILogCategoryTypesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_LogCategoryTypes;
            }
        }

        private static ChannelFactory<ILogStatusTypesAsync> m_LogStatusTypes;
        public static System.ServiceModel.ChannelFactory<ILogStatusTypesAsync> LogStatusTypesFactory
        {
            get
            {
                if (m_LogStatusTypes == null || m_LogStatusTypes.State != CommunicationState.Created)
                {
                    // Served at Logs/LogStatusTypes, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Logs/LogStatusTypes"));
                    m_LogStatusTypes = new ChannelFactory<ILogStatusTypesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_LogStatusTypes;
            }
        }

        private static ChannelFactory<IReasonTypesAsync> m_ReasonTypes;
        public static System.ServiceModel.ChannelFactory<IReasonTypesAsync> ReasonTypesFactory
        {
            get
            {
                if (m_ReasonTypes == null || m_ReasonTypes.State != CommunicationState.Created)
                {
                    // The server path is Logs/LogReasonTypes, although the property is named
                    // ReasonTypesFactory.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Logs/LogReasonTypes"));
                    m_ReasonTypes = new ChannelFactory<IReasonTypesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_ReasonTypes;
            }
        }

        private static ChannelFactory<IMemberLogsAsync> m_MemberLogs;
        public static System.ServiceModel.ChannelFactory<IMemberLogsAsync> MemberLogsFactory
        {
            get
            {
                if (m_MemberLogs == null || m_MemberLogs.State != CommunicationState.Created)
                {
                    // Served at Logs/MemberLogs, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Logs/MemberLogs"));
                    m_MemberLogs = new ChannelFactory<IMemberLogsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_MemberLogs;
            }
        }

        private static ChannelFactory<ICommandsSentAsync> m_CommandsSent;
        public static System.ServiceModel.ChannelFactory<ICommandsSentAsync> CommandsSentFactory
        {
            get
            {
                if (m_CommandsSent == null || m_CommandsSent.State != CommunicationState.Created)
                {
                    // Served at Vehicles/Commands, not Vehicles/CommandsSent, with the serializer
                    // item limit lifted for every operation.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/Commands"));
                    m_CommandsSent = new ChannelFactory<ICommandsSentAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_CommandsSent.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_CommandsSent;
            }
        }

        private static ChannelFactory<ICommandsRepliesAsync> m_CommandsReplies;
        public static System.ServiceModel.ChannelFactory<ICommandsRepliesAsync> CommandsRepliesFactory
        {
            get
            {
                if (m_CommandsReplies == null || m_CommandsReplies.State != CommunicationState.Created)
                {
                    // Served at Vehicles/CommandReplies. The property name uses CommandsReplies,
                    // but the path does not.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/CommandReplies"));
                    m_CommandsReplies = new ChannelFactory<ICommandsRepliesAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_CommandsReplies.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_CommandsReplies;
            }
        }

        private static ChannelFactory<ISmsSentLogAsync> m_SmsSentLog;
        public static System.ServiceModel.ChannelFactory<ISmsSentLogAsync> SmsSentLogFactory
        {
            get
            {
                if (m_SmsSentLog == null || m_SmsSentLog.State != CommunicationState.Created)
                {
                    // Served at Vehicles/SmsSent, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/SmsSent"));
                    m_SmsSentLog = new ChannelFactory<ISmsSentLogAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_SmsSentLog.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_SmsSentLog;
            }
        }

        private static ChannelFactory<ISmsRecievedLogAsync> m_SmsRecievedLog;
        public static System.ServiceModel.ChannelFactory<ISmsRecievedLogAsync> SmsRecievedLogFactory
        {
            get
            {
                if (m_SmsRecievedLog == null || m_SmsRecievedLog.State != CommunicationState.Created)
                {
                    // The path is spelled Vehicles/SmsRecieved, as in the contract name, and it
                    // must match the server's spelling exactly.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/SmsRecieved"));
                    m_SmsRecievedLog = new ChannelFactory<ISmsRecievedLogAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_SmsRecievedLog.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_SmsRecievedLog;
            }
        }

        private static ChannelFactory<IVehicleZonesAsync> m_VehicleZonesFactory;
        public static System.ServiceModel.ChannelFactory<IVehicleZonesAsync> VehicleZonesFactory
        {
            get
            {
                if (m_VehicleZonesFactory == null || m_VehicleZonesFactory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/VehicleZones, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/VehicleZones"));
                    m_VehicleZonesFactory = new ChannelFactory<IVehicleZonesAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_VehicleZonesFactory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_VehicleZonesFactory;
            }
        }

        private static ChannelFactory<IVehicleRoutesAsync> m_VehicleRoutesFactory;
        public static System.ServiceModel.ChannelFactory<IVehicleRoutesAsync> VehicleRoutesFactory
        {
            get
            {
                if (m_VehicleRoutesFactory == null || m_VehicleRoutesFactory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/VehicleRoutes, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/VehicleRoutes"));
                    m_VehicleRoutesFactory = new ChannelFactory<IVehicleRoutesAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_VehicleRoutesFactory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_VehicleRoutesFactory;
            }
        }

        /// <summary>
        /// The counterpart of MaintenancesFactory: same contract, but endpoint
        /// Vehicles/VehicleMaintenanceHistory. Each property caches and replaces only its own
        /// factory.
        /// </summary>
        private static ChannelFactory<IVehicleMaintenanceHistoryAsync> m_VehicleMaintenanceHistory;
        public static System.ServiceModel.ChannelFactory<IVehicleMaintenanceHistoryAsync> VehicleMaintenanceHistoryFactory
        {
            get
            {
                if (m_VehicleMaintenanceHistory == null || m_VehicleMaintenanceHistory.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/VehicleMaintenanceHistory"));
                    m_VehicleMaintenanceHistory = new ChannelFactory<IVehicleMaintenanceHistoryAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_VehicleMaintenanceHistory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_VehicleMaintenanceHistory;
            }
        }

        private static ChannelFactory<ICustomerComplaintsAsync> m_CustomerComplaints;
        public static System.ServiceModel.ChannelFactory<ICustomerComplaintsAsync> CustomerComplaintsFactory
        {
            get
            {
                if (m_CustomerComplaints == null || m_CustomerComplaints.State != CommunicationState.Created)
                {
                    // Served at Customers/Complaints rather than Customers/CustomerComplaints.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/Complaints"));
                    m_CustomerComplaints = new ChannelFactory<ICustomerComplaintsAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_CustomerComplaints.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_CustomerComplaints;
            }
        }

        private static ChannelFactory<IComplaintHistoryAsync> m_ComplaintHistory;
        public static System.ServiceModel.ChannelFactory<IComplaintHistoryAsync> ComplaintHistoryFactory
        {
            get
            {
                if (m_ComplaintHistory == null || m_ComplaintHistory.State != CommunicationState.Created)
                {
                    // Served at Customers/ComplaintHistory, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/ComplaintHistory"));
                    m_ComplaintHistory = new ChannelFactory<IComplaintHistoryAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_ComplaintHistory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_ComplaintHistory;
            }
        }

        private static ChannelFactory<IComplaintStatusesAsync> m_ComplaintStatuses;
        public static System.ServiceModel.ChannelFactory<IComplaintStatusesAsync> ComplaintStatusesFactory
        {
            get
            {
                if (m_ComplaintStatuses == null || m_ComplaintStatuses.State != CommunicationState.Created)
                {
                    // Served at Customers/ComplaintStatuses, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/ComplaintStatuses"));
                    m_ComplaintStatuses = new ChannelFactory<IComplaintStatusesAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_ComplaintStatuses.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_ComplaintStatuses;
            }
        }

        private static ChannelFactory<IComplaintTypesAsync> m_ComplaintTypes;
        public static System.ServiceModel.ChannelFactory<IComplaintTypesAsync> ComplaintTypesFactory
        {
            get
            {
                if (m_ComplaintTypes == null || m_ComplaintTypes.State != CommunicationState.Created)
                {
                    // Served at Customers/ComplaintTypes. Unlike most type lookups here, it raises
                    // the object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/ComplaintTypes"));
                    m_ComplaintTypes = new ChannelFactory<IComplaintTypesAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_ComplaintTypes.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_ComplaintTypes;
            }
        }

        /// <summary>
        /// Shares the IGPSHistoryAsync contract with GPSWeeklyHistoryFactory. This one connects to
        /// Histories/GPSArchive, so the same client calls reach a different endpoint depending on
        /// the property used.
        /// </summary>
        private static ChannelFactory<IGPSHistoryAsync> m_GPSArchive;
        public static System.ServiceModel.ChannelFactory<IGPSHistoryAsync> GPSArchiveFactory
        {
            get
            {
                if (m_GPSArchive == null || m_GPSArchive.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Histories/GPSArchive"));
                    m_GPSArchive = new ChannelFactory<IGPSHistoryAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_GPSArchive.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_GPSArchive;
            }
        }

        private static ChannelFactory<IGPSHistoryAsync> m_GPSWeeklyHistory;
        public static System.ServiceModel.ChannelFactory<IGPSHistoryAsync> GPSWeeklyHistoryFactory
        {
            get
            {
                if (m_GPSWeeklyHistory == null || m_GPSWeeklyHistory.State != CommunicationState.Created)
                {
                    // Served at Histories/GPSWeeklyHistory, through the same contract as
                    // GPSArchiveFactory but with its own cached factory.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Histories/GPSWeeklyHistory"));
                    m_GPSWeeklyHistory = new ChannelFactory<IGPSHistoryAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_GPSWeeklyHistory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_GPSWeeklyHistory;
            }
        }

        private static ChannelFactory<IVehiclesWeeklyHistoryAsync> m_VehiclesWeeklyHistory;
        public static System.ServiceModel.ChannelFactory<IVehiclesWeeklyHistoryAsync> VehiclesWeeklyHistoryFactory
        {
            get
            {
                if (m_VehiclesWeeklyHistory == null || m_VehiclesWeeklyHistory.State != CommunicationState.Created)
                {
                    // Served at Histories/VehiclesWeeklyHistory, with its own contract,
                    // IVehiclesWeeklyHistoryAsync.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Histories/VehiclesWeeklyHistory"));
                    m_VehiclesWeeklyHistory = new ChannelFactory<IVehiclesWeeklyHistoryAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_VehiclesWeeklyHistory.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_VehiclesWeeklyHistory;
            }
        }

        private static ChannelFactory<IWebAccountsAsync> m_WebAccounts;
        public static System.ServiceModel.ChannelFactory<IWebAccountsAsync> WebAccountsFactory
        {
            get
            {
                if (m_WebAccounts == null || m_WebAccounts.State != CommunicationState.Created)
                {
                    // Served at Customers/WebAccounts, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/WebAccounts"));
                    m_WebAccounts = new ChannelFactory<IWebAccountsAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_WebAccounts.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_WebAccounts;
            }
        }

        private static ChannelFactory<IWebVehiclesAsync> m_WebVehicles;
        public static System.ServiceModel.ChannelFactory<IWebVehiclesAsync> WebVehiclesFactory
        {
            get
            {
                if (m_WebVehicles == null || m_WebVehicles.State != CommunicationState.Created)
                {
                    // Served at Customers/WebVehicles, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/WebVehicles"));
                    m_WebVehicles = new ChannelFactory<IWebVehiclesAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_WebVehicles.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_WebVehicles;
            }
        }

        /// <summary>
        /// The contract type is IWebGroupAsync, in the singular, while the path is
        /// Customers/WebGroups.
        /// </summary>
        private static ChannelFactory<IWebGroupAsync> m_WebGroups;
        public static System.ServiceModel.ChannelFactory<IWebGroupAsync> WebGroupsFactory
        {
            get
            {
                if (m_WebGroups == null || m_WebGroups.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/WebGroups"));
                    m_WebGroups = new ChannelFactory<IWebGroupAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_WebGroups.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_WebGroups;
            }
        }

        private static ChannelFactory<IGPRSMonitorAsync> m_GPRSMonitor;
        public static System.ServiceModel.ChannelFactory<IGPRSMonitorAsync> GPRSMonitorFactory
        {
            get
            {
                if (m_GPRSMonitor == null || m_GPRSMonitor.State != CommunicationState.Created)
                {
                    // Served at Billing/GPRSAlerts, which does not follow the property name
                    // GPRSMonitorFactory.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Billing/GPRSAlerts"));
                    m_GPRSMonitor = new ChannelFactory<IGPRSMonitorAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_GPRSMonitor.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_GPRSMonitor;
            }
        }

        private static ChannelFactory<ISMSMonitorAsync> m_SMSMonitor;
        public static System.ServiceModel.ChannelFactory<ISMSMonitorAsync> SMSMonitorFactory
        {
            get
            {
                if (m_SMSMonitor == null || m_SMSMonitor.State != CommunicationState.Created)
                {
                    // Served at Billing/SMSAlerts, the billing counterpart of the GPRS factory
                    // above.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Billing/SMSAlerts"));
                    m_SMSMonitor = new ChannelFactory<ISMSMonitorAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_SMSMonitor.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_SMSMonitor;
            }
        }

        private static ChannelFactory<IFleetAccountsAsync> m_FleetAccounts;
        public static System.ServiceModel.ChannelFactory<IFleetAccountsAsync> FleetAccountsFactory
        {
            get
            {
                if (m_FleetAccounts == null || m_FleetAccounts.State != CommunicationState.Created)
                {
                    // Served at Fleets/FleetAccounts, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Fleets/FleetAccounts"));
                    m_FleetAccounts = new ChannelFactory<IFleetAccountsAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_FleetAccounts.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_FleetAccounts;
            }
        }

        private static ChannelFactory<IFleetGroupsAsync> m_FleetGroups;
        public static System.ServiceModel.ChannelFactory<IFleetGroupsAsync> FleetGroupsFactory
        {
            get
            {
                if (m_FleetGroups == null || m_FleetGroups.State != CommunicationState.Created)
                {
                    // Served at Fleets/FleetGroups, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Fleets/FleetGroups"));
                    m_FleetGroups = new ChannelFactory<IFleetGroupsAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_FleetGroups.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_FleetGroups;
            }
        }

        private static ChannelFactory<IGsmSerialGatewaysAsync> m_GsmSerialGateways;
        public static System.ServiceModel.ChannelFactory<IGsmSerialGatewaysAsync> GsmSerialGatewaysFactory
        {
            get
            {
                if (m_GsmSerialGateways == null || m_GsmSerialGateways.State != CommunicationState.Created)
                {
                    // Served at Serial/GsmSerialGateways, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Serial/GsmSerialGateways"));
                    m_GsmSerialGateways = new ChannelFactory<IGsmSerialGatewaysAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_GsmSerialGateways.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_GsmSerialGateways;
            }
        }

        private static ChannelFactory<IGsmGatewayGroupsAsync> m_GsmGatewayGroups;
        public static System.ServiceModel.ChannelFactory<IGsmGatewayGroupsAsync> GsmGatewayGroupsFactory
        {
            get
            {
                if (m_GsmGatewayGroups == null || m_GsmGatewayGroups.State != CommunicationState.Created)
                {
                    // Served at Serial/GsmGatewayGroups, with the raised object-graph limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Serial/GsmGatewayGroups"));
                    m_GsmGatewayGroups = new ChannelFactory<IGsmGatewayGroupsAsync>(GetTCPBinding(), remoteAddress);
                    foreach (OperationDescription op in m_GsmGatewayGroups.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return m_GsmGatewayGroups;
            }
        }

        /// <summary>
        /// The five EventManagement factories that follow all keep the default serializer item
        /// limit.
        /// </summary>
        private static ChannelFactory<IEventsAsync> m_Events;
        public static System.ServiceModel.ChannelFactory<IEventsAsync> EventsFactory
        {
            get
            {
                if (m_Events == null || m_Events.State != CommunicationState.Created)
                {
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("EventManagement/Events"));
                    m_Events = new ChannelFactory<IEventsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_Events;
            }
        }

        private static ChannelFactory<IEventSourcesAsync> m_EventSources;
        public static System.ServiceModel.ChannelFactory<IEventSourcesAsync> EventSourcesFactory
        {
            get
            {
                if (m_EventSources == null || m_EventSources.State != CommunicationState.Created)
                {
                    // Served at EventManagement/EventSources, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("EventManagement/EventSources"));
                    m_EventSources = new ChannelFactory<IEventSourcesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_EventSources;
            }
        }

        private static ChannelFactory<IEventTypesAsync> m_EventTypes;
        public static System.ServiceModel.ChannelFactory<IEventTypesAsync> EventTypesFactory
        {
            get
            {
                if (m_EventTypes == null || m_EventTypes.State != CommunicationState.Created)
                {
                    // Served at EventManagement/EventTypes, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("EventManagement/EventTypes"));
                    m_EventTypes = new ChannelFactory<IEventTypesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_EventTypes;
            }
        }

        private static ChannelFactory<IEventUnitsAsync> m_EventUnits;
        public static System.ServiceModel.ChannelFactory<IEventUnitsAsync> EventUnitsFactory
        {
            get
            {
                if (m_EventUnits == null || m_EventUnits.State != CommunicationState.Created)
                {
                    // Served at EventManagement/EventUnits, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("EventManagement/EventUnits"));
                    m_EventUnits = new ChannelFactory<IEventUnitsAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_EventUnits;
            }
        }

        private static ChannelFactory<IEventNotesAsync> m_EventNotes;
        public static System.ServiceModel.ChannelFactory<IEventNotesAsync> EventNotesFactory
        {
            get
            {
                if (m_EventNotes == null || m_EventNotes.State != CommunicationState.Created)
                {
                    // Served at EventManagement/EventNotes, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("EventManagement/EventNotes"));
                    m_EventNotes = new ChannelFactory<IEventNotesAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_EventNotes;
            }
        }

        private static ChannelFactory<IBookingAsync> m_Booking;
        public static System.ServiceModel.ChannelFactory<IBookingAsync> BookingFactory
        {
            get
            {
                if (m_Booking == null || m_Booking.State != CommunicationState.Created)
                {
                    // Served at Booking/Booking, with default serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Booking/Booking"));
                    m_Booking = new ChannelFactory<IBookingAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_Booking;
            }
        }

        private static ChannelFactory<IFuelHistoryAsync> m_FuelHistory;
        public static System.ServiceModel.ChannelFactory<IFuelHistoryAsync> FuelHistoryFactory
        {
            get
            {
                if (m_FuelHistory == null || m_FuelHistory.State != CommunicationState.Created)
                {
                    // Served at Vehicles/FuelHistory. Unlike the history factories under
                    // Histories, it keeps the default serializer item limit.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Vehicles/FuelHistory"));
                    m_FuelHistory = new ChannelFactory<IFuelHistoryAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_FuelHistory;
            }
        }

        private static ChannelFactory<IEmailCommunicatorAsync> m_EmailCommunicator;
        public static System.ServiceModel.ChannelFactory<IEmailCommunicatorAsync> EmailCommunicatorFactory
        {
            get
            {
                if (m_EmailCommunicator == null || m_EmailCommunicator.State != CommunicationState.Created)
                {
                    // Served under the Customers path at Customers/EmailCommunicator, with default
                    // serializer limits.
                    EndpointAddress remoteAddress = new EndpointAddress(GetsServiceAddress("Customers/EmailCommunicator"));
                    m_EmailCommunicator = new ChannelFactory<IEmailCommunicatorAsync>(GetTCPBinding(), remoteAddress);
                }
                return m_EmailCommunicator;
            }
        }

        /// <summary>
        /// Duplex factory whose callbacks are delivered to callbackHost: a new one on each call, so
        /// that each window gets its own callbacks.
        /// </summary>
        public static System.ServiceModel.DuplexChannelFactory<IHubsAsync> HubsFactory(object callbackHost)
        {
            // On a port of its own (HubsPort): Mono's net.tcp cannot share one port between two
            // service hosts.
            EndpointAddress remoteAddress = new EndpointAddress(string.Format("net.tcp://{0}:{1}/{2}", ClientSettings.IP, ClientSettings.HubsPort, "SignalRHubInformation/Service"));
            // No caching or state check happens here, so the caller owns the returned factory and
            // must close or abort it. callbackHost is the object that receives the server's
            // callbacks, so it must implement the callback contract of IHubsAsync. The address
            // uses HubsPort instead of Port, so both ports must be reachable, and the duplex
            // binding brings buffered transfer with the same security choice as the other binding.
            return new DuplexChannelFactory<IHubsAsync>(callbackHost, GetTCPDuplexBinding(), remoteAddress);
        }
    }

    /// <summary>
    /// The names the forms use for this class: Util.Util (the class itself) and
    /// Util.DefaultMsgBoxCaption (the shared caption of TFControlsLibrary.Util.Util).
    /// </summary>
    public class UtilNames : TFControlsLibrary.Util.Util
    {
        /// <summary>
        /// An empty subclass, so Util.Util.Member and Util.Member reach the same static members; C#
        /// resolves a static member named through a derived class to the base declaration. Because
        /// UtilNames is the base of ValteTra.Util, this nested name is inherited as well.
        /// </summary>
        public class Util : ValteTra.Util { }
    }
}
