/*
 * Delegate signature returning a received-SMS log table for a start and end time.
 */
using System;

namespace DaldaTra.SmsLogs
{
    public delegate DsSmsRecievedLog.SmsRecievedLogDataTable dlg_GetRecievedSMS(
        DateTime startTime, DateTime endTime
        );
}
