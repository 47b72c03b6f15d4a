/*
 * Declares a bool-returning delegate whose parameters carry a fuel record's fields one by one,
 * ending with UserID. Three DateTime parameters fill three of the first four positions: FuelTime,
 * HistoryTime and GPSTime. Because they share a type, passing them in the wrong order still
 * compiles.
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
    /// Latitude, Longitude, Speed, Odometer, Fuel and CostPerLiter are float here, not double as in
    /// the booking signatures. C# will not convert double to float implicitly, so a double argument
    /// must be cast explicitly.
    /// </summary>
    public delegate bool dlg_AddFuelHistory(System.DateTime FuelTime,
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
                                          string UserID
                                          );
}
