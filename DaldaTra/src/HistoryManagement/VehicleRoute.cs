/*
 * VehicleRoute holds one point of a vehicle's route history as a data contract: position, speed,
 * heading, odometer, height and distance figures for a single GPS record. The serialized state is
 * the private fields marked DataMember, so the property wrappers and the computed properties
 * travel only through those fields. Most values are settable, but the two distance values can only
 * come in through the full constructor or deserialization. GPSTimeLocal and VehicleIDAsText are
 * derived on every read and are not part of the contract.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;


namespace DaldaTra.HistoryManagement
{
    /// <summary>
    /// Araçların Rota geçmişi.
    /// </summary>
    [DataContract]
    public class VehicleRoute
    {
        #region private members
        /// <summary>GPS kaydının OLUŞTURULMUŞ zamanı.</summary>
        [DataMember]
        private DateTime gPSTime;
        /// <summary>Aracın id'si.</summary>
        [DataMember]
        private long vehicleID;
        /// <summary>Aracın plakası.</summary>
        [DataMember]
        private string regNo;

        [DataMember]
        private string groupID;

        /// <summary>
        /// Hx and Hy are stored exactly as given. Nothing in this class checks their range or
        /// converts them.
        /// </summary>
        [DataMember]
        private double hx;

        [DataMember]
        private double hy;
        /// <summary>Konum (H): Yerleşik yerler tablosunda bu araca en yakın yerleşim yeri(mahalle) bilgisi.</summary>
        [DataMember]
        private string hLocation;
        /// <summary>Konum : En son bulunduğu yerleşim yeri(mahalle) bilgisi.</summary>
        [DataMember]
        private string location;

        [DataMember]
        private string status;

        [DataMember]
        private double speed;

        [DataMember]
        private double direction;

        [DataMember]
        private double odometer;

        [DataMember]
        private double height;

        /// <summary>Aracın bu mesaj itibarıyla bir sonraki mesaja olan uzaklığı.</summary>
        [DataMember]
        private double relativeDistance;

        /// <summary>Rota başından bu noktaya kadar alınan toplam mesafe.</summary>
        [DataMember]
        private double totalRelativeDistance;
        /// <summary>Mesaj kaynağı bilgisi.</summary>
        [DataMember]
        private string src;
        #endregion

        /// <summary>GPS kaydının OLUŞTURULMUŞ zamanı.</summary>
		public DateTime GPSTime
        {
            get { return gPSTime; }
            set { gPSTime = value; }
        }

        /// <summary>
        /// Computed on each read by passing gPSTime to ClientHelper.SetLocalTime. It has no backing
        /// field and no DataMember, so only GPSTime is carried when serialized, and changing
        /// GPSTime changes this value on the next read.
        /// </summary>
        public DateTime GPSTimeLocal
        {
            get
            {
                return ClientHelper.SetLocalTime(gPSTime);
            }
        }

        /// <summary>Aracın id'si.</summary>
		public long VehicleID
		{
			get { return vehicleID; }
			set { vehicleID = value; }
		}

        /// <summary>
        /// Uses long.ToString() with the current culture. For example, vehicleID 1234 gives "1234".
        /// It is read-only and not serialized.
        /// </summary>
        public string VehicleIDAsText
        {
            get
            {
                return vehicleID.ToString();
            }
        }

        /// <summary>Aracın plakası.</summary>
		public string RegNo
		{
			get { return regNo; }
			set { regNo = value; }
		}

		public string GroupID
		{
			get { return groupID; }
			set { groupID = value; }
        }

        public double Hx
        {
            get { return hx; }
            set { hx = value; }
        }
                
        public double Hy
        {
            get { return hy; }
            set { hy = value; }
        }
        /// <summary>Konum (H): Yerleşik yerler tablosunda bu araca en yakın yerleşim yeri(mahalle) bilgisi.</summary>
		public string HLocation
		{
			get { return hLocation; }
			set { hLocation = value; }
        }
        /// <summary>
        /// Konum : En son bulunduğu yerleşim yeri(mahalle) bilgisi.
        /// </summary>
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

		public string Status
		{
			get { return status; }
			set { status = value; }
        }

        public double Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public double Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public double Odometer
        {
            get { return odometer; }
            set { odometer = value; }
        }

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>Aracın bu mesaj itibarıyla bir sonraki mesaja olan uzaklığı.</summary>
        public double RelativeDistance
        {
            // There is no setter. The value comes only from the full constructor or from
            // deserialization, so an object built with the parameterless constructor reports 0.
            get
            {
                return relativeDistance;
            }
        }

        /// <summary>Rota başından bu noktaya kadar alınan toplam mesafe.</summary>
        public double TotalRelativeDistance
        {
            // Read-only for the same reason as RelativeDistance. Nothing here recomputes it from
            // relativeDistance values, so keeping it consistent along a route is up to whoever
            // constructs the objects.
            get
            {
                return totalRelativeDistance;
            }
        }

        /// <summary>Mesaj kaynağı bilgisi.</summary>
        public string SRC
        {
            get { return src; }
            set { src = value; }
        }


        #region Constructor
        /// <summary>
        /// Leaves every field at its default: null strings, 0 for numbers and DateTime.MinValue for
        /// gPSTime. DataContractSerializer does not run constructors, so deserialized objects get
        /// their values straight from the stored fields.
        /// </summary>
        public VehicleRoute() { }
        /// <summary>
        /// The parameter order differs from the field order. Status comes before hLocation and
        /// location, and hLocation comes before location, so positional callers must follow this
        /// list exactly. Swapping the two location strings would silently put the
        /// nearest-settlement text into Location.
        /// </summary>
        public VehicleRoute(DateTime gpsTime,
            long vehicleID,
            string regNo,
            string groupID,
            double hx,
            double hy,
            string status,
            string hLocation,
            string location,
            double speed,
            double direction,
            double odometer,
            double height,
            double relativeDistance,
            double totalRelativeDistance,
            string src)
        {
            this.gPSTime = gpsTime;
            this.vehicleID = vehicleID;
            this.regNo = regNo;
            this.groupID = groupID;
            this.hx = hx;
            this.hy = hy;
            this.status = status;
            this.location = location;
            this.hLocation = hLocation;
            this.speed = speed;
            this.direction = direction;
            this.odometer = odometer;
            this.height = height;
            this.relativeDistance = relativeDistance;
            this.totalRelativeDistance = totalRelativeDistance;
            this.src = src;
        }
        #endregion

        #region ToString()

        /// <summary>
        /// Sınıfın durumunu string olarak dönderir.
        /// </summary>
        /// <returns>Sınıfın özellikleri string olarak.</returns>
        public override string ToString()
        {
            // Formats only eight fields. Location, speed, direction, odometer, height, both
            // distances and src are left out. gPSTime and the double values use current-culture
            // formatting, so the text can differ between machines.
            return String.Format(@"Araç ID={0}, GPS Time={1}, RegNo={2}, GroupID={3}, Hx={4}, Hy={5}, HLocation={6} Status={7}",
                vehicleID,
                gPSTime,
                regNo,
                groupID,
                hx,
                hy,
                hLocation,
                status);
        }

        #endregion
    }
}
