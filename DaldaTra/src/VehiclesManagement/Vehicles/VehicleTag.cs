/*
 * A compact, serializable snapshot of one vehicle's grouping and live state: identity, group and
 * branch, package, status strings, ignition, speed and an alert flag. It can be built empty and
 * filled through properties, or filled all at once by the twelve-argument constructor. Only the
 * private fields marked [DataMember] travel over WCF.
 */
namespace DaldaTra.VehiclesManagement.Vehicles
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// The contract name comes from the class and CLR namespace, so renaming either changes the
    /// contract seen by peers.
    /// </summary>
    [DataContract]
    public class VehicleTag
    {
        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VehicleTag()
        {
        }

        /// <summary>
        /// Copies each argument into its field without checks. Deserialization skips both
        /// constructors, so neither runs for objects received from a service.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VehicleTag(long vehicle, string regno, string customer, string group, string groupname, string branch, string package, string servicestatus, string locationstatus, bool ignition, float speed, bool alert)
        {
            // The first argument, vehicle, is the numeric ID. The following arguments are strings.
            m_VehicleID = vehicle;
            m_RegNo = regno;
            // Unlike VehicleSummary, which holds the customer as a long, this class holds it as a
            // string, so converting between the two needs an explicit parse or format.
            m_CustomerID = customer;
            m_GroupID = group;
            m_GroupName = groupname;
            m_BranchID = branch;
            m_PackageID = package;
            m_ServiceStatusID = servicestatus;
            m_LocationStatus = locationstatus;
            m_IgnitionStatus = ignition;
            // The value is stored as a float with no unit conversion or range check.
            m_Speed = speed;
            m_Alert = alert;
        }


        // Fields
        [DataMember]
        private long m_VehicleID;
        /// <summary>
        /// Wire element names are the field names, such as m_RegNo, so renaming a field breaks
        /// compatibility even if the property name stays.
        /// </summary>
        [DataMember]
        private string m_RegNo;
        [DataMember]
        private string m_CustomerID;
        [DataMember]
        private string m_GroupID;
        [DataMember]
        private string m_GroupName;
        [DataMember]
        private string m_BranchID;
        [DataMember]
        private string m_PackageID;
        [DataMember]
        private string m_ServiceStatusID;
        [DataMember]
        private string m_LocationStatus;
        [DataMember]
        private bool m_IgnitionStatus;
        /// <summary>
        /// Missing from a message, this stays 0. Missing bools stay false and missing strings stay
        /// null.
        /// </summary>
        [DataMember]
        private float m_Speed;
        [DataMember]
        private bool m_Alert;
        
        // Properties
        public long VehicleID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_VehicleID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_VehicleID = value; } }
        /// <summary>
        /// Properties are not data members, and each one reads or writes only its own field.
        /// </summary>
        public string RegNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_RegNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_RegNo = value; } }
        public string CustomerID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_CustomerID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_CustomerID = value; } }
        public string GroupID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_GroupID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_GroupID = value; } }
        public string GroupName { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_GroupName; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_GroupName = value; } }
        public string BranchID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_BranchID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_BranchID = value; } }
        public string PackageID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_PackageID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_PackageID = value; } }
        public string ServiceStatusID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ServiceStatusID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ServiceStatusID = value; } }
        public string LocationStatus { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_LocationStatus; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_LocationStatus = value; } }
        public bool IgnitionStatus { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_IgnitionStatus; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_IgnitionStatus = value; } }
        /// <summary>
        /// The setter stores the float as given, so a caller can set a negative or NaN value.
        /// </summary>
        public float Speed { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_Speed; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_Speed = value; } }
        public bool Alert { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_Alert; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_Alert = value; } }
    }
}
