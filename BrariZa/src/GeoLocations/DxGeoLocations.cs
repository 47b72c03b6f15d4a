/*
 * Stores, edits and searches rows of a GeoLocations table through the Enterprise Library Database
 * returned by DxUtil.GetCoreDatabase, and finds the stored point nearest to given coordinates. The
 * role-checked public methods run their x-prefixed worker on a pool thread through a delegate's
 * BeginInvoke, poll until it completes, and return what EndInvoke returns. Each worker picks its
 * SQL text by DxUtil.CoreDBServerType, binds parameters, runs the command, maps rows into
 * GeoLocation, ClsListObject or string arrays, and closes the command's connection in a finally
 * block. Inserts, updates and deletes write an action-history entry only when exactly one row
 * changed. The nearest-location searches share a great-circle distance helper, a compass-direction
 * helper and one 12-string result layout; the in-memory search reads a static table that every
 * instance shares.
 */
namespace BrariZa.GeoLocations
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Threading;
    using DaldaTra;
    using DaldaTra.GeoLocations;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using Microsoft.Practices.EnterpriseLibrary.Logging;

    /// <summary>
    /// Holds no per-instance state apart from the cached query strings, so any instance behaves the
    /// same; the one static table, m_locationsStore, is shared by every instance and every thread.
    /// </summary>
    public class DxGeoLocations : IGeoLocations
    {

        #region "IGeoLocations Interface implementation"
        #region "AddGeoLocation"
        /// <summary>
        /// Backing field for InsertQRY. It is overwritten on every read of the property, so it
        /// never keeps a value chosen under an earlier server type.
        /// </summary>
        private string m_insertQRY = string.Empty;
        /// <summary>
        /// Returns the insert statement for the configured server type. Any server type other than
        /// "mssql" or "mysql" leaves the field at its previous value, which starts as an empty
        /// string.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "INSERT INTO GeoLocations (X, Y, Location, Road, Area, City, District, State, Country, ZipCode, UID) VALUES (@X,@Y,@Location,@Road,@Area,@City,@District,@State,@Country, @ZipCode, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }

        /// <summary>
        /// Public entry point for adding a location. The role check runs on the calling thread,
        /// because Thread.CurrentPrincipal is read here and not inside the worker. The actual
        /// insert is done by xAddGeoLocation on a pool thread.
        /// </summary>
        public bool AddGeoLocation(string X, string Y, string Location, string Road, string Area, string City, string District, string State, string Country, string ZipCode, string RegisteredBy)
        {
            try
            {
                bool operationAllowed = false;
                // With DxUtil.EnableSecurity off, every caller is allowed. With it on, only a
                // principal in the "geo-locations" role may continue; anyone else gets the "Access
                // is denied." exception below.
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("geo-locations"))
                    {
                        operationAllowed = true;
                    }
                }
                else
                {
                    operationAllowed = true;
                }

                if (operationAllowed)
                {
                    // The delegate is bound to the worker method, so BeginInvoke runs
                    // xAddGeoLocation on a thread-pool thread with the same eleven arguments. The
                    // two trailing nulls mean there is no callback and no state object.
                    dlg_AddGeoLocation DAsync = new dlg_AddGeoLocation(xAddGeoLocation);
                    IAsyncResult iResult = DAsync.BeginInvoke(X, Y, Location, Road, Area, City, District, State, Country, ZipCode, RegisteredBy, null, null);
                    // Busy-waits in 5 ms steps until the worker finishes, so this method is
                    // synchronous for its caller even though the work runs on another thread. For
                    // example, a 23 ms insert costs about five sleeps.
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }
                    // EndInvoke returns the worker's bool, or rethrows any exception the worker
                    // raised. That exception then passes through the catch below to the caller.
                    return DAsync.EndInvoke(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the insert on whichever thread calls it, with no role check. It returns true only
        /// when the database reports exactly one affected row. RegisteredBy is used only for the
        /// history entry and is not written to GeoLocations.
        /// </summary>
        public bool xAddGeoLocation(string X, string Y, string Location, string Road, string Area, string City, string District, string State, string Country, string ZipCode, string RegisteredBy)
        {
            DbCommand dbCmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                // The query text comes from InsertQRY, which uses NEWID() so the database
                // generates the row's UID; this method never supplies one.
                dbCmd = db.GetSqlStringCommand(InsertQRY);
                db.AddInParameter(dbCmd, "@X", DbType.String, X);
                db.AddInParameter(dbCmd, "@Y", DbType.String, Y);
                db.AddInParameter(dbCmd, "@Location", DbType.String, Location);
                db.AddInParameter(dbCmd, "@Road", DbType.String, Road);
                db.AddInParameter(dbCmd, "@Area", DbType.String, Area);
                db.AddInParameter(dbCmd, "@City", DbType.String, City);
                db.AddInParameter(dbCmd, "@District", DbType.String, District);
                db.AddInParameter(dbCmd, "@State", DbType.String, State);
                db.AddInParameter(dbCmd, "@Country", DbType.String, Country);
                db.AddInParameter(dbCmd, "@ZipCode", DbType.String, ZipCode);
                // ExecuteNonQuery returns the affected-row count. The count-equals-one rule below
                // relies on a single-row INSERT; 0 means nothing was written.
                int rslt = db.ExecuteNonQuery(dbCmd);
                if (rslt == 1)
                {
                    // For an insert this string holds the new values. With X="77.5" and Y="12.9",
                    // it starts "X=77.5, Y=12.9, Location=..." and is stored as the history
                    // entry's value text.
                    string OldValue = String.Format("X={0}, Y={1}, Location={2}, Road={3}, Area={4}, City={5}, District={6}, State={7}, Country={8}, ZipCode={9}", X, Y, Location, Road, Area, City, District, State, Country, ZipCode);
                    try
                    {
                        // Logs the insert under the "GeoLocations" category, keyed by "X,Y" (for
                        // example "77.5,12.9"), with action code "i" and the registering user. The
                        // method name suggests the logging may itself be started asynchronously.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("GeoLocations", null, X + "," + Y, OldValue, "i", RegisteredBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        // A history failure is written to the Enterprise Library log with a
                        // timestamp, the values and the error message, and is then swallowed. The
                        // insert has already happened, so the method still returns true.
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), OldValue, ex.Message));
                    }
                }
                return (rslt == 1) ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes and disposes the connection that Enterprise Library attached to the
                // command. The empty catch keeps a cleanup error from replacing the result or the
                // original exception.
                if (dbCmd != null)
                {
                    try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                    catch { }
                }
                dbCmd = null;
            }
        }
	    #endregion
        #region "UpdateGeoLocation"
        private string m_updateQRY = string.Empty;
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to bigint and then to nvarchar(20), so it can be compared
                    // with the decimal string that the Get queries return in their TStamp column.
                    // If the row changed since it was read, the stamp differs, no row matches, and
                    // the update changes nothing.
                    m_updateQRY = "UPDATE GeoLocations SET X=@X, Y=@Y, Location = @Location, Road = @Road, Area = @Area, City = @City, District = @District, State = @State, Country = @Country, ZipCode = @ZipCode WHERE (X = @OX) AND (Y = @OY) AND CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }

                return m_updateQRY;
            }
        }

        /// <summary>
        /// Public, role-checked update. OX and OY identify the row as it was read, X and Y are its
        /// new coordinates, and TStamp must be the value returned by GetGeoLocation or
        /// GetGeoLocations for that row.
        /// </summary>
        public bool UpdateGeoLocation(string X, string Y, string Location, string Road, string Area, string City, string District, string State, string Country, string ZipCode, string ModifiedBy, string OX, string OY, string TStamp)
        {
            try
            {
                bool operationAllowed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("geo-locations"))
                    {
                        operationAllowed = true;
                    }
                }
                else
                {
                    operationAllowed = true;
                }

                if (operationAllowed)
                {
                    dlg_UpdateGeoLocation DAsync = new dlg_UpdateGeoLocation(xUpdateGeoLocation);
                    // Passes all fourteen arguments to the worker in the same order as
                    // xUpdateGeoLocation's parameter list. Reordering them here would silently
                    // bind values to the wrong columns.
                    IAsyncResult iResult = DAsync.BeginInvoke(X, Y, Location, Road, Area, City, District, State, Country, ZipCode, ModifiedBy, OX, OY, TStamp, null, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }
                    return DAsync.EndInvoke(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the conditional update directly. It returns false both when no row has coordinates
        /// OX,OY and when the row's TStamp has changed since it was read, so callers cannot tell
        /// these two cases apart from the result.
        /// </summary>
        public bool xUpdateGeoLocation(string X, string Y, string Location, string Road, string Area, string City, string District, string State, string Country, string ZipCode, string ModifiedBy, string OX, string OY, string TStamp)
        {
            DbCommand dbCmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(dbCmd, "@X", DbType.String, X);
                db.AddInParameter(dbCmd, "@Y", DbType.String, Y);
                db.AddInParameter(dbCmd, "@Location", DbType.String, Location);
                db.AddInParameter(dbCmd, "@Road", DbType.String, Road);
                db.AddInParameter(dbCmd, "@Area", DbType.String, Area);
                db.AddInParameter(dbCmd, "@City", DbType.String, City);
                db.AddInParameter(dbCmd, "@District", DbType.String, District);
                db.AddInParameter(dbCmd, "@State", DbType.String, State);
                db.AddInParameter(dbCmd, "@Country", DbType.String, Country);
                db.AddInParameter(dbCmd, "@ZipCode", DbType.String, ZipCode);
                // @OX and @OY select the existing row. They are bound separately from @X and @Y,
                // so a location can be moved to new coordinates in the same statement.
                db.AddInParameter(dbCmd, "@OX", DbType.String, OX);
                db.AddInParameter(dbCmd, "@OY", DbType.String, OY);
                // Bound as a string because the SQL compares it with the stamp rendered as
                // nvarchar. A stale value, for example "2001" when the row now holds "2005",
                // matches nothing.
                db.AddInParameter(dbCmd, "@TStamp", DbType.String, TStamp);
                // A count of 1 means the stamp and coordinates matched exactly one row. Two rows
                // sharing OX,OY and the same stamp would give 2, and the method would then return
                // false without writing history.
                int rslt = db.ExecuteNonQuery(dbCmd);
                if (rslt == 1)
                {
                    // Despite its name, this records the new values together with the old
                    // coordinates and stamp. ZipCode is placed after TStamp here, unlike its
                    // position in the insert text.
                    string OldValue = String.Format("X={0}, Y={1}, Location={2}, Road={3}, Area={4}, City={5}, District={6}, State={7}, Country={8}, OX={9}, OY={10}, TStamp={11}, ZipCode={12}", X, Y, Location, Road, Area, City, District, State, Country, OX, OY, TStamp, ZipCode);
                    try
                    {
                        // Uses action code "u" and keys the history entry by the new coordinates,
                        // not by OX,OY.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("GeoLocations", null, X + "," + Y, OldValue, "u", ModifiedBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), OldValue, ex.Message));
                    }
                }
                return (rslt == 1) ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                    catch { }
                }
                dbCmd = null;
            }
        }
	    #endregion
        #region "DeleteGeoLocation"
        private string m_deleteQRY = string.Empty;
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Deletes only the row whose coordinates and TStamp string match. A stamp that
                    // changed since the read deletes nothing, so the method returns false.
                    m_deleteQRY = "DELETE FROM GeoLocations WHERE (X = @X) AND (Y = @Y) AND (CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) = @TStamp)";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }

                return m_deleteQRY;
            }
        }
        /// <summary>
        /// Public, role-checked delete. TStamp must come from a previous read of the same row, in
        /// the same decimal-string form the Get queries produce.
        /// </summary>
        public bool DeleteGeoLocation(string X, string Y, string TStamp, string DeletedBy)
        {
            try
            {
                bool operationAllowed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("geo-locations"))
                    {
                        operationAllowed = true;
                    }
                }
                else
                {
                    operationAllowed = true;
                }

                if (operationAllowed)
                {
                    dlg_DeleteGeoLocation DAsync = new dlg_DeleteGeoLocation(xDeleteGeoLocation);
                    IAsyncResult iResult = DAsync.BeginInvoke(X, Y, TStamp, DeletedBy, null, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }
                    return DAsync.EndInvoke(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes directly without a role check. It returns true only for exactly one deleted row,
        /// and only then writes history with action code "d".
        /// </summary>
        public bool xDeleteGeoLocation(string X, string Y, string TStamp, string DeletedBy)
        {
            DbCommand dbCmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(dbCmd, "@X", DbType.String, X);
                db.AddInParameter(dbCmd, "@Y", DbType.String, Y);
                // Like the update, the stamp is compared as a string, so it must be passed exactly
                // as the Get methods return it, with no added formatting.
                db.AddInParameter(dbCmd, "@TStamp", DbType.String, TStamp);
                int rslt = db.ExecuteNonQuery(dbCmd);
                if (rslt == 1)
                {
                    // Only the key and the stamp are recorded. The deleted row's other columns are
                    // not read before the delete, so they do not appear in the history entry.
                    string OldValue = String.Format("X={0}, Y={1}, TStamp={2}", X, Y, TStamp);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory("GeoLocations", null, X + "," + Y, OldValue, "d", DeletedBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), OldValue, ex.Message));
                    }
                }
                return (rslt == 1) ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                    catch { }
                }
                dbCmd = null;
            }
        }
        #endregion
        #region "GetGeoLocations"
        /// <summary>
        /// Public, role-checked search by location name, city and country. The values go straight
        /// into SQL LIKE comparisons, so callers supply any % or _ wildcards themselves.
        /// </summary>
        public GeoLocation[] GetGeoLocations(string Name, string City, string Country)
        {
            try
            {
                bool operationAllowed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("geo-locations"))
                    {
                        operationAllowed = true;
                    }
                }
                else
                {
                    operationAllowed = true;
                }

                if (operationAllowed)
                {
                    dlg_GetGeoLocations DAsync = new dlg_GetGeoLocations(xGetGeoLocations);
                    // Runs xGetGeoLocations on a pool thread and, through the polling loop,
                    // returns its array or null.
                    IAsyncResult iResult = DAsync.BeginInvoke(Name, City, Country, null, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }
                    return DAsync.EndInvoke(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads every matching row into the GeoLocations table of a new DsGeoLocations, then
        /// copies each row into a GeoLocation. It returns null, not an empty array, when nothing
        /// matches.
        /// </summary>
        public GeoLocation[] xGetGeoLocations(string Name, string City, string Country)
        {
            DbCommand dbCmd = null;
            try
            {
                string sQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Each filter uses LIKE, so "%" matches any value; for example, City="Pune",
                    // Country="%" and Name="%" returns every Pune row. Because LIKE never matches
                    // NULL, rows with a NULL Location, City or Country are left out. Results are
                    // ordered by Country, then City, then Location.
                    sQRY = "SELECT X, Y, Location, Road, Area, City, District, State, Country, ZipCode, UID, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM GeoLocations WHERE Location LIKE @Name AND City LIKE @City AND Country LIKE @Country ORDER BY Country,City,Location;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sQRY = "";
                }

                DsGeoLocations locs = new DsGeoLocations();
                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(sQRY);
                // The three values are bound as strings. A null argument becomes a database NULL,
                // which makes its LIKE condition unknown, so the query returns no rows.
                db.AddInParameter(dbCmd, "@Name", DbType.String, Name);
                db.AddInParameter(dbCmd, "@City", DbType.String, City);
                db.AddInParameter(dbCmd, "@Country", DbType.String, Country);

                // LoadDataSet fills the typed GeoLocations table by name. The SELECT's aliases,
                // such as TStamp, must match that table's columns for the values to land in the
                // right place.
                db.LoadDataSet(dbCmd, locs, locs.GeoLocations.TableName);
                if (locs != null)
                {
                    if (locs.GeoLocations.Rows.Count > 0)
                    {
                        List<GeoLocation> geoLocations = new List<GeoLocation>();
                        foreach (DataRow row in locs.GeoLocations.Rows)
                        {
                            // Convert.ToString turns DBNull into an empty string, so NULL text
                            // columns arrive as "". UID is cast directly to Guid, and that cast
                            // throws if UID is NULL. TStamp keeps the string form that the update
                            // and delete methods expect back.
                            GeoLocation geoLocation = new GeoLocation(Convert.ToString(row["X"]),
                                                                Convert.ToString(row["Y"]),
                                                                Convert.ToString(row["Location"]),
                                                                Convert.ToString(row["Road"]),
                                                                Convert.ToString(row["Area"]),
                                                                Convert.ToString(row["City"]),
                                                                Convert.ToString(row["District"]),
                                                                Convert.ToString(row["State"]),
                                                                Convert.ToString(row["Country"]),
                                                                Convert.ToString(row["ZipCode"]),
                                                                (Guid)row["UID"],
                                                                Convert.ToString(row["TStamp"]));
                            geoLocations.Add(geoLocation);
                        }
                        return geoLocations.ToArray();
                    }
                }
                // Reached when the query returns no rows.
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                    catch { }
                }
                dbCmd = null;
            }
        }
        #endregion
        #region "GetCitiesByCountry"
        /// <summary>
        /// Returns the distinct cities for one country, for use as list items. Unlike the other
        /// public data methods, it does no role check and runs whether or not DxUtil.EnableSecurity
        /// is on.
        /// </summary>
        public ClsListObject[] GetCitiesByCountry(string Country, bool includeSelectItem)
        {
            try
            {
                dlg_GetCitiesByCountry DAsync = new dlg_GetCitiesByCountry(xGetCitiesByCountry);
                IAsyncResult iResult = DAsync.BeginInvoke(Country, includeSelectItem, null, null);
                while (!iResult.IsCompleted)
                {
                    Thread.Sleep(5);
                }
                return DAsync.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads with a data reader rather than a DataSet. It returns an empty array when
        /// includeSelectItem is false and the country has no cities, and a one-item array holding
        /// only the placeholder when includeSelectItem is true.
        /// </summary>
        public ClsListObject[] xGetCitiesByCountry(string Country, bool includeSelectItem)
        {
            DbCommand dbCmd = null;
            IDataReader dr = null;
            try
            {
                List<ClsListObject> cties = new List<ClsListObject>();
                // The placeholder pairs the value "NA" with the text "Select City". It always
                // comes first because it is added before any database row.
                if (includeSelectItem)
                {
                    cties.Add(new ClsListObject("NA", "Select City"));
                }

                string sQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Country is matched with =, not LIKE, so wildcards have no effect here.
                    // DISTINCT with ORDER BY City gives each city once, in alphabetical order.
                    sQRY = "SELECT DISTINCT City FROM GeoLocations WHERE Country = @Country ORDER BY City;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sQRY = "";
                }

                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(sQRY);
                db.AddInParameter(dbCmd, "@Country", DbType.String, Country);
                // The reader holds the connection open until it is closed in the finally block, so
                // the rows must be consumed inside the loop below.
                dr = db.ExecuteReader(dbCmd);
                while (dr.Read())
                {
                    // The city name is used as both the value and the text of the list item. A
                    // NULL city becomes "" for both.
                    cties.Add(new ClsListObject(Convert.ToString(dr["City"]), Convert.ToString(dr["City"])));
                }
                return cties.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed before its connection. Setting dr to null happens only
                // inside the IsClosed check, and has no effect outside this method.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        try { dr.Close(); }
                        catch { }
                        dr = null;
                    }
                }
                // Unlike the other workers, there is no null check on dbCmd here. If the command
                // was never created, the resulting NullReferenceException is caught by the empty
                // catch and ignored.
                try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                catch { }
                dbCmd = null;
            }
        }
        #endregion
        #region "GetCountries"
        /// <summary>
        /// Returns every distinct country as list items. Like GetCitiesByCountry, it is not
        /// role-checked.
        /// </summary>
        public ClsListObject[] GetCountries(bool includeSelectItem)
        {
            try
            {
                dlg_GetCountriesList DAsync = new dlg_GetCountriesList(xGetCountries);
                IAsyncResult iResult = DAsync.BeginInvoke(includeSelectItem, null, null);
                while (!iResult.IsCompleted)
                {
                    Thread.Sleep(5);
                }
                return DAsync.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same pattern as xGetCitiesByCountry, but with no filter parameter. The placeholder "NA"
        /// / "Select Country" is added before the database rows are read.
        /// </summary>
        public ClsListObject[] xGetCountries(bool includeSelectItem)
        {
            DbCommand dbCmd = null;
            IDataReader dr = null;
            try
            {
                string sQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // DISTINCT lists each country once, in alphabetical order. Because Country is
                    // not filtered, a NULL country appears as one "" entry.
                    sQRY = "SELECT DISTINCT Country FROM GeoLocations ORDER BY Country;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sQRY = "";
                }
                List<ClsListObject> countries = new List<ClsListObject>();
                // The placeholder is added after the query text is chosen but before the query
                // runs, so it still comes first in the returned array.
                if (includeSelectItem)
                {
                    countries.Add(new ClsListObject("NA", "Select Country"));
                }
                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(sQRY);
                dr = db.ExecuteReader(dbCmd);
                while (dr.Read())
                {
                    countries.Add(new ClsListObject(Convert.ToString(dr["Country"]), Convert.ToString(dr["Country"])));
                }
                return countries.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        try { dr.Close(); }
                        catch { }
                        dr = null;
                    }
                }
                // Cleanup errors, including a null command, are swallowed so that they cannot
                // replace the returned array or the exception being thrown.
                try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                catch { }
                dbCmd = null;
            }
        }
        #endregion
        #region "GetGeoLocation"
        /// <summary>
        /// Public, role-checked lookup of one location by its exact coordinate strings.
        /// </summary>
        public GeoLocation GetGeoLocation(string x, string y)
        {
            try
            {
                bool operationAllowed = false;
                if (DxUtil.EnableSecurity)
                {
                    if(Thread.CurrentPrincipal.IsInRole("geo-locations"))
                    {
                        operationAllowed = true;
                    }
                }
                else{
                    operationAllowed = true;
                }

                if(operationAllowed)
                {
                    dlg_GetGeoLocation DAsync = new dlg_GetGeoLocation(xGetGeoLocation);
                    IAsyncResult iResult = DAsync.BeginInvoke(x, y, null, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }
                    return DAsync.EndInvoke(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the first matching row as a GeoLocation, or null when none matches. If several
        /// rows share X and Y, only the first one returned by the database is used, and with no
        /// ORDER BY which one that is is not fixed.
        /// </summary>
        public GeoLocation xGetGeoLocation(string x, string y)
        {
            DbCommand dbCmd = null;
            try
            {
                string sQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // X and Y are compared with =, and the parameters are bound as strings. A
                    // value written in a different form, such as "12.90" against a stored "12.9",
                    // may therefore not match, depending on the column types.
                    sQRY = "SELECT X, Y, Location, Road, Area, City, District, State, Country, ZipCode, UID, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM GeoLocations WHERE X = @X AND Y = @Y;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sQRY = "";
                }

                DsGeoLocations locs = new DsGeoLocations();
                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(sQRY);
                db.AddInParameter(dbCmd, "@X", DbType.String, x);
                db.AddInParameter(dbCmd, "@Y", DbType.String, y);

                // Fills the same typed GeoLocations table that xGetGeoLocations uses, so both
                // methods build GeoLocation objects from the same column set.
                db.LoadDataSet(dbCmd, locs, locs.GeoLocations.TableName);
                if (locs != null)
                {
                    if (locs.GeoLocations.Rows.Count > 0)
                    {
                        // Maps the same twelve columns, in the same order, as the constructor call
                        // in xGetGeoLocations. The Guid cast throws if UID is NULL.
                        GeoLocation loc = new GeoLocation(Convert.ToString(locs.GeoLocations.Rows[0]["X"]),
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["Y"]),
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["Location"]),
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["Road"]),
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["Area"]),
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["City"]),
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["District"]),
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["State"]),
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["Country"]),
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["ZipCode"]),
                                                                (Guid)locs.GeoLocations.Rows[0]["UID"],
                                                                Convert.ToString(locs.GeoLocations.Rows[0]["TStamp"]));
                        return loc;
                    }
                }
                // Reached when no row has these coordinates.
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                    catch { }
                }
                dbCmd = null;
            }
        }
        #endregion
        #region "GeoLocations Calculations"
        /// <summary>
        /// Shared in-memory copy of locations, used only by xFindNearestLocationInLocalStore.
        /// Nothing in this class assigns it, so the local-store search returns null until a caller
        /// sets it, for example to the table from xGetAllGeoLocations. Reads and writes are not
        /// synchronized.
        /// </summary>
        private static DsGeoLocations.LocationStoreDataTable m_locationsStore = null;
        public static DsGeoLocations.LocationStoreDataTable xLocationsStore
        {
            get { return DxGeoLocations.m_locationsStore; }
            set { DxGeoLocations.m_locationsStore = value; }
        }

        /// <summary>
        /// Earth radii used to scale an angle in radians to a distance. Only the kilometre value
        /// feeds the nearest-location results.
        /// </summary>
        public static double xRadiusOfEarthInKm = 6378.8;
        public static double xRadiusOfEarthInMiles = 3963;
        /// <summary>
        /// Degrees per radian, that is 180/π. Dividing a degree value by it gives radians, so 90
        /// becomes about 1.5708.
        /// </summary>
        public static double xDegreesInOneRadian = 57.29577951308232;

        /// <summary>
        /// Great-circle distance in kilometres by the spherical law of cosines. The y arguments are
        /// read as latitude and the x arguments as longitude, both in degrees. For example, (0,0)
        /// to (1,0) gives acos(cos 1°) ≈ 0.017453 rad, times 6378.8 ≈ 111.3 km.
        /// </summary>
        public double xFindDistanceInKilometersBetween(double P1x, double P1y, double P2x, double P2y)
        {
            // Formula used:
            //d = acos(sin(lat1)*sin(lat2)+cos(lat1)*cos(lat2)*cos(lon2-lon1)) * R
            P1x = P1x / xDegreesInOneRadian;
            // The parameters are reassigned in place. That is safe because they are value copies,
            // so the caller's values do not change.
            P1y = P1y / xDegreesInOneRadian;
            P2y = P2y / xDegreesInOneRadian;
            P2x = P2x / xDegreesInOneRadian;

            // Math.Min caps the cosine sum at 1.0. Rounding can push it slightly above 1 for
            // identical or very close points, and Acos would then return NaN; with the cap, two
            // equal points give exactly 0.
            return (xRadiusOfEarthInKm * System.Math.Acos(System.Math.Min(1.0, System.Math.Sin(P1y) * System.Math.Sin(P2y) + System.Math.Cos(P1y) * System.Math.Cos(P2y) * System.Math.Cos(P2x - P1x))));
        }

        /// <summary>
        /// Same formula as the kilometre version, scaled by xRadiusOfEarthInMiles. No method in
        /// this class calls it.
        /// </summary>
        public double xFindDistanceInMilesBetween(double P1x, double P1y, double P2x, double P2y)
        {
            // Formula used:
            //d = acos(sin(lat1)*sin(lat2)+cos(lat1)*cos(lat2)*cos(lon2-lon1)) * R
            P1x = P1x / xDegreesInOneRadian;
            P1y = P1y / xDegreesInOneRadian;
            P2y = P2y / xDegreesInOneRadian;
            P2x = P2x / xDegreesInOneRadian;

            // Here the cosine sum goes to Acos without the 1.0 cap used in the kilometre version.
            return (xRadiusOfEarthInMiles * System.Math.Acos(System.Math.Sin(P1y) * System.Math.Sin(P2y) + System.Math.Cos(P1y) * System.Math.Cos(P2y) * System.Math.Cos(P2x - P1x)));
        }


        /// <summary>
        /// Gives a two-letter compass direction of the point (Px, Py) relative to the reference
        /// point, using Y for north-south and X for east-west. Equal values count as south and
        /// west, so identical points give "SW".
        /// </summary>
        public string xFindDirection(double Px, double Py, double RefPx, double RefPy)
        {
            string sDir = string.Empty;
            // The nearest-location methods pass the query point as Px,Py and the found location as
            // the reference. So "NE" means the query point lies north-east of the stored location,
            // which reads as "… NE of <location>".
            sDir = ((Py > RefPy) ? "N" : "S");
            sDir += ((Px > RefPx) ? "E" : "W");
            return sDir;
        }
        #region "GetAllGeoLocations"
        /// <summary>
        /// Starts xGetAllGeoLocations on a pool thread and returns at once. The delegate is passed
        /// as the async state so that xEndGetAllLocations can recover it from the IAsyncResult.
        /// </summary>
        public IAsyncResult xBeginGetAllLocations(AsyncCallback cb)
        {
            try
            {
                dlg_GetAllLocations DAsync = new dlg_GetAllLocations(xGetAllGeoLocations);
                // The callback cb, if given, runs on the worker thread when the load completes. It
                // must call xEndGetAllLocations to collect the table.
                return DAsync.BeginInvoke(cb, DAsync);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Must receive the IAsyncResult from xBeginGetAllLocations. Its AsyncState is cast back to
        /// dlg_GetAllLocations, so a result from any other Begin method throws an
        /// InvalidCastException.
        /// </summary>
        public DsGeoLocations.LocationStoreDataTable xEndGetAllLocations(IAsyncResult iResult)
        {
            try
            {
                // EndInvoke blocks until the load finishes if it has not already, then returns the
                // table or rethrows the worker's exception.
                dlg_GetAllLocations DAsync = (dlg_GetAllLocations)iResult.AsyncState;
                return DAsync.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads every location into a new LocationStore table and returns it. The returned table
        /// is not stored in xLocationsStore here.
        /// </summary>
        public DsGeoLocations.LocationStoreDataTable xGetAllGeoLocations()
        {
            DbCommand dbCmd = null;
            try
            {
                string sQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // ISNULL turns NULL text columns into "", so later ToString calls never
                    // produce a null. Distance is a constant 0.0 column, apparently so the rows
                    // fit the LocationStore layout. Rows are sorted by X, then Y.
                    sQRY = "SELECT X, Y, 0.0 AS Distance, ISNULL(Location,'') AS Location, ISNULL(Road,'') AS Road, ISNULL(Area,'') AS Area, ISNULL(City,'') AS City, ISNULL(District,'') AS District, ISNULL(State,'') AS State, ISNULL(Country,'') AS Country, ISNULL(ZipCode,'') AS ZipCode FROM GeoLocations ORDER BY X, Y;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sQRY = "";
                }

                DsGeoLocations Ds = new DsGeoLocations();
                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(sQRY);
                // Fills the typed LocationStore table by name. The returned table still belongs to
                // the DataSet created above.
                db.LoadDataSet(dbCmd, Ds, Ds.LocationStore.TableName);
                return Ds.LocationStore;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                    catch { }
                }
                dbCmd = null;
            }
        }
        #endregion
        #region "FindNearestLocationInLocalStore"
        /// <summary>
        /// Starts the in-memory nearest search on a pool thread. The delegate is passed as async
        /// state for the matching End method.
        /// </summary>
        public IAsyncResult xBeginFindNearestLocationInLocalStore(double px, double py, double nearestLocationRangeInDegrees, AsyncCallback cb)
        {
            try
            {
                dlg_FindNearestLocationInLocalStore DAsync = new dlg_FindNearestLocationInLocalStore(xFindNearestLocationInLocalStore);
                // The range is a half-width in degrees applied to both X and Y around (px, py).
                return DAsync.BeginInvoke(px, py, nearestLocationRangeInDegrees, cb, DAsync);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Must receive the IAsyncResult from xBeginFindNearestLocationInLocalStore, because the
        /// AsyncState is cast to that delegate type.
        /// </summary>
        public string[] xEndFindNearestLocationInLocalStore(IAsyncResult iResult)
        {
            try
            {
                dlg_FindNearestLocationInLocalStore DAsync = (dlg_FindNearestLocationInLocalStore)iResult.AsyncState;
                return DAsync.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the closest stored point within a square of ±nearestLocationRangeInDegrees around
        /// (px, py) in the shared table, by great-circle distance. It returns the 12-string result,
        /// or null when the table is unset or the square holds no rows.
        /// </summary>
        public string[] xFindNearestLocationInLocalStore(double px, double py, double nearestLocationRangeInDegrees)
        {
            try
            {
                string[] tmLctn = null;
                // Reads the static property once for the check and again for Select. Another
                // thread setting it in between changes which table is searched.
                if (xLocationsStore != null)
                {
                    double st_x = ((px - nearestLocationRangeInDegrees));
                    double end_x = ((px + nearestLocationRangeInDegrees));
                    double st_y = ((py - nearestLocationRangeInDegrees));
                    double end_y = ((py + nearestLocationRangeInDegrees));
                    // The invariant culture keeps the decimal separator a dot in the filter text.
                    // For example, px=77.5, py=12.9 and range=0.1 give "X >= 77.4 AND X <= 77.6
                    // AND Y >= 12.8 AND Y <= 13", whatever the thread's culture.
                    string sRows = string.Format(System.Globalization.CultureInfo.InvariantCulture, "X >= {0} AND X <= {1} AND Y >= {2} AND Y <= {3}", st_x, end_x, st_y, end_y);
                    // DataTable.Select evaluates the filter over the in-memory rows only; no
                    // database call is made here.
                    DataRow[] rShpDtls = xLocationsStore.Select(sRows);
                    if (rShpDtls != null)
                    {
                        if (rShpDtls.Length > 0)
                        {
                            double x = 0;
                            double y = 0;
                            double tmDst = 0;
                            string sLoc = string.Empty;
                            string sRoad = string.Empty;
                            string sArea = string.Empty;
                            string sCity = string.Empty;
                            string sDistrict = string.Empty;
                            string sState = string.Empty;
                            string sCountry = string.Empty;
                            string sZipCode = string.Empty;
                            int index = 0;
                            // A linear scan keeps the row with the smallest great-circle distance.
                            // On a tie, the earlier row in the Select result wins, because only a
                            // strictly smaller distance replaces it.
                            foreach (DataRow row in rShpDtls)
                            {
                                double Dx = double.Parse(row["X"].ToString());
                                double Dy = double.Parse(row["Y"].ToString());
                                double tr = xFindDistanceInKilometersBetween(px, py, Dx, Dy);
                                // The first row always becomes the initial best, so tmDst starts
                                // from a real distance rather than 0.
                                if (index == 0)
                                {
                                    x = Dx;
                                    y = Dy;
                                    tmDst = tr;
                                    sLoc = row["Location"].ToString();
                                    sRoad = row["Road"].ToString();
                                    sArea = row["Area"].ToString();
                                    sCity = row["City"].ToString();
                                    sDistrict = row["District"].ToString();
                                    sState = row["State"].ToString();
                                    sCountry = row["Country"].ToString();
                                    sZipCode = row["ZipCode"].ToString();
                                }
                                else
                                {
                                    // A strict less-than, so an equal distance does not replace
                                    // the current best.
                                    if (tr < tmDst)
                                    {
                                        x = Dx;
                                        y = Dy;
                                        tmDst = tr;
                                        sLoc = row["Location"].ToString();
                                        sRoad = row["Road"].ToString();
                                        sArea = row["Area"].ToString();
                                        sCity = row["City"].ToString();
                                        sDistrict = row["District"].ToString();
                                        sState = row["State"].ToString();
                                        sCountry = row["Country"].ToString();
                                        sZipCode = row["ZipCode"].ToString();
                                    }
                                }
                                index += 1;
                            }
                            string sUnit = "km ";
                            // Distances under one kilometre are shown in metres. For example,
                            // 0.4567 km becomes 456.7 with unit "m ", and 12.34 km stays 12.3 with
                            // "km ". The unit strings end with a space because they are joined
                            // directly to the direction in element 5.
                            if (tmDst >= 0 && tmDst < 1)
                            {
                                tmDst *= 1000;
                                sUnit = "m ";
                            }
                            // Result layout, shared with the two SQL-based nearest methods: 0 x, 1
                            // y, 2 distance to one decimal, 3 unit, 4 location name, 5 a readable
                            // sentence such as "456.7m SW of <address>", 6 location road area,
                            // then 7 city, 8 district, 9 state, 10 country and 11 zip code. The x
                            // and y values are formatted with the current culture, unlike the
                            // filter above.
                            tmLctn = new string[12]{  x.ToString(),
                                                                y.ToString(),
                                                                tmDst.ToString("0.0"),
                                                                sUnit,
                                                                sLoc,
                                                                tmDst.ToString("0.0") + sUnit + xFindDirection(px, py, x, y) + " of " + string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", sLoc, sRoad, sArea, sCity, sDistrict, sState, sCountry, sZipCode).Trim(),
                                                                string.Format("{0} {1} {2}", sLoc, sRoad, sArea),
                                                                sCity,
                                                                sDistrict,
                                                                sState,
                                                                sCountry,
                                                                sZipCode
			                                                };

                            // Empty address fields leave double spaces in the sentence. Replace
                            // works in one pass, so "A  B" becomes "A B", but three spaces left by
                            // two empty fields become two.
                            tmLctn[5] = tmLctn[5].Replace("  ", " ");
                            return tmLctn;
                        }
                        // Reached when the table is set but no row falls inside the square.
                        return null;
                    }
                    return null;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region "FindNearestLocationInSpecifiedRange"
        /// <summary>
        /// Starts the database nearest-in-box search on a pool thread. The delegate is passed as
        /// async state for the matching End method.
        /// </summary>
        public IAsyncResult xBeginFindNearestLocationInSpecifiedRange(double Px, double Py, double PxMinLimit, double PxMaxLimit, double PyMinLimit, double PyMaxLimit, AsyncCallback cb)
        {
            try
            {
                dlg_FindNearestLocationInSpecifiedRange DAsync = new dlg_FindNearestLocationInSpecifiedRange(xFindNearestLocationInSpecifiedRange);
                return DAsync.BeginInvoke(Px, Py, PxMinLimit, PxMaxLimit, PyMinLimit, PyMaxLimit, cb, DAsync);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string[] xEndFindNearestLocationInSpecifiedRange(IAsyncResult iResult)
        {
            try
            {
                dlg_FindNearestLocationInSpecifiedRange DAsync = (dlg_FindNearestLocationInSpecifiedRange)iResult.AsyncState;
                return DAsync.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks the database for the single row inside the given X and Y limits with the smallest
        /// squared difference in degrees from (Px, Py). It then builds the 12-string result, with
        /// the great-circle distance in km or m, or returns null when no row is inside the limits.
        /// </summary>
        public string[] xFindNearestLocationInSpecifiedRange(double Px, double Py, double PxMinLimit, double PxMaxLimit, double PyMinLimit, double PyMaxLimit)
        {
            DbCommand dbCmd = null;
            try
            {
                string sQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The ranking uses (ΔX)²+(ΔY)² in degrees, not great-circle distance. For
                    // example, from (0,0), the point (0.3,0.1) scores 0.1 and (0.2,0.2) scores
                    // 0.08, so the second is chosen. TOP 1 keeps only that row, and the limits are
                    // inclusive.
                    sQRY = "SELECT TOP 1 X, Y, ((X-@Px)*(X-@Px) + (Y-@Py)*(Y-@Py)) AS Distance, ISNULL(Location,'') AS Location, ISNULL(Road,'') AS Road, ISNULL(Area,'') AS Area, ISNULL(City,'') AS City, ISNULL(District,'') AS District, ISNULL(State,'') AS State, ISNULL(Country,'') AS Country, ISNULL(ZipCode,'') AS ZipCode FROM [GeoLocations] WHERE X >= @PxMinLimit AND X <= @PxMaxLimit AND Y >= @PyMinLimit AND Y <= @PyMaxLimit ORDER BY Distance;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sQRY = "";
                }

                string[] tmLctn = null;
                DsGeoLocations locs = new DsGeoLocations();
                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(sQRY);
                // The coordinates are bound as doubles, not strings, so the arithmetic in the SQL
                // works on numbers.
                db.AddInParameter(dbCmd, "@Px", DbType.Double, Px);
                db.AddInParameter(dbCmd, "@Py", DbType.Double, Py);
                db.AddInParameter(dbCmd, "@PxMinLimit", DbType.Double, PxMinLimit);
                db.AddInParameter(dbCmd, "@PxMaxLimit", DbType.Double, PxMaxLimit);
                db.AddInParameter(dbCmd, "@PyMinLimit", DbType.Double, PyMinLimit);
                db.AddInParameter(dbCmd, "@PyMaxLimit", DbType.Double, PyMaxLimit);
                db.LoadDataSet(dbCmd, locs, locs.LocationStore.TableName);
                if (locs != null)
                {
                    if (locs.LocationStore.Rows.Count > 0)
                    {
                        // X and Y are parsed back from their string form. The ISNULL'd text
                        // columns can then be read with ToString without null checks.
                        double x = double.Parse(locs.LocationStore.Rows[0]["X"].ToString());
                        double y = double.Parse(locs.LocationStore.Rows[0]["Y"].ToString());
                        string sLoc = locs.LocationStore.Rows[0]["Location"].ToString();
                        string sRoad = locs.LocationStore.Rows[0]["Road"].ToString();
                        string sArea = locs.LocationStore.Rows[0]["Area"].ToString();
                        string sCity = locs.LocationStore.Rows[0]["City"].ToString();
                        string sDistrict = locs.LocationStore.Rows[0]["District"].ToString();
                        string sState = locs.LocationStore.Rows[0]["State"].ToString();
                        string sCountry = locs.LocationStore.Rows[0]["Country"].ToString();
                        string sZipCode = locs.LocationStore.Rows[0]["ZipCode"].ToString();
                        // The distance shown is recomputed as great-circle kilometres. The
                        // squared-degree value used to pick the row is not used here.
                        double tmDst = xFindDistanceInKilometersBetween(Px, Py, x, y);
                        string sUnit = "km ";
                        // Same metre conversion as the local-store search: 0.25 km becomes 250.0
                        // with unit "m ".
                        if (tmDst >= 0 && tmDst < 1)
                        {
                            tmDst *= 1000;
                            sUnit = "m ";
                        }
                        // Same 12-element layout as in xFindNearestLocationInLocalStore, so
                        // callers can treat both results alike.
                        tmLctn = new string[12]{  x.ToString(),
                                                        y.ToString(),
                                                        tmDst.ToString("0.0"),
                                                        sUnit,
                                                        sLoc,
                                                        tmDst.ToString("0.0") + sUnit + xFindDirection(Px, Py, x, y) + " of " + string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", sLoc, sRoad, sArea, sCity, sDistrict, sState, sCountry, sZipCode).Trim(),
                                                        string.Format("{0} {1} {2}", sLoc, sRoad, sArea),
                                                        sCity,
                                                        sDistrict,
                                                        sState,
                                                        sCountry,
                                                        sZipCode
                                                      };

                        // Collapses double spaces left by empty address fields, with the same
                        // single-pass limit as the local-store search.
                        tmLctn[5] = tmLctn[5].Replace("  ", " ");
                    }
                }
                // Still null when the box held no rows.
                return tmLctn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                    catch { }
                }
                dbCmd = null;
            }
        }
        /// <summary>
        /// Starts the unbounded nearest search on a pool thread, with the delegate passed as async
        /// state.
        /// </summary>
        public IAsyncResult xBeginFindNearestLocation(double Px, double Py, AsyncCallback cb)
        {
            try
            {
                dlg_FindNearestLocation DAsync = new dlg_FindNearestLocation(xFindNearestLocation);
                return DAsync.BeginInvoke(Px, Py, cb, DAsync);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Must receive the IAsyncResult from xBeginFindNearestLocation, because the AsyncState is
        /// cast to dlg_FindNearestLocation.
        /// </summary>
        public string[] xEndFindNearestLocation(IAsyncResult iResult)
        {
            try
            {
                dlg_FindNearestLocation DAsync = (dlg_FindNearestLocation)iResult.AsyncState;
                return DAsync.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as xFindNearestLocationInSpecifiedRange but without limits. The squared-degree
        /// ranking covers the whole table, and the method returns null only when the table is
        /// empty.
        /// </summary>
        public string[] xFindNearestLocation(double Px, double Py)
        {
            DbCommand dbCmd = null;
            try
            {
                string sQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // There is no WHERE clause, so the database computes a Distance for every row
                    // before TOP 1 keeps the smallest.
                    sQRY = "SELECT TOP 1 X, Y, ((X-@Px)*(X-@Px) + (Y-@Py)*(Y-@Py)) AS Distance, ISNULL(Location,'') AS Location, ISNULL(Road,'') AS Road, ISNULL(Area,'') AS Area, ISNULL(City,'') AS City, ISNULL(District,'') AS District, ISNULL(State,'') AS State, ISNULL(Country,'') AS Country, ISNULL(ZipCode,'') AS ZipCode  FROM [GeoLocations] ORDER BY Distance;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sQRY = "";
                }

                string[] tmLctn = null;
                DsGeoLocations locs = new DsGeoLocations();
                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(sQRY);
                db.AddInParameter(dbCmd, "@Px", DbType.Double, Px);
                db.AddInParameter(dbCmd, "@Py", DbType.Double, Py);
                db.LoadDataSet(dbCmd, locs, locs.LocationStore.TableName);
                if (locs != null)
                {
                    if (locs.LocationStore.Rows.Count > 0)
                    {
                        double x = double.Parse(locs.LocationStore.Rows[0]["X"].ToString());
                        double y = double.Parse(locs.LocationStore.Rows[0]["Y"].ToString());
                        string sLoc = locs.LocationStore.Rows[0]["Location"].ToString();
                        string sRoad = locs.LocationStore.Rows[0]["Road"].ToString();
                        string sArea = locs.LocationStore.Rows[0]["Area"].ToString();
                        string sCity = locs.LocationStore.Rows[0]["City"].ToString();
                        string sDistrict = locs.LocationStore.Rows[0]["District"].ToString();
                        string sState = locs.LocationStore.Rows[0]["State"].ToString();
                        string sCountry = locs.LocationStore.Rows[0]["Country"].ToString();
                        string sZipCode = locs.LocationStore.Rows[0]["ZipCode"].ToString();
                        // Great-circle kilometres from the query point to the chosen row,
                        // converted to metres below 1 km as in the other searches.
                        double tmDst =  xFindDistanceInKilometersBetween(Px, Py, x, y);
                        string sUnit = "km ";
                        if (tmDst >= 0 && tmDst < 1)
                        {
                            tmDst *= 1000;
                            sUnit = "m ";
                        }
                        tmLctn = new string[12] { x.ToString(),
                                                        y.ToString(),
                                                        tmDst.ToString("0.0"),
                                                        sUnit,
                                                        sLoc, 
                                                        tmDst.ToString("0.0") + sUnit + xFindDirection(Px, Py, x, y) + " of " + string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", sLoc, sRoad, sArea, sCity, sDistrict, sState, sCountry, sZipCode).Trim(),
                                                        string.Format("{0} {1} {2}", sLoc, sRoad, sArea),
                                                        sCity,
                                                        sDistrict,
                                                        sState,
                                                        sCountry,
                                                        sZipCode
                                                      };

                        tmLctn[5] = tmLctn[5].Replace("  ", " ");
                    }
                }
                // Either the 12-string result or null when GeoLocations has no rows.
                return tmLctn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                    catch { }
                }
                dbCmd = null;
            }
        }
        #endregion
        #region "FindNearestLocations"
        /// <summary>
        /// Starts xFindNearestLocations on a pool thread, with the delegate passed as async state.
        /// FindNearestLocations uses this pair instead of building its own delegate.
        /// </summary>
        public IAsyncResult xBeginFindNearestLocations(long vehicleID, int locations, AsyncCallback cb)
        {
            try
            {
                dlg_FindNearestLocations DAsync = new dlg_FindNearestLocations(xFindNearestLocations);
                // vehicleID and the row count are passed to the worker in that order.
                return DAsync.BeginInvoke(vehicleID, locations, cb, DAsync);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Must receive the IAsyncResult from xBeginFindNearestLocations, because the AsyncState is
        /// cast to dlg_FindNearestLocations.
        /// </summary>
        public GeoLocation[] xEndFindNearestLocations(IAsyncResult iResult)
        {
            try
            {
                dlg_FindNearestLocations DAsync = (dlg_FindNearestLocations)iResult.AsyncState;
                return DAsync.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Public entry point that returns up to 'locations' stored points nearest to a vehicle's
        /// recent position. Its role check differs from the others in this class.
        /// </summary>
        public GeoLocation[] FindNearestLocations(long vehicleID, int locations)
        {
            try
            {
                bool operationAllowed = false;
                // With security on, either the "track-vehicles" or the "nr-vehicles" role is
                // enough. The "geo-locations" role used by the other methods is not checked here.
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                    {
                        operationAllowed = true;
                    }
                    else if (Thread.CurrentPrincipal.IsInRole("nr-vehicles"))
                    {
                        operationAllowed = true;
                    }
                }
                else
                {
                    operationAllowed = true;
                }

                if (operationAllowed)
                {
                    // Reuses the Begin/End pair with no callback, and polls in 5 ms steps like the
                    // other public methods.
                    IAsyncResult iResult = xBeginFindNearestLocations(vehicleID, locations, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }
                    return xEndFindNearestLocations(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Pairs every GeoLocations row with the vehicle's row in RecentValidLocation and keeps the
        /// closest by squared degree difference. Each result then carries the great-circle distance
        /// in km. It returns null when nothing matches, for example for an unknown vehicle or
        /// locations=0.
        /// </summary>
        public GeoLocation[] xFindNearestLocations(long vehicleID, int locations)
        {
            DbCommand dbCmd = null;
            try
            {
                string sQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The row count is placed into the SQL text, since TOP takes it as written;
                    // with locations=5 the statement begins "SELECT TOP 5". The comma join is a
                    // cross join narrowed by VehicleID, so if a vehicle had several
                    // RecentValidLocation rows, each location would appear once per row.
                    sQRY = "SELECT TOP " + locations.ToString() + " GeoLocations.X, GeoLocations.Y, RecentValidLocation.X AS Rx,RecentValidLocation.Y AS Ry,((GeoLocations.X-RecentValidLocation.X)*(GeoLocations.X-RecentValidLocation.X) + (GeoLocations.Y-RecentValidLocation.Y)*(GeoLocations.Y-RecentValidLocation.Y)) AS Distance,  GeoLocations.Location, Road, Area, City, District, State, Country, ZipCode, GeoLocations.UID, CAST(CAST(GeoLocations.[TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM GeoLocations, RecentValidLocation WHERE  RecentValidLocation.VehicleID = @VehicleID ORDER BY Distance;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sQRY = "";
                }

                DsGeoLocations locs = new DsGeoLocations();
                Database db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(sQRY);
                // Bound as Int64 to match the long vehicleID.
                db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                db.LoadDataSet(dbCmd, locs, locs.GeoLocations.TableName);
                if (locs != null)
                {
                    if (locs.GeoLocations.Rows.Count > 0)
                    {
                        List<GeoLocation> geoLocations = new List<GeoLocation>();
                        foreach (DataRow row in locs.GeoLocations.Rows)
                        {
                            double x = Convert.ToDouble(row["X"]);
                            double y = Convert.ToDouble(row["Y"]);
                            double px = Convert.ToDouble(row["Rx"]);
                            double py = Convert.ToDouble(row["Ry"]);
                            // Distance from the stored point to the vehicle position, in
                            // kilometres with no metre conversion. The law-of-cosines formula is
                            // symmetric, so the argument order does not change the value.
                            double dst = xFindDistanceInKilometersBetween(x, y, px, py);

                            // Uses the GeoLocation overload that also carries the reference point
                            // (Rx, Ry) and the computed distance. Text columns map DBNull to "",
                            // while UID is cast directly to Guid.
                            GeoLocation geoLocation = new GeoLocation(Convert.ToString(row["X"]),
                                                                Convert.ToString(row["Y"]),
                                                                Convert.ToString(row["Rx"]),
                                                                Convert.ToString(row["Ry"]),
                                                                dst,
                                                                Convert.ToString(row["Location"]),
                                                                Convert.ToString(row["Road"]),
                                                                Convert.ToString(row["Area"]),
                                                                Convert.ToString(row["City"]),
                                                                Convert.ToString(row["District"]),
                                                                Convert.ToString(row["State"]),
                                                                Convert.ToString(row["Country"]),
                                                                Convert.ToString(row["ZipCode"]),
                                                                (Guid)row["UID"],
                                                                Convert.ToString(row["TStamp"]));
                            geoLocations.Add(geoLocation);
                        }
                        return geoLocations.ToArray();
                    }
                }
                // Reached when the vehicle has no RecentValidLocation row, GeoLocations is empty,
                // or the TOP count is 0.
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try { dbCmd.Connection.Close(); dbCmd.Connection.Dispose(); }
                    catch { }
                }
                dbCmd = null;
            }
        }
        #endregion
        #endregion



        #endregion
    }
}
