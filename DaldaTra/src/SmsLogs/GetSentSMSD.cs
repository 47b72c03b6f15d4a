/*
 * Delegate signature returning a sent-SMS log table for a start and end time.
 */
using System;

namespace DaldaTra.SmsLogs
{
    public delegate DsSmsSentLog.SmsSentLogDataTable dlg_GetSentSMS(
        DateTime startTime, DateTime endTime
        );
}
