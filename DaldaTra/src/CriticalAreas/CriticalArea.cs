/*
 * Describes a named circular area by its centre coordinates, radius and group ID, as a
 * serializable data contract.
 */
using System.Runtime.Serialization;


namespace DaldaTra.CriticalAreas
{
    [DataContract]
    public class CriticalArea
    {
        string _uid;
        string _lat;
        string _lon;
        double _radius;
        string _name;
        string _groupid;

        /// <summary>
        /// Here [DataMember] is placed on the properties, not the fields, so members are serialized
        /// under names like "Latitude", and deserialization assigns them through the setters.
        /// </summary>
        [DataMember]
        public string UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// Coordinates are stored as strings and are never parsed in this class, so any text,
        /// including null, is accepted.
        /// </summary>
        [DataMember]
        public string Latitude
        {
            get { return _lat; }
            set { _lat = value; }
        }

        [DataMember]
        public string Longitude
        {
            get { return _lon; }
            set { _lon = value; }
        }

        /// <summary>
        /// There is no range check, so a negative or zero radius is stored as given.
        /// </summary>
        [DataMember]
        public double Radius
        {
             get { return _radius; }
            set { _radius = value; }
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        public string GroupID
        {
            get { return _groupid; }
            set { _groupid = value; }
        }

        public CriticalArea(string uid, string lat, string lon, double radius, string name, string groupid)
        {
            _uid = uid;
            _lat = lat;
            _lon = lon;
            _radius = radius;
            _name = name;
            _groupid = groupid;
        }
    }
}
