/*
 * Declares a delegate returning an array of DaldaTra Booking objects, taking StartTime and
 * EndTime; VehicleID and distance are nullable, so null can be passed for them.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra.Booking;

namespace BrariZa.Booking
{
    public delegate DaldaTra.Booking.Booking[] dlg_ListBooking(System.DateTime StartTime, System.DateTime EndTime, long? VehicleID, string GroupID, double? distance);
}
