namespace DaldaTra.GsmOperators
{
    /// <summary>
    /// Provides information about sim
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class Sim
    {
        /// <summary>
        /// Stores sims vehicle
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private string vehicleID;

        /// <summary>
        /// Stores sim number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private string simNo;

        /// <summary>
        /// Stores operator name
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private string oprAccID;

        /// <summary>
        /// stores tariff plan
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private string operatorID;

        /// <summary>
        /// stores package id
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private string packageID;

        /// <summary>
        /// Stores records status
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private string oprStatus;

        /// <summary>
        /// Stores unique record value
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private System.Guid uid;

        /// <summary>
        /// Stores the Date of unique value creation (when object is inserted into database)
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private string tstamp;

        /// <summary>
        /// Gets/Sets sims vehicle
        /// </summary>
        public string VehicleID
        {
            get
            {
                // The serialized member names come from the private fields, not these properties;
                // renaming vehicleID or another field changes the data contract and breaks peers
                // expecting the old name, while renaming a property does not.
                return this.vehicleID;
            }
            set
            {
                // Setters store the value as given, so null or empty strings are kept and
                // serialized as they are.
                this.vehicleID = value;
            }
        }
        /// <summary>
        /// Gets/Sets sim number
        /// </summary>
        public string SimNo
        {
            get
            {
                return this.simNo;
            }
            set
            {
                this.simNo = value;
            }
        }
        /// <summary>
        /// Gets/Sets operator name
        /// </summary>
        public string OprAccID
        {
            get
            {
                return this.oprAccID;
            }
            set
            {
                this.oprAccID = value;
            }
        }
        /// <summary>
        /// Gets/Sets tariff plan
        /// </summary>
        public string OperatorID
        {
            get
            {
                return this.operatorID;
            }
            set
            {
                this.operatorID = value;
            }
        }
        /// <summary>
        /// Gets/Sets package ID
        /// </summary>
        public string PackageID
        {
            get
            {
                return this.packageID;
            }
            set
            {
                this.packageID = value;
            }
        }
        /// <summary>
        /// Gets/Sets record status
        /// </summary>
        public string OprStatus
        {
            get
            {
                return this.oprStatus;
            }
            set
            {
                this.oprStatus = value;
            }
        }
        /// <summary>
        /// Gets/Sets unique value
        /// </summary>
        public System.Guid UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // Guid is a value type, so UID is always present in the serialized record, even
                // when it was never set.
                this.uid = value;
            }
        }
        /// <summary>
        /// Gets/Sets unique value creation date
        /// </summary>
        public string TStamp
        {
            get
            {
                return this.tstamp;
            }
            set
            {
                // TStamp is a plain string, so its date format is whatever the caller stores;
                // nothing here parses or converts it.
                this.tstamp = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the Sim class
        /// </summary>
        /// <param name="vehicleID"> - Specify vehicle ID parameter for the object (Mandatory)</param>
        /// <param name="simNo">- Specify Simcard number of the object</param>
        /// <param name="oprAccID">- Specify Operator name of the object</param>
        /// <param name="oprtatorID">- Specify Tariff plan of the object</param>
        /// <param name="packageID">- Specify package id of the object</param>
        /// <param name="oprStatus">- Specify operator status of the object</param>
        /// <param name="uid">- Specify unique id of the sim in database of the object</param>
        /// <param name="tstamp">- Specify unique id creation date of the object</param>
        public Sim(string vehicleID, string simNo, string oprAccID, string oprtatorID, string packageID, string oprStatus, System.Guid uid, string tstamp)
        {
            // Assignment goes through the properties, but DataContractSerializer writes the
            // private fields directly and never runs this constructor, so any logic later added to
            // a setter applies here and not to records received over the service.
            this.VehicleID = vehicleID;
            this.SimNo = simNo;
            this.OprAccID = oprAccID;
            // The parameter oprtatorID is spelled differently from the OperatorID property it
            // fills; callers using named arguments must write oprtatorID.
            this.OperatorID = oprtatorID;
            this.PackageID = packageID;
            this.OprStatus = oprStatus;
            this.UID = uid;
            this.TStamp = tstamp;
        }
    }
}
