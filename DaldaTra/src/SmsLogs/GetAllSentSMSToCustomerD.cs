/*
 * Delegate signature taking a vehicle ID and returning a sent-SMS log table.
 */
using System;

namespace DaldaTra.SmsLogs
{
    public delegate DsSmsSentLog.SmsSentLogDataTable dlg_GetAllSentSMSToCustomer(Int64 vehicleID);
}
