/*
 * Declares a bool-returning delegate whose parameters carry a fuel record's fields one by one,
 * followed by Uid, TStamp and UserID. The first 20 parameters match the add-fuel signature in
 * name, type and order. The two differ only at the tail, where UserID alone becomes Uid, TStamp
 * and UserID.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.HistoryManagement
{
    /// <summary>
    /// None of the value-type parameters is nullable, so each time, number, flag and Uid needs a
    /// real value. A method bound to this delegate must match all 23 parameters exactly.
    /// </summary>
    public delegate bool dlg_UpdateFuelHistory(System.DateTime FuelTime,
                                             long VehicleID,
                                             System.DateTime HistoryTime,
                                             System.DateTime GPSTime,
                                             string GroupID,
                                             string GroupTitle,
                                             string RegNo,
                                             float Latitude,
                                             string NS,
                                             float Longitude,
                                             string EW,
                                             string Location,
                                             string Status,
                                             float Speed,
                                             float Odometer,
                                             float Fuel,
                                             float CostPerLiter,
                                             string Driver,
                                             string Comment,
                                             bool Cancelled,
                                             Guid Uid, string TStamp, string UserID
                                             );
}
