using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;


namespace DaldaTra.HistoryManagement
{
    /// <summary>
    /// VehiclesHistory tablosu.
    /// </summary>
    [DataContract]
    public class VehiclesHistory
    {
        #region private members
        /// <summary>Mesajın bu tabloda tutulduğu süre boyunca bizzat mesaja ait benzersiz kimliği.</summary>
        [DataMember]
        private Guid uID;
        /// <summary>Araç ilgili mesajı gönderdiğinde bu tabloda aracın bulunduğu zaman.</summary>
        [DataMember]
        private DateTime historyTime;
        /// <summary>GPS kaydının OLUŞTURULMUŞ zamanı.</summary>
        [DataMember]
        private DateTime gPSTime;
        /// <summary>Aracın id'si.</summary>
        [DataMember]
        private long vehicleID;
        /// <summary>Aracın plakası.</summary>
        [DataMember]
        private string regNo;
        /// <summary>GPS Aracın cihazazına takılı simkart numarası.</summary>
        [DataMember]
        private string simNo;

        /// <summary>
        /// As in VehicleRoute, DataMember is on private fields, so wire names follow the field
        /// spelling, such as "uID", "eW", "nS" and "tStamp". Renaming any field breaks the
        /// serialized contract with existing clients.
        /// </summary>
        [DataMember]
        private string groupID;

        [DataMember]
        private double hx;

        /// <summary>
        /// Kept as a separate string beside the numeric Hx rather than folded into its sign.
        /// Consumers must read Hx together with EW, and Hy together with NS.
        /// </summary>
        [DataMember]
        private string eW;

        [DataMember]
        private double hy;

        /// <summary>
        /// Hemisphere marker paired with Hy. Nothing here checks that the two agree with each
        /// other.
        /// </summary>
        [DataMember]
        private string nS;

        [DataMember]
        private string status;

        [DataMember]
        private double lx;

        [DataMember]
        private double ly;

        [DataMember]
        private double dx;
        /// <summary>Konum : GPS modülü verisinden elde edilen tüm il ve ilçeleri doğru bir biçimde içeren bilgi.</summary>
        [DataMember]
        private string location;
        /// <summary>Konum (H): Yerleşik yerler tablosunda bu araca en yakın yerleşim yeri(mahalle) bilgisi.</summary>
        [DataMember]
        private string hLocation;

        [DataMember]
        private double speed;

        [DataMember]
        private double direction;

        [DataMember]
        private double odometer;

        [DataMember]
        private double height;

        [DataMember]
        private string serverAlarms;
        /// <summary>Gerekli ise NMEA mesajında inen alarm verisi; bu formda olacaktır; (EA|H).</summary>
        [DataMember]
        private string nmeaAlarms;
        /// <summary>
        /// Bazı modüller için NMEA referans numarasına bu alanda ihtiyaç duyulacaktır.
        /// </summary>
        [DataMember]
        private string refNMEA;
        /// <summary>Mesaj kaynağı bilgisi.</summary>
        [DataMember]
        private string src;


        /// <summary>
        /// Held as a string, not a DateTime or byte array. No parsing or local-time conversion is
        /// applied to it, unlike HistoryTime and GPSTime.
        /// </summary>
        [DataMember]
        private string tStamp;
        #endregion

        /// <summary>Mesajın bu tabloda tutulduğu süre boyunca bizzat mesaja ait benzersiz kimliği.</summary>
		public Guid UID
		{
			get { return uID; }
			set { uID = value; }
		}

        /// <summary>Araç ilgili mesajı gönderdiğinde bu tabloda aracın bulunduğu zaman.</summary>
		public DateTime HistoryTime
		{
			get { return historyTime; }
			set { historyTime = value; }
        }

        public DateTime HistoryTimeLocal
        {
            get
            {
                // HistoryTime and GPSTime are separate stamps, and either may be converted
                // independently. Comparing a local value with a raw one mixes time bases.
                return ClientHelper.SetLocalTime(historyTime);
            }
        }

        /// <summary>GPS kaydının OLUŞTURULMUŞ zamanı.</summary>
		public DateTime GPSTime
        {
            get { return gPSTime; }
            set { gPSTime = value; }
        }

