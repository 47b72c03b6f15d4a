/*
 * Declares a delegate returning an array of DaldaTra FuelHistory objects. It takes StartTime and
 * EndTime, a Group string, and nullable VehicleID and fuelQuantity, so null can be passed for
 * those two.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra.HistoryManagement;

namespace BrariZa.HistoryManagement
{
    public delegate DaldaTra.HistoryManagement.FuelHistory[] dlg_ListFuelHistory(System.DateTime StartTime,
                                                               System.DateTime EndTime,
                                                               long? VehicleID ,
                                                               string Group ,
                                                               double? fuelQuantity);
}
