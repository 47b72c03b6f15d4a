/*
 * Declares a bool-returning delegate that receives a fuel record's Uid, a TStamp string and a
 * DeletedBy string.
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
    public delegate bool dlg_DeleteFuelHistory(Guid Uid, string TStamp, string DeletedBy);
}
