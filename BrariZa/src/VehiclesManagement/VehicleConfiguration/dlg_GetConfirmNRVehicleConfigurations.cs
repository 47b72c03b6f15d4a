/*
 * Declares a parameterless delegate returning an array of DaldaTra VehicleConfiguration objects,
 * so any bound method must take no arguments.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra.VehiclesManagement.VehicleConfiguration;

namespace BrariZa.VehiclesManagement.VehicleConfiguration
{
    public delegate DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] dlg_GetConfirmNRVehicleConfigurations();
}
