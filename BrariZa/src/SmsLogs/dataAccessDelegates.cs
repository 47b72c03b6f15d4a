/*
 * Delegate signatures for SMS handling: queueing, sending and logging outgoing messages, logging
 * received ones, marking sent ones, fetching by priority, status, gateway or time, deleting, and
 * reporting exceptions.
 */
using System;
using DaldaTra.SmsLogs;

namespace BrariZa.SmsLogs {
    public delegate bool dlg_DeleteRecievedSMS(string uid, string TStamp);

    /// <summary>
    /// Both per-vehicle delete signatures return long rather than bool.
    /// </summary>
    public delegate long dlg_DeleteRecievedSMSFromCustomer(long vehicleID);

    public delegate bool dlg_DeleteSentSMS(string deletedBy, string uid, string TStamp);

    public delegate long dlg_DeleteSentSMSToCustomer(string deletedBy, long vehicleID);

    /// <summary>
    /// A distinct delegate type from the same-named ones in other namespaces.
    /// </summary>
    public delegate void dlg_Exception(string message, Exception ex);

    public delegate bool dlg_GetSMS(string priority, string status);

    public delegate SMS[] dlg_GetSMSByPriorityStatus(string priority, string status, string gateway);

    /// <summary>
    /// Adds a message time to the priority, status and gateway filter.
    /// </summary>
    public delegate SMS[] dlg_GetSMSByPriorityStatusAndTime(string priority, string status, string gateway, DateTime smsTime);

    public delegate DsSmsSentLog.SmsSentLogDataTable dlg_GetSMSByPriorityStatusAsDataTable(string priority, string status, string gateway);

    /// <summary>
    /// vehicleID and logUID are nullable, so a message may carry neither a vehicle nor a log link.
    /// </summary>
    public delegate bool dlg_LogMessage(string recipient, string message, long? vehicleID, string regNo, string priority, string status, string sentBy, Guid? logUID);

    public delegate bool dlg_LogRecievedSMS(string cellNo, string sms, string gateway);

    /// <summary>
    /// Takes session and message IDs with the gateway, then the row's uid and TStamp last.
    /// </summary>
    public delegate bool dlg_MarkSentSMS(string status, string sessionid, string messageid, string gateway, string markedBy, string uid, string TStamp);

    /// <summary>
    /// Queueing takes a cell number; sending below takes a vehicle ID instead and no cell number.
    /// </summary>
    public delegate bool dlg_QueueSMS(string cellNo, string sms, long? vehicleID, string regNo, string priority, string sentBy, Guid? logUID);

    public delegate bool dlg_SendSMS(long vehicleID, string regNo, string sms, string priority, string sentBy, Guid? logUID);
    /// <summary>
    /// Paged fetch of received messages by time range, page number and page size.
    /// </summary>
    public delegate DaldaTra.SmsLogs.SMS[] dlg_GetRecievedSMSByPage(System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize);
}
