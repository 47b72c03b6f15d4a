/*
 * Describes a customer's web login as a WCF data contract: the login ID and password, the linked
 * CustomerID, NIC and AccountID, an account type, an enabled flag, and created and modified audit
 * fields with a UID and TStamp. All state sits in private fields marked DataMember behind plain
 * get/set properties, and the only constructor fills every field at once without checks.
 */
using System;


#region NameSpaces

using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient; // provides connection functions for sql server


#endregion

namespace DaldaTra.CustomersManagement.WebAccounts
{
    /// <summary>
    /// There is no parameterless constructor, so code must supply all fifteen values to build one;
    /// DataContractSerializer can still deserialize it because it creates the object without
    /// calling a constructor.
    /// </summary>
    [DataContract]
    public
        class WebAccount
    {
        #region MetaData

        #region Properties

        [DataMember]
        private string m_WebID;
        public string WebID { get { return m_WebID; } set { m_WebID = value; } }
        [DataMember]
        private string m_WebPassword;
        public string WebPassword { get { return m_WebPassword; } set { m_WebPassword = value; } }
        [DataMember]
        private long m_CustomerID;
        /// <summary>
        /// long is the same type as the Int64 CustomerID on Customer, so the two values can be
        /// assigned to each other directly.
        /// </summary>
        public long CustomerID { get { return m_CustomerID; } set { m_CustomerID = value; } }
        [DataMember]
        private string m_Name;
        public string Name { get { return m_Name; } set { m_Name = value; } }
        [DataMember]
        private string m_NIC;
        public string NIC { get { return m_NIC; } set { m_NIC = value; } }
        [DataMember]
        private string m_AccountID;
        public string AccountID { get { return m_AccountID; } set { m_AccountID = value; } }
        [DataMember]
        private string m_WebAccType;
        public string WebAccType { get { return m_WebAccType; } set { m_WebAccType = value; } }
        [DataMember]
        private string m_Comments;
        public string Comments { get { return m_Comments; } set { m_Comments = value; } }
        [DataMember]
        private bool m_Enabled;
        public bool Enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        [DataMember]
        private DateTime m_CreatedOn;
        public DateTime CreatedOn { get { return m_CreatedOn; } set { m_CreatedOn = value; } }
        [DataMember]
        private string m_CreatedBy;
        public string CreatedBy { get { return m_CreatedBy; } set { m_CreatedBy = value; } }
        [DataMember]
        private Nullable<DateTime> m_ModifiedOn;
        /// <summary>
        /// Nullable, so a record can carry no modification time, while CreatedOn, a plain DateTime,
        /// always holds a value.
        /// </summary>
        public Nullable<DateTime> ModifiedOn { get { return m_ModifiedOn; } set { m_ModifiedOn = value; } }
        [DataMember]
        private string m_ModifiedBy;
        public string ModifiedBy { get { return m_ModifiedBy; } set { m_ModifiedBy = value; } }
        [DataMember]
        private Guid m_UID;
        public Guid UID { get { return m_UID; } set { m_UID = value; } }
        [DataMember]
        private string m_TStamp;
        public string TStamp { get { return m_TStamp; } set { m_TStamp = value; } }

        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// The argument order differs from the field order: nic comes before name, and comments
        /// comes before webacctype. Positional calls must follow this signature rather than the
        /// property list.
        /// </summary>
        public WebAccount(string webid, string webpassword, Int64 customerid, string nic, string name, string accountid, string comments, string webacctype, bool enabled, DateTime createdon, string createdby, Nullable<DateTime> modifiedon, string modifiedby, Guid uid, string tstamp)
        {
            this.WebID = webid;
            this.WebPassword = webpassword;
            this.CustomerID = customerid;
            this.NIC = nic;
            this.Name = name;
            this.AccountID = accountid;
            this.Comments = comments;
            this.WebAccType = webacctype;
            this.Enabled = enabled;
            this.CreatedOn = createdon;
            this.CreatedBy = createdby;
            this.ModifiedOn = modifiedon;
            this.ModifiedBy = modifiedby;
            this.UID = uid;
            this.TStamp = tstamp;
        }
        #endregion
    }
}
