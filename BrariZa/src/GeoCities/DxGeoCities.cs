/*
 * Stores, edits and queries named places with X and Y coordinates in a GeoCities database table,
 * and finds the stored place nearest a given point using a table held in memory. Each public
 * operation first checks the geo-cities role when DxUtil.EnableSecurity is on. It then starts its
 * x-prefixed worker through a delegate's BeginInvoke and polls every 5 ms until the worker
 * completes before calling EndInvoke, so the caller stays blocked for the whole call. Each worker
 * picks its SQL text by DxUtil.CoreDBServerType, binds string parameters, runs them on the
 * database from DxUtil.GetCoreDatabase and closes the command's connection in finally. Inserts,
 * updates and deletes report success only when exactly one row changed, and only then write an
 * action history entry. The nearest-place search reads the static table set through
 * xGeoCitiesLocalStore and returns null until that table holds rows.
 */
#region System Namespaces
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Threading;
#endregion
#region Library Namepspace
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra.GeoCities;
using DaldaTra;
#endregion

namespace BrariZa.GeoCities {

    /// <summary>
    /// Instances keep no fields of their own. The only shared state is the static local store and
    /// the three static constants. The constants are public and writable, so changing one alters
    /// every later distance computation in the process.
    /// </summary>
    public class DxGeoCities : IGeoCities {
        /// <summary>
        /// These radii scale the central angle, in radians, that the two distance methods compute.
        /// The kilometre method uses this value and the mile method uses the next one.
        /// </summary>
        public static double xRadiusOfEarthInKm = 6378.8;
        public static double xRadiusOfEarthInMiles = 3963.0;
        /// <summary>
        /// This value equals 180 divided by π. Dividing a degree value by it gives radians, so 90 /
        /// 57.2958 ≈ 1.5708.
        /// </summary>
        public static double xDegreesInOneRadian = 57.29577951308232;

        #region Local Store
        /// <summary>
        /// This field stays null until something assigns the property below. While it is null or
        /// has no rows, xFindNearestGeoCity returns null.
        /// </summary>
        private static DsGeoCities.GeoCitiesDataTable m_GeoCitiesLocalStore = null;
        /// <summary>
        /// The getter hands out the static table itself, not a copy. Rows added or removed through
        /// it change what every later nearest search sees, whichever instance runs the search.
        /// </summary>
        public static DsGeoCities.GeoCitiesDataTable xGeoCitiesLocalStore {
            get { return DxGeoCities.m_GeoCitiesLocalStore; }
            set { DxGeoCities.m_GeoCitiesLocalStore = value; }
        }
        #endregion

        #region AddGeoCity
        public IAsyncResult xBeginAddGeoCity(string X,string Y,string CityName, string State, string Country,string RegisteredBy, AsyncCallback cb) {
            try {
                // The delegate wraps xAddGeoCity and is also passed as the async state. That lets
                // xEndAddGeoCity recover it from the IAsyncResult. The cb callback, if given, runs
                // once the worker finishes.
                dlg_AddGeoCity dlg = new dlg_AddGeoCity(this.xAddGeoCity);
                return dlg.BeginInvoke(X,Y,CityName, State, Country,RegisteredBy, cb, dlg);
            } catch (Exception ex) {
                throw ex;
            }
        }

