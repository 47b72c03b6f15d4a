using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace TFCoreLibrary
{
    /// <summary>
    /// Hosts the BrariZa data services on net.tcp://{IP}:{Port}/{path}, at the paths and with the
    /// bindings of the client factories (ValteTra.Util). All endpoints share one ServiceHost and
    /// one listen address, demultiplexed by their address: Mono's net.tcp cannot share a port
    /// between listeners. Each endpoint creates its own Dx instance for the calls it serves.
    /// </summary>
    public class IndigoServer
    {
        private ServiceHost m_Host;
        private ServiceHost[] m_HubHosts;

        // path, service contract, implementation, raise MaxItemsInObjectGraph (as the client does)
        private static readonly object[][] Services = new object[][]
        {
            new object[] { "Members/Authentication", typeof(DaldaTra.MembersManagement.IMembers), typeof(BrariZa.MembersManagement.Members.DxMembers), false },
            new object[] { "Members/Groups", typeof(DaldaTra.MembersManagement.IGroups), typeof(BrariZa.MembersManagement.Groups.DxGroups), false },
            new object[] { "Members/MemberGroups", typeof(DaldaTra.MembersManagement.IMemberGroups), typeof(BrariZa.MembersManagement.MemberGroups.DxMemberGroups), false },
            new object[] { "Members/BusinessBranches", typeof(DaldaTra.MembersManagement.IBusinessBranches), typeof(BrariZa.MembersManagement.BusinessBranches.DxBusinessBranches), false },
            new object[] { "Vehicles/Vehicles", typeof(DaldaTra.VehiclesManagement.Vehicles.IVehicles), typeof(BrariZa.VehiclesManagement.Vehicles.DxVehicles), true },
            new object[] { "Vehicles/VehicleConfiguration", typeof(DaldaTra.VehiclesManagement.VehicleConfiguration.IVehicleConfiguration), typeof(BrariZa.VehiclesManagement.VehicleConfiguration.DxVehicleConfiguration), true },
            new object[] { "Vehicles/VehicleIO", typeof(DaldaTra.VehiclesManagement.VehicleIO.IVehicleIO), typeof(BrariZa.VehiclesManagement.VehicleIO.DxVehicleIO), true },
            new object[] { "Vehicles/AnalogInputs", typeof(DaldaTra.AnalogInputs.IAnalogInputs), typeof(BrariZa.AnalogInputs.DxAnalogInputs), true },
            new object[] { "Vehicles/DigitalInputs", typeof(DaldaTra.DigitalInputs.IDigitalInputs), typeof(BrariZa.DigitalInputs.DxDigitalInputs), true },
            new object[] { "Vehicles/DigitalOutputs", typeof(DaldaTra.DigitalOutputs.IDigitalOutputs), typeof(BrariZa.DigitalOutputs.DxDigitalOutputs), true },
            new object[] { "Vehicles/CommandTypes", typeof(DaldaTra.VehiclesManagement.Devices.CommandTypes.ICommandTypes), typeof(BrariZa.VehiclesManagement.Devices.CommandTypes.DxCommandTypes), false },
            new object[] { "Vehicles/TrackerTypes", typeof(DaldaTra.VehiclesManagement.Devices.TrackerTypes.ITrackerTypes), typeof(BrariZa.VehiclesManagement.Devices.TrackerTypes.DxTrackerTypes), false },
            new object[] { "Vehicles/Colors", typeof(DaldaTra.VehiclesManagement.Colors.IColors), typeof(BrariZa.VehiclesManagement.Colors.DxColors), false },
            new object[] { "Vehicles/Financers", typeof(DaldaTra.VehiclesManagement.Financers.IFinancers), typeof(BrariZa.VehiclesManagement.Financers.DxFinancers), false },
            new object[] { "Vehicles/Packages", typeof(DaldaTra.VehiclesManagement.Packages.IPackages), typeof(BrariZa.VehiclesManagement.Packages.DxPackages), false },
            new object[] { "Vehicles/VehicleBrands", typeof(DaldaTra.VehiclesManagement.VehicleBrands.IVehicleBrands), typeof(BrariZa.VehiclesManagement.VehicleBrands.DxVehicleBrands), false },
            new object[] { "Vehicles/ServiceStatus", typeof(DaldaTra.VehiclesManagement.ServiceStatus.IServiceStatus), typeof(BrariZa.VehiclesManagement.ServiceStatus.DxServiceStatuses), false },
            new object[] { "Vehicles/LocationStatus", typeof(DaldaTra.VehiclesManagement.LocationStatus.ILocationStatus), typeof(BrariZa.VehiclesManagement.LocationStatus.DxLocationStatus), false },
            new object[] { "Vehicles/RecentValidLocation", typeof(DaldaTra.VehiclesManagement.RecentValidLocation.IRecentValidLocation), typeof(BrariZa.VehiclesManagement.RecentValidLocation.DxRecentValidLocation), false },
            new object[] { "Vehicles/RecentInvalidLocation", typeof(DaldaTra.VehiclesManagement.RecentInvalidLocation.IRecentInvalidLocation), typeof(BrariZa.VehiclesManagement.RecentInvalidLocation.DxRecentInValidLocation), false },
            new object[] { "Vehicles/RecentSMSLocation", typeof(DaldaTra.VehiclesManagement.RecentSMSLocation.IRecentSMSLocation), typeof(BrariZa.VehiclesManagement.RecentSMSLocation.DxRecentSMSLocation), false },
            new object[] { "Vehicles/RecentGPRSLocation", typeof(DaldaTra.VehiclesManagement.RecentGPRSLocation.IRecentGPRSLocation), typeof(BrariZa.VehiclesManagement.RecentGPRSLocation.DxRecentGPRSLocation), false },
            new object[] { "Vehicles/Alarms", typeof(DaldaTra.AlarmsManagement.IVehicleAlarms), typeof(BrariZa.AlarmsManagement.DxVehicleAlarms), true },
            new object[] { "Vehicles/Commands", typeof(DaldaTra.CommandLogs.ICommandsSent), typeof(BrariZa.CommandLogs.DxCommandsSent), true },
            new object[] { "Vehicles/CommandReplies", typeof(DaldaTra.CommandLogs.ICommandsReplies), typeof(BrariZa.CommandLogs.DxCommandsReplies), true },
            new object[] { "Vehicles/SmsSent", typeof(DaldaTra.SmsLogs.ISmsSentLog), typeof(BrariZa.SmsLogs.DxSmsSentLog), true },
            new object[] { "Vehicles/SmsRecieved", typeof(DaldaTra.SmsLogs.ISmsRecievedLog), typeof(BrariZa.SmsLogs.DxSmsRecievedLog), true },
            new object[] { "Vehicles/VehicleZones", typeof(DaldaTra.VehiclesManagement.VehicleZones.IVehicleZones), typeof(BrariZa.VehiclesManagement.VehicleZones.DxVehicleZones), true },
            new object[] { "Vehicles/VehicleRoutes", typeof(DaldaTra.VehiclesManagement.VehicleRoutes.IVehicleRoutes), typeof(BrariZa.VehiclesManagement.VehicleRoutes.DxVehicleRoutes), true },
            new object[] { "Vehicles/VehicleMaintenanceHistory", typeof(DaldaTra.HistoryManagement.IVehicleMaintenanceHistory), typeof(BrariZa.HistoryManagement.VehicleMaintenanceHistory.DxVehicleMaintenanceHistory), true },
            new object[] { "Vehicles/FuelHistory", typeof(DaldaTra.HistoryManagement.IFuelHistory), typeof(BrariZa.HistoryManagement.DxFuelHistory), false },
            new object[] { "Customers/Customers", typeof(DaldaTra.CustomersManagement.Customers.ICustomers), typeof(BrariZa.CustomersManagement.Customers.DxCustomers), false },
            new object[] { "Customers/BusinessTypes", typeof(DaldaTra.CustomersManagement.BusinessTypes.IBusinessTypes), typeof(BrariZa.CustomersManagement.BusinessTypes.DxBusinessTypes), false },
            new object[] { "Customers/Countries", typeof(DaldaTra.CustomersManagement.Countries.ICountries), typeof(BrariZa.CustomersManagement.Countries.DxCountries), false },
            new object[] { "Customers/Provinces", typeof(DaldaTra.CustomersManagement.Provinces.IProvinces), typeof(BrariZa.CustomersManagement.Provinces.DxProvinces), false },
            new object[] { "Customers/Districts", typeof(DaldaTra.CustomersManagement.Districts.IDistricts), typeof(BrariZa.CustomersManagement.Districts.DxDistricts), false },
            new object[] { "Customers/Cities", typeof(DaldaTra.CustomersManagement.Cities.ICities), typeof(BrariZa.CustomersManagement.Cities.DxCities), false },
            new object[] { "Customers/Designations", typeof(DaldaTra.CustomersManagement.Designations.IDesignations), typeof(BrariZa.CustomersManagement.Designations.DxDesignations), false },
            new object[] { "Customers/Complaints", typeof(DaldaTra.CustomersManagement.CustomerComplaints.ICustomerComplaints), typeof(BrariZa.CustomersManagement.CustomerComplaints.DxCustomerComplaints), true },
            new object[] { "Customers/ComplaintHistory", typeof(DaldaTra.CustomersManagement.CustomerComplaints.IComplaintHistory), typeof(BrariZa.CustomersManagement.CustomerComplaints.DxComplaintHistory), true },
            new object[] { "Customers/ComplaintStatuses", typeof(DaldaTra.CustomersManagement.ComplaintStatuses.IComplaintStatuses), typeof(BrariZa.CustomersManagement.ComplaintStatuses.DxComplaintStatuses), true },
            new object[] { "Customers/ComplaintTypes", typeof(DaldaTra.CustomersManagement.ComplaintTypes.IComplaintTypes), typeof(BrariZa.CustomersManagement.ComplaintTypes.DxComplaintTypes), true },
            new object[] { "Customers/WebAccounts", typeof(DaldaTra.CustomersManagement.WebAccounts.IWebAccounts), typeof(BrariZa.CustomersManagement.WebAccounts.DxWebAccounts), true },
            new object[] { "Customers/WebVehicles", typeof(DaldaTra.CustomersManagement.WebVehicles.IWebVehicles), typeof(BrariZa.CustomersManagement.WebVehicles.DxWebVehicles), true },
            new object[] { "Customers/WebGroups", typeof(DaldaTra.CustomersManagement.WebGroups.IWebGroup), typeof(BrariZa.CustomersManagement.WebGroups.DxWebGroups), true },
            new object[] { "Customers/EmailCommunicator", typeof(DaldaTra.EmailCommunicator.IEmailCommunicator), typeof(BrariZa.EmailCommunicator.DxEmailCommunicator), false },
            new object[] { "Employees/Departments", typeof(DaldaTra.EmployeesManagement.Departments.IDepartments), typeof(BrariZa.EmployeesManagement.Departments.DxDepartments), false },
            new object[] { "GsmOperators/MobileOperators", typeof(DaldaTra.GsmOperators.MobileOperators.IMobileOperators), typeof(BrariZa.GsmOperators.MobileOperators.DxMobileOperators), false },
            new object[] { "GsmOperators/MobileOperatorPackages", typeof(DaldaTra.GsmOperators.MobileOperatorPackages.IMobileOperatorPackages), typeof(BrariZa.GsmOperators.MobileOperatorPackages.DxMobileOperatorPackages), false },
            new object[] { "GsmOperators/Sims", typeof(DaldaTra.GsmOperators.ISims), typeof(BrariZa.GsmOperators.Sims.DxSims), false },
            new object[] { "Geo/GeoCities", typeof(DaldaTra.GeoCities.IGeoCities), typeof(BrariZa.GeoCities.DxGeoCities), false },
            new object[] { "Geo/GeoLocations", typeof(DaldaTra.GeoLocations.IGeoLocations), typeof(BrariZa.GeoLocations.DxGeoLocations), true },
            new object[] { "Geo/GeoZones", typeof(DaldaTra.GeoZones.IGeoZones), typeof(BrariZa.GeoZones.DxGeoZones), true },
            new object[] { "Geo/GeoRoutes", typeof(DaldaTra.GeoRoutes.IGeoRoutes), typeof(BrariZa.GeoRoutes.DxGeoRoutes), true },
            new object[] { "Logs/LogComTypes", typeof(DaldaTra.LogsManagement.IComActionTypes), typeof(BrariZa.LogsManagement.ComActionTypes.DxComActionTypes), false },
            new object[] { "Logs/LogCategoryTypes", typeof(DaldaTra.LogsManagement.ILogCategoryTypes), typeof(BrariZa.LogsManagement.LogCategoryType.DxLogCategoryTypes), false },
            new object[] { "Logs/LogStatusTypes", typeof(DaldaTra.LogsManagement.ILogStatusTypes), typeof(BrariZa.LogsManagement.LogStatusTypes.DxLogStatusTypes), false },
            new object[] { "Logs/LogReasonTypes", typeof(DaldaTra.LogsManagement.IReasonTypes), typeof(BrariZa.LogsManagement.ReasonTypes.DxReasonTypes), false },
            new object[] { "Logs/MemberLogs", typeof(DaldaTra.LogsManagement.IMemberLogs), typeof(BrariZa.LogsManagement.MemberLogs.DxMemberLogs), false },
            new object[] { "Histories/GPSArchive", typeof(DaldaTra.HistoryManagement.IGPSHistory), typeof(BrariZa.HistoryManagement.DxGPSHistoryArchive), true },
            new object[] { "Histories/GPSWeeklyHistory", typeof(DaldaTra.HistoryManagement.IGPSHistory), typeof(BrariZa.HistoryManagement.DxGPSHistory), true },
            new object[] { "Histories/VehiclesWeeklyHistory", typeof(DaldaTra.HistoryManagement.IVehiclesWeeklyHistory), typeof(BrariZa.HistoryManagement.VehiclesWeeklyHistory.DxVehiclesWeeklyHistory), true },
            new object[] { "Histories/Maintenances", typeof(DaldaTra.HistoryManagement.IVehicleMaintenanceHistory), typeof(BrariZa.HistoryManagement.VehicleMaintenanceHistory.DxVehicleMaintenanceHistory), true },
            new object[] { "Billing/GPRSAlerts", typeof(DaldaTra.BillMonitors.IGPRSMonitor), typeof(BrariZa.BillMonitors.DxGPRSMonitor), true },
            new object[] { "Billing/SMSAlerts", typeof(DaldaTra.BillMonitors.ISMSMonitor), typeof(BrariZa.BillMonitors.DxSMSMonitor), true },
            new object[] { "Serial/GsmSerialGateways", typeof(DaldaTra.GsmSerialGateways.IGsmSerialGateways), typeof(BrariZa.GsmSerialGateways.DxGsmSerialGateways), true },
            new object[] { "Serial/GsmGatewayGroups", typeof(DaldaTra.GsmGatewayGroups.IGsmGatewayGroups), typeof(BrariZa.GsmGatewayGroups.DxGsmGatewayGroups), true },
            new object[] { "EventManagement/Events", typeof(DaldaTra.EventManagement.IEvents), typeof(BrariZa.EventManagement.DxEvents), false },
            new object[] { "EventManagement/EventSources", typeof(DaldaTra.EventManagement.IEventSources), typeof(BrariZa.EventManagement.DxEventSources), false },
            new object[] { "EventManagement/EventTypes", typeof(DaldaTra.EventManagement.IEventTypes), typeof(BrariZa.EventManagement.DxEventTypes), false },
            new object[] { "EventManagement/EventUnits", typeof(DaldaTra.EventManagement.IEventUnits), typeof(BrariZa.EventManagement.DxEventUnits), false },
            new object[] { "EventManagement/EventNotes", typeof(DaldaTra.EventManagement.IEventNotes), typeof(BrariZa.EventManagement.DxEventNotes), false },
            new object[] { "Booking/Booking", typeof(DaldaTra.Booking.IBooking), typeof(BrariZa.Booking.DxBooking), false },
        };

        /// <summary>
        /// Opens every service. Settings (appSettings): ServerIP, ServerPort, EnableSecurity
        /// ("true" for Windows transport security) and TransferMode (Streamed as the client, or
        /// Buffered).
        /// </summary>
        public void StartServices()
        {
            Uri baseAddress = new Uri(string.Format("net.tcp://{0}:{1}/", ConfigurationManager.AppSettings["ServerIP"], ConfigurationManager.AppSettings["ServerPort"]));
            NetTcpBinding binding = GetTCPBinding();
            m_Host = new ServiceHost(typeof(object), baseAddress);
            // The .NET Framework 4 defaults, for the hub hosts too: Mono's own take 10 sessions, later channels wait unread.
            ServiceThrottlingBehavior throttling = new ServiceThrottlingBehavior { MaxConcurrentSessions = 100 * Environment.ProcessorCount, MaxConcurrentCalls = 16 * Environment.ProcessorCount, MaxConcurrentInstances = 116 * Environment.ProcessorCount };
            m_Host.Description.Behaviors.Add(throttling);
            foreach (object[] service in Services)
            {
                ServiceEndpoint endpoint = new ServiceEndpoint(ContractDescription.GetContract((Type)service[1]), binding, new EndpointAddress(new Uri(baseAddress, (string)service[0])));
                endpoint.ListenUri = baseAddress;
                endpoint.Behaviors.Add(new DxInstanceProvider((Type)service[2]));
                if ((bool)service[3])
                {
                    foreach (OperationDescription operation in endpoint.Contract.Operations)
                    {
                        // Mono adds the serializer behavior only when the host opens.
                        DataContractSerializerOperationBehavior serializer = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                        if (serializer == null)
                        {
                            serializer = new DataContractSerializerOperationBehavior(operation);
                            operation.Behaviors.Add(serializer);
                        }
                        serializer.MaxItemsInObjectGraph = Int32.MaxValue;
                    }
                }
                m_Host.Description.Endpoints.Add(endpoint);
            }
            m_Host.Open();
            Logger.Write(string.Format("{0} - Indigo services listening at {1} ({2} endpoints).", DateTime.Now.ToLocalTime(), baseAddress, Services.Length));
            ServiceManager.OpenHost();
            m_HubHosts = SignalRService.CreateHosts();
            foreach (ServiceHost host in m_HubHosts)
            {
                host.Description.Behaviors.Add(throttling);
                host.Open();
            }
        }

        public void StopServices()
        {
            ServiceManager.CloseHost();
            if (m_HubHosts != null)
            {
                foreach (ServiceHost host in m_HubHosts)
                {
                    try { host.Close(); }
                    catch { host.Abort(); }
                }
                m_HubHosts = null;
            }
            if (m_Host != null)
            {
                try { m_Host.Close(); }
                catch { m_Host.Abort(); }
                m_Host = null;
            }
        }

        /// <summary>
        /// The server side of ValteTra.Util.GetTCPBinding: security None unless EnableSecurity,
        /// no reliable session, Int32.MaxValue size limits.
        /// </summary>
        public static NetTcpBinding GetTCPBinding()
        {
            NetTcpBinding binding;
            if ("true".Equals(ConfigurationManager.AppSettings["EnableSecurity"], StringComparison.OrdinalIgnoreCase))
            {
                binding = new NetTcpBinding(SecurityMode.Transport, false);
                binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Windows;
                binding.Security.Transport.ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign;
            }
            else
            {
                binding = new NetTcpBinding(SecurityMode.None, false);
            }
            binding.TransferMode = "Buffered".Equals(ConfigurationManager.AppSettings["TransferMode"], StringComparison.OrdinalIgnoreCase) ? TransferMode.Buffered : TransferMode.Streamed;
            binding.MaxBufferPoolSize = Int32.MaxValue;
            binding.MaxBufferSize = Int32.MaxValue;
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            return binding;
        }

        /// <summary>
        /// Gives an endpoint's calls their own instance of the endpoint's Dx class.
        /// </summary>
        private class DxInstanceProvider : IInstanceProvider, IEndpointBehavior
        {
            private readonly Type m_Type;

            public DxInstanceProvider(Type type)
            {
                m_Type = type;
            }

            public object GetInstance(InstanceContext instanceContext)
            {
                return Activator.CreateInstance(m_Type);
            }

            public object GetInstance(InstanceContext instanceContext, Message message)
            {
                return GetInstance(instanceContext);
            }

            public void ReleaseInstance(InstanceContext instanceContext, object instance)
            {
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {
                endpointDispatcher.DispatchRuntime.InstanceProvider = this;
            }

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }
            public void Validate(ServiceEndpoint endpoint) { }
        }
    }
}
