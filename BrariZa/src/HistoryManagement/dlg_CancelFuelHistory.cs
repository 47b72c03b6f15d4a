/*
 * Declares a bool-returning delegate that receives a fuel record's Uid, a TStamp string and a
 * CancelledBy string.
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
    public delegate bool dlg_CancelFuelHistory(Guid Uid, string TStamp, string CancelledBy);
}
