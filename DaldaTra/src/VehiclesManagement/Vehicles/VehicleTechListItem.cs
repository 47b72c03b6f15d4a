/*
 * A serializable row of a vehicle's identifiers: registration, engine and chassis numbers, SIM,
 * IMEI and a GPRS tag, all held as strings. The constructor fills every field, and the properties
 * read or write those same fields.
 */
namespace DaldaTra.VehiclesManagement.Vehicles
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// There is no parameterless constructor. DataContractSerializer does not need one because it
    /// skips constructors when deserializing.
    /// </summary>
    [DataContract]
    public class VehicleTechListItem
    {
        /// <summary>
        /// The vehicle ID arrives as a string here, not the long used by VehicleSummary and
        /// VehicleTag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VehicleTechListItem(string vehicleID, string regNo, string engineNo, string chasisNo, string simNo, string imeiNo, string gprsTag)
        {
            // Each value is stored unchanged, and nulls are accepted.
            m_VehicleID = vehicleID;
            m_RegNo = regNo;
            m_EngineNo = engineNo;
            m_ChasisNo = chasisNo;
            m_SimNo = simNo;
            m_ImeiNo = imeiNo;
            m_GprsTag = gprsTag;
        }

        // Fields
        [DataMember]
        private string m_VehicleID;
        /// <summary>
        /// This field and the rest below are public as well as [DataMember]. Code can therefore
        /// assign them directly or through the matching property, and both routes change the same
        /// value that is serialized.
        /// </summary>
        [DataMember]
        public string m_RegNo;
        [DataMember]
        public string m_EngineNo;
        [DataMember]
        public string m_ChasisNo;
        [DataMember]
        public string m_SimNo;
        [DataMember]
        public string m_ImeiNo;
        [DataMember]
        public string m_GprsTag;

        // Properties
        public string VehicleID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_VehicleID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_VehicleID = value; } }
        /// <summary>
        /// Each property wraps exactly one field. The wire still uses the field names, such as
        /// m_RegNo.
        /// </summary>
        public string RegNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_RegNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_RegNo = value; } }
        public string EngineNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_EngineNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_EngineNo = value; } }
        public string ChasisNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ChasisNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ChasisNo = value; } }
        public string SimNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_SimNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_SimNo = value; } }
        public string ImeiNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ImeiNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ImeiNo = value; } }
        public string GprsTag { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_GprsTag; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_GprsTag = value; } }
    }
}
