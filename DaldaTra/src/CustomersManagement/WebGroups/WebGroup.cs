/*
 * Holds one group record tied to a web ID, with creation audit data, a Guid and a timestamp
 * string, as a data contract. Serialization reads and writes the private fields marked DataMember,
 * so the public properties are plain pass-throughs and the derived local-time property is never
 * sent.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.CustomersManagement.WebGroups
{
    [DataContract()]
    public class WebGroup
    {
        #region Members

        /// <summary>
        /// Each DataMember sits on a private field, so renaming a field changes the contract's
        /// member name, while renaming its property does not.
        /// </summary>
        [DataMember()]
        private string webID;
        [DataMember()]
        private string groupID;
        [DataMember()]
        private string groupName;
        [DataMember()]
        private DateTime createdOn;
        [DataMember()]
        private string createdBy;
        [DataMember()]
        private Guid uid;
        [DataMember()]
        private string tStamp;
        #endregion

        #region Properties

        public string WebID
        {
            get { return this.webID; }
            set { this.webID = value; }
        }

        public string GroupID
        {
            get { return this.groupID; }
            set { this.groupID = value; }
        }

        public string GroupName
        {
            get { return this.groupName; }
            set { this.groupName = value; }
        }

        public DateTime CreatedOn
        {
            get { return this.createdOn; }
            set { this.createdOn = value; }
        }

        /// <summary>
        /// Not stored or serialized; it is recomputed on every read from createdOn using the
        /// server's current time zone, e.g. 10:00 UTC read on a UTC+2 machine gives 12:00, and a
        /// value already of Local kind comes back unchanged.
        /// </summary>
        public DateTime CreatedOnLocalTime
        {
            get { return TimeZone.CurrentTimeZone.ToLocalTime(this.createdOn); }
        }

        public string CreatedBy
        {
            get { return this.createdBy; }
            set { this.createdBy = value; }
        }

        public Guid UID
        {
            get { return this.uid; }
            set { this.uid = value; }
        }

        public string TStamp
        {
            get { return this.tStamp; }
            set { this.tStamp = value; }
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Leaves GroupName null; the seven-argument overload below sets it as well, with the other
        /// fields assigned the same way.
        /// </summary>
        public WebGroup(string webid, string groupid, DateTime createdon, string createdby, Guid uid, string tstamp)
        {
            this.WebID = webid;
            this.GroupID = groupid;
            this.CreatedOn = createdon;
            this.CreatedBy = createdby;
            this.UID = uid;
            this.TStamp = tstamp;
        }

        public WebGroup(string webid, string groupid, string groupname, DateTime createdon, string createdby, Guid uid, string tstamp)
        {
            this.WebID = webid;
            this.GroupID = groupid;
            this.GroupName = groupname;
            this.CreatedOn = createdon;
            this.CreatedBy = createdby;
            this.UID = uid;
            this.TStamp = tstamp;
        }

        #endregion
    }
}
