/*
 * Reads and writes the link table between GSM gateways and groups in the core database. It can
 * attach or detach one group, read links by gateway or by group, build a grid of every gateway
 * against every group, and save a changed typed DataSet in one pass while logging each changed row
 * to the action history. Each operation has a synchronous worker plus a Begin/End pair that runs
 * the worker through a delegate's BeginInvoke and passes the delegate as AsyncState so End can
 * recover it; some wrappers call Begin and poll until done. SQL text is chosen per call from
 * DxUtil.CoreDBServerType, every worker gets its Database from DxUtil.GetCoreDatabase and closes
 * the command's connection in finally, and the IEntityDataAccessByString members forward to the
 * report and save methods.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Collections;

using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.GsmGatewayGroups;



namespace BrariZa.GsmGatewayGroups
{
    /// <summary>
    /// PerCall makes WCF build a new instance for each service call, so the query-text fields
    /// m_insertQRY and m_deleteQRY are never shared between calls.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.PerCall)]
	public class DxGsmGatewayGroups : IGsmGatewayGroups, IEntityDataAccessByString
	{

		#region IGsmGatewayGroups Members



		#region BeginAttachGroupToGsmGateway

		/// <summary>
		/// Wraps xAttachGroupToGsmGateway in its delegate and starts it with BeginInvoke. The
		/// delegate itself goes in as the state object, and xEndAttachGroupToGsmGateway depends on
		/// that to get it back. cb may be null when the caller polls IsCompleted instead.
		/// </summary>
		public IAsyncResult xBeginAttachGroupToGsmGateway(
			string GatewayID
			,
			string GroupID
			,AsyncCallback cb)
		{
			try
			{
				dlg_AttachGroupToGsmGateway dlg = new dlg_AttachGroupToGsmGateway(xAttachGroupToGsmGateway);
                return dlg.BeginInvoke(GatewayID
					,
					GroupID
					, cb, dlg);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion


		#region EndAttachGroupToGsmGateway

		/// <summary>
		/// The IAsyncResult must come from xBeginAttachGroupToGsmGateway: AsyncState is cast to
		/// this delegate type, and a result from another Begin method fails that cast. EndInvoke
		/// blocks until the worker finishes and rethrows any exception the worker raised.
		/// </summary>
		public bool xEndAttachGroupToGsmGateway(IAsyncResult iResult)
		{
			try
			{
				dlg_AttachGroupToGsmGateway dlg = (dlg_AttachGroupToGsmGateway)iResult.AsyncState;
				return dlg.EndInvoke(iResult);

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

	
		#region SQL Queries

		#region InsertQRY

		/// <summary>
		/// Recomputes the statement on every read and stores it in m_insertQRY. For a server type
		/// that matches neither branch, it returns whatever was stored last, which starts as the
		/// field's initial value. NEWID() gives each new row its own uniqueidentifier UID, so
		/// callers supply only GatewayID and GroupID.
		/// </summary>
		private string InsertQRY
		{
			get
			{
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
					//Microsoft SQL server
					m_insertQRY = "INSERT INTO GsmGatewayGroups (GatewayID, GroupID, UID) VALUES (@GatewayID,@GroupID,NEWID());";

				else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
					//MySQL
					m_insertQRY = string.Empty;
				return m_insertQRY;
			}
		}

		#endregion

		#endregion


		/// <summary>
		/// Inserts one gateway-group link and returns true only when exactly one row was affected.
		/// Database errors are not caught here and reach the caller.
		/// </summary>
		public bool xAttachGroupToGsmGateway(
			string GatewayID
			,
			string GroupID)
		{

			DbCommand dbcmd = null;


			try
			{
                Database db = DxUtil.GetCoreDatabase();
                // Reads the InsertQRY property rather than the field, so the server-type choice is
                // made again for this call.
                dbcmd = db.GetSqlStringCommand(this.InsertQRY);
               
				db.AddInParameter(dbcmd, "@GatewayID", System.Data.DbType.String, GatewayID);
				
				db.AddInParameter(dbcmd, "@GroupID", System.Data.DbType.String, GroupID);

				int rowsAffected = db.ExecuteNonQuery(dbcmd);


				return rowsAffected == 1;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Cleanup closes and disposes the connection attached to the command. Any error
				// during cleanup, including a command with no connection, is swallowed so it
				// cannot replace the method's result or the exception already in flight.
				if (dbcmd != null)
				{
					try
					{
						dbcmd.Connection.Close();
						dbcmd.Connection.Dispose();
					}
					catch
					{
					}
				}
				dbcmd = null;
			}
		}

		#region BeginDetachGroupFromGsmGateway

		/// <summary>
		/// Same Begin pattern as attach, with TStamp carried through to xDetachGroupFromGsmGateway.
		/// The delegate is again the AsyncState that the matching End method casts back.
		/// </summary>
		public IAsyncResult xBeginDetachGroupFromGsmGateway(
			string GatewayID
			,
			string GroupID
			,string TStamp
			,AsyncCallback cb)
		{
			try
			{
				dlg_DetachGroupFromGsmGateway dlg = new dlg_DetachGroupFromGsmGateway(xDetachGroupFromGsmGateway);
                return dlg.BeginInvoke(GatewayID
					,
					GroupID
					,
					TStamp
					, cb, dlg);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion


		#region EndDetachGroupFromGsmGateway

		/// <summary>
		/// The IAsyncResult must come from xBeginDetachGroupFromGsmGateway, because AsyncState is
		/// cast to dlg_DetachGroupFromGsmGateway.
		/// </summary>
		public bool xEndDetachGroupFromGsmGateway(IAsyncResult iResult)
		{
			try
			{
				dlg_DetachGroupFromGsmGateway dlg = (dlg_DetachGroupFromGsmGateway)iResult.AsyncState;
				return dlg.EndInvoke(iResult);

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

	
		#region SQL Queries

		#region DeleteQRY

		/// <summary>
		/// Deletes a link only when its TStamp still matches the caller's copy. TStamp is cast to
		/// BIGINT and then to nvarchar(20), so the comparison is against the decimal text that the
		/// SELECTs in this class return. For example, a stored value whose BIGINT form is 2001
		/// matches only the string "2001". If the stored TStamp differs from the string the caller
		/// read, no row matches and nothing is deleted.
		/// </summary>
		private string DeleteQRY
		{
			get
			{
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
					//Microsoft SQL server
					m_deleteQRY = "DELETE FROM GsmGatewayGroups WHERE (GatewayID = @GatewayID) AND (GroupID = @GroupID) AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";

				else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
					//MySQL
					m_deleteQRY = string.Empty;
				return m_deleteQRY;
			}
		}

		#endregion

		#endregion


		/// <summary>
		/// Returns true only when exactly one row was deleted. A stale or wrong TStamp gives false
		/// rather than an exception.
		/// </summary>
		public bool xDetachGroupFromGsmGateway(
			string GatewayID
			,
			string GroupID
			,string TStamp)
		{

			DbCommand dbcmd = null;


			try
			{
				Database db = DxUtil.GetCoreDatabase();
				dbcmd = db.GetSqlStringCommand(this.DeleteQRY);
               
				db.AddInParameter(dbcmd, "@GatewayID", System.Data.DbType.String, GatewayID);
				
				db.AddInParameter(dbcmd, "@GroupID", System.Data.DbType.String, GroupID);


				// TStamp is sent as a string, so it must be the decimal text that the readers
				// produce, not a raw binary value.
				db.AddInParameter(dbcmd, "@TStamp", System.Data.DbType.String, TStamp);

				int rowsAffected = db.ExecuteNonQuery(dbcmd);


				return rowsAffected == 1;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (dbcmd != null)
				{
					try
					{
						dbcmd.Connection.Close();
						dbcmd.Connection.Dispose();
					}
					catch
					{
					}
				}
				dbcmd = null;
			}
		}


        #region BeginGetAllGsmGatewayGroups

        /// <summary>
        /// Starts xGetAllGsmGatewayGroups on the delegate with no arguments other than the callback
        /// and the delegate as state.
        /// </summary>
        public IAsyncResult xBeginGetAllGsmGatewayGroups(AsyncCallback cb)
        {
            try
            {
                dlg_GetAllGsmGatewayGroups dlg = new dlg_GetAllGsmGatewayGroups(xGetAllGsmGatewayGroups);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region EndGetAllGsmGatewayGroups

        /// <summary>
        /// Casts AsyncState back to dlg_GetAllGsmGatewayGroups. EndInvoke returns the filled table
        /// or rethrows the worker's exception.
        /// </summary>
        public DsGsmGatewayGroups.GsmGatewayGroupsDataTable xEndGetAllGsmGatewayGroups(IAsyncResult iResult)
        {
            try
            {
                dlg_GetAllGsmGatewayGroups dlg = (dlg_GetAllGsmGatewayGroups)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        #region GetAllGsmGatewayGroups

        /// <summary>
        /// Returns every link row with its group name. The LEFT OUTER JOIN keeps links whose
        /// GroupID has no Groups row; their GroupName is null. TStamp comes back as decimal text,
        /// in the form DeleteQRY compares against.
        /// </summary>
        public DsGsmGatewayGroups.GsmGatewayGroupsDataTable xGetAllGsmGatewayGroups()
        {

            DbCommand dbcmd = null;


            try
            {
                string strSQL = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    //Microsoft SQL server
					strSQL = "SELECT GsmGatewayGroups.GatewayID, GsmGatewayGroups.GroupID, Groups.Name AS GroupName, GsmGatewayGroups.UID, CAST(CAST(GsmGatewayGroups.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM GsmGatewayGroups LEFT OUTER JOIN Groups ON GsmGatewayGroups.GroupID = Groups.GroupID;";

					else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
					//MySQL
					strSQL = string.Empty;



                DsGsmGatewayGroups ds = new DsGsmGatewayGroups();
                Database db = DxUtil.GetCoreDatabase();
                dbcmd = db.GetSqlStringCommand(strSQL);


                // LoadDataSet fills the typed table named GsmGatewayGroups inside a fresh
                // DsGsmGatewayGroups. The table returned belongs to that new DataSet.
                db.LoadDataSet(dbcmd, ds, "GsmGatewayGroups");


                return ds.GsmGatewayGroups;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbcmd != null)
                {
                    try
                    {
                        dbcmd.Connection.Close();
                        dbcmd.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                dbcmd = null;
            }
        }

        #endregion

        #region BeginGetGsmGatewaysByGroup

        /// <summary>
        /// Starts xGetGsmGatewaysByGroup for one GroupID, with the delegate as AsyncState for the
        /// End method.
        /// </summary>
        public IAsyncResult xBeginGetGsmGatewaysByGroup(
			string GroupID
			,AsyncCallback cb)
		{
			try
			{
				dlg_GetGsmGatewaysByGroup dlg = new dlg_GetGsmGatewaysByGroup(xGetGsmGatewaysByGroup);
                return dlg.BeginInvoke(
					GroupID
					, cb, dlg);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion


		#region EndGetGsmGatewaysByGroup

		/// <summary>
		/// The IAsyncResult must come from xBeginGetGsmGatewaysByGroup for the AsyncState cast to
		/// succeed.
		/// </summary>
		public DsGsmGatewayGroups.GsmGatewayGroupsDataTable xEndGetGsmGatewaysByGroup(IAsyncResult iResult)
		{
			try
			{
				dlg_GetGsmGatewaysByGroup dlg = (dlg_GetGsmGatewaysByGroup)iResult.AsyncState;
				return dlg.EndInvoke(iResult);

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

	
		#region GetGsmGatewaysByGroup

		/// <summary>
		/// Although the join is FULL OUTER, the WHERE clause tests GsmGatewayGroups.GroupID. Groups
		/// without links have NULL there and never equal the parameter, so only the links of the
		/// given group are returned.
		/// </summary>
		public DsGsmGatewayGroups.GsmGatewayGroupsDataTable xGetGsmGatewaysByGroup(
			string GroupID)
		{

			DbCommand dbcmd = null;


			try
			{
				string strSQL = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
					//Microsoft SQL server
					strSQL = "SELECT GsmGatewayGroups.GatewayID, GsmGatewayGroups.GroupID, Groups.Name AS GroupName, GsmGatewayGroups.UID, CAST(CAST(GsmGatewayGroups.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM GsmGatewayGroups FULL OUTER JOIN Groups ON GsmGatewayGroups.GroupID = Groups.GroupID WHERE (GsmGatewayGroups.GroupID = @GroupID);";

					else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
					//MySQL
					strSQL = string.Empty;



                DsGsmGatewayGroups ds = new DsGsmGatewayGroups();
                Database db = DxUtil.GetCoreDatabase();
                dbcmd = db.GetSqlStringCommand(strSQL);


				db.AddInParameter(dbcmd, "@GroupID", System.Data.DbType.String, GroupID);

				db.LoadDataSet(dbcmd, ds, "GsmGatewayGroups");


                return ds.GsmGatewayGroups;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbcmd != null)
                {
                    try
                    {
                        dbcmd.Connection.Close();
                        dbcmd.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                dbcmd = null;
            }
        }
		#endregion


        #region BeginGetGroupsByGsmGateway

        /// <summary>
        /// Starts xGetGroupsByGsmGateway for one gateway, with the delegate as AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetGroupsByGsmGateway(
			string GatewayID
			,AsyncCallback cb)
		{
			try
			{
				dlg_GetGroupsByGsmGateway dlg = new dlg_GetGroupsByGsmGateway(xGetGroupsByGsmGateway);
                return dlg.BeginInvoke(
					GatewayID
					, cb, dlg);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion


		#region EndGetGroupsByGsmGateway

		/// <summary>
		/// Recovers the delegate from AsyncState and returns the table from EndInvoke.
		/// </summary>
		public DsGsmGatewayGroups.GsmGatewayGroupsDataTable xEndGetGroupsByGsmGateway(IAsyncResult iResult)
		{
			try
			{
				dlg_GetGroupsByGsmGateway dlg = (dlg_GetGroupsByGsmGateway)iResult.AsyncState;
				return dlg.EndInvoke(iResult);

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

	
        #region xGetAsyncGroupsByGsmGateway

        /// <summary>
        /// Blocking wrapper: it starts the Begin call with no callback, checks IsCompleted every 5
        /// ms, and then calls End. The calling thread waits the whole time while the query runs on
        /// a pool thread. End rethrows any query error.
        /// </summary>
        public DsGsmGatewayGroups.GsmGatewayGroupsDataTable xGetAsyncGroupsByGsmGateway(
            string GatewayID)
        {
            try
            {
                IAsyncResult iResult = this.xBeginGetGroupsByGsmGateway(GatewayID, null);

                while (!iResult.IsCompleted)
                {
                    Thread.Sleep(5);
                }

                return xEndGetGroupsByGsmGateway(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetGroupsByGsmGateway

        /// <summary>
        /// Returns the links of one gateway, each with its group name. Links whose group is missing
        /// from Groups are kept, with a null GroupName.
        /// </summary>
        public DsGsmGatewayGroups.GsmGatewayGroupsDataTable xGetGroupsByGsmGateway(
			string GatewayID)
		{

			DbCommand dbcmd = null;


			try
			{
				string strSQL = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
					//Microsoft SQL server
					strSQL = "SELECT GsmGatewayGroups.GatewayID, GsmGatewayGroups.GroupID, Groups.Name AS GroupName, GsmGatewayGroups.UID, CAST(CAST(GsmGatewayGroups.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM GsmGatewayGroups LEFT OUTER JOIN Groups ON GsmGatewayGroups.GroupID = Groups.GroupID WHERE (GsmGatewayGroups.GatewayID = @GatewayID);";

					else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
					//MySQL
					strSQL = string.Empty;



                DsGsmGatewayGroups ds = new DsGsmGatewayGroups();
                Database db = DxUtil.GetCoreDatabase();
                dbcmd = db.GetSqlStringCommand(strSQL);


				db.AddInParameter(dbcmd, "@GatewayID", System.Data.DbType.String, GatewayID);

				db.LoadDataSet(dbcmd, ds, "GsmGatewayGroups");


                return ds.GsmGatewayGroups;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbcmd != null)
                {
                    try
                    {
                        dbcmd.Connection.Close();
                        dbcmd.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                dbcmd = null;
            }
        }
        #endregion

		#region BeginGetGroupsListByGsmGateway

		/// <summary>
		/// Starts xGetGroupsListByGsmGateway with the gateway and the caller's leading list entry.
		/// The delegate is passed as AsyncState for xEndGetGroupsListByGsmGateway.
		/// </summary>
		public IAsyncResult xBeginGetGroupsListByGsmGateway(
			string GatewayID
			,
			string selectItemID
			,
			string selectItemDisplayValue
			,AsyncCallback cb)
		{
			try
			{
				dlg_GetGroupsListByGsmGateway dlg = new dlg_GetGroupsListByGsmGateway(xGetGroupsListByGsmGateway);
                return dlg.BeginInvoke(
					GatewayID
					,
					selectItemID
					,
					selectItemDisplayValue
					, cb, (object)dlg);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion


		#region EndGetGroupsListByGsmGateway

		/// <summary>
		/// Casts AsyncState to dlg_GetGroupsListByGsmGateway and returns the list array from
		/// EndInvoke.
		/// </summary>
		public ClsListObject[] xEndGetGroupsListByGsmGateway(IAsyncResult iResult)
		{
			try
			{
				dlg_GetGroupsListByGsmGateway dlg = (dlg_GetGroupsListByGsmGateway)iResult.AsyncState;
                
				return dlg.EndInvoke(iResult);
                
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

	
        /// <summary>
        /// Synchronous entry point for the pick list: it runs the Begin/End pair and polls
        /// IsCompleted every 5 ms until the worker finishes.
        /// </summary>
        public ClsListObject[] GetGroupsListByGsmGateway(
			string GatewayID
			,string selectItemID
			,string selectItemDisplayValue
			)
        {
            try
            {

                IAsyncResult iResult = this.xBeginGetGroupsListByGsmGateway(
                    GatewayID,
                    selectItemID,
                    selectItemDisplayValue,
                    null);

                while (!iResult.IsCompleted)
                {
                    Thread.Sleep(5);
                }

                return this.xEndGetGroupsListByGsmGateway(iResult);
                    
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		#region GetGroupsListByGsmGateway

        /// <summary>
        /// Builds an id/display list for one gateway's groups, ordered by group name. The first
        /// element is always the caller's own selectItemID/selectItemDisplayValue pair, so a
        /// gateway with no groups still yields a one-element array. A gateway with three groups
        /// yields four elements.
        /// </summary>
        public ClsListObject[] xGetGroupsListByGsmGateway(
			string GatewayID
			,string selectItemID
			,string selectItemDisplayValue
			)
		{

			DbCommand dbcmd = null;

			ArrayList msgs = new ArrayList();
            System.Data.IDataReader dataReader = null;

			string rFirstItemDisplayValue = string.Empty;
			string rFirstItemID = string.Empty;

			// Added before the try block, so the caller's leading entry is in the list whatever
			// the query returns.
			msgs.Add(new ClsListObject(selectItemID, selectItemDisplayValue));

			try
			{

				string strSQL = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
					//Microsoft SQL server
					strSQL = "SELECT GsmGatewayGroups.GroupID, Groups.Name AS GroupName FROM GsmGatewayGroups LEFT OUTER JOIN Groups ON GsmGatewayGroups.GroupID = Groups.GroupID WHERE (GsmGatewayGroups.GatewayID = @GatewayID) ORDER BY Groups.Name;";

					else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
					//MySQL
					strSQL = string.Empty;

                Database db = DxUtil.GetCoreDatabase();
                dbcmd = db.GetSqlStringCommand(strSQL);



				db.AddInParameter(dbcmd, "@GatewayID", System.Data.DbType.String, GatewayID);


                dataReader = db.ExecuteReader(dbcmd);


				while (dataReader.Read())
				{
					// Convert.ToString turns a DBNull group name, from a link with no Groups row,
					// into an empty string, so such links still appear with blank text.
					rFirstItemID = System.Convert.ToString(dataReader["GroupID"]);
					rFirstItemDisplayValue = System.Convert.ToString(dataReader["GroupName"]);

						msgs.Add(new ClsListObject(rFirstItemID, rFirstItemDisplayValue));
					
				}
				// ArrayList.ToArray with the element type produces a typed ClsListObject[] that
				// can be cast directly.
				return (ClsListObject[])msgs.ToArray(typeof(ClsListObject));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
                // Closes the reader only if it is still open, then closes the command's connection
                // separately. Every cleanup error, including a missing command or connection, is
                // swallowed.
                if (dataReader != null)
                {
                    if (!dataReader.IsClosed)
                    {
                        try
                        {
                            dataReader.Close();
                            dataReader.Dispose();
                        }
                        catch
                        {
                        }
                        dataReader = null;
                    }
                }
                try
                {
                    dbcmd.Connection.Close();
                    dbcmd.Connection.Dispose();
                }
                catch
                {
                }
                dbcmd = null;

			}

		}
		#endregion


		#region BeginGetGroupsOfGsmGateway

		/// <summary>
		/// Starts xGetGroupsOfGsmGateway with the delegate as AsyncState.
		/// </summary>
		public IAsyncResult xBeginGetGroupsOfGsmGateway(
			string GatewayID
			,AsyncCallback cb)
		{
			try
			{
				dlg_GetGroupsOfGsmGateway dlg = new dlg_GetGroupsOfGsmGateway(xGetGroupsOfGsmGateway);
                return dlg.BeginInvoke(
					GatewayID
					, cb, (object)dlg);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion


		#region EndGetGroupsOfGsmGateway

		/// <summary>
		/// Recovers the delegate from AsyncState and returns the GroupID array from EndInvoke,
		/// which may be null.
		/// </summary>
		public string[] xEndGetGroupsOfGsmGateway(IAsyncResult iResult)
		{
			try
			{
				dlg_GetGroupsOfGsmGateway dlg = (dlg_GetGroupsOfGsmGateway)iResult.AsyncState;
                
				return dlg.EndInvoke(iResult);
                
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

	
        /// <summary>
        /// Returns the gateway's group IDs only when Thread.CurrentPrincipal is in the "admin"
        /// role, using the same polling Begin/End pattern as the other wrappers. Any other
        /// principal gets a SecurityException, which the catch rethrows to the caller.
        /// </summary>
        public string[] xAsyncGetGroupsOfGsmGateway(
			string GatewayID
			)
        {
            try
            {
                string user = Thread.CurrentPrincipal.Identity.Name;
                string user2 = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

                if (Thread.CurrentPrincipal.IsInRole("admin"))
                {
                    IAsyncResult iResult = this.xBeginGetGroupsOfGsmGateway(
                        GatewayID,
                        null);

                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }

                    return this.xEndGetGroupsOfGsmGateway(iResult);
                }

                throw new System.Security.SecurityException("You're not authorized to perform this operation.");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		#region GetGroupsOfGsmGateway

		/// <summary>
		/// Returns only the GroupID strings linked to a gateway. It returns null, never an empty
		/// array, both when GatewayID is null and when the gateway has no links, so callers must
		/// check for null.
		/// </summary>
		public string[] xGetGroupsOfGsmGateway(
			string GatewayID
			)
		{

			DbCommand dbcmd = null;

			ArrayList msgs = new ArrayList();
            System.Data.IDataReader dataReader = null;

			string rFirstItemID = string.Empty;


			try
			{
				if (GatewayID != null)
				{
					string strSQL = string.Empty;
					if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
						//Microsoft SQL server
						strSQL = "SELECT GroupID " +
							 "FROM GsmGatewayGroups WHERE (GsmGatewayGroups.GatewayID = @GatewayID);";

					else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
						//MySQL
						strSQL = string.Empty;

                    Database db = DxUtil.GetCoreDatabase();
                    dbcmd = db.GetSqlStringCommand(strSQL);
                    db.AddInParameter(dbcmd, "@GatewayID", System.Data.DbType.String, GatewayID);
                    // Opens the command's connection when one is attached and not already open,
                    // before the reader is executed.
                    if (dbcmd.Connection != null)
                        if (dbcmd.Connection.State != ConnectionState.Open)
                            dbcmd.Connection.Open();
                    dataReader = db.ExecuteReader(dbcmd);


					while (dataReader.Read())
					{
						rFirstItemID = System.Convert.ToString(dataReader["GroupID"]);
						
						msgs.Add(rFirstItemID);
						
					}
					// Only a non-empty list becomes an array; an empty result falls through to the
					// null return.
					if (msgs.Count > 0)
						return (string[])msgs.ToArray(typeof(string));
				}
				return null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
                if (dataReader != null)
                {
                    if (!dataReader.IsClosed)
                    {
                        try
                        {
                            dataReader.Close();
                            dataReader.Dispose();
                        }
                        catch
                        {
                        }
                        dataReader = null;
                    }
                }
                try
                {
                    dbcmd.Connection.Close();
                    dbcmd.Connection.Dispose();
                }
                catch
                {
                }
                dbcmd = null;

			}

		}
		#endregion


        #region BeginGetAllGsmGatewaysAndGroupsReport

        /// <summary>
        /// Starts the full gateway-by-group report on the delegate, with the delegate as
        /// AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetAllGsmGatewaysAndGroupsReport(AsyncCallback cb)
        {
            try
            {
                dlg_GetAllGsmGatewaysAndGroupsReport dlg = new dlg_GetAllGsmGatewaysAndGroupsReport(xGetAllGsmGatewaysAndGroupsReport);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region EndGetAllGsmGatewaysAndGroupsReport

        /// <summary>
        /// Casts AsyncState to dlg_GetAllGsmGatewaysAndGroupsReport and returns the report table
        /// from EndInvoke.
        /// </summary>
        public DsGsmGatewayGroupsReport.GsmGatewayGroupsDataTable xEndGetAllGsmGatewaysAndGroupsReport(IAsyncResult iResult)
        {
            try
            {
                dlg_GetAllGsmGatewaysAndGroupsReport dlg = (dlg_GetAllGsmGatewaysAndGroupsReport)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        #region GetAllGsmGatewaysAndGroupsReport

        /// <summary>
        /// Builds a permission grid by cross-joining every GsmSerialGateways row with every Groups
        /// row, ordered by gateway and then group. For example, 3 gateways and 4 groups give 12
        /// rows. IsAllowed is bit 1 where a link row exists and 0 otherwise; TStamp is the link's
        /// decimal text, or NULL where no link exists.
        /// </summary>
        public DsGsmGatewayGroupsReport.GsmGatewayGroupsDataTable xGetAllGsmGatewaysAndGroupsReport()
        {

            DbCommand dbcmd = null;


            try
            {
                string strSQL = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    //Microsoft SQL server
                    strSQL = "SELECT GsmSerialGateways.GatewayID, Groups.GroupID, Groups.Name AS GroupTitle, CASE WHEN (SELECT GsmGatewayGroups.GroupID FROM GsmGatewayGroups WHERE GsmSerialGateways.GatewayID = GsmGatewayGroups.GatewayID AND Groups.GroupID = GsmGatewayGroups.GroupID) IS NULL THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END AS IsAllowed, TStamp = (SELECT CAST(CAST(GsmGatewayGroups.TStamp AS BIGINT) AS nvarchar(20)) FROM GsmGatewayGroups WHERE GsmSerialGateways.GatewayID = GsmGatewayGroups.GatewayID AND Groups.GroupID = GsmGatewayGroups.GroupID) FROM GsmSerialGateways, Groups ORDER BY GsmSerialGateways.GatewayID, Groups.GroupID;";

                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    //MySQL
                    strSQL = string.Empty;



                DsGsmGatewayGroupsReport ds = new DsGsmGatewayGroupsReport();
                Database db = DxUtil.GetCoreDatabase();
                dbcmd = db.GetSqlStringCommand(strSQL);


                // Fills the GsmGatewayGroups table of the report DataSet, which has an IsAllowed
                // column that the plain link DataSet lacks.
                db.LoadDataSet(dbcmd, ds, "GsmGatewayGroups");


                return ds.GsmGatewayGroups;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbcmd != null)
                {
                    try
                    {
                        dbcmd.Connection.Close();
                        dbcmd.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                dbcmd = null;
            }
        }

        #endregion

		#region BeginGetGsmGatewayGroupsReport

		/// <summary>
		/// Starts xGetGsmGatewayGroupsReport for one group, with the delegate as AsyncState.
		/// </summary>
		public IAsyncResult xBeginGetGsmGatewayGroupsReport(
			string GroupID
			,AsyncCallback cb)
		{
			try
			{
				dlg_GetGsmGatewayGroupsReport dlg = new dlg_GetGsmGatewayGroupsReport(xGetGsmGatewayGroupsReport);
                return dlg.BeginInvoke(
					GroupID
					, cb, dlg);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion


		#region EndGetGsmGatewayGroupsReport

		/// <summary>
		/// Recovers the delegate from AsyncState and returns the single-group report from
		/// EndInvoke.
		/// </summary>
		public DsGsmGatewayGroupsReport.GsmGatewayGroupsDataTable xEndGetGsmGatewayGroupsReport(IAsyncResult iResult)
		{
			try
			{
				dlg_GetGsmGatewayGroupsReport dlg = (dlg_GetGsmGatewayGroupsReport)iResult.AsyncState;
				return dlg.EndInvoke(iResult);

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

	
		#region GetGsmGatewayGroupsReport

		/// <summary>
		/// Same grid as the full report but limited to one group, so there is one row per gateway;
		/// 3 gateways give 3 rows. Here the GroupTitle column holds the gateway's SimNo instead of
		/// the group name.
		/// </summary>
		public DsGsmGatewayGroupsReport.GsmGatewayGroupsDataTable xGetGsmGatewayGroupsReport(
			string groupID)
		{

			DbCommand dbcmd = null;


			try
			{
				string strSQL = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
					//Microsoft SQL server
					strSQL = "SELECT GsmSerialGateways.GatewayID, Groups.GroupID, GsmSerialGateways.SimNo AS GroupTitle, CASE WHEN (SELECT GsmGatewayGroups.GroupID FROM GsmGatewayGroups WHERE GsmSerialGateways.GatewayID = GsmGatewayGroups.GatewayID AND Groups.GroupID = GsmGatewayGroups.GroupID) IS NULL THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END AS IsAllowed, TStamp = (SELECT CAST(CAST(GsmGatewayGroups.TStamp AS BIGINT) AS nvarchar(20)) FROM GsmGatewayGroups WHERE GsmSerialGateways.GatewayID = GsmGatewayGroups.GatewayID AND Groups.GroupID = GsmGatewayGroups.GroupID) FROM GsmSerialGateways, Groups WHERE Groups.GroupID=@GroupID ORDER BY GsmSerialGateways.GatewayID, Groups.GroupID;";

					else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
					//MySQL
					strSQL = string.Empty;



                DsGsmGatewayGroupsReport ds = new DsGsmGatewayGroupsReport();
                Database db = DxUtil.GetCoreDatabase();
                dbcmd = db.GetSqlStringCommand(strSQL);


				db.AddInParameter(dbcmd, "@GroupID", System.Data.DbType.String, groupID);

				db.LoadDataSet(dbcmd, ds, "GsmGatewayGroups");


                return ds.GsmGatewayGroups;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbcmd != null)
                {
                    try
                    {
                        dbcmd.Connection.Close();
                        dbcmd.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                dbcmd = null;
            }
        }
		#endregion


        #region BeginSaveGsmGatewayGroups

        /// <summary>
        /// Starts xSaveGsmGatewayGroups on the given DataSet, with the delegate as AsyncState.
        /// </summary>
        public IAsyncResult xBeginSaveGsmGatewayGroups(
			DsGsmGatewayGroups ds
			,AsyncCallback cb)
		{
			try
			{
				dlg_SaveGsmGatewayGroups dlg = new dlg_SaveGsmGatewayGroups(xSaveGsmGatewayGroups);
                return dlg.BeginInvoke(
					ds
					, cb, dlg);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region EndSaveGsmGatewayGroups

		/// <summary>
		/// Casts AsyncState to dlg_SaveGsmGatewayGroups and returns the affected-row count from
		/// EndInvoke.
		/// </summary>
		public int xEndSaveGsmGatewayGroups(IAsyncResult iResult)
		{
			try
			{
				dlg_SaveGsmGatewayGroups dlg = (dlg_SaveGsmGatewayGroups)iResult.AsyncState;
				return dlg.EndInvoke(iResult);

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion
	
		#region SaveGsmGatewayGroups

		/// <summary>
		/// Writes pending inserts and deletes from the DataSet through UpdateDataSet, using the
		/// insert and delete statements and no update command. When any row is affected, it then
		/// logs one action-history entry per changed row. Returns the count that UpdateDataSet
		/// reports.
		/// </summary>
		public int xSaveGsmGatewayGroups(
			DsGsmGatewayGroups ds)
		{

			DbCommand dbcmd = null;
            DbCommand dbcmd2 = null;


			try
			{
                DsGsmGatewayGroups xds = (DsGsmGatewayGroups)ds.Clone();
                // GetChanges copies only the added, modified and deleted rows. This snapshot is
                // taken before the update because the adapter accepts changes as it saves, which
                // clears row states and removes deleted rows; the history loop below needs those
                // states.
                xds = (DsGsmGatewayGroups)ds.GetChanges();


                Database db = DxUtil.GetCoreDatabase();
                dbcmd = db.GetSqlStringCommand(this.InsertQRY);

                // Parameters are bound to source column names instead of values, so the adapter
                // fills them from each row as it processes that row.
                db.AddInParameter(dbcmd, "@GatewayID", System.Data.DbType.String, "GatewayID", System.Data.DataRowVersion.Current);
                db.AddInParameter(dbcmd, "@GroupID", System.Data.DbType.String, "GroupID", System.Data.DataRowVersion.Current);



                dbcmd2 = db.GetSqlStringCommand(this.DeleteQRY);
                db.AddInParameter(dbcmd2, "@GatewayID", System.Data.DbType.String, "GatewayID", System.Data.DataRowVersion.Current);
                db.AddInParameter(dbcmd2, "@GroupID", System.Data.DbType.String, "GroupID", System.Data.DataRowVersion.Current);
                db.AddInParameter(dbcmd2, "@TStamp", System.Data.DbType.String, "TStamp", System.Data.DataRowVersion.Current);

                // UpdateBehavior.Standard saves rows one at a time and stops at the first failure,
                // leaving rows already written in the database.
                int rowsAffected = db.UpdateDataSet(ds, "GsmGatewayGroups", dbcmd, null, dbcmd2, UpdateBehavior.Standard); 

				#region Actions History
				if (rowsAffected > 0)
				{
					// Names the key columns. PKvalues joins their values with commas in the
					// table's column order, not in the order listed here.
					string rPK = "GatewayID,GroupID";
					string PKvalues = string.Empty;
					int pNum = 0;
					string wStr = string.Empty;
					// Builds a format template over every column except TStamp. With columns
					// GatewayID, GroupID, UID and TStamp, wStr becomes "GatewayID={0},
					// GroupID={1}, UID={2}" and pNum ends at 3. The tripled braces print one
					// literal brace around the index.
					foreach (DataColumn colCheck in xds.GsmGatewayGroups.Columns)
					{
                        if (!colCheck.ColumnName.Equals("TStamp"))
                        {
                            if (pNum == 0)
                            {
                                wStr = string.Format("{0}={{{1}}}", colCheck.ColumnName, pNum);
                            }
                            else
                            {
                                wStr += string.Format(", {0}={{{1}}}", colCheck.ColumnName, pNum);
                            }
                            pNum++;
                        }
					}

					foreach (DataRow row in xds.GsmGatewayGroups.Rows)
					{
						// pVals is sized from the template's placeholder count; pNum is then reset
						// and reused as the index while each row is filled.
						object[] pVals = new object[pNum];
						pNum = 0;
						
						bool bFirst = true;
						PKvalues = string.Empty;

							
						foreach (DataColumn colCheck in xds.GsmGatewayGroups.Columns)
						{
                            if (!colCheck.ColumnName.Equals("TStamp"))
                            {
                                string[] pkParts = rPK.Split(",".ToCharArray());

                                foreach (string t in pkParts)
                                {
                                    if (colCheck.ColumnName.Equals(t))
                                    {
                                        // Added and modified rows are read in their Current
                                        // version. Deleted rows have only an Original version, and
                                        // reading Current on them would throw.
                                        if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                                        {
                                            if (bFirst)
                                            {
                                                PKvalues += Convert.ToString(row[colCheck.ColumnName, DataRowVersion.Current]);
                                                bFirst = false;
                                            }
                                            else
                                            {
                                                PKvalues = PKvalues + "," + Convert.ToString(row[colCheck.ColumnName, DataRowVersion.Current]);
                                            }
                                        }
                                        else if (row.RowState == DataRowState.Deleted)
                                        {
                                            if (bFirst)
                                            {
                                                PKvalues += Convert.ToString(row[colCheck.ColumnName, DataRowVersion.Original]);
                                                bFirst = false;
                                            }
                                            else
                                            {
                                                PKvalues = PKvalues + "," + Convert.ToString(row[colCheck.ColumnName, DataRowVersion.Original]);
                                            }
                                        }
                                    }
                                }

                                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                                {
                                    pVals[pNum] = Convert.ToString(row[colCheck.ColumnName, DataRowVersion.Current]);
                                }
                                else if (row.RowState == DataRowState.Deleted)
                                {
                                    pVals[pNum] = Convert.ToString(row[colCheck.ColumnName, DataRowVersion.Original]);
                                }
                                pNum++;
                            }
						}

						// Fills the template with the row's values, for example "GatewayID=g1,
						// GroupID=g2, UID=u3".
						string wStr2 = string.Format(wStr, pVals);;

						// The action code is "i" for added, "d" for deleted and "m" for modified
						// rows. A failure while logging is written through the Enterprise Library
						// Logger and does not stop the remaining rows or undo the save.
						try
						{
							if (row.RowState == DataRowState.Added)
							{
								DxUtil.ActionsHistory.xBeginLogActionHistory("GsmGatewayGroups", null, PKvalues, wStr2, "i", DxUtil.CoreUser, null, null);
							}
							else if (row.RowState == DataRowState.Deleted)
							{
								DxUtil.ActionsHistory.xBeginLogActionHistory("GsmGatewayGroups", null, PKvalues, wStr2, "d", DxUtil.CoreUser, null, null);
							}
							else if (row.RowState == DataRowState.Modified)
							{
								DxUtil.ActionsHistory.xBeginLogActionHistory("GsmGatewayGroups", null, PKvalues, wStr2, "m", DxUtil.CoreUser, null, null);
							}
						}
						catch (Exception ex)
						{
							//log 
							Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), wStr2, ex.Message));
						}

					}
				}
				#endregion 

				return rowsAffected;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
                // Closes both commands' connections on every path, ignoring any error during
                // cleanup.
                if (dbcmd != null)
                {
                    try
                    {
                        dbcmd.Connection.Close();
                        dbcmd.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                if (dbcmd2 != null)
                {
                    try
                    {
                        dbcmd2.Connection.Close();
                        dbcmd2.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                dbcmd = null;
                dbcmd2 = null;
			}
		}

		#endregion



		//IEntityDataAccessByString Interface
		#region IEntityDataAccessByString Members

		#region xGetRecords

		public DataTable xGetRecords(string filter)
		{
            // The interface's filter string is passed through as a GroupID, so it returns the
            // single-group permission grid.
            return this.xGetGsmGatewayGroupsReport(filter);
		}
		#endregion

		#region xBeginGetRecords

		/// <summary>
		/// Async form of xGetRecords; the result must be finished with xEndGetRecords or
		/// xEndGetGsmGatewayGroupsReport.
		/// </summary>
		public IAsyncResult xBeginGetRecords(string filter, AsyncCallback cb)
		{
			return this.xBeginGetGsmGatewayGroupsReport(filter, cb);
		}
		#endregion

		#region xEndGetRecords

		/// <summary>
		/// Returns the single-group report from the matching Begin call as a plain DataTable.
		/// </summary>
		public DataTable xEndGetRecords(IAsyncResult iResult)
		{
			return this.xEndGetGsmGatewayGroupsReport(iResult);
		}
		#endregion

		#region xSaveRecords

		/// <summary>
		/// The DataSet must really be a DsGsmGatewayGroups; any other type fails the cast with
		/// InvalidCastException.
		/// </summary>
		public int xSaveRecords(DataSet ds)
		{
			return this.xSaveGsmGatewayGroups((DsGsmGatewayGroups)ds);
		}
		#endregion

		#region xBeginSaveRecords

		/// <summary>
		/// Same cast as xSaveRecords, then starts the async save.
		/// </summary>
		public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
		{
			return this.xBeginSaveGsmGatewayGroups((DsGsmGatewayGroups)ds, cb);
		}
		#endregion

		#region xEndSaveRecords

		/// <summary>
		/// Returns the affected-row count from the async save.
		/// </summary>
		public int xEndSaveRecords(IAsyncResult iResult)
		{
			return this.xEndSaveGsmGatewayGroups(iResult);
		}
		#endregion
		#endregion



		#endregion

		/// <summary>
		/// These fields hold the last query text the InsertQRY and DeleteQRY properties chose.
		/// Because the service is PerCall, each call starts with fresh copies.
		/// </summary>
		private string m_insertQRY = string.Empty;
		private string m_deleteQRY = string.Empty;
	}
}
