/*
 * Delegate signature taking a vehicle ID and returning a received-SMS log table.
 */
using System;

namespace DaldaTra.SmsLogs
{
    public delegate DsSmsRecievedLog.SmsRecievedLogDataTable dlg_GetAllRecievedSMSFromCustomer(
        Int64 vehicleID
        );
}
