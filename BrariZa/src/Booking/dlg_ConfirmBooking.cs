/*
 * Declares a bool-returning delegate taking a nullable Odometer, so null can be passed, plus Uid,
 * TStamp and UserID.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.Booking
{
    public delegate bool dlg_ConfirmBooking(double? Odometer, Guid Uid, string TStamp, string UserID);
}
