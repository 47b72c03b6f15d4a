/*
 * Delegate signature taking a vehicle ID plus start and end times, returning sent-SMS log rows.
 */
using System;

namespace DaldaTra.SmsLogs
{
    public delegate DsSmsSentLog.SmsSentLogDataTable dlg_GetSentSMSToCustomer(
        Int64 vehicleID, DateTime startTime, DateTime endTime
        );
}
