/*
 * Reads and writes the PackageServices link table between packages and services in the core
 * database, choosing the SQL text from DxUtil.CoreDBServerType. Each data method gets its database
 * from DxUtil.GetCoreDatabase, builds its own command, runs it and closes that command's
 * connection in a finally block, so no connection is shared between calls. Most data methods have
 * a Begin/End pair that runs them through a delegate, and the IEntityDataAccessByString members at
 * the end route to the per-package report and the batch save. Deletes match a textual TStamp that
 * the SELECTs return in the same form, so a row changed since it was read is not removed.
 */
using System;
using System.ServiceModel;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BrariZa.VehiclesManagement.PackageServices
{
    public class DxPackageServices : IEntityDataAccessByString
    {
        /// <summary>
        /// Starts xAddServiceToPackage through the delegate's BeginInvoke. The delegate itself is
        /// passed as the async state, and the matching End method casts it back to finish the call;
        /// cb, if given, runs when the insert completes.
        /// </summary>
        public IAsyncResult xBeginAddServiceToPackage(String PackageID, String ServiceID, AsyncCallback cb)
        {
            try
            {
                dlg_AddServiceToPackage s = new dlg_AddServiceToPackage(xAddServiceToPackage);
                return s.BeginInvoke(PackageID, ServiceID, cb, s);
            }
            catch (Exception ex) { throw ex; }
        }

        public bool xEndAddServiceToPackage(IAsyncResult iResult)
        {
            try
            {
                // iResult must come from xBeginAddServiceToPackage. One from another Begin method
                // carries a different delegate type, so the cast throws. EndInvoke waits for
                // completion and rethrows any exception raised by the insert.
                dlg_AddServiceToPackage s = (dlg_AddServiceToPackage)iResult.AsyncState;
                return s.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }


        String m_insertQRY = String.Empty;
        String InsertQRY
        {
            get
            {
                // Rebuilt on every read from the current server type. For a type that is neither
                // mssql nor mysql, the field keeps its previous value, which is String.Empty until
                // a match has occurred.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {//MS-SQL
                    // UID is generated by the server with NEWID(), and TStamp is not written, so
                    // the caller supplies only the two ids.
                    m_insertQRY = "INSERT INTO PackageServices (PackageID, ServiceID, UID) VALUES (@PackageID,@ServiceID,NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {//MY SQl
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }

        /// <summary>
        /// Inserts one link row. Returns true only when exactly one row was affected; database
        /// errors propagate to the caller.
        /// </summary>
        public Boolean xAddServiceToPackage(String PackageID, String ServiceID)
        {
            DbCommand dbCommand = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                dbCommand = db.GetSqlStringCommand(InsertQRY);

                db.AddInParameter(dbCommand, "@PackageID", System.Data.DbType.String, PackageID);
                db.AddInParameter(dbCommand, "@ServiceID", System.Data.DbType.String, ServiceID);
                int result = db.ExecuteNonQuery(dbCommand);

                return result == 1;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // Cleanup errors are swallowed so they cannot replace the result or the exception
                // already leaving the try block.
                if (dbCommand != null) { try { dbCommand.Connection.Close(); dbCommand.Connection.Dispose(); } catch { } }
                dbCommand = null;
            }
        }

        /// <summary>
        /// Same delegate pattern as xBeginAddServiceToPackage, applied to xRemoveServiceFromPackage
        /// with its three arguments.
        /// </summary>
        public IAsyncResult xBeginRemoveServiceFromPackage(String PackageID, String ServiceID, String TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_RemoveServiceFromPackage s = new dlg_RemoveServiceFromPackage(xRemoveServiceFromPackage);
                return s.BeginInvoke(PackageID, ServiceID, TStamp, cb, s);
            }
            catch (Exception ex) { throw ex; }
        }

        public Boolean xEndRemoveServiceFromPackage(IAsyncResult iResult)
        {
            try
            {
                // The cast only succeeds for an IAsyncResult returned by
                // xBeginRemoveServiceFromPackage.
                dlg_RemoveServiceFromPackage s = (dlg_RemoveServiceFromPackage)iResult.AsyncState;
                return s.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }


        String m_deleteQRY = String.Empty;
        String DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {//MS-SQL
                    // TStamp is compared as its BIGINT value rendered as text, the same form the
                    // SELECTs here return. The row is deleted only if its stamp still equals the
                    // one read earlier.
                    m_deleteQRY = "DELETE FROM PackageServices WHERE (PackageID = @PackageID) AND (ServiceID = @ServiceID) AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {//MY SQl
                    m_deleteQRY = "";
                }

                return m_deleteQRY;
            }
        }

        /// <summary>
        /// Returns false when no row matched, for example when TStamp is stale because the row
        /// changed after it was read, or when the link is already gone. TStamp should be the text
        /// taken from the TStamp column of one of the SELECT methods here.
        /// </summary>
        public Boolean xRemoveServiceFromPackage(String PackageID, String ServiceID, String TStamp)
        {
            DbCommand dbCommand = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                dbCommand = db.GetSqlStringCommand(DeleteQRY);

                db.AddInParameter(dbCommand, "@PackageID", System.Data.DbType.String, PackageID);
                db.AddInParameter(dbCommand, "@ServiceID", System.Data.DbType.String, ServiceID);
                db.AddInParameter(dbCommand, "@TStamp", System.Data.DbType.String, TStamp);

                int result = db.ExecuteNonQuery(dbCommand);
                return result == 1;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (dbCommand != null) { try { dbCommand.Connection.Close(); dbCommand.Connection.Dispose(); } catch { } }
                dbCommand = null;
            }
        }

        /// <summary>
        /// Runs xGetAllPackageServices through the delegate; finish it with
        /// xEndGetAllPackageServices.
        /// </summary>
        public IAsyncResult xBeginGetAllPackageServices(AsyncCallback cb)
        {
            try
            {
                dlg_GetAllPackageServices s = new dlg_GetAllPackageServices(xGetAllPackageServices);
                return s.BeginInvoke(cb, s);
            }
            catch (Exception ex) { throw ex; }
        }

        public DsPackageServices.PackageServicesDataTable xEndGetAllPackageServices(IAsyncResult iResult)
        {
            try
            {
                dlg_GetAllPackageServices s = (dlg_GetAllPackageServices)iResult.AsyncState;
                return s.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Loads every link with the package and service names joined in. The LEFT OUTER JOINs keep
        /// a link even when its package or service row is missing, leaving that name null, and the
        /// rows come back in no set order.
        /// </summary>
        public DsPackageServices.PackageServicesDataTable xGetAllPackageServices()
        {
            DbCommand dbCommand = null;
            try
            {
                String qry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {//MS-SQL
                    // TStamp is converted to BIGINT and then to text so that it can travel as a
                    // string and be passed back unchanged to the delete.
                    qry = "SELECT PackageServices.PackageID, Packages.Name AS PackageName, PackageServices.ServiceID, Services.Name AS ServiceName, PackageServices.UID, CAST(CAST(PackageServices.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM PackageServices LEFT OUTER JOIN Packages ON (PackageServices.PackageID=Packages.PackageID) LEFT OUTER JOIN Services ON (PackageServices.ServiceID = Services.ServiceID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {//MY SQL
                    qry = "";
                }

                DsPackageServices ds = new DsPackageServices();

                Database db = DxUtil.GetCoreDatabase();
                dbCommand = db.GetSqlStringCommand(qry);
                // LoadDataSet fills the table named PackageServices, which is the typed table
                // returned below.
                db.LoadDataSet(dbCommand, ds, "PackageServices");

                return ds.PackageServices;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (dbCommand != null) { try { dbCommand.Connection.Close(); dbCommand.Connection.Dispose(); } catch { } }
                dbCommand = null;
            }
        }

        public IAsyncResult xBeginGetPackagesByService(String ServiceID, AsyncCallback cb)
        {
            try
            {
                dlg_GetPackagesByService s = new dlg_GetPackagesByService(xGetPackagesByService);
                return s.BeginInvoke(ServiceID, cb, s);
            }
            catch (Exception ex) { throw ex; }
        }

        public DsPackageServices.PackageServicesDataTable xEndGetPackagesByService(IAsyncResult iResult)
        {
            try
            {
                dlg_GetPackagesByService s = (dlg_GetPackagesByService)iResult.AsyncState;
                return s.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same columns as xGetAllPackageServices, limited to the links of one service and ordered
        /// by package name, then service name. An unknown ServiceID gives an empty table.
        /// </summary>
        public DsPackageServices.PackageServicesDataTable xGetPackagesByService(String ServiceID)
        {
            DbCommand dbCommand = null;
            try
            {
                String qry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {//MS-SQL
                    qry = "SELECT PackageServices.PackageID, Packages.Name AS PackageName, PackageServices.ServiceID, Services.Name AS ServiceName, PackageServices.UID, CAST(CAST(PackageServices.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM PackageServices LEFT OUTER JOIN Packages ON (PackageServices.PackageID=Packages.PackageID) LEFT OUTER JOIN Services ON (PackageServices.ServiceID = Services.ServiceID) WHERE (PackageServices.ServiceID = @ServiceID) ORDER BY Packages.Name , Services.Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {//MY SQL
                    qry = "";
                }

                DsPackageServices ds = new DsPackageServices();

                Database db = DxUtil.GetCoreDatabase();
                dbCommand = db.GetSqlStringCommand(qry);
                db.AddInParameter(dbCommand, "@ServiceID", System.Data.DbType.String, ServiceID);
                db.LoadDataSet(dbCommand, ds, "PackageServices");

                return ds.PackageServices;
            }
            catch (Exception ex) { throw ex;; }
            finally
            {
                if (dbCommand != null) { try { dbCommand.Connection.Close(); dbCommand.Connection.Dispose(); } catch { } }
                dbCommand = null;
            }
        }

        public IAsyncResult xBeginGetServicesByPackage(String PackageID, AsyncCallback cb)
        {
            try
            {
                dlg_GetServicesByPackage s = new dlg_GetServicesByPackage(xGetServicesByPackage);
                return s.BeginInvoke(PackageID, cb, s);
            }
            catch (Exception ex) { throw ex; }
        }

        public DsPackageServices.PackageServicesDataTable xEndGetServicesByPackage(IAsyncResult iResult)
        {
            try
            {
                dlg_GetServicesByPackage s = (dlg_GetServicesByPackage)iResult.AsyncState;
                return s.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Runs the Begin/End pair but polls IsCompleted every 5 ms on the calling thread, so the
        /// caller is blocked just as with the direct call.
        /// </summary>
        public DsPackageServices.PackageServicesDataTable xGetAsyncServicesByPackage(String PackageID)
        {
            try
            {
                IAsyncResult iResult = xBeginGetServicesByPackage(PackageID, null);
                while (!iResult.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetServicesByPackage(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same columns as xGetAllPackageServices, limited to the links of one package and ordered
        /// by package name, then service name.
        /// </summary>
        public DsPackageServices.PackageServicesDataTable xGetServicesByPackage(String PackageID)
        {
            DbCommand dbCommand = null;
            try
            {
                String qry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {//MS-SQL
                    qry = "SELECT PackageServices.PackageID, Packages.Name AS PackageName, PackageServices.ServiceID, Services.Name AS ServiceName, PackageServices.UID, CAST(CAST(PackageServices.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM PackageServices LEFT OUTER JOIN Packages ON (PackageServices.PackageID=Packages.PackageID) LEFT OUTER JOIN Services ON (PackageServices.ServiceID = Services.ServiceID) WHERE (PackageServices.PackageID = @PackageID) ORDER BY Packages.Name , Services.Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {//MY SQL
                    qry = "";
                }

                DsPackageServices ds = new DsPackageServices();

                Database db = DxUtil.GetCoreDatabase();
                dbCommand = db.GetSqlStringCommand(qry);
                db.AddInParameter(dbCommand, "@PackageID", System.Data.DbType.String, PackageID);
                db.LoadDataSet(dbCommand, ds, "PackageServices");

                return ds.PackageServices;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (dbCommand != null) { try { dbCommand.Connection.Close(); dbCommand.Connection.Dispose(); } catch { } }
                dbCommand = null;
            }
        }

        public IAsyncResult xBeginGetServicesListByPackage(String PackageID, String selectItemID, String selectItemDisplayValue, AsyncCallback cb)
        {
            try
            {
                dlg_GetServicesListByPackage s = new dlg_GetServicesListByPackage(xGetServicesListByPackage);
                return s.BeginInvoke(PackageID, selectItemID, selectItemDisplayValue, cb, s);
            }
            catch (Exception ex) { throw ex; }
        }

        public DaldaTra.ClsListObject[] xEndGetServicesListByPackage(IAsyncResult iResult)
        {
            try
            {
                dlg_GetServicesListByPackage s = (dlg_GetServicesListByPackage)iResult.AsyncState;
                return s.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        public DaldaTra.ClsListObject[] xGetAsyncServicesListByPackage(String PackageID, String selectItemID, String selectItemDisplayValue)
        {
            try
            {
                IAsyncResult iResult = xBeginGetServicesListByPackage(PackageID, selectItemID, selectItemDisplayValue, null);
                while (!iResult.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetServicesListByPackage(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Builds a selection list with the caller's placeholder item first, then one item per
        /// service linked to PackageID, ordered by service name. For example, a placeholder ("NA",
        /// "Select") and two linked services A and B give three items in that order. A link whose
        /// service row is missing yields an empty name, because Convert.ToString of DBNull returns
        /// String.Empty.
        /// </summary>
        public DaldaTra.ClsListObject[] xGetServicesListByPackage(String PackageID, String selectItemID, String selectItemDisplayValue)
        {
            DbCommand dbCommand = null;
            System.Collections.ArrayList m_List = new System.Collections.ArrayList();
            IDataReader dataReader = null;
            String m_ListID = string.Empty;
            String m_ListName = String.Empty;

            // The placeholder is added before the query runs, so it is present even when the
            // package has no services.
            m_List.Add(new DaldaTra.ClsListObject(selectItemID, selectItemDisplayValue));
            try
            {
                String qry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {//MS-SQL
                    qry = "SELECT PackageServices.ServiceID, Services.Name AS ServiceName FROM PackageServices LEFT OUTER JOIN Services ON (PackageServices.ServiceID = Services.ServiceID) WHERE (PackageServices.PackageID = @PackageID) ORDER BY Services.Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {//MY SQL
                    qry = "";
                }

                Database db = DxUtil.GetCoreDatabase();
                dbCommand = db.GetSqlStringCommand(qry);
                db.AddInParameter(dbCommand, "@PackageID", System.Data.DbType.String, PackageID);
                // The reader is read forward once, and each row becomes one ClsListObject of id
                // and name.
                dataReader = db.ExecuteReader(dbCommand);
                while (dataReader.Read())
                {
                    m_ListID = Convert.ToString(dataReader["ServiceID"]);
                    m_ListName = Convert.ToString(dataReader["ServiceName"]);
                    m_List.Add(new DaldaTra.ClsListObject(m_ListID, m_ListName));
                }
                return (DaldaTra.ClsListObject[])m_List.ToArray(typeof(DaldaTra.ClsListObject));
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (dataReader != null)
                {
                    // The reader is closed before its connection. dbCommand may still be null if
                    // the command was never built; the try around the connection cleanup absorbs
                    // that case.
                    if (!dataReader.IsClosed) { try { dataReader.Close(); dataReader.Dispose(); } catch { } dataReader = null; }
                }
                try { dbCommand.Connection.Close(); dbCommand.Connection.Dispose(); } catch { }
            }
        }

        public IAsyncResult xBeginGetAllPackagesAndServicesReport(AsyncCallback cb)
        {
            try
            {
                dlg_GetAllPackagesAndServicesReport s = new dlg_GetAllPackagesAndServicesReport(xGetAllPackagesAndServicesReport);
                return s.BeginInvoke(cb, s);
            }
            catch (Exception ex) { throw ex; }
        }

        public DsPackageServicesReport.PackageServicesDataTable xEndGetAllPackagesAndServicesReport(IAsyncResult iResult)
        {
            try
            {
                dlg_GetAllPackagesAndServicesReport s = (dlg_GetAllPackagesAndServicesReport)iResult.AsyncState;
                return s.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns one row for every pairing of a package with a service (a cross join), ordered by
        /// PackageID, then ServiceID; 2 packages and 3 services give 6 rows. IsAllowed is 1 when a
        /// PackageServices link exists for the pair and 0 otherwise. TStamp is that link's stamp,
        /// or null when there is no link.
        /// </summary>
        public DsPackageServicesReport.PackageServicesDataTable xGetAllPackagesAndServicesReport()
        {
            DbCommand dbCommand = null;
            try
            {
                String qry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {//MS-SQL
                    // Each subquery looks up the link for the current package and service pair; a
                    // pair with no link yields null.
                    qry = "SELECT Packages.PackageID, Services.ServiceID, Services.Name AS ServiceName, CASE WHEN (SELECT PackageServices.ServiceID FROM PackageServices WHERE Packages.PackageID = PackageServices.PackageID AND Services.ServiceID = PackageServices.ServiceID) IS NULL THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END AS IsAllowed, TStamp = (SELECT CAST(CAST(PackageServices.TStamp AS BIGINT) AS nvarchar(20)) FROM PackageServices WHERE Packages.PackageID = PackageServices.PackageID AND Services.ServiceID = PackageServices.ServiceID) FROM Packages, Services ORDER BY Packages.PackageID, Services.ServiceID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {//MY SQL
                    qry = "";
                }

                DsPackageServicesReport ds = new DsPackageServicesReport();
                Database db = DxUtil.GetCoreDatabase();
                dbCommand = db.GetSqlStringCommand(qry);
                db.LoadDataSet(dbCommand, ds, "PackageServices");

                return ds.PackageServices;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (dbCommand != null) { try { dbCommand.Connection.Close(); dbCommand.Connection.Dispose(); } catch { } }
                dbCommand = null;
            }
        }

        public IAsyncResult xBeginGetPackageServicesReport(String PackageID, AsyncCallback cb)
        {
            try
            {
                dlg_GetPackageServicesReport s = new dlg_GetPackageServicesReport(xGetPackageServicesReport);
                return s.BeginInvoke(PackageID, cb, s);
            }
            catch (Exception ex) { throw ex; }
        }

        public DsPackageServicesReport.PackageServicesDataTable xEndGetPackageServicesReport(IAsyncResult iResult)
        {
            try
            {
                dlg_GetPackageServicesReport s = (dlg_GetPackageServicesReport)iResult.AsyncState;
                return s.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The same pairing report restricted to one package, so it has one row per service. An
        /// unknown PackageID gives an empty table.
        /// </summary>
        public DsPackageServicesReport.PackageServicesDataTable xGetPackageServicesReport(String PackageID)
        {
            DbCommand dbCommand = null;
            try
            {
                String qry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {//MS-SQL
                    qry = "SELECT Packages.PackageID, Services.ServiceID, Services.Name AS ServiceName, CASE WHEN (SELECT PackageServices.ServiceID FROM PackageServices WHERE Packages.PackageID = PackageServices.PackageID AND Services.ServiceID = PackageServices.ServiceID) IS NULL THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END AS IsAllowed, TStamp = (SELECT CAST(CAST(PackageServices.TStamp AS BIGINT) AS nvarchar(20)) FROM PackageServices WHERE Packages.PackageID = PackageServices.PackageID AND Services.ServiceID = PackageServices.ServiceID) FROM Packages, Services WHERE Packages.PackageID=@PackageID ORDER BY Packages.PackageID, Services.ServiceID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {//MY SQL
                    qry = "";
                }

                DsPackageServicesReport ds = new DsPackageServicesReport();
                Database db = DxUtil.GetCoreDatabase();
                dbCommand = db.GetSqlStringCommand(qry);
                db.AddInParameter(dbCommand, "@PackageID", System.Data.DbType.String, PackageID);
                db.LoadDataSet(dbCommand, ds, "PackageServices");

                return ds.PackageServices;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (dbCommand != null) { try { dbCommand.Connection.Close(); dbCommand.Connection.Dispose(); } catch { } }
                dbCommand = null;
            }
        }

        public IAsyncResult xBeginSavePackageServices(DsPackageServices ds, AsyncCallback cb)
        {
            try
            {
                dlg_SavePackageServices s = new dlg_SavePackageServices(xSavePackageServices);
                return s.BeginInvoke(ds, cb, s);
            }
            catch (Exception ex) { throw ex; }
        }

        public Int32 xEndSavePackageServices(IAsyncResult iResult)
        {
            try
            {
                dlg_SavePackageServices s = (dlg_SavePackageServices)iResult.AsyncState;
                return s.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Saves a batch of link changes. Added rows are inserted and deleted rows are removed
        /// using the same SQL as the single-row methods, and each changed row is then recorded in
        /// the action history. Returns the row count reported by UpdateDataSet; the update command
        /// passed in is null.
        /// </summary>
        public Int32 xSavePackageServices(DsPackageServices ds)
        {
            DbCommand dbInsCommand = null;
            DbCommand dbDelCommand = null;
            try
            {
                DsPackageServices changes = (DsPackageServices)ds.Clone();
                // The changes are taken before the update, so the row states and original values
                // needed for logging are kept even if the update accepts the changes on ds. When
                // ds has no changes this is null, rowsAffected is 0, and the logging block is
                // skipped.
                changes = (DsPackageServices)ds.GetChanges();

                Database db = DxUtil.GetCoreDatabase();

                //Create insert command and parameters
                dbInsCommand = db.GetSqlStringCommand(InsertQRY);
                // The parameters are bound to source column names, so the adapter fills them from
                // each row as it is sent.
                db.AddInParameter(dbInsCommand, "@PackageID", System.Data.DbType.String, "PackageID", System.Data.DataRowVersion.Current);
                db.AddInParameter(dbInsCommand, "@ServiceID", System.Data.DbType.String, "ServiceID", System.Data.DataRowVersion.Current);

                //Create delete command and parameters
                dbDelCommand = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(dbDelCommand, "@PackageID", System.Data.DbType.String, "PackageID", System.Data.DataRowVersion.Current);
                db.AddInParameter(dbDelCommand, "@ServiceID", System.Data.DbType.String, "ServiceID", System.Data.DataRowVersion.Current);
                db.AddInParameter(dbDelCommand, "@TStamp", System.Data.DbType.String, "TStamp", System.Data.DataRowVersion.Current);
                //No need for any other command because this table records have to be deleted or added ONLY

                //Commit changes to DB

                Int32 rowsAffected = db.UpdateDataSet(ds, "PackageServices", dbInsCommand, null, dbDelCommand, UpdateBehavior.Standard);

                // The history entries are written only when the update reported affected rows.
                if (rowsAffected > 0)
                {
                    //Log Action - Caution: csv_FieldsForLogAction must be separated by , and be of the same type among all TABLE FIELDS
                    String csv_FieldsForLogAction = "PackageID,ServiceID";
                    String m_previousVals = String.Empty;
                    Int32 m_gi = 0;
                    String m_strSetList = String.Empty;
                    // Builds a format string with one indexed placeholder per column other than
                    // TStamp. For columns PackageID, ServiceID and TStamp it becomes
                    // "PackageID={0}, ServiceID={1}", because the doubled braces in "{0}={{{1}}}"
                    // print literal braces around the index. After this loop, m_gi holds the
                    // placeholder count.
                    foreach (DataColumn dc in changes.PackageServices.Columns)
                    {
                        if (!dc.ColumnName.Equals("TStamp"))
                        {
                            if (m_gi == 0)
                            {
                                m_strSetList = String.Format("{0}={{{1}}}", dc.ColumnName, m_gi);
                            }
                            else
                            {
                                m_strSetList += String.Format(", {0}={{{1}}}", dc.ColumnName, m_gi);
                            }
                            m_gi++;
                        }
                    }
                    foreach (DataRow dr in changes.PackageServices.Rows)
                    {
                        // The array is sized from the count held in m_gi. Resetting m_gi here and
                        // incrementing it once per non-TStamp column leaves it at the same count
                        // for the next row.
                        Object[] m_Values = new Object[m_gi];
                        m_gi = 0;
                        Boolean m_flag = true;
                        m_previousVals = String.Empty;
                        String m_strActionLog = String.Empty;
                        foreach (DataColumn dc in changes.PackageServices.Columns)
                        {
                            if (!dc.ColumnName.Equals("TStamp"))
                            {
                                // m_previousVals collects the values of the fields named in
                                // csv_FieldsForLogAction, joined by commas in table column order.
                                // For example, a PackageID of P1 and a ServiceID of S7 give
                                // "P1,S7".
                                String[] lfal = csv_FieldsForLogAction.Split(",".ToCharArray());
                                foreach (String fal in lfal)
                                {
                                    if (dc.ColumnName.Equals(fal))
                                    {
                                        if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                                        {
                                            if (m_flag)
                                            {
                                                m_previousVals += Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                                                m_flag = false;
                                            }
                                            else
                                            {
                                                m_previousVals = m_previousVals + "," + Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                                            }
                                        }
                                        else if (dr.RowState == DataRowState.Deleted)
                                        {
                                            // A deleted row has no current version, so its values
                                            // are read from Original.
                                            if (m_flag)
                                            {
                                                m_previousVals += Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                                                m_flag = false;
                                            }
                                            else
                                            {
                                                m_previousVals = m_previousVals + "," + Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                                            }
                                        }
                                    }
                                }

                                // Every non-TStamp column fills its slot in m_Values, which
                                // supplies the arguments for m_strSetList.
                                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                                {
                                    m_Values[m_gi] = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                                }
                                else if (dr.RowState == DataRowState.Deleted)
                                {
                                    m_Values[m_gi] = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                                }
                                m_gi++;
                            }
                        }
                        // With the example values above this gives "PackageID=P1, ServiceID=S7".
                        m_strActionLog = String.Format(m_strSetList, m_Values);

                        try
                        {
                            // The action codes are i for added, d for deleted and m for modified.
                            // The value returned by xBeginLogActionHistory is not kept.
                            if (dr.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("PackageServices", null, m_previousVals, m_strActionLog, "i", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("PackageServices", null, m_previousVals, m_strActionLog, "d", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("PackageServices", null, m_previousVals, m_strActionLog, "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure to start a history entry is written to the Enterprise
                            // Library log and does not fail the save, whose rows were already
                            // written by UpdateDataSet.
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), m_strActionLog, ex.Message));
                        }
                    }
                }
                return rowsAffected;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // Each cleanup has its own try, so a failure on the insert command still lets the
                // delete command's connection be closed.
                try { dbInsCommand.Connection.Close(); dbInsCommand.Connection.Dispose(); } catch { }
                try { dbDelCommand.Connection.Close(); dbDelCommand.Connection.Dispose(); } catch { }
                dbInsCommand = null;
                dbDelCommand = null;
            }
        }

        /// <summary>
        /// Entry point for IEntityDataAccessByString. The filter string is used as a PackageID and
        /// returns the per-package pairing report.
        /// </summary>
        public System.Data.DataTable xGetRecords(String filter)
        {
            return xGetPackageServicesReport(filter);
        }

        public System.IAsyncResult xBeginGetRecords(String filter, AsyncCallback cb)
        {
            return xBeginGetPackageServicesReport(filter, cb);
        }

        /// <summary>
        /// iResult must come from xBeginGetRecords, which is the per-package report's Begin call.
        /// </summary>
        public System.Data.DataTable xEndGetRecords(System.IAsyncResult iResult)
        {
            return xEndGetPackageServicesReport(iResult);
        }

        /// <summary>
        /// ds must be a DsPackageServices; any other DataSet throws InvalidCastException at the
        /// cast.
        /// </summary>
        public Int32 xSaveRecords(System.Data.DataSet ds)
        {
            return xSavePackageServices((DsPackageServices)ds);
        }

        public System.IAsyncResult xBeginSaveRecords(System.Data.DataSet ds, AsyncCallback cb)
        {
            return xBeginSavePackageServices((DsPackageServices)ds, cb);
        }

        /// <summary>
        /// iResult must come from xBeginSaveRecords, which starts xSavePackageServices.
        /// </summary>
        public Int32 xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSavePackageServices(iResult);
        }
    }
}
