/*
 * Holds one vehicle's entry in a nearby-vehicles result: id, registration, icon, X/Y position,
 * distance and status. It is a data contract whose DataMember fields a DataContractSerializer
 * reads and writes directly. Callers build it either with the full constructor or with the empty
 * one followed by the setters.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DaldaTra.VehiclesManagement.RecentValidLocation
{
    [DataContract]
    public class NearbyVehicle
    {
        # region Private Member Variables
        /// <summary>
        /// Fields are protected rather than private, so a derived class can set them without the
        /// properties; the serializer still reaches them through DataMember.
        /// </summary>
        [DataMember]
        protected string m_Icon;
        [DataMember]
        protected long m_VehicleID;
        [DataMember]
        protected string m_RegNo;
        [DataMember]
        protected double m_X;
        [DataMember]
        protected double m_Y;
        /// <summary>
        /// Distance is stored as the caller gives it; nothing here computes it from X and Y.
        /// </summary>
        [DataMember]
        protected double m_Distance;
        [DataMember]
        protected string m_Status;
        #endregion

        #region Public Properties

        public string Icon
        {
            get { return this.m_Icon; }
            set { this.m_Icon = value; }
        }

        public long VehicleID
        {
            get { return this.m_VehicleID; }
            set { this.m_VehicleID = value; }
        }

        public string RegNo
        {
            get { return this.m_RegNo; }
            set { this.m_RegNo = value; }
        }

        public double X
        {
            get { return this.m_X; }
            set { this.m_X = value; }
        }

        public double Y
        {
            get { return this.m_Y; }
            set { this.m_Y = value; }
        }

        public double Distance
        {
            get { return this.m_Distance; }
            set { this.m_Distance = value; }
        }

        public string Status
        {
            get { return this.m_Status; }
            set { this.m_Status = value; }
        }

        #endregion

        /// <summary>
        /// Lets callers build an empty instance and fill it through setters; until then the strings
        /// are null and the numbers 0.
        /// </summary>
        public NearbyVehicle() { }
        public NearbyVehicle(long vehicleid, string regno, string icon, double x, double y, double distance, string status)
        {
            this.m_VehicleID = vehicleid;
            this.m_RegNo = regno;
            this.m_Icon = icon;
            this.m_X = x;
            this.m_Y = y;
            this.m_Distance = distance;
            this.m_Status = status;
        }
    }

}
