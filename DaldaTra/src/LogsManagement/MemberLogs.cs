/*
 * Declares the WCF contract for member action logs: it writes one log entry, deletes one by logUID
 * and TStamp, and reads logs by member, by group list or by vehicle. Reads come in three shapes:
 * whole sets, a single day given as separate year, month and day ints, and time ranges split into
 * pages with a matching Count method. IMemberLogsAsync mirrors every operation as a Begin/End pair
 * under the IMemberLogs name and inherits ICommunicationObject.
 */
namespace DaldaTra.LogsManagement {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IMemberLogs {
        
        /// <summary>
        /// This method takes thirteen positional arguments, eleven of them strings after the Guid
        /// and the long, so swapping two strings still compiles; callers must match arguments by
        /// name. Note that alarmUID travels as a string, not a Guid.
        /// </summary>
        [OperationContractAttribute()]
        bool LogUserAction(System.Guid uid, long vehicleID, string regNo, string logCategoryType, string logStatusType, string logDetail, string comActionType, string reasonType, string reasonDetail, string loggedBy, string alarmUID, string customerCellNos, string smsSent);
        
        /// <summary>
        /// logUID is a string here, while LogUserAction takes uid as a Guid, so a caller holding a
        /// Guid has to pass it in string form.
        /// </summary>
        [OperationContractAttribute()]
        bool DeleteMemberLog(string logUID, string TStamp, string deletedBy);

        [OperationContractAttribute()]
        MemberLog[] GetLogsOfMember(string memberID);
        
        /// <summary>
        /// The day is passed as three ints rather than a DateTime, so the contract's types alone do
        /// not reject a combination such as month 13.
        /// </summary>
        [OperationContractAttribute()]
        MemberLog[] GetLogsOfMemberOfTheDay(string memberID, int year, int month, int day);
        
        [OperationContractAttribute()]
        MemberLog[] GetLogsOfTheDay(string[] groups, int year, int month, int day);
        
        [OperationContractAttribute()]
        MemberLog[] GetLogsOfVehicleOfTheDay(long vehicleID, int year, int month, int day);
        
        [OperationContractAttribute()]
        MemberLog[] GetLogsOfVehicle(long vehicleID);
        
        /// <summary>
        /// This is the paged variant: it takes a startTime/endTime range instead of year, month and
        /// day, then pagenum and pagesize. GetLogsOfTheDayCount takes the same groups and range
        /// without paging, so a caller can work out the number of pages; a count of 45 at pagesize
        /// 20 gives 3 pages.
        /// </summary>
        [OperationContractAttribute()]
        MemberLog[] GetLogsOfTheDayByPage(string[] groups, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize);
        
        [OperationContractAttribute()]
        int GetLogsOfTheDayCount(string[] groups, System.DateTime startTime, System.DateTime endTime);
        
        /// <summary>
        /// This is the same paging pair per vehicle: ByPage and Count take identical vehicleID,
        /// startTime and endTime, and ByPage adds pagenum and pagesize.
        /// </summary>
        [OperationContractAttribute()]
        MemberLog[] GetLogsOfVehicleOfTheDayByPage(long vehicleID, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize);
        
        [OperationContractAttribute()]
        int GetLogsOfVehicleOfTheDayCount(long vehicleID, System.DateTime startTime, System.DateTime endTime);
        
        /// <summary>
        /// Per-vehicle paging with no time range; the matching GetLogsOfVehicleCount takes only
        /// vehicleID.
        /// </summary>
        [OperationContractAttribute()]
        MemberLog[] GetLogsOfVehicleByPage(long vehicleID, int pagenum, int pagesize);
        
        [OperationContractAttribute()]
        int GetLogsOfVehicleCount(long vehicleID);
    }
    
    [ServiceContractAttribute(Name="IMemberLogs")]
    public interface IMemberLogsAsync : System.ServiceModel.ICommunicationObject {
        
        /// <summary>
        /// Begin methods keep the synchronous argument order and append cb and state. The
        /// IAsyncResult they return goes to the same-named End method; for example,
        /// BeginGetLogsOfVehicleCount followed by EndGetLogsOfVehicleCount yields the int count.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginLogUserAction(System.Guid uid, long vehicleID, string regNo, string logCategoryType, string logStatusType, string logDetail, string comActionType, string reasonType, string reasonDetail, string loggedBy, string alarmUID, string customerCellNos, string smsSent, System.AsyncCallback cb, object state);
        
        bool EndLogUserAction(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteMemberLog(string logUID, string TStamp, string deletedBy, System.AsyncCallback cb, object state);

        bool EndDeleteMemberLog(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfMember(string memberID, System.AsyncCallback cb, object state);
        
        MemberLog[] EndGetLogsOfMember(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfMemberOfTheDay(string memberID, int year, int month, int day, System.AsyncCallback cb, object state);
        
        MemberLog[] EndGetLogsOfMemberOfTheDay(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfTheDay(string[] groups, int year, int month, int day, System.AsyncCallback cb, object state);
        
        MemberLog[] EndGetLogsOfTheDay(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfVehicleOfTheDay(long vehicleID, int year, int month, int day, System.AsyncCallback cb, object state);
        
        MemberLog[] EndGetLogsOfVehicleOfTheDay(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfVehicle(long vehicleID, System.AsyncCallback cb, object state);
        
        MemberLog[] EndGetLogsOfVehicle(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfTheDayByPage(string[] groups, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize, System.AsyncCallback cb, object state);
        
        MemberLog[] EndGetLogsOfTheDayByPage(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfTheDayCount(string[] groups, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        int EndGetLogsOfTheDayCount(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfVehicleOfTheDayByPage(long vehicleID, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize, System.AsyncCallback cb, object state);
        
        MemberLog[] EndGetLogsOfVehicleOfTheDayByPage(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfVehicleOfTheDayCount(long vehicleID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        int EndGetLogsOfVehicleOfTheDayCount(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfVehicleByPage(long vehicleID, int pagenum, int pagesize, System.AsyncCallback cb, object state);
        
        MemberLog[] EndGetLogsOfVehicleByPage(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogsOfVehicleCount(long vehicleID, System.AsyncCallback cb, object state);
        
        int EndGetLogsOfVehicleCount(System.IAsyncResult iResult);
    }
}
