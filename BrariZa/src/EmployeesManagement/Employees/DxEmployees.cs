/*
 * Runs insert, update, delete and list operations on the Employees table through the Enterprise
 * Library Database returned by DxUtil.GetCoreDatabase. Each operation has a synchronous method
 * plus a Begin/End pair that runs that method on a worker thread through a delegate's BeginInvoke.
 * Each Begin method passes the delegate itself as the async state, and the matching End method
 * casts IAsyncResult.AsyncState back to that delegate type to call EndInvoke, so an End call needs
 * the IAsyncResult from its own Begin. Update and delete match rows on NIC plus the TStamp value
 * the list queries return, and the three write methods report success only when exactly one row
 * changes.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace BrariZa.EmployeesManagement.Employees
{
    public class DxEmployees
    {
        #region Add Employee Region

        /// <summary>
        /// The UID column is filled by NEWID() on the server, so no argument supplies it; the other
        /// nineteen placeholders are bound by name in xAddEmployee.
        /// </summary>
        private const string m_insertQRY = "INSERT INTO [Employees]([NIC], [AccountID], [Password], [FirstName], [LastName], [DOB], [DOJ], [DesignationID], [DepartmentID], [BranchID], [BranchExt], [Salary], [ContactNo1], [ContactNo2], [CityID], [PAddress], [CAddress], [CreatedOn], [CreatedBy], [UID]) VALUES(@NIC, @AccountID, @Password, @FirstName, @LastName, @DOB, @DOJ, @DesignationID, @DepartmentID, @BranchID, @BranchExt, @Salary, @ContactNo1, @ContactNo2, @CityID, @PAddress, @CAddress, @CreatedOn, @CreatedBy, NEWID());";

        /// <summary>
        /// Queues xAddEmployee on a thread-pool thread and returns at once; cb, if given, runs when
        /// the insert finishes. Arguments are forwarded positionally, so their order must stay the
        /// same as xAddEmployee's parameters.
        /// </summary>
        public IAsyncResult xBeginAddEmployee(string NIC, string AccountID, string Password, string FirstName, string LastName, DateTime DOB, DateTime DOJ, string DesignationID, string DepartmentID, string BranchID, int BranchExt, int Salary, string ContactNo1, string ContactNo2, string CityID, string PAddress, string CAddress, string CreatedBy, AsyncCallback cb)
        {
            try
            {
                dlg_AddEmployee dlg;
                dlg = new dlg_AddEmployee(xAddEmployee);
                return dlg.BeginInvoke(NIC, AccountID, Password, FirstName, LastName, DOB, DOJ, DesignationID, DepartmentID, BranchID, BranchExt, Salary, ContactNo1, ContactNo2, CityID, PAddress, CAddress, CreatedBy, cb, dlg);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Blocks until the queued insert completes and returns its result; an exception thrown
        /// inside xAddEmployee surfaces here rather than on the worker thread. An IAsyncResult from
        /// a different Begin method fails the cast on AsyncState.
        /// </summary>
        public bool xEndAddEmployee(IAsyncResult iResult)
        {
            try
            {
                dlg_AddEmployee dlg = (dlg_AddEmployee)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Inserts one row and returns true only when ExecuteNonQuery reports exactly one affected
        /// row; any other count gives false, while database errors propagate to the caller as
        /// exceptions.
        /// </summary>
        public bool xAddEmployee(string NIC, string AccountID, string Password, string FirstName, string LastName, DateTime DOB, DateTime DOJ, string DesignationID, string DepartmentID, string BranchID, int BranchExt, int Salary, string ContactNo1, string ContactNo2, string CityID, string PAddress, string CAddress, string CreatedBy)
        {
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                DbCommand cmd = db.GetSqlStringCommand(m_insertQRY);

                db.AddInParameter(cmd, "@NIC", DbType.String, NIC);
                db.AddInParameter(cmd, "@AccountID", DbType.String, AccountID);
                db.AddInParameter(cmd, "@Password", DbType.String, Password);
                db.AddInParameter(cmd, "@FirstName", DbType.String, FirstName);
                db.AddInParameter(cmd, "@LastName", DbType.String, LastName);
                db.AddInParameter(cmd, "@DOB", DbType.DateTime, DOB);
                db.AddInParameter(cmd, "@DOJ", DbType.DateTime, DOJ);
                db.AddInParameter(cmd, "@DesignationID", DbType.String, DesignationID);
                db.AddInParameter(cmd, "@DepartmentID", DbType.String, DepartmentID);
                db.AddInParameter(cmd, "@BranchID", DbType.String, BranchID);
                db.AddInParameter(cmd, "@BranchExt", DbType.String, BranchExt);
                db.AddInParameter(cmd, "@Salary", DbType.String, Salary);
                db.AddInParameter(cmd, "@ContactNo1", DbType.String, ContactNo1);
                db.AddInParameter(cmd, "@ContactNo2", DbType.String, ContactNo2);
                db.AddInParameter(cmd, "@CityID", DbType.String, CityID);
                db.AddInParameter(cmd, "@PAddress", DbType.String, PAddress);
                db.AddInParameter(cmd, "@CAddress", DbType.String, CAddress);
                // CreatedOn comes from this machine's clock converted to UTC, not from the caller
                // or the database server.
                db.AddInParameter(cmd, "@CreatedOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                db.AddInParameter(cmd, "@CreatedBy", DbType.String, CreatedBy);

                int result = db.ExecuteNonQuery(cmd);
                return (result == 1);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        #endregion

        #region Update Employee Region

        /// <summary>
        /// The row must still carry the TStamp the caller read: if it no longer matches, the WHERE
        /// clause finds nothing and zero rows change. NIC, AccountID, Password, UID and the Created
        /// columns are never set by this statement.
        /// </summary>
        private const string m_updateQRY = "UPDATE [Employees] SET [FirstName]=@FirstName, [LastName]=@LastName, [DOB]=@DOB, [DOJ]=@DOJ, [DesignationID]=@DesignationID, [DepartmentID]=@DepartmentID, [BranchID]=@BranchID, [BranchExt]=@BranchExt, [Salary]=@Salary, [ContactNo1]=@ContactNo1, [ContactNo2]=@ContactNo2, [CityID]=@CityID, [PAddress]=@PAddress, [CAddress]=@CAddress, [ModifiedOn]=@ModifiedOn, [ModifiedBy]=@ModifiedBy WHERE [NIC]=@NIC AND [TStamp]=@TStamp;";

        /// <summary>
        /// Argument order differs from xBeginAddEmployee because NIC and TStamp come last, matching
        /// xUpdateEmployee, and BeginInvoke binds by position.
        /// </summary>
        public IAsyncResult xBeginUpdateEmployee(string FirstName, string LastName, DateTime DOB, DateTime DOJ, string DesignationID, string DepartmentID, string BranchID, int BranchExt, int Salary, string ContactNo1, string ContactNo2, string CityID, string PAddress, string CAddress, string ModifiedBy, string NIC, byte[] TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateEmployee dlg;
                dlg = new dlg_UpdateEmployee(xUpdateEmployee);
                return dlg.BeginInvoke(FirstName, LastName, DOB, DOJ, DesignationID, DepartmentID, BranchID, BranchExt, Salary, ContactNo1, ContactNo2, CityID, PAddress, CAddress, ModifiedBy, NIC, TStamp, cb, dlg);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Waits for the queued update and returns its true or false result, rethrowing any failure
        /// from the worker.
        /// </summary>
        public bool xEndUpdateEmployee(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateEmployee dlg = (dlg_UpdateEmployee)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// A false result means no row had both this NIC and this TStamp, either because the row is
        /// gone or because its stored TStamp differs from the one read. The caller needs a freshly
        /// read row, with its current TStamp, before trying again.
        /// </summary>
        public bool xUpdateEmployee(string FirstName, string LastName, DateTime DOB, DateTime DOJ, string DesignationID, string DepartmentID, string BranchID, int BranchExt, int Salary, string ContactNo1, string ContactNo2, string CityID, string PAddress, string CAddress, string ModifiedBy, string NIC, byte[] TStamp)
        {
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                DbCommand cmd = db.GetSqlStringCommand(m_updateQRY);

                db.AddInParameter(cmd, "@FirstName", DbType.String, FirstName);
                db.AddInParameter(cmd, "@LastName", DbType.String, LastName);
                db.AddInParameter(cmd, "@DOB", DbType.DateTime, DOB);
                db.AddInParameter(cmd, "@DOJ", DbType.DateTime, DOJ);
                db.AddInParameter(cmd, "@DesignationID", DbType.String, DesignationID);
                db.AddInParameter(cmd, "@DepartmentID", DbType.String, DepartmentID);
                db.AddInParameter(cmd, "@BranchID", DbType.String, BranchID);
                db.AddInParameter(cmd, "@BranchExt", DbType.String, BranchExt);
                db.AddInParameter(cmd, "@Salary", DbType.String, Salary);
                db.AddInParameter(cmd, "@ContactNo1", DbType.String, ContactNo1);
                db.AddInParameter(cmd, "@ContactNo2", DbType.String, ContactNo2);
                db.AddInParameter(cmd, "@CityID", DbType.String, CityID);
                db.AddInParameter(cmd, "@PAddress", DbType.String, PAddress);
                db.AddInParameter(cmd, "@CAddress", DbType.String, CAddress);
                // ModifiedOn uses this machine's UTC time, in the same way as CreatedOn on insert.
                db.AddInParameter(cmd, "@ModifiedOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                db.AddInParameter(cmd, "@ModifiedBy", DbType.String, ModifiedBy);
                db.AddInParameter(cmd, "@NIC", DbType.String, NIC);
                // TStamp is bound as binary and compared byte for byte with the stored value; it
                // is expected to be the array read from the TStamp column by xGetEmployees or
                // xGetEmployeesByBranch.
                db.AddInParameter(cmd, "@TStamp", DbType.Binary, TStamp);

                int result = db.ExecuteNonQuery(cmd);
                return (result == 1);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        #endregion

        #region Delete Employee Region

        /// <summary>
        /// Deletes only when both NIC and TStamp match, so a row whose TStamp differs from the one
        /// read is left in place.
        /// </summary>
        private const string m_deleteQRY = "DELETE FROM [Employees] WHERE [NIC] = @NIC AND [TStamp]=@TStamp;";

        /// <summary>
        /// Same pattern as the insert: the delegate serves as the async state so xEndDeleteEmployee
        /// can recover it.
        /// </summary>
        public IAsyncResult xBeginDeleteEmployee(string NIC, byte[] TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteEmployee dlg;
                dlg = new dlg_DeleteEmployee(xDeleteEmployee);
                return dlg.BeginInvoke(NIC, TStamp, cb, dlg);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Blocks until the delete finishes and returns whether exactly one row was removed.
        /// </summary>
        public bool xEndDeleteEmployee(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteEmployee dlg = (dlg_DeleteEmployee)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        public bool xDeleteEmployee(string NIC, byte[] TStamp)
        {
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                DbCommand cmd = db.GetSqlStringCommand(m_deleteQRY);

                db.AddInParameter(cmd, "@NIC", DbType.String, NIC);
                db.AddInParameter(cmd, "@TStamp", DbType.Binary, TStamp);

                int result = db.ExecuteNonQuery(cmd);
                // False covers a missing NIC and a mismatched TStamp alike; the two cases cannot
                // be told apart from the return value.
                return (result == 1);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        #endregion

        #region Get Employees Region

        /// <summary>
        /// Takes no query arguments; the delegate is both the work item and the state handed to
        /// xEndGetEmployees.
        /// </summary>
        public IAsyncResult xBeginGetEmployees(AsyncCallback cb)
        {
            try
            {
                dlg_GetEmployees dlg;
                dlg = new dlg_GetEmployees(xGetEmployees);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Returns the table xGetEmployees built on the worker thread, or rethrows its failure.
        /// </summary>
        public DsEmployees.EmployeesDataTable xEndGetEmployees(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEmployees dlg = (dlg_GetEmployees)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        public DsEmployees.EmployeesDataTable xGetEmployees()
        {
            try
            {
                // A new typed DsEmployees is created on each call, so each caller gets its own
                // table and no rows are shared between calls.
                DsEmployees ds = new DsEmployees();

                Database db = DxUtil.GetCoreDatabase();

                // TStamp is selected so that rows passed back to xUpdateEmployee or
                // xDeleteEmployee can carry it. Rows come sorted by FirstName, then LastName.
                DbCommand cmd = db.GetSqlStringCommand("SELECT [NIC], [AccountID], [Password], [FirstName], [LastName], [DOB], [DOJ], [DOL], [DesignationID], [DepartmentID], [BranchID], [BranchExt], [Salary], [ContactNo1], [ContactNo2], [CityID], [PAddress], [CAddress], [CreatedOn], [CreatedBy], [ModifiedOn], [ModifiedBy], [UID], [TStamp] FROM [Employees] ORDER BY FirstName, LastName;");

                // LoadDataSet fills the Employees table of ds, chosen by its TableName. When the
                // database has no rows, the table comes back empty rather than null.
                db.LoadDataSet(cmd, ds, ds.Employees.TableName);

                // The returned table still belongs to ds and can reach it through its DataSet
                // property.
                return ds.Employees;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        #endregion

        #region Get Employees By Branch Region

        /// <summary>
        /// brachID is forwarded unchanged as the branchID argument of xGetEmployeesByBranch.
        /// </summary>
        public IAsyncResult xBeginGetEmployeesByBranch(string brachID, AsyncCallback cb)
        {
            try
            {
                dlg_GetEmployeesByBranch dlg;
                dlg = new dlg_GetEmployeesByBranch(xGetEmployeesByBranch);
                return dlg.BeginInvoke(brachID, cb, dlg);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Waits for the branch query and returns its table.
        /// </summary>
        public DsEmployees.EmployeesDataTable xEndGetEmployeesByBranch(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEmployeesByBranch dlg = (dlg_GetEmployeesByBranch)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Uses the same column list and ordering as xGetEmployees, narrowed by a BranchID match. A
        /// branch with no employees yields an empty table.
        /// </summary>
        public DsEmployees.EmployeesDataTable xGetEmployeesByBranch(string branchID)
        {
            try
            {
                DsEmployees ds = new DsEmployees();

                Database db = DxUtil.GetCoreDatabase();

                DbCommand cmd = db.GetSqlStringCommand("SELECT [NIC], [AccountID], [Password], [FirstName], [LastName], [DOB], [DOJ], [DOL], [DesignationID], [DepartmentID], [BranchID], [BranchExt], [Salary], [ContactNo1], [ContactNo2], [CityID], [PAddress], [CAddress], [CreatedOn], [CreatedBy], [ModifiedOn], [ModifiedBy], [UID], [TStamp] FROM [Employees] WHERE BranchID=@BranchID ORDER BY FirstName, LastName;");
                // The branch ID is bound as a command parameter rather than concatenated into the
                // SQL text.
                db.AddInParameter(cmd, "@BranchID", DbType.String, branchID);

                db.LoadDataSet(cmd, ds, ds.Employees.TableName);

                return ds.Employees;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        #endregion
    }
}