        public bool xEndAddGeoCity(IAsyncResult iResult) {
            try {
                // The cast only succeeds for an IAsyncResult that came from xBeginAddGeoCity.
                // EndInvoke waits for completion and returns the worker's bool, or rethrows
                // whatever xAddGeoCity threw.
                dlg_AddGeoCity dlg = (dlg_AddGeoCity)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        public bool AddGeoCity(string X,string Y,string CityName, string State, string Country,string RegisteredBy) {
            try {
                bool blnAccess = false;
                // With security on, the current thread's principal must be in the geo-cities role.
                // With security off, every caller gets access.
                if(DxUtil.EnableSecurity==true){
                    if(Thread.CurrentPrincipal.IsInRole("geo-cities")){
                        blnAccess = true;
                    }
                }else{
                    blnAccess = true;
                }
                if(blnAccess)
                {
                    // No callback is passed. Completion is detected by polling IsCompleted, which
                    // ties up this thread in 5 ms sleeps until the insert ends.
                    IAsyncResult iRes = this.xBeginAddGeoCity(X,Y,CityName,State,Country,RegisteredBy,null);
                    while (iRes.IsCompleted == false) { Thread.Sleep(5); }
                    return this.xEndAddGeoCity(iRes);
                }else{
                    // Denial throws instead of returning false. So a false result means only that
                    // the insert did not change exactly one row.
                    throw new Exception("Access is denied.");
                }
            } catch (Exception ex) {
                throw ex;
            }
        }

        public bool xAddGeoCity(string X,string Y,string CityName, string State, string Country, string RegisteredBy) {
            DbCommand dCmd = null;
            try {
                string strSQL = string.Empty;
                // The INSERT writes X, Y, CityName, State and Country. RegisteredBy is not stored
                // in GeoCities and is only passed on to the action history.
                if(DxUtil.CoreDBServerType.Equals("mssql",StringComparison.OrdinalIgnoreCase)==true){
                    strSQL = "INSERT INTO [GeoCities] ([X], [Y], [CityName], [State], [Country]) VALUES (@X, @Y, @CityName, @State, @Country);";
                }else if(DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)==true){
                    strSQL = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                dCmd = db.GetSqlStringCommand(strSQL);
                // Every value, the coordinates included, is bound as DbType.String. Coordinates
                // are stored as given and are parsed to double only when rows are read back.
                db.AddInParameter(dCmd, "@X", DbType.String, X);
                db.AddInParameter(dCmd, "@Y", DbType.String, Y);
                db.AddInParameter(dCmd, "@CityName", DbType.String, CityName);
                db.AddInParameter(dCmd, "@State", DbType.String, State);
                db.AddInParameter(dCmd, "@Country", DbType.String, Country);
                int iAffected = db.ExecuteNonQuery(dCmd);
                // History is recorded only when exactly one row was inserted. Any other count
                // skips the log and makes the method return false.
                if(iAffected==1){
                    string log = string.Format("X={0}, Y={1}, CityName={2}, Country={3}, State={4}",X,Y,CityName,Country,State);
                    try{
                        // The history key joins X and Y with a comma, so X "12.5" and Y "41.9"
                        // give "12.5,41.9". The "i" argument marks an insert.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("GeoCities", null, X + "," + Y, log, "i", RegisteredBy, null, null);
                    }catch(Exception exc){
                        // If the history call throws, the error is written through Logger with the
                        // local time and the log text. The insert's result is unaffected.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), log,exc.Message));
                    }
                }
                return (iAffected == 1);
            } catch (Exception ex) {
                throw ex;
            } finally {
                // The connection is closed and disposed here. Any exception from doing so is
                // swallowed so that cleanup cannot replace the method's result or its original
                // exception.
                if (dCmd != null) {
                    try {
                        dCmd.Connection.Close();
                        dCmd.Connection.Dispose();
                    } catch { }
                }
                dCmd = null;
            }
        }
        #endregion

        #region DeleteGeoCity
        public IAsyncResult xBeginDeleteGeoCity(string country,string state, string city,string DeletedBy, AsyncCallback cb) {
            try {
                dlg_DeleteGeoCity dlg = new dlg_DeleteGeoCity(this.xDeleteGeoCity);
                // This follows the same begin pattern as the insert. The delegate travels as the
                // async state for xEndDeleteGeoCity to cast back.
                return dlg.BeginInvoke(country, state, city,DeletedBy, cb, dlg);
            } catch (Exception ex) {
                throw ex;
            }
        }

        public bool xEndDeleteGeoCity(IAsyncResult iRes) {
            try {
                dlg_DeleteGeoCity dlg = (dlg_DeleteGeoCity)iRes.AsyncState;
                return dlg.EndInvoke(iRes);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// This uses the same role gate and polling as AddGeoCity. Denial throws rather than
        /// returning false.
        /// </summary>
        public bool DeleteGeoCity(string country,string state, string city, string DeletedBy) {
            try {
                bool blnAccess = false;
                if(DxUtil.EnableSecurity==true){
                    if(Thread.CurrentPrincipal.IsInRole("geo-cities")){
                        blnAccess = true;
                    }
                }else{
                    blnAccess = true;
                }
                if(blnAccess)
                {
                    IAsyncResult iRes = this.xBeginDeleteGeoCity(country,state, city,DeletedBy,null);
                    while (iRes.IsCompleted == false) { Thread.Sleep(5); }
                    return this.xEndDeleteGeoCity(iRes);
                }else{
                    throw new Exception("Access is denied.");
                }
            } catch (Exception ex) {
                throw ex;
            }
        }

        public bool xDeleteGeoCity(string country,string state, string city, string DeletedBy) {
            DbCommand dCmd = null;
            try {

                string strSQL = string.Empty;
                if(DxUtil.CoreDBServerType.Equals("mssql",StringComparison.OrdinalIgnoreCase)==true){
                    // A row is deleted only when country, state and city name all match exactly.
                    strSQL = "DELETE FROM [GeoCities] WHERE [Country] = @Country AND [State]=@State AND [CityName] = @CityName;";
                }else if(DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)==true){
                    strSQL = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                dCmd = db.GetSqlStringCommand(strSQL);
                db.AddInParameter(dCmd, "@Country", DbType.String, country);
                db.AddInParameter(dCmd, "@State", DbType.String, state);
                db.AddInParameter(dCmd, "@CityName", DbType.String, city);
                // If several rows share the same country, state and name, all of them are deleted.
                // Because the count is then above one, no history is written and the method
                // returns false.
                int iAffected = db.ExecuteNonQuery(dCmd);
                if(iAffected==1){
                    string log = string.Format("Country={0}, City={1}, State={2}", country, city, state);
                    try{
                        // The history key is "country,state,city" and "d" marks a delete.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("GeoCities", null, country + "," + state + "," + city, log, "d", DeletedBy, null, null);
                    }catch(Exception exc){
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), log,exc.Message));
                    }
                }
                return (iAffected == 1);
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (dCmd != null) {
                    try {
                        dCmd.Connection.Close();
                        dCmd.Connection.Dispose();
                    } catch { }
                }
                dCmd = null;
            }
        }

        #endregion

        #region UpdateGeoCity
        public IAsyncResult xBeginUpdateGeoCity(string X,string Y, string CityName, string State, string Country,string OCountry, string OState, string OCity, string ModifiedBy, AsyncCallback cb) {
            try {
                // This follows the same begin pattern. The nine arguments pass straight through to
                // xUpdateGeoCity in the same order.
                dlg_UpdateGeoCity dlg = new dlg_UpdateGeoCity(this.xUpdateGeoCity);
                return dlg.BeginInvoke(X,Y,CityName, State, Country,OCountry, OState, OCity, ModifiedBy, cb, dlg);
            } catch (Exception ex) {
                throw ex;
            }
        }

        public bool xEndUpdateGeoCity(IAsyncResult iResult) {
            try {
                dlg_UpdateGeoCity dlg = (dlg_UpdateGeoCity)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// The last four parameters identify the row as it is now (OCountry, OState, OCity) and who
        /// changed it. The first five are the new values.
        /// </summary>
        public bool UpdateGeoCity(string X,string Y,string CityName, string State,  string Country,string OCountry,string OState, string OCity, string ModifiedBy) {
            try {
                bool blnAccess = false;
                if(DxUtil.EnableSecurity==true){
                    if(Thread.CurrentPrincipal.IsInRole("geo-cities")){
                        blnAccess = true;
                    }
                }else{
                    blnAccess = true;
                }
                if(blnAccess)
                {
                    IAsyncResult iRes = this.xBeginUpdateGeoCity(X,Y,CityName, State, Country,OCountry,OState, OCity, ModifiedBy,null);
                    while (iRes.IsCompleted == false) { Thread.Sleep(5); }
                    return this.xEndUpdateGeoCity(iRes);
                }else{
                    throw new Exception("Access is denied.");
                }

            } catch (Exception ex) {
                throw ex;
            }
        }

        public bool xUpdateGeoCity(string X,string Y,string CityName, string State, string Country,string OCountry, string OState, string OCity, string ModifiedBy) {
            DbCommand dCmd = null;
            try {
                string strSQL = string.Empty;
                if(DxUtil.CoreDBServerType.Equals("mssql",StringComparison.OrdinalIgnoreCase)==true){
                    // The WHERE clause matches the old country, state and name, and SET writes all
                    // five new columns. When nothing matches, zero rows change and the result is
                    // false.
                    strSQL = "UPDATE [GeoCities] SET [X] = @X, [Y] = @Y, [CityName] = @CityName, [State]=@State, [Country] = @Country WHERE [Country] = @OCountry AND [State]=@OState AND [CityName] = @OCityName;";
                }else if(DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)==true){
                    strSQL = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                dCmd = db.GetSqlStringCommand(strSQL);
                db.AddInParameter(dCmd, "@X", DbType.String, X);
                db.AddInParameter(dCmd, "@Y", DbType.String, Y);
                db.AddInParameter(dCmd, "@CityName", DbType.String, CityName);
                db.AddInParameter(dCmd, "@State", DbType.String, State);
                db.AddInParameter(dCmd, "@Country", DbType.String, Country);
                db.AddInParameter(dCmd, "@OCountry", DbType.String, OCountry);
                db.AddInParameter(dCmd, "@OState", DbType.String, OState);
                // The OCity argument binds to the @OCityName placeholder used in the WHERE clause.
                db.AddInParameter(dCmd, "@OCityName", DbType.String, OCity);
                int iAffected = db.ExecuteNonQuery(dCmd);
                if(iAffected==1){
                    // The log text records both the new and the old values, plus ModifiedBy, in
                    // one line.
                    string log = string.Format("X={0}, Y={1}, CityName={2}, Country={3}, ModifiedBy={4}, OCountry={5}, OCity={6}, State={7}, OState={8}"
                    ,X,Y,CityName,Country,ModifiedBy,OCountry,OCity,State,OState);
                    try{
                        // The history key joins only OCountry and OCity, without the state, and
                        // "u" marks an update.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("GeoCities", null, OCountry + "," + OCity, log, "u", ModifiedBy, null, null);
                    }catch(Exception exc){
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), log,exc.Message));
                    }
               }
               return (iAffected == 1);
            } catch (Exception ex) {
               throw ex;
            } finally {
                if (dCmd != null) {
                    try {
                        dCmd.Connection.Close();
                        dCmd.Connection.Dispose();
                    } catch { }
                }
                dCmd = null;
            }
        }
        #endregion

