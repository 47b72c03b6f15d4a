using System;
using System.Runtime.Serialization;

namespace DaldaTra.GeoCities
{
    /// <summary>
    /// A city with its position, as returned by IGeoCities.GetGeoCities/GetGeoCity.
    /// </summary>
    [DataContract]
    public class GeoCity
    {
        [DataMember]
        private double xcoord;
        [DataMember]
        private double ycoord;
        [DataMember]
        private string cityName;
        [DataMember]
        private string state;
        [DataMember]
        private string country;

        public double X
        {
            get { return xcoord; }
            set { xcoord = value; }
        }

        public double Y
        {
            get { return ycoord; }
            set { ycoord = value; }
        }

        public string CityName
        {
            get { return cityName; }
            set { cityName = value; }
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        public string Country
        {
            get { return country; }
            set { country = value; }
        }

        public GeoCity(double x, double y, string cityName, string state, string country)
        {
            this.xcoord = x;
            this.ycoord = y;
            this.cityName = cityName;
            this.state = state;
            this.country = country;
        }
    }
}
