using System;
using System.Runtime.Serialization;

namespace DaldaTra.VehiclesManagement.VehicleZones
{
    /// <summary>
    /// This class represents a Vehicle Zone and is used to either transfer data (Fleet Commander to TF-Server and TF-Server to Fleet Commander) or exchange data between server components 
    /// (DB, Tasks, GUIs).
    /// </summary>
    [DataContract]
    public class VehicleZone
    {
        /// <summary>
        /// Serialization reads and writes these private fields directly, so renaming a field
        /// changes the contract and breaks callers that still use the old member name.
        /// </summary>
        [DataMember]
        private long vehicleID;
        [DataMember]
        private string zoneID;
        [DataMember]
        private int zoneNumber;
        [DataMember]
        private bool breached;
        [DataMember]
        private bool autoKillBreach;
        [DataMember]
        private string comments;
        [DataMember]
        private DateTime appliedOn;
        [DataMember]
        private string appliedBy;
        /// <summary>
        /// Compare against this UID, not ZoneID or ZoneNumber, to find the zones the server creates
        /// automatically for each vehicle.
        /// </summary>
        [DataMember]
        private string uid;
        /// <summary>
        /// Carried as an opaque string; nothing in this class reads or checks its contents.
        /// </summary>
        [DataMember]
        private string tStamp;

        /// <summary>
        /// Vehicle ID
        /// </summary>
        public long VehicleID
        {
            get
            {
                return vehicleID;
            }
            set
            {
                vehicleID = value;
            }
        }

        /// <summary>
        /// Identifies the Zone
        /// </summary>
        public string ZoneID
        {
            get
            {
                return zoneID;
            }
            set
            {
                zoneID = value;
            }
        }

        /// <summary>
        /// Represents the number of zone. It is different than ZoneID. ZoneID is the unique ID given to the zone by user. ZoneNumber is the ID provided by TF-Server.
        /// </summary>
        public int ZoneNumber
        {
            get
            {
                return zoneNumber;
            }
            set
            {
                zoneNumber = value;
            }
        }

        /// <summary>
        /// Is TRUE if zone has been breached. Otherwise FALSE.
        /// </summary>
        public bool Breached
        {
            get
            {
                return breached;
            }
            set
            {
                breached = value;
            }
        }

        /// <summary>
        /// Represents whether TF-Server will remain trying to kill that an untracked vehicle which has entered a zone or not.
        /// </summary>
        public bool AutoKillBreach
        {
            get
            {
                return autoKillBreach;
            }
            set
            {
                autoKillBreach = value;
            }
        }

        /// <summary>
        /// User comments about zone.
        /// </summary>
        public string Comments
        {
            get
            {
                return comments;
            }
            set
            {
                comments = value;
            }
        }

        /// <summary>
        /// Zone Applied Date/Time (In UTC)
        /// </summary>
        public DateTime AppliedOn_UTC
        {
            get
            {
                return appliedOn;
            }
            set
            {
                appliedOn = value;
            }
        }

        /// <summary>
        /// Zone applied date/time (In Local Time)
        /// </summary>
        public DateTime AppliedOn_Local
        {
            // Converts on every read using the local time zone of the machine running the code, so
            // client and server can show different values. The stored UTC value is never changed.
            get
            {
                // ToLocalTime treats a value of Kind Unspecified as UTC, and one of Kind Local is
                // returned unchanged. Values must therefore arrive as UTC for this to be correct.
                return appliedOn.ToLocalTime();
            }
        }

        /// <summary>
        /// The user who applied the zone. Member can be either end-user or TF-Admin.
        /// </summary>
        public string AppliedBy
        {
            get
            {
                return appliedBy;
            }
            set
            {
                appliedBy = value;
            }
        }

        /// <summary>
        /// <para>Unique ID given to the zone by TF-Server. </para>
        /// <para>Notes:</para>
        /// <para> 1) Zone UID. There are two zones which get created automatically by TF-Server for each vehicle. 'Immoblize' zone is for immobilizing/activating engine/fuel. 'RFID' zone is for RFID related alerts. This UID infromation helps us to identify that special type of zones. So always use the zone UID in the comparison logic to identify those zone(s). 
        /// </para>
        /// </summary>
        public string UID
        {
            get
            {
                return uid;
            }
            set
            {
                uid = value;
            }
        }

        /// <summary>
        /// Has no doc comment. Its value is passed through as given and never parsed here.
        /// </summary>
        public string TStamp
        {
            get
            {
                return tStamp;
            }
            set
            {
                tStamp = value;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="vehicleID">Vehicle ID</param>
        /// <param name="zoneID">Zone ID (Max 50 chars)</param>
        /// <param name="zoneNumber">Zone Number</param>
        /// <param name="breached">Breach Status</param>
        /// <param name="autoKillBreach">Whether current breach should be auto-killed by TF-Server or not</param>
        /// <param name="comments">Comments</param>
        /// <param name="appliedOn">Zone Applied Date/Time (In UTC)</param>
        /// <param name="appliedBy">Zone applied by</param>
        /// <param name="uid">Zone UID</param>
        public VehicleZone(long vehicleID, string zoneID, int zoneNumber, bool breached, bool autoKillBreach, string comments, DateTime appliedOn, string appliedBy, string uid, string tStamp)
        {
            // No argument is checked, so null strings and a default DateTime are stored as they
            // are. The ZoneID limit of 50 characters is not enforced here.
            this.vehicleID = vehicleID;
            this.zoneID = zoneID;
            this.zoneNumber = zoneNumber;
            this.breached = breached;
            this.autoKillBreach = autoKillBreach;
            this.comments = comments;
            this.appliedOn = appliedOn;
            this.appliedBy = appliedBy;
            this.uid = uid;
            this.tStamp = tStamp;
        }
    }
}