        #region GetGeoCities
        /// <summary>
        /// This returns an empty array, without querying, when either db or cmd is null. Otherwise
        /// it returns one GeoCity per row in the order the query produced.
        /// </summary>
        private GeoCity[] FetchFromReader(Database db, DbCommand cmd) {
            List<GeoCity> list = new List<GeoCity>();
            IDataReader objReader = null;
            try {
                if (db != null) {
                    if (cmd != null) {
                        objReader = db.ExecuteReader(cmd);
                        if (objReader != null) {
                            while (objReader.Read()) {
                                // X and Y are turned into text and then parsed with double.Parse
                                // under the current culture. A NULL column becomes an empty
                                // string, and parsing it throws, which aborts the whole read.
                                GeoCity city = new GeoCity(double.Parse(Convert.ToString(objReader["X"])),
                                           double.Parse(Convert.ToString(objReader["Y"])),
                                           Convert.ToString(objReader["CityName"]),
                                           Convert.ToString(objReader["State"]),
                                           Convert.ToString(objReader["Country"])); 
                                list.Add(city);
                            }
                        }
                    }
                }
                return list.ToArray();
            } catch (Exception ex) {

                throw ex;
            } finally {
                if (objReader != null) {
                    if (!objReader.IsClosed) {
                        try {
                            objReader.Close();
                        } catch { }
                    }
                }
            }
        }

