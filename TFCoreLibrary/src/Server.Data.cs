using System;
using System.Configuration;
using System.Reflection;

using BrariZa;
using BrariZa.AlarmsManagement;
using BrariZa.VehiclesManagement.Vehicles;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace TFCoreLibrary
{
    /// <summary>
    /// The server's use of the data layer: its database settings, and the periodic jobs that the
    /// data layer offers and no client starts.
    /// </summary>
    public partial class Server
    {
        /// <summary>
        /// appSettings keys of the not-reporting marking: a Normal or Undershed vehicle whose last
        /// valid fix is NRCandidateHours old becomes 'NR-Candidate', and a candidate whose last fix
        /// is NRHours old becomes 'NR'.
        /// </summary>
        public const string NRCandidateHoursKey = "NRCandidateHours";
        public const string NRHoursKey = "NRHours";

        /// <summary>
        /// Copies every appSettings key named like a public static field of BrariZa.DxUtil
        /// (CoreServer, CoreCatalog, CoreUser, CorePassword, CoreDBServerType,
        /// CoreDBConnectionFormat, the same for History and Archive, EnableSecurity,
        /// VirtualAlarms) onto that field. Fields without a key keep their value.
        /// </summary>
        private void ApplyDatabaseSettings()
        {
            foreach (FieldInfo field in typeof(DxUtil).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string value = ConfigurationManager.AppSettings[field.Name];
                if (value != null)
                {
                    field.SetValue(null, field.FieldType == typeof(bool) ? (object)bool.Parse(value) : value);
                }
            }
        }

        /// <summary>
        /// One tick of the event timer: the two stages of the not-reporting marking, then the
        /// automatic processing of alarms left unpicked for an hour.
        /// </summary>
        private void RunTimerJobs()
        {
            DxVehicles vehicles = new DxVehicles();
            vehicles.xUpdateNRCandidateLocationStatus("NR-Candidate", int.Parse(ConfigurationManager.AppSettings[NRCandidateHoursKey]));
            vehicles.xUpdateNRLocationStatus("NR", int.Parse(ConfigurationManager.AppSettings[NRHoursKey]));
            int processed = new DxVehicleAlarms().xAutoProcessAlarm();
            if (processed > 0)
            {
                Logger.Write(string.Format("{0} - {1} alarms auto-processed.", DateTime.Now.ToLocalTime(), processed));
            }
        }
    }
}
