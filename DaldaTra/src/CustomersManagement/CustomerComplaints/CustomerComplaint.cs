/*
 * Represents a customer complaint ticket: who raised it, which vehicle it concerns, its type, its
 * status and timestamps, and whether it was emailed. State is held in private [DataMember] fields
 * that are serialized under their underscored names. Every property except ComplaintTime is
 * get-only. An instance is either fully populated through the long constructor or created empty
 * through the parameterless one, in which case public code can afterwards change only
 * ComplaintTime.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.CustomersManagement.CustomerComplaints
{
    [DataContract]
    public class CustomerComplaint
    {
        [DataMember]
        private long _TicketNo;

        [DataMember]
        private Nullable<long> _CustomerID;

        [DataMember]
        private Nullable<long> _VehicleID;

        [DataMember]
        private string _CustomerName;

        [DataMember]
        private string _ComplaintSubject;

        [DataMember]
        private string _ComplaintDetail;

        [DataMember]
        private string _ContactNo;

        [DataMember]
        private string _Email;

        [DataMember]
        private string _ComplaintTypeID;

        [DataMember]
        private string _ComplaintTypeName;

        /// <summary>
        /// ComplaintTime is non-nullable, unlike CompletionTime, so it always has a value; an
        /// instance created by the parameterless constructor holds DateTime.MinValue here.
        /// </summary>
        [DataMember]
        private DateTime _ComplaintTime;

        [DataMember]
        private string _WebID;

        [DataMember]
        private string _FleetAccountID;

        [DataMember]
        private string _MemberID;

        [DataMember]
        private string _Status;

        [DataMember]
        private string _StatusName;

        [DataMember]
        private Nullable<DateTime> _CompletionTime;

        [DataMember]
        private bool _Emailed;

        [DataMember]
        private string _UID;

        [DataMember]
        private string _TStamp;

        public long TicketNo
        {
            get { return _TicketNo; }
        }

        public Nullable<long> CustomerID
        {
            get { return _CustomerID; }
        }

        public Nullable<long> VehicleID
        {
            get { return _VehicleID; }
        }

        public string CustomerName
        {
            get { return _CustomerName; }
        }

        public string Subject//Complaints Title
        {
            get { return _ComplaintSubject; }
        }

        public string Detail
        {
            get { return _ComplaintDetail; }
        }

        public string ContactNo
        {
            get { return _ContactNo; }
        }

        public string Email
        {
            get { return _Email; }
        }

        public string ComplaintTypeID
        {
            get { return _ComplaintTypeID; }
        }

        public string ComplaintTypeTitle
        {
            get { return _ComplaintTypeName; }
        }

        /// <summary>
        /// This is the only property with a setter, so the complaint time is the only value that
        /// public code can change after construction.
        /// </summary>
        public DateTime ComplaintTime
        {
            get { return _ComplaintTime; }
            set { _ComplaintTime = value; }
        }

        /// <summary>
        /// The property reads the same field as ComplaintTime without conversion, so the two always
        /// match. CompletionLocalTime and CompletionTime behave the same way.
        /// </summary>
        public DateTime ComplaintLocalTime
        {
            get { return _ComplaintTime; }
        }

        public string WebID
        {
            get { return _WebID; }
        }

        public string FleetAccountID
        {
            get { return _FleetAccountID; }
        }

        public string MemberID
        {
            get { return _MemberID; }
        }

        public string Status
        {
            get { return _Status; }
        }

        public string StatusTitle
        {
            get { return _StatusName; }
        }

        public Nullable<DateTime> CompletionTime
        {
            get { return _CompletionTime; }
        }

        public Nullable<DateTime> CompletionLocalTime
        {
            get { return _CompletionTime; }
        }

        public bool Emailed
        {
            get { return _Emailed; }
        }

        public string UID
        {
            get { return _UID; }
        }

        public string TStamp
        {
            get { return _TStamp; }
        }

        /// <summary>
        /// Every field is left at its default: TicketNo is 0, CustomerID, VehicleID and
        /// CompletionTime are null, all strings are null, Emailed is false and ComplaintTime is
        /// DateTime.MinValue.
        /// </summary>
        public CustomerComplaint()
        {
        }

        /// <summary>
        /// Each argument is copied into its field without validation. In the parameter list,
        /// emailed comes before completionTime, which is the reverse of their field declarations.
        /// Because one is a bool and the other a nullable DateTime, passing them in the wrong order
        /// fails to compile instead of misassigning them. Positional callers must still follow this
        /// signature and not the field order.
        /// </summary>
        public CustomerComplaint(long ticketNo, Nullable<long> customerID, Nullable<long> vehicleID, string customerName, string subject, string detail, string contactNo, string email, string complaintTypeID,
            string complaintTypeName, DateTime complaintTime, string webID, string fleetAccountID, string memberID, string status, string statusName, bool emailed, Nullable<DateTime> completionTime,
            string uid, string tstamp)
        {
            this._TicketNo = ticketNo;
            this._CustomerID = customerID;
            this._VehicleID = vehicleID;
            this._CustomerName = customerName;
            this._ComplaintSubject = subject;
            this._ComplaintDetail = detail;
            this._ContactNo = contactNo;
            this._Email = email;
            this._ComplaintTypeID = complaintTypeID;
            this._ComplaintTypeName = complaintTypeName;
            this._ComplaintTime = complaintTime;
            this._WebID = webID;
            this._FleetAccountID = fleetAccountID;
            this._MemberID = memberID;
            this._Status = status;
            this._StatusName = statusName;
            this._Emailed = emailed;
            this._CompletionTime = completionTime;
            this._UID = uid;
            this._TStamp = tstamp;
        }
    }

}
