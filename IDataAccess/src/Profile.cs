namespace IDataAccess
{
    /// <summary>
    /// An account summary that carries no mapping attributes.
    /// </summary>
    public class Profile
    {
        public string IMEI { get; set; }
        public string Password { get; set; }
        public string Package { get; set; }
        public string CompanyTitle { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyEmail { get; set; }
        public int TotalFleet { get; set; }
        public int ActiveFleet { get; set; }
        /// <summary>
        /// Derived from the two counts; it goes negative if ActiveFleet is greater than TotalFleet.
        /// For example, 10 total and 7 active gives 3.
        /// </summary>
        public int InActiveFleet => TotalFleet - ActiveFleet;
        public Gpsalert GPSAlert { get; set; }
        /// <summary>
        /// The signed-in profile: PartnerId (the account's customer), entityid and Role sign it in; Userid, cid
        /// and entityid are read back from its claims.
        /// </summary>
        public string Userid { get; set; }
        public int cid { get; set; }
        public long PartnerId { get; set; }
        public int? entityid { get; set; }
        public string Role { get; set; }
    }
}