        /// <summary>
        /// This reads at most the first row. It returns null when db or cmd is null or the query
        /// yields no rows.
        /// </summary>
        private GeoCity FetchSingleFromReader(Database db, DbCommand cmd) {
            GeoCity city = null;
            IDataReader objReader = null;
            try {
                if (db != null) {
                    if (cmd != null) {
                        objReader = db.ExecuteReader(cmd);
                        if (objReader != null) {
                            if (objReader.Read()) {
                               city = new GeoCity(double.Parse(Convert.ToString(objReader["X"])),
                                    double.Parse(Convert.ToString(objReader["Y"])),
                                    Convert.ToString(objReader["CityName"]),
                                    Convert.ToString(objReader["State"]),
                                    Convert.ToString(objReader["Country"])); 
                            }
                        }
                    }
                }
                return city;
            } catch (Exception ex) {

                throw ex;
            } finally {
                if (objReader != null) {
                    if (!objReader.IsClosed) {
                        try {
                            objReader.Close();
                        } catch { }
                    }
                }
            }
        }

        /// <summary>
        /// The delegate is passed as the async state. xEndGetGeoCities casts it back, so the two
        /// calls must be paired.
        /// </summary>
        public IAsyncResult xBeginGetGeoCities(string countryname, string state, string cityname, AsyncCallback cb) {
            try {
                dlg_GetGeoCities dlg = new dlg_GetGeoCities(this.xGetGeoCities);
                return dlg.BeginInvoke(countryname,state, cityname, cb, dlg);
            } catch (Exception ex) {
                throw ex;
            }
        }

