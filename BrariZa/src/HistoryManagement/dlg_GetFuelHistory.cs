using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra.HistoryManagement;

namespace BrariZa.HistoryManagement
{
    /// <summary>
    /// Signature for fetching a single fuel record by its Uid; the FuelHistory type comes from
    /// DaldaTra.
    /// </summary>
    public delegate DaldaTra.HistoryManagement.FuelHistory dlg_GetFuelHistory(Guid Uid);
}
