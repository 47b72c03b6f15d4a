/*
 * Delegate signatures for logging, fetching by time range, table and user, and deleting action
 * history records.
 */
using System;

namespace BrariZa.HistoryManagement.ActionsHistory {
    public delegate bool dlg_DeleteActionHistory(string uid, string TStamp);
    public delegate DsActionsHistory.ActionsHistoryDataTable dlg_GetActionsHistory(DateTime startTime, DateTime endTime, string tableName, string userID);
    /// <summary>
    /// The old and new keys are separate strings, so one record change is described by both values.
    /// </summary>
    public delegate bool dlg_LogActionHistory(string tableName, string oldKey, string newKey, string recordText, string actionType, string userID, string ip);
}