        public GeoCity[] xEndGetGeoCities(IAsyncResult iRes) {
            try {
                dlg_GetGeoCities dlg = (dlg_GetGeoCities)iRes.AsyncState;
                return dlg.EndInvoke(iRes);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// This runs the same role gate as the write methods. A denied caller gets an exception,
        /// not an empty array.
        /// </summary>
        public GeoCity[] GetGeoCities(string country,string state, string cityName) {
            List<GeoCity> list = new List<GeoCity>();
            try {
                bool blnAccess = false;
                if(DxUtil.EnableSecurity==true){
                    if(Thread.CurrentPrincipal.IsInRole("geo-cities")){
                        blnAccess = true;
                    }
                }else{
                    blnAccess = true;
                }
                if(blnAccess)
                {
                    IAsyncResult iRes = this.xBeginGetGeoCities(country, state, cityName, null);
                    while (iRes.IsCompleted == false) { Thread.Sleep(5); }
                    return this.xEndGetGeoCities(iRes);
                }else{
                    throw new Exception("Access is denied.");
                }
            } catch (Exception ex) {
                throw ex;
            }
        }

        public GeoCity[] xGetGeoCities(string country, string state, string cityname) {
            DbCommand dCmd = null;
            try {
                string strSQL = string.Empty;
                if(DxUtil.CoreDBServerType.Equals("mssql",StringComparison.OrdinalIgnoreCase)==true){
                    // LIKE lets callers pass SQL wildcards, so "%" for all three arguments returns
                    // every row. A value without wildcards only matches equal text. Results come
                    // back ordered by X, then Y.
                    strSQL = "SELECT X, Y, CityName, State, Country FROM GeoCities WHERE Country LIKE @Country AND State LIKE @State AND CityName LIKE @CityName ORDER BY X,Y;";
                }else if(DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)==true){
                    strSQL = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                dCmd = db.GetSqlStringCommand(strSQL);
                db.AddInParameter(dCmd, "@Country", DbType.String, country);
                db.AddInParameter(dCmd, "@State", DbType.String, state);
                db.AddInParameter(dCmd, "@CityName", DbType.String, cityname);
                return this.FetchFromReader(db, dCmd);
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (dCmd != null) {
                    try {
                        dCmd.Connection.Close();
                        dCmd.Connection.Dispose();
                    } catch {}
                }
                dCmd = null;
            }
        }

        /// <summary>
        /// Unlike GetGeoCities, denial here returns null. A caller cannot tell that apart from "no
        /// such place".
        /// </summary>
        public GeoCity GetGeoCity(string country, string state, string cityname){
            try {
                bool blnAccess = false;
                if(DxUtil.EnableSecurity==true){
                    if(Thread.CurrentPrincipal.IsInRole("geo-cities")){
                        blnAccess = true;
                    }
                }else{
                    blnAccess = true;
                }
                if(blnAccess){
                    // The delegate is created and ended inline rather than through a begin/end
                    // pair. No callback or state is needed because the same method calls
                    // EndInvoke.
                    dlg_GetGeoCity dlg = new dlg_GetGeoCity(this.xGetGeoCity);
                    IAsyncResult iRes = dlg.BeginInvoke(country, state, cityname, null, null);
                    while (iRes.IsCompleted == false) { Thread.Sleep(5); }
                    return dlg.EndInvoke(iRes);
                }else{
                    return null;
                }
            } catch (Exception ex) {
                throw ex;
            }
        }

        public GeoCity xGetGeoCity(string country, string state, string cityname) {
            DbCommand dCmd = null;
            try {
                string strSQL = string.Empty;
                if(DxUtil.CoreDBServerType.Equals("mssql",StringComparison.OrdinalIgnoreCase)==true){
                    // Matching is exact on all three columns, and there is no ORDER BY. With
                    // duplicate rows, which one FetchSingleFromReader sees first is up to the
                    // database.
                    strSQL = "SELECT X, Y, CityName, State, Country FROM GeoCities WHERE Country=@Country AND State=@State AND CityName = @CityName;";
                }else if(DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)==true){
                    strSQL = "";
                }
                DsGeoCities ds = new DsGeoCities();
                Database db = DxUtil.GetCoreDatabase();
                dCmd = db.GetSqlStringCommand(strSQL);
                db.AddInParameter(dCmd, "@Country", DbType.String, country);
                db.AddInParameter(dCmd, "@State", DbType.String, state);
                db.AddInParameter(dCmd, "@CityName", DbType.String, cityname);
                return this.FetchSingleFromReader(db, dCmd);
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (dCmd != null) {
                    try {
                        dCmd.Connection.Close();
                        dCmd.Connection.Dispose();
                    } catch {
                    }
                }
                dCmd = null;
            }
        }

        public IAsyncResult xBeginGetCities(AsyncCallback cb) {
            try {
                dlg_GetCitiesAsDS dlg = new dlg_GetCitiesAsDS(this.xGetCities);
                // The delegate is passed as the state so that xEndGetCities can cast it back and
                // collect the table.
                return dlg.BeginInvoke(cb, dlg);
            } catch (Exception ex) {
                throw ex;
            }
        }

        public DsGeoCities.GeoCitiesDataTable xEndGetCities(IAsyncResult iRes) {
            try {
                dlg_GetCitiesAsDS dlg = (dlg_GetCitiesAsDS)iRes.AsyncState;
                return dlg.EndInvoke(iRes);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// This loads every GeoCities row, with no filter, into a new typed DataSet. It returns
        /// that set's GeoCities table, which has the same type as the local store.
        /// </summary>
        public DsGeoCities.GeoCitiesDataTable xGetCities() {
            DbCommand dCmd = null;
            try {
                string strSQL = string.Empty;
                if(DxUtil.CoreDBServerType.Equals("mssql",StringComparison.OrdinalIgnoreCase)==true){
                    strSQL = "SELECT X, Y, CityName, State, Country FROM GeoCities ORDER BY X,Y;";
                }else if(DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)==true){
                    strSQL = "";
                }
                DsGeoCities ds = new DsGeoCities();
                Database db = DxUtil.GetCoreDatabase();
                dCmd = db.GetSqlStringCommand(strSQL);
                // LoadDataSet fills the typed table named "GeoCities" from the query result,
                // ordered by X then Y.
                db.LoadDataSet(dCmd, ds, "GeoCities");
                return ds.GeoCities;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (dCmd != null) {
                    try {
                        dCmd.Connection.Close();
                        dCmd.Connection.Dispose();
                    } catch {}
                }
                dCmd = null;
            }
        }

        /// <summary>
        /// Unlike the other public getters, this performs no role check. Any caller gets the
        /// country list.
        /// </summary>
        public ClsListObject[] GetCountries(bool includeSelectItem) {
            try {
                dlg_GetCountriesList dlg = new dlg_GetCountriesList(this.xGetCountries);
                IAsyncResult iRes = dlg.BeginInvoke(includeSelectItem,null, null);
                while (iRes.IsCompleted == false) { Thread.Sleep(5); }
                return dlg.EndInvoke(iRes);
            } catch (Exception ex) {
                throw ex;
            }
        }

        public ClsListObject[] xGetCountries(bool includeSelectItem) {
            DbCommand dCmd = null;
            IDataReader objReader = null;
            try {
                string strSQL = string.Empty;
                if(DxUtil.CoreDBServerType.Equals("mssql",StringComparison.OrdinalIgnoreCase)==true){
                    // DISTINCT with ORDER BY gives each country once, in sorted order.
                    strSQL = "SELECT DISTINCT Country FROM GeoCities ORDER BY Country;";
                }else if(DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)==true){
                    strSQL = "";
                }
                List<ClsListObject> list = new List<ClsListObject>();
                if(includeSelectItem){
                    // The optional placeholder always comes first, ahead of the sorted countries.
                    // Its first argument is "NA".
                    list.Add(new ClsListObject("NA","Select Country"));
                }
                Database db = DxUtil.GetCoreDatabase();
                dCmd = db.GetSqlStringCommand(strSQL);
                objReader = db.ExecuteReader(dCmd);
                while(objReader.Read()){
                  // The country text is passed as both constructor arguments, so both fields of
                  // each list item hold the same value.
                  list.Add(new ClsListObject(Convert.ToString(objReader["Country"]),Convert.ToString(objReader["Country"])));
                }
                return list.ToArray();
            } catch (Exception ex) {
                throw ex;
            } finally {
                // The reader is closed before the connection below. Errors from either close are
                // swallowed.
                if (objReader != null) {
                    if (!objReader.IsClosed) {
                        try {
                            objReader.Close();
                        } catch { }
                        objReader = null;
                    }
                }
                try {
                    if (dCmd != null) {
                        dCmd.Connection.Close();
                        dCmd.Connection.Dispose();
                    }
                } catch { }
            }
        }
        #endregion

        #region FindNearestGeoCity

        public double xFindDistanceInKilometersBetween(double P1x, double P1y, double P2x, double P2y) {
            // Spherical law of cosines, with X taken as longitude and Y as latitude in degrees,
            // each divided by the degrees-per-radian constant to get radians. Two identical points
            // give an Acos argument of 1 and a distance of 0. Floating rounding can push the
            // argument just past 1 for very close points, so it is clamped to 1 first.
            P1x = P1x / DxGeoCities.xDegreesInOneRadian;
            P1y = P1y / DxGeoCities.xDegreesInOneRadian;
            P2y = P2y / DxGeoCities.xDegreesInOneRadian;
            P2x = P2x / DxGeoCities.xDegreesInOneRadian;
            // Worked example for points (0,0) and (90,0). The sine product is 0 and cos(π/2) is 0,
            // so Acos(0) = π/2 and the result is 6378.8 × 1.5708 ≈ 10019.8 km.
            return DxGeoCities.xRadiusOfEarthInKm * Math.Acos(Math.Min(1.0,
            Math.Sin(P1y) * Math.Sin(P2y) +
            Math.Cos(P1y) * Math.Cos(P2y) * Math.Cos(P2x - P1x)));
        }

        /// <summary>
        /// Same formula as the kilometre version scaled by the mile radius, with the same clamp.
        /// </summary>
        public double xFindDistanceInMilesBetween(double P1x, double P1y, double P2x, double P2y){
            // With the same points, (0,0) and (90,0), this gives 3963.0 × 1.5708 ≈ 6225.1 miles.
            P1x = P1x / DxGeoCities.xDegreesInOneRadian;
            P1y = P1y / DxGeoCities.xDegreesInOneRadian;
            P2y = P2y / DxGeoCities.xDegreesInOneRadian;
            P2x = P2x / DxGeoCities.xDegreesInOneRadian;
            return DxGeoCities.xRadiusOfEarthInMiles * Math.Acos(Math.Min(1.0,
            Math.Sin(P1y) * Math.Sin(P2y) +
            Math.Cos(P1y) * Math.Cos(P2y) * Math.Cos(P2x - P1x)));

         }

        /// <summary>
        /// This compares the raw coordinates only, Y for the north/south letter and X for the
        /// east/west letter. For point (10,20) against reference (5,25), Y is lower and X is
        /// higher, so the result is "SE".
        /// </summary>
        public string xFindDirection(double Px, double Py, double RefPx, double RefPy) {
            string shortdirection = string.Empty;
            // N/S
            if(Py>RefPy){
                // Strict greater-than means an equal Y gives "S" and an equal X gives "W".
                // Identical points therefore yield "SW".
                shortdirection = "N";
            }else{
                shortdirection = "S";
            }
            if(Px>RefPx){
                shortdirection = shortdirection + "E";
            }else{
                shortdirection = shortdirection + "W";
            }
            return shortdirection;
        }

        public IAsyncResult xBeginFindNearestGeoCity(double px, double py, AsyncCallback cb) {
            try {
                dlg_FindNearestGeoCity dlg = new dlg_FindNearestGeoCity(this.xFindNearestGeoCity);
                // This follows the same begin pattern. The result arrives only through
                // xEndFindNearestGeoCity, which needs this IAsyncResult.
                return dlg.BeginInvoke(px, py, cb, dlg);
            } catch (Exception ex) {
                throw ex;
            }
        }

        public string[] xEndFindNearestGeoCity(IAsyncResult iResult) {
            try {
                dlg_FindNearestGeoCity dlg = (dlg_FindNearestGeoCity)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// This scans every row of the static local store and keeps the row closest to (px, py) by
        /// the kilometre distance. It then returns a fixed twelve-slot string array, or null when
        /// the store is null or empty.
        /// </summary>
        public string[] xFindNearestGeoCity(double px, double py) {
            try {
                string[] NearestCity = null;
                if (DxGeoCities.xGeoCitiesLocalStore != null) {
                    if (DxGeoCities.xGeoCitiesLocalStore.Rows.Count > 0) {
                        double ax = 0;
                        double ay = 0;
                        double distance = 0;
                        string longCityName = string.Empty;
                        string cityName = string.Empty;
                        string state = string.Empty;
                        string country = string.Empty;
                        int index = 0;
                        //x = Longitude , y= Latitude
                        #region Find Nearest
                        foreach (DataRow city in DxGeoCities.xGeoCitiesLocalStore.Rows) {
                            // Row coordinates are parsed from their text under the current
                            // culture. A row whose X or Y does not parse throws and ends the whole
                            // search.
                            double x = double.Parse(city["X"].ToString());
                            double y = double.Parse(city["Y"].ToString());
                            double co_dist = this.xFindDistanceInKilometersBetween(px, py, x, y);
                            // The first row seeds the best match whatever its distance. That way a
                            // row is always chosen once the table holds any rows.
                            if(index == 0){
                                ax = x;
                                ay = y;
                                distance = co_dist;
                                longCityName = Convert.ToString(city["CityName"]) + " " + Convert.ToString(city["State"])  + " " + Convert.ToString(city["Country"]);
                                cityName = Convert.ToString(city["CityName"]);
                                state = Convert.ToString(city["State"]); 
                                country = Convert.ToString(city["Country"]);
                            } else {
                                 // A strict less-than keeps the first row met when two places are
                                 // equally distant, so ties go to the earlier row in the table's
                                 // order. For a table loaded by xGetCities that order is X then Y.
                                 if(co_dist<distance){ 
                                    ax = x;
                                    ay = y;
                                    distance = co_dist;
                                    longCityName = Convert.ToString(city["CityName"]) + " " + Convert.ToString(city["State"])  + " " + Convert.ToString(city["Country"]);
                                    cityName = Convert.ToString(city["CityName"]);
                                    state = Convert.ToString(city["State"]); 
                                    country = Convert.ToString(city["Country"]);
                                }
                            }
                            index = index+1;
                        }
                        #endregion
                        string units = "km ";
                        // Distances under one kilometre are converted to metres. For example,
                        // 0.4567 km becomes 456.7 and is shown as "456.70" with the unit "m ".
                        // Larger distances stay in km.
                        if (distance >= 0 && distance < 1) {
                            distance = distance * 1000;
                            units = "m ";
                        }
                        // The slots are X, Y, distance to two decimals, unit text with a trailing
                        // space, the long name twice, an empty string, the city name, an empty
                        // string, state, country and a final empty string. Callers depend on these
                        // positions.
                        NearestCity = new string[] { ax.ToString(), ay.ToString(), distance.ToString("0.00"),units,longCityName,longCityName,"",cityName,"",state,country,""};
                        return NearestCity;
                    } else {
                        return null;
                    }
                } else {
                    return null;
                }
            } catch (Exception ex) {
                throw ex;
            }
        }
        #endregion
    }
}
