using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.CustomerComplaints
{
    #region Sync
    /// <summary>
    /// Blocking form of the complaint history contract. Operation names and parameters must match
    /// IComplaintHistoryAsync.
    /// </summary>
    [ServiceContract]
    public interface IComplaintHistory
    {
        /// <summary>
        /// Adds a comment to an existing complaint
        /// </summary>
        /// <param name="TicketNo">Ticket no of the complaint</param>
        /// <param name="Comments">Comment</param>
        /// <param name="CommentedBy">Name of person who made this comment</param>
        /// <returns>bool</returns>
        [OperationContract]
        bool AddComplaintNote(Int64 TicketNo, string Comments, string CommentedBy);

        /// <summary>
        /// Gets the complaint history of a complaint
        /// </summary>
        /// <param name="TicketNo">Ticket No of the complaint</param>
        /// <returns>Array of ComplaintHistory</returns>
        [OperationContract]
        ComplaintHistory[] GetComplaintHistory(Int64 TicketNo);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name maps this onto the "IComplaintHistory" contract. Each Begin method below pairs with the
    /// End method of the same suffix.
    /// </summary>
    [ServiceContract(Name = "IComplaintHistory")]
    public interface IComplaintHistoryAsync
    {
        /// <summary>
        /// Parameters must stay in the same order and have the same names as AddComplaintNote,
        /// because they make up the same message.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddComplaintNote(Int64 TicketNo, string Comments, string CommentedBy, AsyncCallback cb, Object state);
        bool EndAddComplaintNote(IAsyncResult iResult);

        /// <summary>
        /// Pairs with EndGetComplaintHistory. Its result is the same ComplaintHistory array as the
        /// blocking call returns.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintHistory(Int64 TicketNo, AsyncCallback cb, Object state);
        ComplaintHistory[] EndGetComplaintHistory(IAsyncResult iResult);
    }
    #endregion
}
