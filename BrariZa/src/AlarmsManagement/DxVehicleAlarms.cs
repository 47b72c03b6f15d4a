/*
 * Reads, inserts, claims, closes and deletes rows of the GPSAlerts table through Enterprise
 * Library Database objects. Each instance uses either the archive or the history database,
 * depending on m_IsArchive. Each query method follows the same path: choose SQL text by the
 * configured server type, get the Database, bind named parameters, execute, and close the
 * command's connection in finally. Most queries have a Begin/End pair that runs them through
 * asynchronous delegate invocation, passing the delegate itself as the async state so the End
 * method can recover it. Several public wrappers check the "alerts" role when
 * DxUtil.EnableSecurity is set, then start the Begin method and poll it every 5 ms before calling
 * End. A static alarm list shared by every instance can stand in for the database in
 * GetLatestAlarms.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.AlarmsManagement {
    /// <summary>
    /// Represents the DxLib AlarmsManagement class. This class provides
    /// all DxLib functionality related to AlarmsManagement management.
    /// </summary>
    [System.ComponentModel.DataObject()]
    public class DxVehicleAlarms : DaldaTra.AlarmsManagement.IVehicleAlarms {
        /// <summary>
        /// Chooses the database for every method of this instance. True calls
        /// DxUtil.GetArchiveDatabase and false, the default, calls DxUtil.GetHistoryDatabase.
        /// Within this class only the constructor writes it, so one object keeps talking to the
        /// same database for its whole life.
        /// </summary>
        protected bool m_IsArchive = false;

        /// <summary>
        /// Create instance of the class
        /// </summary>
        public DxVehicleAlarms() {
        }

        /// <summary>
        /// Create instance of the class
        /// </summary>
        /// <param name="archive"></param>
        public DxVehicleAlarms(bool archive) {
            // True sends every later call on this instance to the archive database instead of the
            // history database.
            m_IsArchive = archive;
        }

        /// <summary>
        /// Raised only from xLogAlarmCallBack, with the refNmea of the alarm whose insert failed
        /// and the exception that the background insert threw. Because xBeginLogAlarm hands the
        /// caller no End method, this event is the only place such a failure shows up.
        /// </summary>
        public event dlg_Exception evtException;
        private void xFireExceptionEvent(string refNmea, Exception ex) {
            // With no subscriber attached, the failure is silently dropped and the asynchronous
            // insert simply leaves no row behind.
            if (evtException != null) {
                evtException(refNmea, ex);
            }
        }

        /// <summary>
        /// Static, so one list is shared by all instances and threads in the process. It starts
        /// null and holds whatever list some caller assigns through this setter. GetLatestAlarms
        /// reads it instead of the database whenever DxUtil.VirtualAlarms is true.
        /// </summary>
        public static List<DaldaTra.AlarmsManagement.Alarm> VehicleAlarmsLocalStore {
            get { return m_VehiclesAlarms; }
            set { m_VehiclesAlarms = value; }
        }
        /// <summary>
        /// The property only hands out this reference; no lock is taken. Replacing the list does
        /// not disturb a foreach already running over the previous list, because that loop keeps
        /// its own enumerator of the old one.
        /// </summary>
        private static List<DaldaTra.AlarmsManagement.Alarm> m_VehiclesAlarms = null;

        /// <summary>
        /// Converts the data reader of Alarms to the array of Alarms
        /// </summary>
        /// <param name="db"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private DaldaTra.AlarmsManagement.Alarm[] FetchFromReader(Database db, DbCommand cmd) {
            // Starts empty, so a null db, a null cmd, a null reader or a query with no rows all
            // produce a zero-length array, never null. A null returned by a query method therefore
            // always comes from that method's own db == null branch, not from here.
            List<DaldaTra.AlarmsManagement.Alarm> alarms = new List<DaldaTra.AlarmsManagement.Alarm>();
            IDataReader reader = null;
            try {
                if (db != null) {
                    if (cmd != null) {
                        // Held in the outer variable so the finally block can close it even when
                        // converting a row throws part way through the loop.
                        reader = db.ExecuteReader(cmd);
                        if (reader != null) {
                            while (reader.Read()) {
                                // The column names must match the SELECT lists of every caller,
                                // which is why each query aliases the converted TStamp back to
                                // TStamp. PickedBy is the only column turned into null on DBNull.
                                // The other string columns go through Convert.ToString, which
                                // yields an empty string for DBNull, so an unprocessed alarm
                                // carries ProcessedBy == "" but PickedBy == null. AlarmTime goes
                                // straight through Convert.ToDateTime, while the other dates and
                                // coordinates pass through DxUtil helpers.
                                DaldaTra.AlarmsManagement.Alarm alarm = new DaldaTra.AlarmsManagement.Alarm(
                                    Convert.ToString(reader["UID"]),
                                    Convert.ToDateTime(reader["AlarmTime"]),
                                    DxUtil.ConvertToDateTime(reader["GPSTime"]),
                                    DxUtil.ConvertToDouble(reader["Latitude"]),
                                    DxUtil.ConvertToDouble(reader["Longitude"]),
                                    Convert.ToInt32(reader["AlarmType"]),
                                    Convert.ToString(reader["AlarmDetail"]),
                                    Convert.ToString(reader["RefNMEA"]),
                                    Convert.ToInt64(reader["VehicleID"]),
                                    Convert.ToString(reader["RegNo"]),
                                    Convert.ToString(reader["GroupID"]),
                                    DxUtil.ConvertToDateTime(reader["PickingTime"]),
                                    reader["PickedBy"] == DBNull.Value ? null : Convert.ToString(reader["PickedBy"]),
                                    DxUtil.ConvertToDateTime(reader["ProcessedOn"]),
                                    Convert.ToString(reader["ProcessedBy"]),
                                    Convert.ToString(reader["LogUID"]),
                                    Convert.ToString(reader["TStamp"])
                                    );
                                alarms.Add(alarm);
                            }
                        }
                    }
                }
                return alarms.ToArray();
            } catch (Exception ex) {
                throw ex;
            } finally {
                // Closes the reader only if one was opened and is still open. Any exception from
                // Close is swallowed so it cannot replace the array being returned or the
                // exception already in flight.
                if (reader != null) {
                    if (!reader.IsClosed) {
                        try {
                            reader.Close();
                        } catch {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the first record of the data reader to a single Alarm
        /// </summary>
        /// <param name="db"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private DaldaTra.AlarmsManagement.Alarm FetchSingleFromReader(Database db, DbCommand cmd) {
            // Stays null when the command yields no row. xGetLatestAlarmByVehicleAndType returns
            // that null to mean no matching alarm exists.
            DaldaTra.AlarmsManagement.Alarm alarm = null;
            IDataReader reader = null;
            try {
                if (db != null) {
                    if (cmd != null) {
                        reader = db.ExecuteReader(cmd);
                        if (reader != null) {
                            // Reads only the first row. Any further rows are left unread and
                            // dropped when the finally block closes the reader. The column mapping
                            // below must be kept identical to the one in FetchFromReader.
                            if (reader.Read()) {
                                alarm = new DaldaTra.AlarmsManagement.Alarm(
                                   Convert.ToString(reader["UID"]),
                                   Convert.ToDateTime(reader["AlarmTime"]),
                                   DxUtil.ConvertToDateTime(reader["GPSTime"]),
                                   DxUtil.ConvertToDouble(reader["Latitude"]),
                                   DxUtil.ConvertToDouble(reader["Longitude"]),
                                   Convert.ToInt32(reader["AlarmType"]),
                                   Convert.ToString(reader["AlarmDetail"]),
                                   Convert.ToString(reader["RefNMEA"]),
                                   Convert.ToInt64(reader["VehicleID"]),
                                   Convert.ToString(reader["RegNo"]),
                                   Convert.ToString(reader["GroupID"]),
                                   DxUtil.ConvertToDateTime(reader["PickingTime"]),
                                   reader["PickedBy"] == DBNull.Value ? null : Convert.ToString(reader["PickedBy"]),
                                   DxUtil.ConvertToDateTime(reader["ProcessedOn"]),
                                   Convert.ToString(reader["ProcessedBy"]),
                                   Convert.ToString(reader["LogUID"]),
                                   Convert.ToString(reader["TStamp"])
                                   );
                            }
                        }
                    }
                }
                return alarm;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (reader != null) {
                    if (!reader.IsClosed) {
                        try {
                            reader.Close();
                        } catch {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asynchronous version of GetLatestAlarms method
        /// </summary>
        /// <param name="cb">AsyncCallBack</param>
        public System.IAsyncResult xBeginGetLatestAlarms(AsyncCallback cb) {
            try {
                // Binds the delegate to xGetLatestAlarms. The delegate itself is passed as the
                // async state, and xEndGetLatestAlarms casts AsyncState back to
                // dlg_GetLatestAlarms, so that argument must stay the delegate.
                dlg_GetLatestAlarms iCaller = new dlg_GetLatestAlarms(this.xGetLatestAlarms);
                // BeginInvoke returns at once while the query runs on a pool thread. cb, if given,
                // is called when the query finishes.
                return iCaller.BeginInvoke(cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for xGetLatestAlarms
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetLatestAlarms(IAsyncResult iResult) {
            try {
                // Accepts only a result produced by xBeginGetLatestAlarms; any other IAsyncResult
                // fails the cast with InvalidCastException. EndInvoke waits if the query is still
                // running and rethrows any exception raised inside xGetLatestAlarms.
                dlg_GetLatestAlarms iCaller = (dlg_GetLatestAlarms)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get latest 20 alarms for select vehicle groups.
        /// </summary>
        /// <returns>Array of alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] GetLatestAlarms(string[] groups) {
            // Picks the source by DxUtil.VirtualAlarms: the static local store filtered in memory,
            // or the database query for the same groups.
            try {
                List<DaldaTra.AlarmsManagement.Alarm> alarms = new List<DaldaTra.AlarmsManagement.Alarm>();
                // A null groups array consults neither source and returns an empty array.
                if (groups != null) {
                    // Virtual mode never opens a database; it reads only the static list that some
                    // other code has filled.
                    if (DxUtil.VirtualAlarms) {
                        if (DxVehicleAlarms.VehicleAlarmsLocalStore != null) {
                            // Tests every stored alarm against every requested group with an
                            // ordinal, case-insensitive comparison. If a group is listed twice in
                            // different cases, the same alarm is added twice: groups {"g1", "G1"}
                            // and an alarm whose GroupID is "g1" put two references to that alarm
                            // in the result. No 20-row cap applies here, and a null store yields
                            // an empty array.
                            foreach (DaldaTra.AlarmsManagement.Alarm alrm in DxVehicleAlarms.VehicleAlarmsLocalStore) {
                                foreach (string grp in groups) {
                                    if (alrm.GroupID.Equals(grp, StringComparison.OrdinalIgnoreCase)) {
                                        alarms.Add(alrm);
                                    }
                                }
                            }
                        }
                    } else {
                        // Runs the grouped query in the background and blocks this thread in 5 ms
                        // sleeps until it completes. The effect is the same as calling
                        // xGetLatestAlarmsByGroups directly, and any exception from the worker is
                        // rethrown by the End call.
                        IAsyncResult iRes = xBeginGetLatestAlarmsByGroups(groups, null);
                        while (!iRes.IsCompleted) { System.Threading.Thread.Sleep(5); }
                        DaldaTra.AlarmsManagement.Alarm[] alrms = xEndGetLatestAlarmsByGroups(iRes);
                        // Returns the database result as is; it is null when no Database could be
                        // obtained. The virtual branch, by contrast, always returns an array.
                        return alrms;
                    }                    
                }
                // Reached for a null groups array and after the virtual filter. ToArray copies the
                // references into a new array.
                return alarms.ToArray();
            } catch (Exception ex) {
                throw ex;
            }
        }


        /// <summary>
        /// Fetchs latest 20 alarms.
        /// </summary>
        /// <returns>Arrays of alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetLatestAlarms() {
            // Declared outside the try so the finally block can reach its connection after either
            // a return or an exception.
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                // Selects the 20 newest unprocessed alarms across all groups, newest AlarmTime
                // first, leaving out alarm types 139 and 140. The SQL dialect is picked by
                // comparing DxUtil.ArchiveDBServerType case-insensitively with "mssql" or "mysql".
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "SELECT TOP 20 [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                       "FROM [GPSAlerts] WHERE ProcessedOn IS NULL AND [AlarmType] NOT IN (139,140) ORDER BY [AlarmTime] DESC;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                // Each call fetches a fresh Database object according to m_IsArchive; nothing is
                // cached between calls.
                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    // GetSqlStringCommand only builds the command. FetchFromReader executes it and
                    // closes the reader, and the finally block below closes and disposes the
                    // command's connection.
                    cmd = db.GetSqlStringCommand(querySql);
                    return FetchFromReader(db, cmd);
                }
                // null here means no Database was available, which callers can tell apart from the
                // empty array returned when the query finds no rows.
                return null;

            } catch (Exception ex) {
                throw ex;
            } finally {
                // Close and Dispose sit inside an empty catch, so a null or already closed
                // connection cannot override the returned value or the exception leaving the try
                // block.
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Asynchronous version of GetLatestAlarmsByGroups method
        /// </summary>
        /// <param name="groups">Groups to which alarms has to belong</param>
        /// <param name="cb">AsyncCallBack</param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetLatestAlarmsByGroups(string[] groups, AsyncCallback cb) {
            try {
                // Uses the same delegate-as-state arrangement, forwarding the groups array to
                // xGetLatestAlarmsByGroups. GetLatestAlarms passes a null cb and polls IsCompleted
                // instead.
                dlg_GetLatestAlarmsByGroups iCaller = new dlg_GetLatestAlarmsByGroups(this.xGetLatestAlarmsByGroups);
                return iCaller.BeginInvoke(groups, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetLatestAlarmsByGroups
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetLatestAlarmsByGroups(IAsyncResult iResult) {
            try {
                // The cast needs the IAsyncResult from xBeginGetLatestAlarmsByGroups. EndInvoke
                // hands back the array, null or exception produced on the worker.
                dlg_GetLatestAlarmsByGroups iCaller = (dlg_GetLatestAlarmsByGroups)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Fetch up to 20 unprocessed alarms for the specified groups.
        /// </summary>
        /// <param name="groups"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetLatestAlarmsByGroups(string[] groups) {
            DbCommand cmd = null;
            try {
                string vehicleGroups = "";
                // Builds one named placeholder per group so group IDs are bound as parameters, not
                // written into the SQL text. For groups {"A", "B", "C"} the text becomes
                // "@Group0,@Group1,@Group2", and the later loop binds @Group0 = "A", @Group1 = "B"
                // and @Group2 = "C"; both loops must use the same index. A null array throws
                // NullReferenceException here, and the exception reaches the caller.
                for (int i = 0; i < groups.Length; i++) {
                    if (i == 0) { vehicleGroups += string.Format("@Group{0}", i); } else { vehicleGroups += string.Format(",@Group{0}", i); }
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = null;
                    // Unlike the other queries in this class, the dialect here is read from
                    // DxUtil.HistoryDBServerType. Both texts return at most 20 unprocessed alarms
                    // of the listed groups, newest first, without types 139 and 140. The MySQL
                    // text caps the rows with LIMIT and turns TStamp into UNIX_TIMESTAMP, where
                    // SQL Server casts it through bigint.
                    if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                        cmd = db.GetSqlStringCommand(string.Format(
                            "SELECT TOP 20 [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                            "FROM [GPSAlerts] WHERE ProcessedOn IS NULL AND GroupID IN ({0}) AND [AlarmType] NOT IN (139,140) ORDER BY [AlarmTime] DESC;", vehicleGroups));
                    } else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                        cmd = db.GetSqlStringCommand(string.Format(
                            "SELECT UID, AlarmTime, GPSTime, Latitude, Longitude, AlarmType, AlarmDetail, RefNMEA, VehicleID, RegNo, GroupID, PickingTime, PickedBy, ProcessedOn, ProcessedBy, LogUID, UNIX_TIMESTAMP(TStamp) AS TStamp " +
                            "FROM GPSAlerts WHERE ProcessedOn IS NULL AND GroupID IN ({0}) AND AlarmType NOT IN (139,140) ORDER BY AlarmTime DESC LIMIT 20;", vehicleGroups));
                    }
                    // Any other server type leaves cmd null, so no parameters are bound and
                    // FetchFromReader returns an empty array for the null command.
                    if (cmd != null) {
                        for (int i = 0; i < groups.Length; i++) {
                            db.AddInParameter(cmd, "@Group" + i, DbType.String, groups[i]);
                        }
                    }
                    // The finally block still runs after this return and closes the connection
                    // that FetchFromReader used.
                    return FetchFromReader(db, cmd);
                }
                return null;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Asynchronous version of GetAlarmsThatAreNeitherPickedNorProcessed method
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetAlarmsThatAreNeitherPickedNorProcessed(int minutes, System.AsyncCallback cb) {
            try {
                // minutes is forwarded unchanged and becomes the @DelayTime threshold of the
                // query.
                dlg_GetAlarmsThatAreNeitherPickedNorProcessed iCaller = new dlg_GetAlarmsThatAreNeitherPickedNorProcessed(this.xGetAlarmsThatAreNeitherPickedNorProcessed);
                return iCaller.BeginInvoke(minutes, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetAlarmsThatAreNeitherPickedNorProcessed
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetAlarmsThatAreNeitherPickedNorProcessed(IAsyncResult iResult) {
            try {
                // Recovers the delegate from AsyncState and returns the alarm array; exceptions
                // from the query are rethrown here.
                dlg_GetAlarmsThatAreNeitherPickedNorProcessed iCaller = (dlg_GetAlarmsThatAreNeitherPickedNorProcessed)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get All Alert which has not been yet picked and processed.
        /// </summary>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetAlarmsThatAreNeitherPickedNorProcessed(int minutes) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                // Selects alarms with neither PickingTime nor ProcessedOn set that have been
                // waiting at least the threshold. DATEDIFF(minute, ...) counts minute boundaries
                // crossed, so with minutes = 5 an alarm logged at 10:00:59 UTC qualifies at
                // 10:05:00 UTC, although only 4 min 1 s have passed. GETUTCDATE lines up with the
                // UTC AlarmTime that xLogAlarm writes. There is no ORDER BY and no row limit.
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                                "FROM [GPSAlerts] WHERE ProcessedOn IS NULL AND PickingTime IS NULL AND DATEDIFF(minute, AlarmTime, GETUTCDATE()) >= @DelayTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    // With minutes = 0 every unpicked, unprocessed alarm qualifies whose AlarmTime
                    // is not in a later minute than the server's current UTC time.
                    db.AddInParameter(cmd, "@DelayTime", DbType.Int32, minutes);
                    return FetchFromReader(db, cmd);
                }
                return null;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Asynchronous version of GetAlarmsThatArePickedButNotProcessed method
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetAlarmsThatArePickedButNotProcessed(int minutes, System.AsyncCallback cb) {
            try {
                // Forwards minutes to xGetAlarmsThatArePickedButNotProcessed and carries the
                // delegate as state for the matching End method.
                dlg_GetAlarmsThatArePickedButNotProcessed iCaller = new dlg_GetAlarmsThatArePickedButNotProcessed(this.xGetAlarmsThatArePickedButNotProcessed);
                return iCaller.BeginInvoke(minutes, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetAlarmsThatArePickedButNotProcessed
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetAlarmsThatArePickedButNotProcessed(IAsyncResult iResult) {
            try {
                // Casts back to dlg_GetAlarmsThatArePickedButNotProcessed, so only the result of
                // its own Begin method is accepted.
                dlg_GetAlarmsThatArePickedButNotProcessed iCaller = (dlg_GetAlarmsThatArePickedButNotProcessed)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get All Alert which has not been yet processed.
        /// </summary>
        /// <param name="minutes">Time interval in minutes</param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetAlarmsThatArePickedButNotProcessed(int minutes) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                // Age is measured from PickingTime, so a never-picked alarm gives a NULL DATEDIFF
                // and drops out. The result is therefore alarms picked but still unprocessed for
                // at least the threshold. Example: minutes = 30, picked at 09:10 UTC and still
                // open at 09:40 UTC gives DATEDIFF = 30, so the alarm is selected. Rows come back
                // unordered.
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                                "FROM [GPSAlerts] WHERE ProcessedOn IS NULL AND DATEDIFF(minute, PickingTime, GETUTCDATE()) >= @DelayTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@DelayTime", DbType.Int32, minutes);
                    return FetchFromReader(db, cmd);
                }
                return null;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Asynchronous version of GetPickedAndProcessedAlarmsWithTimeDelay method
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetPickedAndProcessedAlarmsWithTimeDelay(int minutes, System.AsyncCallback cb) {
            try {
                // Starts xGetPickedAndProcessedAlarmsWithTimeDelay in the background with minutes
                // as its only argument.
                dlg_GetPickedAndProcessedAlarmsWithTimeDelay iCaller = new dlg_GetPickedAndProcessedAlarmsWithTimeDelay(this.xGetPickedAndProcessedAlarmsWithTimeDelay);
                return iCaller.BeginInvoke(minutes, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetPickedAndProcessedAlarmsWithTimeDelay
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetPickedAndProcessedAlarmsWithTimeDelay(IAsyncResult iResult) {
            try {
                // Returns the alarm array from the background call, or rethrows its exception.
                dlg_GetPickedAndProcessedAlarmsWithTimeDelay iCaller = (dlg_GetPickedAndProcessedAlarmsWithTimeDelay)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get All Alert which has been processed on specific interval.
        /// </summary>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetPickedAndProcessedAlarmsWithTimeDelay(int minutes) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                // Filters only on the minutes between PickingTime and ProcessedOn, wherever those
                // lie in time. A row missing either value gives a NULL DATEDIFF and is excluded.
                // Example: picked at 08:00 and processed at 08:45 with minutes = 30 gives 45 >=
                // 30, so the alarm is returned. Alarms closed by xAutoProcessAlarm have both times
                // read from the clock within the same call, so their difference is 0 or, if a
                // minute boundary falls between the two reads, 1.
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                                "FROM [GPSAlerts] WHERE DATEDIFF(minute, PickingTime, ProcessedOn) >= @DelayTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@DelayTime", DbType.Int32, minutes);
                    return FetchFromReader(db, cmd);
                }
                return null;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Asynchronous version of GetAlarmsWithSpecificProcessingTime method
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetAlarmsWithSpecificProcessingTime(int minutes, AsyncCallback cb) {
            try {
                // Binds xGetAlarmsWithSpecificProcessingTime and forwards minutes as the delay
                // threshold.
                dlg_GetAlarmsWithSpecificProcessingTime iCaller = new dlg_GetAlarmsWithSpecificProcessingTime(this.xGetAlarmsWithSpecificProcessingTime);
                return iCaller.BeginInvoke(minutes, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetAlarmsWithSpecificProcessingTime
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetAlarmsWithSpecificProcessingTime(IAsyncResult iResult) {
            try {
                // Completes the background call started by
                // xBeginGetAlarmsWithSpecificProcessingTime.
                dlg_GetAlarmsWithSpecificProcessingTime iCaller = (dlg_GetAlarmsWithSpecificProcessingTime)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get All Alert which were been processed after specific interval.
        /// </summary>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetAlarmsWithSpecificProcessingTime(int minutes) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                // Measures from AlarmTime to ProcessedOn, the whole time an alarm stayed open,
                // whether or not it was ever picked. Alarms not yet processed drop out through
                // their NULL ProcessedOn. Example: logged at 12:00 and processed at 12:20 with
                // minutes = 15 gives 20 >= 15, so the alarm is selected.
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                                "FROM [GPSAlerts] WHERE DATEDIFF(minute, AlarmTime, ProcessedOn) >= @DelayTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@DelayTime", DbType.Int32, minutes);
                    return FetchFromReader(db, cmd);
                }
                return null;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Asynchronous version of GetAlarmsWithSpecificPickingTime method
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetAlarmsWithSpecificPickingTime(int minutes, System.AsyncCallback cb) {
            try {
                // Binds xGetAlarmsWithSpecificPickingTime and forwards minutes unchanged.
                dlg_GetAlarmsWithSpecificPickingTime iCaller = new dlg_GetAlarmsWithSpecificPickingTime(this.xGetAlarmsWithSpecificPickingTime);
                return iCaller.BeginInvoke(minutes, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetAlarmsWithSpecificPickingTime
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetAlarmsWithSpecificPickingTime(IAsyncResult iResult) {
            try {
                // Returns the array from xGetAlarmsWithSpecificPickingTime once the background
                // call has finished.
                dlg_GetAlarmsWithSpecificPickingTime iCaller = (dlg_GetAlarmsWithSpecificPickingTime)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get All Alert which were picked after specific interval of inception.
        /// </summary>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetAlarmsWithSpecificPickingTime(int minutes) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                // Measures the wait from AlarmTime to PickingTime and ignores processing state.
                // Alarms never picked drop out through their NULL PickingTime. Example: logged at
                // 07:00, picked at 07:12, minutes = 10 gives 12 >= 10, so the alarm is returned.
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                                "FROM [GPSAlerts] WHERE DATEDIFF(minute, AlarmTime, PickingTime) >= @DelayTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@DelayTime", DbType.Int32, minutes);
                    return FetchFromReader(db, cmd);
                }
                return null;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of GetVehicleAlarms
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetVehicleAlarms(long vehicleID, DateTime startDate, DateTime endDate, int alarmType, AsyncCallback cb) {
            try {
                // alarmType travels as an int. A negative value makes xGetVehicleAlarms match
                // every type.
                dlg_GetVehicleAlarms iCaller = new dlg_GetVehicleAlarms(this.xGetVehicleAlarms);
                return iCaller.BeginInvoke(vehicleID, startDate, endDate, alarmType, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for xGetVehicleAlarms
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetVehicleAlarms(IAsyncResult iResult) {
            try {
                // Completes xBeginGetVehicleAlarms; the three synchronous wrappers above all call
                // it after polling.
                dlg_GetVehicleAlarms iCaller = (dlg_GetVehicleAlarms)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get all Vehicle alarms for the specified period.
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Array of alarms</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.AlarmsManagement.Alarm[] GetVehicleAlarms(long vehicleID, DateTime startDate, DateTime endDate) {
            try {
                // With DxUtil.EnableSecurity false every caller passes. With it true, the
                // principal on the calling thread must be in the "alerts" role.
                bool userRole = false;
                if (DxUtil.EnableSecurity) {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("alerts")) {
                        userRole = true;
                    }
                } else {
                    userRole = true;
                }

                if (userRole) {
                    // Passes -1 so alarms of every type are returned, then blocks in 5 ms steps
                    // until the background query completes.
                    IAsyncResult iRes1 = xBeginGetVehicleAlarms(vehicleID, startDate, endDate, -1, null);
                    while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetVehicleAlarms(iRes1);
                }
                // Reached only after a failed role check. The handler just below catches this
                // exception and throws it again to the caller.
                throw new Exception("Access is denied.");
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get all Vehicle alarms for the specified period.
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Array of alarms</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.AlarmsManagement.Alarm[] GetVehicleAlarmsForCustomer(long vehicleID, DateTime startDate, DateTime endDate) {
            try {
                // No role check is made in this overload. Dates before year 1990, such as
                // default(DateTime), are raised to the first day of 1990: an unset start becomes
                // midnight and an unset end becomes 23:59:59 of that day. Leaving both unset
                // therefore queries only that one day, and an unset end paired with a later start
                // returns nothing.
                if (startDate.Year < 1990) { startDate = new DateTime(1990, 1, 1, 0, 0, 0); }
                if (endDate.Year < 1990) { endDate = new DateTime(1990, 1, 1, 23, 59, 59); }
                IAsyncResult iRes1 = xBeginGetVehicleAlarms(vehicleID, startDate, endDate, -1, null);
                while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetVehicleAlarms(iRes1);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get all Vehicle alarms for the specified period.
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Array of alarms</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.AlarmsManagement.Alarm[] GetVehicleAlarmsForCustomer(long vehicleID, DateTime startDate, DateTime endDate, int alarmType) {
            try {
                // Applies the same year-1990 floor as the overload above but passes alarmType
                // through: any negative value keeps every type, and 0 or more selects that single
                // type code.
                if (startDate.Year < 1990) { startDate = new DateTime(1990, 1, 1, 0, 0, 0); }
                if (endDate.Year < 1990) { endDate = new DateTime(1990, 1, 1, 23, 59, 59); }
                IAsyncResult iRes1 = xBeginGetVehicleAlarms(vehicleID, startDate, endDate, alarmType, null);
                while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetVehicleAlarms(iRes1);                
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get all Vehicle alarms for the specified period.
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Array of alarms</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.AlarmsManagement.Alarm[] xGetVehicleAlarms(long vehicleID, DateTime startDate, DateTime endDate, int alertType) {
            DbCommand cmd = null;
            try {
                // The type filter is a LIKE on AlarmType cast to text. A negative alertType leaves
                // "%", which matches any type. alertType = 5 becomes "5", which has no wildcard
                // and so matches only AlarmType 5, not 15 or 50.
                string Type = "%";
                if (alertType >= 0) { Type = alertType.ToString(); }
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Both ends of the period are inclusive (>= and <=), and rows come newest
                    // first.
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                                "FROM [GPSAlerts] WHERE VehicleID = @VehicleID AND AlarmTime >= @StartTime AND AlarmTime <= @EndTime AND CAST(AlarmType AS NVARCHAR(10)) LIKE @AlarmType ORDER BY AlarmTime DESC;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                        db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                        db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                        db.AddInParameter(cmd, "@AlarmType", DbType.String, Type);
                    }
                    return FetchFromReader(db, cmd);
                }
                return null;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Get the count of Vehicle alarms for the specified period.
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Number of alarms</returns>
        public int GetVehicleAlarmsCount(long vehicleID, DateTime startDate, DateTime endDate, int alertType) {
            DbCommand cmd = null;
            try {
                // Applies exactly the filters of xGetVehicleAlarms and xGetVehicleAlarmsByPage, so
                // the count equals the length of the full, unpaged result for the same arguments.
                // For example, 45 matching alarms with pagesize 20 are spread over three pages of
                // 20, 20 and 5.
                string Type = "%";
                if (alertType >= 0) { Type = alertType.ToString(); }
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // COUNT(0) counts rows just as COUNT(*) does, because the constant 0 is never
                    // NULL.
                    querySql = "SELECT COUNT(0) FROM GPSAlerts WHERE VehicleID = @VehicleID AND AlarmTime >= @StartTime AND AlarmTime <= @EndTime AND CAST(AlarmType AS NVARCHAR(10)) LIKE @AlarmType;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                        db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                        db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                        db.AddInParameter(cmd, "@AlarmType", DbType.String, Type);
                    }
                    // COUNT yields one int, which the cast unboxes. A null result becomes 0, and 0
                    // is also returned when no Database is available, so a caller cannot tell that
                    // case from a vehicle with no alarms.
                    object result = db.ExecuteScalar(cmd);
                    return result != null ? (int)result : 0;
                }
                return 0;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of GetVehicleAlarmsByPage
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetVehicleAlarmsByPage(long vehicleID, DateTime startDate, DateTime endDate, int alarmType, int pagenum, int pagesize, AsyncCallback cb) {
            try {
                dlg_GetVehicleAlarmsByPage iCaller = new dlg_GetVehicleAlarmsByPage(this.xGetVehicleAlarmsByPage);
                // Forwards every filter and the page arguments; the delegate again serves as the
                // async state.
                return iCaller.BeginInvoke(vehicleID, startDate, endDate, alarmType, pagenum, pagesize, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for xGetVehicleAlarmsByPage
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetVehicleAlarmsByPage(IAsyncResult iResult) {
            try {
                // Returns one page of alarms computed by xGetVehicleAlarmsByPage.
                dlg_GetVehicleAlarmsByPage iCaller = (dlg_GetVehicleAlarmsByPage)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get Vehicle alarms into the specified page for the specified period.
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <returns>Collection of Alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] GetVehicleAlarmsByPage(long vehicleID, DateTime startDate, DateTime endDate, int pagenum, int pagesize) {
            try {
                bool userRole = false;
                // Applies the same role gate as GetVehicleAlarms, then requests page pagenum of
                // size pagesize with -1 for all types.
                if (DxUtil.EnableSecurity) {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("alerts")) {
                        userRole = true;
                    }
                } else {
                    userRole = true;
                }

                if (userRole) {
                    IAsyncResult iRes1 = xBeginGetVehicleAlarmsByPage(vehicleID, startDate, endDate, -1, pagenum, pagesize, null);
                    while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetVehicleAlarmsByPage(iRes1);
                }
                throw new Exception("Access is denied.");
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get Vehicle alarms into the specified page for the specified period.
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <returns>Array of alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetVehicleAlarmsByPage(long vehicleID, DateTime startDate, DateTime endDate, int alertType, int pagenum, int pagesize) {
            DbCommand cmd = null;
            try {
                string Type = "%";
                // Inside the subquery the filtered rows are numbered 1..n by ascending AlarmTime.
                // The outer query keeps the numbers from ((pagenum - 1) * pagesize) + 1 up to
                // pagenum * pagesize. Example: pagenum = 3 and pagesize = 20 keep rows 41 to 60,
                // while pagenum = 0 gives the range -19 to 0 and returns nothing. Unlike
                // xGetVehicleAlarms, rows come oldest first.
                if (alertType >= 0) { Type = alertType.ToString(); }
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                                " FROM (SELECT ROW_NUMBER() OVER (ORDER BY AlarmTime) AS RNUMBER, [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                                "FROM [GPSAlerts] WHERE VehicleID = @VehicleID AND AlarmTime >= @StartTime AND AlarmTime <= @EndTime AND CAST(AlarmType AS NVARCHAR(10)) LIKE @AlarmType) AS TBL " +
                                "WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY AlarmTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                        db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                        db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                        db.AddInParameter(cmd, "@AlarmType", DbType.String, Type);
                        db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                        db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);
                    }
                    return FetchFromReader(db, cmd);
                }
                return null;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of GetAlarmsByDate
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetAlarmsByDate(string[] groups, DateTime startDate, DateTime endDate, int alarmType, AsyncCallback cb) {
            try {
                // Forwards groups, the period and alarmType to xGetAlarmsByDate; the groups array
                // must be non-null by the time the worker reads it.
                dlg_GetAlarmsByDate iCaller = new dlg_GetAlarmsByDate(this.xGetAlarmsByDate);
                return iCaller.BeginInvoke(groups, startDate, endDate, alarmType, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for xGetAlarmsByDate
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetAlarmsByDate(IAsyncResult iResult) {
            try {
                // Returns the array from xGetAlarmsByDate; a null groups array surfaces here as
                // the NullReferenceException thrown on the worker.
                dlg_GetAlarmsByDate iCaller = (dlg_GetAlarmsByDate)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get alarms for the specified period.
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Array of alarms</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.AlarmsManagement.Alarm[] GetAlarmsByDate(string[] groups, DateTime startDate, DateTime endDate) {
            try {
                // Gated by the "alerts" role when security is on, then runs the query for every
                // alarm type.
                bool userRole = false;
                if (DxUtil.EnableSecurity) {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("alerts")) {
                        userRole = true;
                    }
                } else {
                    userRole = true;
                }

                if (userRole) {
                    IAsyncResult iRes1 = xBeginGetAlarmsByDate(groups, startDate, endDate, -1, null);
                    while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetAlarmsByDate(iRes1);
                }
                throw new Exception("Access is denied.");
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get alarms for the specified period.
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Array of alarms</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.AlarmsManagement.Alarm[] GetAlarmsByDateForCustomers(string[] groups, DateTime startDate, DateTime endDate, int alertType) {
            try {
                // No role check is made, and alertType passes through as given: negative means
                // every type.
                IAsyncResult iRes1 = xBeginGetAlarmsByDate(groups, startDate, endDate, alertType, null);
                while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetAlarmsByDate(iRes1);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get alarms for the specified period.
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Array of alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetAlarmsByDate(string[] groups, DateTime startDate, DateTime endDate, int alarmType) {
            DbCommand cmd = null;
            try {
                // Builds the placeholder list the same way as xGetLatestAlarmsByGroups. Here it is
                // concatenated into the SQL text, and the values are bound in the loop further
                // down.
                string vehicleGroups = "";
                for (int i = 0; i < groups.Length; i++) {
                    if (i == 0) { vehicleGroups += string.Format("@Group{0}", i); } else { vehicleGroups += string.Format(",@Group{0}", i); }
                }
                string Type = "%";
                if (alarmType >= 0) { Type = alarmType.ToString(); }
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // An inclusive period, the LIKE type pattern described for xGetVehicleAlarms,
                    // and the listed groups, ordered oldest first. Group matching is done by the
                    // database, so its collation decides case sensitivity, unlike the ordinal,
                    // case-insensitive test in GetLatestAlarms' virtual branch.
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                                "FROM [GPSAlerts] WHERE AlarmTime >= @StartTime AND AlarmTime <= @EndTime AND CAST(AlarmType AS NVARCHAR(10)) LIKE @AlarmType AND GroupID IN (" + vehicleGroups + ") ORDER BY AlarmTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                        db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                        db.AddInParameter(cmd, "@AlarmType", DbType.String, Type);
                        // Gives each placeholder written above its value by the same index.
                        // Parameters are named, so the order of these AddInParameter calls
                        // relative to the others does not matter.
                        for (int i = 0; i < groups.Length; i++) {
                            db.AddInParameter(cmd, "@Group" + i, DbType.String, groups[i]);
                        }
                    }
                    return FetchFromReader(db, cmd);
                }
                return null;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Get the count of alarms for the specified period.
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Number of alarms.</returns>
        public int GetAlarmsCountByDate(string[] groups, DateTime startDate, DateTime endDate, int alarmType) {
            DbCommand cmd = null;
            try {
                // Repeats the filters of xGetAlarmsByDate, so the count equals that method's array
                // length for the same arguments and gives the total row count behind
                // xGetAlarmsByDateByPage.
                string vehicleGroups = "";
                for (int i = 0; i < groups.Length; i++) {
                    if (i == 0) { vehicleGroups += string.Format("@Group{0}", i); } else { vehicleGroups += string.Format(",@Group{0}", i); }
                }
                string Type = "%";
                if (alarmType >= 0) { Type = alarmType.ToString(); }
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "SELECT COUNT(0) FROM GPSAlerts WHERE AlarmTime >= @StartTime AND AlarmTime <= @EndTime AND CAST(AlarmType AS NVARCHAR(10)) LIKE @AlarmType AND GroupID IN (" + vehicleGroups + ");";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                        db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                        db.AddInParameter(cmd, "@AlarmType", DbType.String, Type);
                        for (int i = 0; i < groups.Length; i++) {
                            db.AddInParameter(cmd, "@Group" + i, DbType.String, groups[i]);
                        }
                    }
                    // ExecuteScalar returns the single COUNT value, which the next line unboxes as
                    // an int, with 0 when nothing comes back.
                    object result = db.ExecuteScalar(cmd);
                    return result != null ? (int)result : 0;
                }
                return 0;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of GetAlarmsByDateByPage
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetAlarmsByDateByPage(string[] groups, DateTime startDate, DateTime endDate, int alarmType, int pagenum, int pagesize, AsyncCallback cb) {
            try {
                // Carries the groups, period, type and page arguments to xGetAlarmsByDateByPage.
                dlg_GetAlarmsByDateByPage iCaller = new dlg_GetAlarmsByDateByPage(this.xGetAlarmsByDateByPage);
                return iCaller.BeginInvoke(groups, startDate, endDate, alarmType, pagenum, pagesize, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for xGetAlarmsByDateByPage
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetAlarmsByDateByPage(IAsyncResult iResult) {
            try {
                // Completes the paged group query and returns its array.
                dlg_GetAlarmsByDateByPage iCaller = (dlg_GetAlarmsByDateByPage)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get alarms of specific page for the given period.
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <returns>Collection of Alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] GetAlarmsByDateByPage(string[] groups, DateTime startDate, DateTime endDate, int pagenum, int pagesize) {
            try {
                // Checked only when DxUtil.EnableSecurity is on; the query then runs with -1 for
                // all types.
                bool userRole = false;
                if (DxUtil.EnableSecurity) {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("alerts")) {
                        userRole = true;
                    }
                } else {
                    userRole = true;
                }

                if (userRole) {
                    IAsyncResult iRes1 = xBeginGetAlarmsByDateByPage(groups, startDate, endDate, -1, pagenum, pagesize, null);
                    while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetAlarmsByDateByPage(iRes1);
                }
                throw new Exception("Access is denied.");
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get alarms of specific page for the given period.
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <returns>Array of alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetAlarmsByDateByPage(string[] groups, DateTime startDate, DateTime endDate, int alarmType, int pagenum, int pagesize) {
            DbCommand cmd = null;
            try {
                // Combines the group placeholders of xGetAlarmsByDate with the ROW_NUMBER window
                // of xGetVehicleAlarmsByPage. The numbering runs over rows already filtered by
                // group, date and type, so page 2 of size 50 returns the 51st to 100th matching
                // alarms by ascending AlarmTime.
                string vehicleGroups = "";
                for (int i = 0; i < groups.Length; i++) {
                    if (i == 0) { vehicleGroups += string.Format("@Group{0}", i); } else { vehicleGroups += string.Format(",@Group{0}", i); }
                }
                string Type = "%";
                if (alarmType >= 0) { Type = alarmType.ToString(); }
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                            "FROM (SELECT ROW_NUMBER() OVER (ORDER BY AlarmTime) AS RNUMBER,  [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                            "FROM [GPSAlerts] WHERE AlarmTime >= @StartTime AND AlarmTime <= @EndTime AND CAST(AlarmType AS NVARCHAR(10)) LIKE @AlarmType AND GroupID IN (" + vehicleGroups + ")) AS TBL WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY AlarmTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                        db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                        db.AddInParameter(cmd, "@AlarmType", DbType.String, Type);
                        db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                        db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);
                        for (int i = 0; i < groups.Length; i++) {
                            db.AddInParameter(cmd, "@Group" + i, DbType.String, groups[i]);
                        }
                    }
                    return FetchFromReader(db, cmd);
                }
                return null;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Asynchronous version of GetAlarmsByVehicle method
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetAlarmsByVehicle(long vehicleID, AsyncCallback cb) {
            try {
                // Forwards only the vehicle ID to xGetAlarmsByVehicle.
                dlg_GetAlarmsByVehicle iCaller = new dlg_GetAlarmsByVehicle(this.xGetAlarmsByVehicle);
                return iCaller.BeginInvoke(vehicleID, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetAlarmsByVehicle
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetAlarmsByVehicle(IAsyncResult iResult) {
            try {
                // Returns the vehicle's full alarm history once the background query has finished.
                dlg_GetAlarmsByVehicle iCaller = (dlg_GetAlarmsByVehicle)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }



        /// <summary>
        /// Get All Vehicle Alarms
        /// </summary>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] GetAlarmsByVehicle(long vehicleID) {
            try {
                // Requires the "alerts" role only when security is enabled. Otherwise any caller
                // may read every alarm of the vehicle.
                bool userRole = false;
                if (DxUtil.EnableSecurity) {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("alerts")) {
                        userRole = true;
                    }
                } else {
                    userRole = true;
                }

                if (userRole) {
                    IAsyncResult iRes1 = xBeginGetAlarmsByVehicle(vehicleID, null);
                    while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetAlarmsByVehicle(iRes1);
                }
                throw new Exception("Access is denied.");
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get All Vehicle Alarms
        /// </summary>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetAlarmsByVehicle(long vehicleID) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Returns every alarm of the vehicle with no date, type or row limit, oldest
                    // first. GetAlarmsByVehicleCount and xGetAlarmsByVehicleByPage cover the same
                    // rows in countable pieces.
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                             "FROM [GPSAlerts] WHERE VehicleID = @VehicleID ORDER BY AlarmTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                    return FetchFromReader(db, cmd);
                }
                return null;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Get All Vehicle Alarms count
        /// </summary>
        /// <returns>Count</returns>
        public int GetAlarmsByVehicleCount(long vehicleID) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Counts exactly the rows that xGetAlarmsByVehicle returns for the same
                    // vehicle.
                    querySql = "SELECT COUNT(0) FROM GPSAlerts WHERE VehicleID = @VehicleID;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                    object result = db.ExecuteScalar(cmd);
                    return result != null ? (int)result : 0;
                }
                return 0;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of GetAlarmsByVehicleByPage method
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetAlarmsByVehicleByPage(long vehicleID, int pagenum, int pagesize, AsyncCallback cb) {
            try {
                // Forwards the vehicle ID with the page number and page size.
                dlg_GetAlarmsByVehicleByPage iCaller = new dlg_GetAlarmsByVehicleByPage(this.xGetAlarmsByVehicleByPage);
                return iCaller.BeginInvoke(vehicleID, pagenum, pagesize, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetAlarmsByVehicleByPage
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetAlarmsByVehicleByPage(IAsyncResult iResult) {
            try {
                // Completes xBeginGetAlarmsByVehicleByPage and returns the page.
                dlg_GetAlarmsByVehicleByPage iCaller = (dlg_GetAlarmsByVehicleByPage)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }


        /// <summary>
        /// Get All Vehicle Alarms By Page
        /// </summary>
        /// <returns>Array of alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] GetAlarmsByVehicleByPage(long vehicleID, int pagenum, int pagesize) {
            try {
                // Gated by role like the other wrappers, with no type filter available in this
                // method.
                bool userRole = false;
                if (DxUtil.EnableSecurity) {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("alerts")) {
                        userRole = true;
                    }
                } else {
                    userRole = true;
                }

                if (userRole) {
                    IAsyncResult iRes1 = xBeginGetAlarmsByVehicleByPage(vehicleID, pagenum, pagesize, null);
                    while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetAlarmsByVehicleByPage(iRes1);
                }
                throw new Exception("Access is denied.");
            } catch (Exception ex) {
                throw ex;
            }
        }


        /// <summary>
        /// Get All Vehicle Alarms By Page
        /// </summary>
        /// <returns>Array of alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetAlarmsByVehicleByPage(long vehicleID, int pagenum, int pagesize) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Applies the same page window, here over all alarms of one vehicle. For
                    // example, pagenum = 1 and pagesize = 25 return rows 1 to 25, the vehicle's 25
                    // oldest alarms.
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                            "FROM (SELECT ROW_NUMBER() OVER (ORDER BY AlarmTime) AS RNUMBER, [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                            "FROM [GPSAlerts] WHERE VehicleID = @VehicleID ) AS TBL2 WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY AlarmTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                        db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                        db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);
                    }
                    return FetchFromReader(db, cmd);
                }
                return null;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Asynchronous version of GetLatestAlarmByVehicleAndType method
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="alarmType"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetLatestAlarmByVehicleAndType(long vehicleID, short alarmType, AsyncCallback cb) {
            try {
                // alarmType is a short here and is later bound as Int16 for an exact match; there
                // is no value that means all types, unlike the -1 convention of the LIKE-based
                // queries.
                dlg_GetLatestAlarmByVehicleAndType iCaller = new dlg_GetLatestAlarmByVehicleAndType(this.xGetLatestAlarmByVehicleAndType);
                return iCaller.BeginInvoke(vehicleID, alarmType, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetLatestAlarmByVehicleAndType
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm xEndGetLatestAlarmByVehicleAndType(IAsyncResult iResult) {
            try {
                // Returns a single Alarm, or null when the vehicle has no alarm of that type.
                dlg_GetLatestAlarmByVehicleAndType iCaller = (dlg_GetLatestAlarmByVehicleAndType)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get the latest vehicle alarm of the specified type.
        /// </summary>
        /// <param name="AlarmType"></param>
        /// <returns>Latest alarm, or null if none</returns>
        public DaldaTra.AlarmsManagement.Alarm xGetLatestAlarmByVehicleAndType(long vehicleID, short AlarmType) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // TOP 1 with ORDER BY GPSTime DESC returns the alarm with the newest device
                    // time, not the newest AlarmTime. When no row matches, FetchSingleFromReader
                    // returns null.
                    querySql = "SELECT TOP 1 [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                        "FROM [GPSAlerts] WHERE VehicleID = @VehicleID AND AlarmType = @AlarmType ORDER BY [GPSTime] DESC;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(cmd, "@AlarmType", DbType.Int16, AlarmType);
                    // Uses the single-row reader, so the caller gets one Alarm or null rather than
                    // an array.
                    return FetchSingleFromReader(db, cmd);
                }
                return null;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of GetSpecificVehicleAlarms method
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="AlarmType"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetSpecificVehicleAlarms(long vehicleID, DateTime startDate, DateTime endDate, short alarmType, AsyncCallback cb) {
            try {
                // Forwards the vehicle, the period and the Int16 type to
                // xGetSpecificVehicleAlarms.
                dlg_GetSpecificVehicleAlarms iCaller = new dlg_GetSpecificVehicleAlarms(this.xGetSpecificVehicleAlarms);
                return iCaller.BeginInvoke(vehicleID, startDate, endDate, alarmType, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetSpecificVehicleAlarms
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetSpecificVehicleAlarms(IAsyncResult iResult) {
            try {
                // Returns the filtered array once the background call has completed.
                dlg_GetSpecificVehicleAlarms iCaller = (dlg_GetSpecificVehicleAlarms)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get specific type of vehicle alarms for the specified period.
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="AlarmType"></param>
        /// <returns>Array of alarms</returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetSpecificVehicleAlarms(long vehicleID, DateTime startDate, DateTime endDate, short AlarmType) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Uses an exact type match and a half-open period, AlarmTime >= start and <
                    // end. With start at midnight and end at the next midnight, an alarm exactly
                    // at the second midnight belongs to the next period, whereas the inclusive <=
                    // of xGetVehicleAlarms would include it. With no ORDER BY, the row order is
                    // whatever the database returns.
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                            "FROM [GPSAlerts] WHERE VehicleID = @VehicleID AND AlarmType = @AlarmType AND AlarmTime >= @StartTime AND AlarmTime < @EndTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(cmd, "@AlarmType", DbType.Int16, AlarmType);
                    db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                    return FetchFromReader(db, cmd);
                }
                return null;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of GetGroupAlarms method
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetGroupAlarms(string groupID, DateTime startDate, DateTime endDate, AsyncCallback cb) {
            try {
                // Forwards the group ID and period to xGetGroupAlarms; this query has no type
                // argument.
                dlg_GetGroupAlarms iCaller = new dlg_GetGroupAlarms(this.xGetGroupAlarms);
                return iCaller.BeginInvoke(groupID, startDate, endDate, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetGroupAlarms
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetGroupAlarms(IAsyncResult iResult) {
            try {
                // Completes xBeginGetGroupAlarms and returns its array.
                dlg_GetGroupAlarms iCaller = (dlg_GetGroupAlarms)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get all alarms of the group for the specified period.
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetGroupAlarms(string groupID, DateTime startDate, DateTime endDate) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Returns every alarm type for one group over the half-open period [start,
                    // end), unordered. groupID is compared by the database, so its collation
                    // decides case sensitivity.
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                            "FROM [GPSAlerts] WHERE GroupID = @GroupID AND AlarmTime >= @StartTime AND AlarmTime < @EndTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@GroupID", DbType.String, groupID);
                    db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                    return FetchFromReader(db, cmd);
                }
                return null;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of GetSpecificGroupAlarms method
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="AlarmType"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginGetSpecificGroupAlarms(string groupID, DateTime startDate, DateTime endDate, short alarmType, AsyncCallback cb) {
            try {
                // Forwards the group, the period and the Int16 type to xGetSpecificGroupAlarms.
                dlg_GetSpecificGroupAlarms iCaller = new dlg_GetSpecificGroupAlarms(this.xGetSpecificGroupAlarms);
                return iCaller.BeginInvoke(groupID, startDate, endDate, alarmType, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for GetSpecificGroupAlarms
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xEndGetSpecificGroupAlarms(IAsyncResult iResult) {
            try {
                // Returns the alarms of one type for the group after the background call
                // completes.
                dlg_GetSpecificGroupAlarms iCaller = (dlg_GetSpecificGroupAlarms)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Get alarms of the specified type of the group for the specified period.
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="AlarmType"></param>
        /// <returns></returns>
        public DaldaTra.AlarmsManagement.Alarm[] xGetSpecificGroupAlarms(string groupID, DateTime startDate, DateTime endDate, short AlarmType) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Adds an exact AlarmType filter, bound as Int16, to the group query; the
                    // period is again half-open and the result unordered.
                    querySql = "SELECT [UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID], [PickingTime], [PickedBy], [ProcessedOn], [ProcessedBy], [LogUID], CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp " +
                            "FROM [GPSAlerts] WHERE GroupID = @GroupID AND AlarmType=@AlarmType AND AlarmTime >= @StartTime AND AlarmTime < @EndTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@GroupID", DbType.String, groupID);
                    db.AddInParameter(cmd, "@AlarmType", DbType.Int16, AlarmType);
                    db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                    return FetchFromReader(db, cmd);
                }
                return null;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of LogAlarm method
        /// </summary>
        /// <param name="gpsTime"></param>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        /// <param name="alarmType"></param>
        /// <param name="alarmDetail"></param>
        /// <param name="vehicleID"></param>
        /// <param name="regNo"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginLogAlarm(DateTime gpsTime, double latitude, double longitude, short alarmType, string alarmDetail, string refNmea, long vehicleID, string regNo, string groupID) {
            try {
                dlg_LogAlarm iCaller = new dlg_LogAlarm(this.xLogAlarm);
                // The state object carries the delegate for EndInvoke and the refNmea used to
                // report failures. This method takes no callback and always routes completion to
                // xLogAlarmCallBack, so callers never see the bool result and learn of failures
                // only through evtException.
                ClsAlarmLogStateObject stateobj = new ClsAlarmLogStateObject();
                stateobj.dlg = iCaller;
                stateobj.refNmea = refNmea;
                // The arguments reach xLogAlarm unchanged. Any shortening of refNmea happens
                // inside xLogAlarm, so the state object keeps the full original value for error
                // reporting.
                return iCaller.BeginInvoke(gpsTime, latitude, longitude, alarmType, alarmDetail, refNmea, vehicleID, regNo, groupID,
                                new AsyncCallback(this.xLogAlarmCallBack), stateobj);
            } catch (Exception ex) {
                throw ex;
            }
        }
        /// <summary>
        /// Runs on the pool thread when the background insert finishes. The cast sits before the
        /// try, so an IAsyncResult that did not come from xBeginLogAlarm throws
        /// InvalidCastException to the caller instead of raising the event.
        /// </summary>
        public void xLogAlarmCallBack(IAsyncResult iResult) {
            ClsAlarmLogStateObject stateobj = (ClsAlarmLogStateObject)iResult.AsyncState;
            try {
                // EndInvoke returns xLogAlarm's bool, which is discarded, so a false result
                // (nothing inserted) goes unreported. Only an exception reaches evtException,
                // together with the alarm's refNmea.
                stateobj.dlg.EndInvoke(iResult);
            } catch (Exception ex) {
                xFireExceptionEvent(stateobj.refNmea, ex);
            }
        }


        /// <summary>
        /// Log Alarms.
        /// </summary>
        /// <param name="gpsTime"></param>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        /// <param name="alarmType"></param>
        /// <param name="alarmDetail"></param>
        /// <param name="vehicleID"></param>
        /// <param name="regNo"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public bool xLogAlarm(DateTime gpsTime, double latitude, double longitude, short alarmType, string alarmDetail, string refNmea, long vehicleID, string regNo, string groupID) {
            DbCommand cmd = null;
            try {
                // A null alarmDetail skips the insert and returns false without opening a
                // database. Otherwise refNmea must be non-null, because its Length is read next.
                if (alarmDetail != null) {
                    // Long references are cut to their first 254 characters: a 300-character
                    // refNmea is stored as 254 characters, while one of exactly 255 is kept whole.
                    if (refNmea.Length > 255) {
                        refNmea = refNmea.Substring(0, 254);
                    }

                    string querySql = string.Empty;
                    if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                        // SQL Server's NEWID() generates the UID. PickingTime, PickedBy,
                        // ProcessedOn, ProcessedBy and LogUID are left out of the column list and
                        // take the table's defaults. The unprocessed queries depend on ProcessedOn
                        // being NULL.
                        querySql = "INSERT INTO [GPSAlerts]([UID], [AlarmTime], [GPSTime], [Latitude], [Longitude], [AlarmType], [AlarmDetail], [RefNMEA], [VehicleID], [RegNo], [GroupID]) " +
                    "VALUES(NEWID(), @AlarmTime, @GPSTime, @Latitude, @Longitude, @AlarmType, @AlarmDetail, @RefNMEA, @VehicleID, @RegNo, @GroupID)";
                    } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                        querySql = "";
                    }

                    Database db = null;
                    if (m_IsArchive) {
                        db = DxUtil.GetArchiveDatabase();
                    } else {
                        db = DxUtil.GetHistoryDatabase();
                    }

                    if (db != null) {
                        cmd = db.GetSqlStringCommand(querySql); {
                            // AlarmTime is this process's current UTC time, while GPSTime is
                            // whatever the caller supplies. The age queries compare AlarmTime with
                            // the server's GETUTCDATE, so a clock difference between the two
                            // machines shifts those ages.
                            db.AddInParameter(cmd, "@AlarmTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                            db.AddInParameter(cmd, "@GPSTime", DbType.DateTime, gpsTime);
                            db.AddInParameter(cmd, "@Latitude", DbType.Double, latitude);
                            db.AddInParameter(cmd, "@Longitude", DbType.Double, longitude);
                            db.AddInParameter(cmd, "@AlarmType", DbType.Int16, alarmType);
                            db.AddInParameter(cmd, "@AlarmDetail", DbType.String, alarmDetail);
                            db.AddInParameter(cmd, "@RefNMEA", DbType.String, refNmea);
                            db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                            db.AddInParameter(cmd, "@RegNo", DbType.String, regNo);
                            db.AddInParameter(cmd, "@GroupID", DbType.String, groupID);
                        }
                        int result = db.ExecuteNonQuery(cmd);
                        // True only when exactly one row was inserted.
                        return result == 1;
                    }
                }
                // Reached for a null alarmDetail or when no Database is available. Through the
                // asynchronous path this false is never seen.
                return false;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of PickAlarmToProcess method
        /// </summary>
        /// <param name="pickerName"></param>
        /// <param name="alarmUID"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginPickAlarmToProcess(string pickerName, Guid alarmUID, string TStamp, AsyncCallback cb) {
            try {
                // TStamp is forwarded as text so xPickAlarmToProcess can compare it with the
                // string form the SELECT queries produce.
                dlg_PickAlarmToProcess iCaller = new dlg_PickAlarmToProcess(this.xPickAlarmToProcess);
                return iCaller.BeginInvoke(pickerName, alarmUID, TStamp, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for PickAlarmToProcess method
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public bool xEndPickAlarmToProcess(IAsyncResult iResult) {
            try {
                // Returns whether the claim succeeded; false means another picker or a changed row
                // got in first.
                dlg_PickAlarmToProcess iCaller = (dlg_PickAlarmToProcess)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Mark to the specific alarm called pickedTime that 
        /// someone is currently manually processing the alarm.
        /// </summary>
        /// <param name="pickerName"></param>
        /// <param name="alarmUID"></param>
        /// <returns></returns>
        public bool PickAlarmToProcess(string pickerName, Guid alarmUID, string TStamp) {
            try {
                // When security is on, only members of the "alerts" role may claim alarms;
                // otherwise anyone can.
                bool userRole = false;
                if (DxUtil.EnableSecurity) {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("alerts")) {
                        userRole = true;
                    }
                } else {
                    userRole = true;
                }

                if (userRole) {
                    IAsyncResult iRes1 = xBeginPickAlarmToProcess(pickerName, alarmUID, TStamp, null);
                    while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndPickAlarmToProcess(iRes1);
                }
                throw new Exception("Access is denied.");
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Mark to the specific alarm called pickedTime that 
        /// someone is currently manually processing the alarm.
        /// </summary>
        /// <param name="pickerName"></param>
        /// <param name="alarmUID"></param>
        /// <returns></returns>
        public bool xPickAlarmToProcess(string pickerName, Guid alarmUID, string TStamp) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Claims the alarm only if it is not fully claimed yet and its TStamp still
                    // equals the value the caller read. When two operators pick the same alarm,
                    // the first update sets PickingTime and PickedBy, so the second finds neither
                    // NULL, matches 0 rows and returns false. TStamp is compared as the same
                    // bigint-to-nvarchar text the SELECTs return, so callers must pass the Alarm's
                    // TStamp string unchanged.
                    querySql = "UPDATE [GPSAlerts] SET [PickingTime]=@PickingTime, [PickedBy]=@PickedBy WHERE ([PickingTime] IS NULL OR [PickedBy] IS NULL) AND UID=@UID AND CAST(CAST(TStamp as Bigint) AS nvarchar(20))=@TStamp;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        db.AddInParameter(cmd, "@PickingTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                        db.AddInParameter(cmd, "@PickedBy", DbType.String, pickerName);
                        // The Guid is bound as its 36-character hyphenated string, and the
                        // database compares it with UID.
                        db.AddInParameter(cmd, "@UID", DbType.String, alarmUID.ToString());
                        db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                    }
                    int result = db.ExecuteNonQuery(cmd);
                    // False means no row matched: an unknown UID, a different TStamp, or an alarm
                    // already claimed.
                    return result == 1;
                }
                return false;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of ProcessAlarm method
        /// </summary>
        /// <param name="processorName"></param>
        /// <param name="logUID"></param>
        /// <param name="uid"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginProcessAlarm(string processorName, Guid logUID, Guid uid, AsyncCallback cb) {
            try {
                // Forwards the processor name, the LogUID Guid and the alarm Guid to
                // xProcessAlarm.
                dlg_ProcessAlarm iCaller = new dlg_ProcessAlarm(this.xProcessAlarm);
                return iCaller.BeginInvoke(processorName, logUID, uid, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for ProcessAlarm method
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public bool xEndProcessAlarm(IAsyncResult iResult) {
            try {
                // Returns true when the background update changed exactly one alarm.
                dlg_ProcessAlarm iCaller = (dlg_ProcessAlarm)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Set the processedTime and processedBy for the speciufic alarm.
        /// </summary>
        /// <param name="processorName"></param>
        /// <param name="logUID"></param>
        /// <param name="alarmUID"></param>
        /// <returns></returns>
        public bool ProcessAlarm(string processorName, Guid logUID, Guid alarmUID) {
            try {
                // When DxUtil.EnableSecurity is off, any caller may close alarms through this
                // method.
                bool userRole = false;
                if (DxUtil.EnableSecurity) {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("alerts")) {
                        userRole = true;
                    }
                } else {
                    userRole = true;
                }

                if (userRole) {
                    IAsyncResult iRes1 = xBeginProcessAlarm(processorName, logUID, alarmUID, null);
                    while (!iRes1.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndProcessAlarm(iRes1);
                }
                throw new Exception("Access is denied.");
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Set the processedTime and processedBy for the speciufic alarm.
        /// </summary>
        /// <param name="processorName"></param>
        /// <param name="logUID"></param>
        /// <param name="alarmUID"></param>
        /// <returns></returns>
        public bool xProcessAlarm(string processorName, Guid logUID, Guid alarmUID) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Matches on UID only. The alarm does not have to be picked or still
                    // unprocessed, so calling this again overwrites ProcessedOn, ProcessedBy and
                    // LogUID with the new values. Once ProcessedOn is set, the alarm drops out of
                    // every query that filters on ProcessedOn IS NULL.
                    querySql = "UPDATE [GPSAlerts] SET [ProcessedOn]=@ProcessedOn, [ProcessedBy]=@ProcessedBy, [LogUID]=@LogUID WHERE UID=@UID";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        db.AddInParameter(cmd, "@ProcessedOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                        db.AddInParameter(cmd, "@ProcessedBy", DbType.String, processorName);
                        // Both Guids are stored in their default hyphenated string form.
                        db.AddInParameter(cmd, "@LogUID", DbType.String, logUID.ToString());
                        db.AddInParameter(cmd, "@UID", DbType.String, alarmUID.ToString());
                    }
                    int result = db.ExecuteNonQuery(cmd);
                    // True when exactly one alarm row was updated, false when the UID matched
                    // nothing.
                    return result == 1;
                }
                return false;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of AutoProcessAlarm method
        /// </summary>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginAutoProcessAlarm(AsyncCallback cb) {
            try {
                // Starts xAutoProcessAlarm, which takes no arguments; the delegate again travels
                // as the async state.
                dlg_AutoProcessAlerts iCaller = new dlg_AutoProcessAlerts(this.xAutoProcessAlarm);
                return iCaller.BeginInvoke(cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for AutoProcessAlarm method
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns>Returns the number of affected records</returns>
        public int xEndAutoProcessAlarm(IAsyncResult iResult) {
            try {
                // Returns the number of alarms that xAutoProcessAlarm closed.
                dlg_AutoProcessAlerts iCaller = (dlg_AutoProcessAlerts)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Mark as picked and processed by "Auto" all unpicked alarms older than one hour.
        /// </summary>
        /// <returns>Number of alerts which are auto processed</returns>
        public int xAutoProcessAlarm() {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Closes every unprocessed alarm that has no complete claim (PickingTime or PickedBy is
                    // NULL) and is older than the cutoff. It fills all four claim and processing
                    // columns with "Auto", so these rows no longer appear in the unprocessed
                    // queries.
                    querySql = "UPDATE [GPSAlerts] SET PickingTime=@PickingTime, PickedBy=@PickedBy, [ProcessedOn]=@ProcessedOn, [ProcessedBy]=@ProcessedBy WHERE ([PickingTime] IS NULL OR [PickedBy] IS NULL) AND [ProcessedOn] IS NULL AND AlarmTime < @AlarmTime;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    {
                        // PickingTime and ProcessedOn come from two separate reads of the clock,
                        // so they can differ by a few ticks; "Auto" is written as both picker and
                        // processor.
                        db.AddInParameter(cmd, "@PickingTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                        db.AddInParameter(cmd, "@PickedBy", DbType.String, "Auto");
                        db.AddInParameter(cmd, "@ProcessedOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                        db.AddInParameter(cmd, "@ProcessedBy", DbType.String, "Auto");
                        // The cutoff is one hour before the current UTC time. Run at 10:30 UTC, it
                        // closes the qualifying alarms whose AlarmTime is before 09:30 UTC and
                        // leaves newer ones open.
                        db.AddInParameter(cmd, "@AlarmTime", DbType.DateTime, DateTime.UtcNow.Subtract(new TimeSpan(1, 0, 0)));
                    }
                    // Returns the number of rows updated, which is 0 when no alarm qualified.
                    return db.ExecuteNonQuery(cmd);
                }
                return 0;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of DeleteVehicleAlarms method
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginDeleteVehicleAlarms(long vehicleID, AsyncCallback cb) {
            try {
                // Forwards the vehicle ID to xDeleteVehicleAlarms.
                dlg_DeleteVehicleAlarms iCaller = new dlg_DeleteVehicleAlarms(this.xDeleteVehicleAlarms);
                return iCaller.BeginInvoke(vehicleID, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for DeleteVehicleAlarms
        /// </summary>
        /// <param name="iRes"></param>
        /// <returns></returns>
        public long xEndDeleteVehicleAlarms(IAsyncResult iRes) {
            try {
                // Returns the deleted-row count from the background call, widened to long.
                dlg_DeleteVehicleAlarms iCaller = (dlg_DeleteVehicleAlarms)iRes.AsyncState;
                return iCaller.EndInvoke(iRes);

            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Delete all alarms specific to the vehicle from the database.
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <returns></returns>
        public long xDeleteVehicleAlarms(long vehicleID) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Removes every alarm row of the vehicle from whichever database this instance
                    // uses, with no role check and no date limit. The return value is the number
                    // of deleted rows.
                    querySql = "DELETE FROM [GPSAlerts] WHERE VehicleID = @VehicleID;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@VehicleID", DbType.String, vehicleID);
                    return db.ExecuteNonQuery(cmd);
                }
                return 0;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }


        /// <summary>
        /// Asynchronous version of DeleteGroupAlarms method
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public System.IAsyncResult xBeginDeleteGroupAlarms(string groupID, AsyncCallback cb) {
            try {
                // Forwards the group ID to xDeleteGroupAlarms.
                dlg_DeleteGroupAlarms iCaller = new dlg_DeleteGroupAlarms(this.xDeleteGroupAlarms);
                return iCaller.BeginInvoke(groupID, cb, iCaller);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Completes the pending asynchronous operation for DeleteGroupAlarms
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public long xEndDeleteGroupAlarms(IAsyncResult iResult) {
            try {
                // Returns the number of rows removed by xDeleteGroupAlarms.
                dlg_DeleteGroupAlarms iCaller = (dlg_DeleteGroupAlarms)iResult.AsyncState;
                return iCaller.EndInvoke(iResult);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Delete all alarms specific to the Group from the database.
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public long xDeleteGroupAlarms(string groupID) {
            DbCommand cmd = null;
            try {
                string querySql = string.Empty;
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase)) {
                    // Deletes by exact GroupID as the database compares it. Alarms of other groups
                    // are untouched, and so is the static local store.
                    querySql = "DELETE FROM [GPSAlerts] WHERE GroupID = @GroupID;";
                } else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase)) {
                    querySql = "";
                }

                Database db = null;
                if (m_IsArchive) {
                    db = DxUtil.GetArchiveDatabase();
                } else {
                    db = DxUtil.GetHistoryDatabase();
                }

                if (db != null) {
                    cmd = db.GetSqlStringCommand(querySql);
                    db.AddInParameter(cmd, "@GroupID", DbType.String, groupID);
                    // ExecuteNonQuery's int row count is returned widened to long, and 0 is
                    // returned when no Database was available.
                    return db.ExecuteNonQuery(cmd);
                }
                return 0;

            } catch (Exception ex) {
                throw ex;
            } finally {
                if (cmd != null) {
                    try {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    } catch {
                    }
                }
                cmd = null;
            }
        }
    }
}
