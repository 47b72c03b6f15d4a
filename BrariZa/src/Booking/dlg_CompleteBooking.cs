/*
 * Declares a bool-returning delegate taking the completion time, position, location and Odometer,
 * then Uid, TStamp and UserID; every time and numeric argument is nullable.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.Booking
{
    public delegate bool dlg_CompleteBooking(DateTime? CompleteTime, double? CompleteLatitude, double? CompleteLongitude, string CompleteLocation, double? Odometer
                                            , Guid Uid, string TStamp, string UserID);
}
