using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.CustomerComplaints
{
    #region Sync
    /// <summary>
    /// Blocking form of the complaint contract. Each operation has a twin on
    /// ICustomerComplaintsAsync, and any signature change has to be made on both.
    /// </summary>
    [ServiceContract]
    public interface ICustomerComplaints
    {
        /// <summary>
        /// Registor a new customer complaint
        /// </summary>
        /// <param name="CustomerID">CustomerID of this customer</param>
        /// <param name="VehicleID">VehicleID of this complaint</param>
        /// <param name="Subject">Subject of this complaint</param>
        /// <param name="Detail">Details of this complaint</param>
        /// <param name="ContactNo">Contact no of the customer</param>
        /// <param name="Email">Email of the customer</param>
        /// <param name="ComplaintTypeID">Complaint Type ID</param>
        /// <param name="WebID">Web ID of the customer</param>
        /// <param name="FleetAccountID">Fleet Account ID</param>
        /// <param name="MemberID">Webfleet.connect Member ID</param>
        /// <param name="Status">Current complaint status</param>
        /// <returns>TicketNo of the registered complaint</returns>
        [OperationContract]
        Int64 AddComplaint(Int64 CustomerID, Int64? VehicleID, string Subject, string Detail, string ContactNo, string Email, string ComplaintTypeID, string WebID, string FleetAccountID, string MemberID, string Status);

        /// <summary>
        /// Takes the complaint's TStamp with the new status. Like the other TStamp parameters in
        /// these contracts, it is carried as a string and passed back unchanged.
        /// </summary>
        [OperationContract]
        bool ChangeStatus(string Status, Int64 TicketNo, string TStamp, string ChangedBy);

        /// <summary>
        /// Flags this complaint as Emailed for the purpose of automated emailing
        /// </summary>
        /// <param name="Emailed">Flag to mark complaint as Emailed or not</param>
        /// <param name="TicketNo">TicketNo of the complaint to flag</param>
        /// <returns>bool</returns>
        [OperationContract]
        bool Emailed(bool Emailed, Int64 TicketNo);

        /// <summary>
        /// Gets a list of complaints which are flagged as Emailed or not Emailed based on the parameter
        /// </summary>
        /// <param name="Emailed">Flag as complaints as Emailed or Yet to be Emailed.</param>
        /// <returns>An array of CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint[] GetEmailedComplaints(bool Emailed);

        /// <summary>
        /// Gets a complaint.
        /// </summary>
        /// <param name="TickeNo">TicketNo of the complaint</param>
        /// <returns>CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint GetComplaint(Int64 TickeNo);

        /// <summary>
        /// Gets an array of complaints.
        /// </summary>
        /// <param name="CustomerID">CustomerID of the customer</param>
        /// <param name="Status">Current Status of the complaint</param>
        /// <returns>An array of CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint[] GetComplaints(Int64 CustomerID, string Status);

        /// <summary>
        /// Gets an array of complaints.
        /// </summary>
        /// <param name="CustomerID">CustomerID of the customer</param>
        /// <param name="Status">Current Status of the complaint</param>
        /// <returns>An array of CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint[] GetComplaintsByPage(Int64 CustomerID, string Status, int pagenum, int pagesize);

        /// <summary>
        /// Gets the total number of complaint for paging.
        /// </summary>
        /// <param name="CustomerID">CustomerID of the customer</param>
        /// <param name="Status">Current Status of the complaint</param>
        /// <returns>int total rows</returns>
        [OperationContract]
        int GetComplaintsCount(Int64 CustomerID, string Status);

        /// <summary>
        /// Gets an array of complaints.
        /// </summary>
        /// <param name="VehicleID">VehicleID of the vehicle</param>
        /// <param name="Status">Current Status of the complaint</param>
        /// <returns>An array of CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint[] GetComplaintsByVehicle(Int64 VehicleID, string Status);

        /// <summary>
        /// Gets an array of complaints.
        /// </summary>
        /// <param name="VehicleID">VehicleID of the vehicle</param>
        /// <param name="Status">Current Status of the complaint</param>
        /// <returns>An array of CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint[] GetComplaintsByVehicleByPage(Int64 VehicleID, string Status, int pagenum, int pagesize);

        /// <summary>
        /// Gets the total number of complaint for paging.
        /// </summary>
        /// <param name="VehicleID">VehicleID of the vehicle</param>
        /// <param name="Status">Current Status of the complaint</param>
        /// <returns>int total rows</returns>
        [OperationContract]
        int GetComplaintsByVehicleCount(Int64 VehicleID, string Status);



        /// <summary>
        /// Gets an array of complaints.
        /// </summary>
        /// <param name="groups">Groups of the complaints</param>
        /// <param name="Status">Current Status of the complaint</param>
        /// <returns>An array of CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint[] GetComplaintsByStatus(string[] groups, string Status);

        /// <summary>
        /// Gets an array of complaints.
        /// </summary>
        /// <param name="memberID">MemberID of the customer</param>
        /// <param name="Status">Current Status of the complaint</param>
        /// <returns>An array of CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint[] GetComplaintsByStatusByPage(string memberID, string Status, int pagenum, int pagesize);

        /// <summary>
        /// Gets the total number of complaint for paging.
        /// </summary>
        /// <param name="memberID">MemberID of the customer</param>
        /// <param name="Status">Current Status of the complaint</param>
        /// <returns>int</returns>
        [OperationContract]
        int GetComplaintsByStatusCount(string memberID, string Status);


        /// <summary>
        /// Gets an array of complaints.
        /// </summary>
        /// <param name="groups">Groups of the complaints</param>
        /// <param name="startTime">Start of the time range</param>
        /// <param name="endTime">End of the time range</param>
        /// <returns>An array of CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint[] GetComplaintsByTime(string[] groups, DateTime startTime, DateTime endTime);

        /// <summary>
        /// Gets an array of complaints.
        /// </summary>
        /// <param name="memberID">MemberID of the customer</param>
        /// <param name="startTime">Start of the time range</param>
        /// <param name="endTime">End of the time range</param>
        /// <returns>An array of CustomerComplaint</returns>
        [OperationContract]
        CustomerComplaint[] GetComplaintsByTimeByPage(string memberID, DateTime startTime, DateTime endTime, int pagenum, int pagesize);

        /// <summary>
        /// Gets the total number of complaint for paging.
        /// </summary>
        /// <param name="memberID">MemberID of the customer</param>
        /// <param name="startTime">Start of the time range</param>
        /// <param name="endTime">End of the time range</param>
        /// <returns>int</returns>
        [OperationContract]
        int GetComplaintsByTimeCount(string memberID, DateTime startTime, DateTime endTime);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name makes this the same "ICustomerComplaints" contract. Each Begin method must list the
    /// blocking method's parameters in the same order, then cb and state.
    /// </summary>
    [ServiceContract(Name = "ICustomerComplaints")]
    public interface ICustomerComplaintsAsync : ICommunicationObject
    {
        /// <summary>
        /// VehicleID is nullable here as well as in AddComplaint, so a complaint can be raised with
        /// no vehicle. The two signatures have to agree.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddComplaint(Int64 CustomerID, Int64? VehicleID, string Subject, string Detail, string ContactNo, string Email, string ComplaintTypeID, string WebID, string FleetAccountID, string MemberID, string Status, AsyncCallback cb, Object state);
        Int64 EndAddComplaint(IAsyncResult iResult);

        /// <summary>
        /// Pairs with EndChangeStatus. TStamp stays a string so it matches the blocking form.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginChangeStatus(string Status, Int64 TicketNo, string TStamp, string ChangedBy, AsyncCallback cb, Object state);
        bool EndChangeStatus(IAsyncResult iResult);

        /// <summary>
        /// The bool parameter shares the operation's name, Emailed, just as in the blocking form.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginEmailed(bool Emailed, Int64 TicketNo, AsyncCallback cb, Object state);
        bool EndEmailed(IAsyncResult iResult);

        /// <summary>
        /// Pairs with EndGetEmailedComplaints. The flag picks either complaints already marked as
        /// emailed or those not yet marked.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEmailedComplaints(bool Emailed, AsyncCallback cb, Object state);
        CustomerComplaint[] EndGetEmailedComplaints(IAsyncResult iResult);

        /// <summary>
        /// The parameter keeps the spelling TickeNo used in GetComplaint. Its name is part of the
        /// message, so both spellings have to match.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaint(Int64 TickeNo, AsyncCallback cb, Object state);
        CustomerComplaint EndGetComplaint(IAsyncResult iResult);

        /// <summary>
        /// Pairs with EndGetComplaints. It filters by CustomerID and Status.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaints(Int64 CustomerID, string Status, AsyncCallback cb, Object state);
        CustomerComplaint[] EndGetComplaints(IAsyncResult iResult);

        /// <summary>
        /// Paged form. pagenum and pagesize are passed through as given, and the total row count
        /// comes from BeginGetComplaintsCount.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByPage(Int64 CustomerID, string Status, int pagenum, int pagesize, AsyncCallback cb, Object state);
        CustomerComplaint[] EndGetComplaintsByPage(IAsyncResult iResult);

        /// <summary>
        /// Returns the total row count, so that callers of BeginGetComplaintsByPage can work out
        /// how many pages there are.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsCount(Int64 CustomerID, string Status, AsyncCallback cb, Object state);
        int EndGetComplaintsCount(IAsyncResult iResult);



        /// <summary>
        /// Pairs with EndGetComplaintsByVehicle. It filters by VehicleID and Status.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByVehicle(Int64 VehicleID, string Status, AsyncCallback cb, Object state);
        CustomerComplaint[] EndGetComplaintsByVehicle(IAsyncResult iResult);

        /// <summary>
        /// Paged vehicle form. Its total comes from BeginGetComplaintsByVehicleCount called with
        /// the same VehicleID and Status.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByVehicleByPage(Int64 VehicleID, string Status, int pagenum, int pagesize, AsyncCallback cb, Object state);
        CustomerComplaint[] EndGetComplaintsByVehicleByPage(IAsyncResult iResult);

        /// <summary>
        /// Row count for vehicle paging. Its filter arguments must match the paged call.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByVehicleCount(Int64 VehicleID, string Status, AsyncCallback cb, Object state);
        int EndGetComplaintsByVehicleCount(IAsyncResult iResult);


        /// <summary>
        /// The unpaged form filters by an array of groups, but the paged and count forms below take
        /// a single memberID instead.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByStatus(string[] groups, string Status, AsyncCallback cb, Object state);
        CustomerComplaint[] EndGetComplaintsByStatus(IAsyncResult iResult);

        /// <summary>
        /// Paged by memberID, not by groups. Its total comes from BeginGetComplaintsByStatusCount.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByStatusByPage(string memberID, string Status, int pagenum, int pagesize, AsyncCallback cb, Object state);
        CustomerComplaint[] EndGetComplaintsByStatusByPage(IAsyncResult iResult);

        /// <summary>
        /// Row count for BeginGetComplaintsByStatusByPage, using the same memberID and Status.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByStatusCount(string memberID, string Status, AsyncCallback cb, Object state);
        int EndGetComplaintsByStatusCount(IAsyncResult iResult);



        /// <summary>
        /// Filters by groups across startTime to endTime. The paged and count forms take a memberID
        /// instead.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByTime(string[] groups, DateTime startTime, DateTime endTime, AsyncCallback cb, Object state);
        CustomerComplaint[] EndGetComplaintsByTime(IAsyncResult iResult);

        /// <summary>
        /// Paged time-range form. Pass the same memberID and time range to
        /// BeginGetComplaintsByTimeCount to get the total.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByTimeByPage(string memberID, DateTime startTime, DateTime endTime, int pagenum, int pagesize, AsyncCallback cb, Object state);
        CustomerComplaint[] EndGetComplaintsByTimeByPage(IAsyncResult iResult);

        /// <summary>
        /// Row count for time-range paging. It must be given the same memberID and times as the
        /// paged call.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintsByTimeCount(string memberID, DateTime startTime, DateTime endTime, AsyncCallback cb, Object state);
        int EndGetComplaintsByTimeCount(IAsyncResult iResult);
    }
    #endregion
}
