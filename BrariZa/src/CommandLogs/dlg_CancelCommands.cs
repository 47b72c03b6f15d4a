/*
 * Declares a delegate that takes a markedBy string and returns a 64-bit integer (long).
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.CommandLogs
{
    public delegate System.Int64 dlg_CancelCommands(string markedBy);
}