        /// <summary>
        /// Converted on each read and not serialized, because the property has no DataMember and
        /// only fields are in the contract.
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
        /// Plain ToString of the long under the current culture. It exists so bindings can get the
        /// ID as a string without a converter.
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
        /// <summary>GPS Aracın cihazazına takılı simkart numarası.</summary>
		public string SimNo
		{
			get { return simNo; }
			set { simNo = value; }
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

		public string EW
		{
			get { return eW; }
			set { eW = value; }
		}

		public double Hy
		{
			get { return hy; }
			set { hy = value; }
		}

		public string NS
		{
			get { return nS; }
			set { nS = value; }
        }

		public string Status
		{
			get { return status; }
			set { status = value; }
        }

		public double Lx
		{
			get { return lx; }
			set { lx = value; }
		}

		public double Ly
		{
			get { return ly; }
			set { ly = value; }
		}

		public double Dx
		{
			get { return dx; }
			set { dx = value; }
        }
        /// <summary>Konum : GPS modülü verisinden elde edilen tüm il ve ilçeleri doğru bir biçimde içeren bilgi.</summary>
		public string Location
		{
			get { return location; }
			set { location = value; }
		}
        /// <summary>Konum (H): Yerleşik yerler tablosunda bu araca en yakın yerleşim yeri(mahalle) bilgisi.</summary>
		public string HLocation
		{
			get { return hLocation; }
			set { hLocation = value; }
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

		public string ServerAlarms
		{
			get { return serverAlarms; }
			set { serverAlarms = value; }
        }
        /// <summary>Gerekli ise NMEA mesajında inen alarm verisi; bu formda olacaktır; (EA|H).</summary>
		public string NmeaAlarms
		{
			get { return nmeaAlarms; }
			set { nmeaAlarms = value; }
		}

        /// <summary>
        /// Bazı modüller için NMEA referans numarasına bu alanda ihtiyaç duyulacaktır.
        /// </summary>
		public string RefNMEA
		{
			get { return refNMEA; }
			set { refNMEA = value; }
		}
        /// <summary>Mesaj kaynağı bilgisi.</summary>
		public string SRC
		{
			get { return src; }
			set { src = value; }
		}

		public string TStamp
		{
			get { return tStamp; }
			set { tStamp = value; }
        }
        #region Constructor
        /// <summary>
        /// Every field stays at its default, including Guid.Empty for UID and DateTime.MinValue for
        /// both times. Callers that rely on UID being unique must set it themselves.
        /// </summary>
        public VehiclesHistory() { }
        /// <summary>
        /// Parameters are named like the properties, but each this.x assignment targets the
        /// lowercase field, so property setters are bypassed. Many adjacent parameters share a
        /// type. For example, Location and HLocation, Lx, Ly and Dx, and the four trailing strings
        /// can be swapped at a call site without a compile error.
        /// </summary>
        public VehiclesHistory(Guid UID,
            DateTime HistoryTime,
            DateTime GPSTime,
            long VehicleID,
            string RegNo,
            string SimNo,
            string GroupID,
            double Hx,
            string EW,
            double Hy,
            string NS,
            string Status,
            double Lx,
            double Ly,
            double Dx,
            string Location,
            string HLocation,
            double Speed,
            double Direction,
            double Odometer,
            double Height,
            string ServerAlarms,
            string NmeaAlarms,
            string RefNMEA,
            string SRC,
            string TStamp)
        {

            // Assignment order mirrors the parameter list. It does not matter at runtime, but
            // keeping it aligned makes a swapped argument easier to spot.
            this.uID = UID;
            this.historyTime = HistoryTime;
            this.gPSTime = GPSTime;
            this.vehicleID = VehicleID;
            this.regNo = RegNo;
            this.simNo = SimNo;
            this.groupID = GroupID;
            this.hx = Hx;
            this.eW = EW;
            this.hy = Hy;
            this.nS = NS;
            this.status = Status;
            this.lx = Lx;
            this.ly = Ly;
            this.dx = Dx;
            this.location = Location;
            this.hLocation = HLocation;
            this.speed = Speed;
            this.direction = Direction;
            this.odometer = Odometer;
            this.height = Height;
            this.serverAlarms = ServerAlarms;
            this.nmeaAlarms = NmeaAlarms;
            this.refNMEA = RefNMEA;
            this.src = SRC;
            this.tStamp = TStamp;
        }
        #endregion

        #region ToString()

        /// <summary>
        /// Sınıfın durumunu string olarak dönderir.
        /// </summary>
        /// <returns>Sınıfın özellikleri string olarak.</returns>
        public override string ToString()
        {
            // Summarizes only identity and timing fields. Position, alarms, RefNMEA, SRC and
            // TStamp are not included. Dates follow the current culture's default format, and an
            // all-zero UID prints as zeros.
            return String.Format(@"UID={0}, HistoryTime={1}, GPSTime={2}, VehicleID={3}, RegNo={4}, SimNo={5}",
                uID,
                historyTime,
                gPSTime,
                vehicleID,
                regNo,
                simNo);
        }

        #endregion
    }
}
