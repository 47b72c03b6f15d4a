using System;
using System.Runtime.Serialization;

namespace DaldaTra.CustomersManagement.CustomerComplaints
{
    /// <summary>
    /// One note in the history of a complaint ticket, as returned by
    /// IComplaintHistory.GetComplaintHistory.
    /// </summary>
    [DataContract]
    public class ComplaintHistory
    {
        [DataMember]
        private string _UID;

        [DataMember]
        private long _TicketNo;

        [DataMember]
        private DateTime _CommentTime;

        [DataMember]
        private string _Comments;

        [DataMember]
        private string _CommentedBy;

        [DataMember]
        private string _TStamp;

        public ComplaintHistory(string uid, long ticketNo, DateTime commentTime, string comments, string commentedBy, string tstamp)
        {
            _UID = uid;
            _TicketNo = ticketNo;
            _CommentTime = commentTime;
            _Comments = comments;
            _CommentedBy = commentedBy;
            _TStamp = tstamp;
        }

        public string UID
        {
            get { return _UID; }
        }

        public long TicketNo
        {
            get { return _TicketNo; }
        }

        public DateTime CommentTime
        {
            get { return _CommentTime; }
        }

        /// <summary>
        /// CommentTime is stored in UTC (DxComplaintHistory writes DateTime.Now.ToUniversalTime()); this
        /// is the same moment in local time.
        /// </summary>
        public DateTime CommentLocalTime
        {
            get { return ClientHelper.SetLocalTime(_CommentTime); }
        }

        public string Comments
        {
            get { return _Comments; }
        }

        public string CommentedBy
        {
            get { return _CommentedBy; }
        }

        public string TStamp
        {
            get { return _TStamp; }
        }
    }
}
