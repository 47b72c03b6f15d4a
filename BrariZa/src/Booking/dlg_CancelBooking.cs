/*
 * Declares a bool-returning delegate that receives a booking Uid, a TStamp string and a
 * CancelledBy string.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.Booking
{
    public delegate bool dlg_CancelBooking(Guid Uid, string TStamp, string CancelledBy);
}
