/*
 * Declares a delegate returning a ClsListObject array, with an includeSelectItem flag supplied by
 * the caller.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using DaldaTra;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.CustomersManagement.Cities
{
    public delegate ClsListObject[] dlg_GetAllCitiesList(bool includeSelectItem);
}
