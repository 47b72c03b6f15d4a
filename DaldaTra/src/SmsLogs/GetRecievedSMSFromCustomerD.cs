/*
 * Delegate signature taking a vehicle ID plus start and end times, returning received-SMS log
 * rows.
 */
using System;

namespace DaldaTra.SmsLogs
{
    public delegate DsSmsRecievedLog.SmsRecievedLogDataTable dlg_GetRecievedSMSFromCustomer(
        Int64 vehicleID, DateTime startTime, DateTime endTime
        );
}
