/*
 * Holds process-wide database settings in static fields and turns them into Enterprise Library
 * Database objects for three stores: core, history and archive. Callers set the fields first. The
 * connection-string properties then fill each format string with server, catalog, user and
 * password, and the Get...Database methods choose a provider factory from the server type. History
 * falls back to the core settings when its server is blank, and archive falls back to history,
 * then core. Login writes credentials into the core fields and tests them by opening a connection,
 * while other helpers map database values to nullables and hash strings with SHA-512.
 */
using System;
using System.Text;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BrariZa
{
    public class DxUtil
    {
        #region -----  Fields  -----

        public static bool EnableSecurity                 = false;
        public static bool VirtualAlarms                  = false;

        /// <summary>
        /// The Get...Database methods recognise only the exact spellings MSSQL, mssql, MYSQL and
        /// mysql in this field and its History and Archive counterparts. Any other spelling, such
        /// as MsSql, makes them return null.
        /// </summary>
        public static string CoreDBServerType             = "MSSQL";
        /// <summary>
        /// Composite format string whose placeholders are {0} server, {1} catalog, {2} user and {3}
        /// password. Each connection-string property fills these positions in that order.
        /// </summary>
        public static string CoreDBConnectionFormat       = string.Empty; 
        public static string CoreServer                   = string.Empty; 
        public static string CoreCatalog                  = string.Empty; 
        public static string CoreUser                     = string.Empty; 
        public static string CorePassword                 = string.Empty; 

        public static string HistoryDBServerType          = "MSSQL";
        public static string HistoryDBConnectionFormat    = string.Empty; 
        public static string HistoryServer                = string.Empty; 
        public static string HistoryCatalog               = string.Empty; 
        public static string HistoryUser                  = string.Empty; 
        public static string HistoryPassword              = string.Empty; 

        public static string ArchiveDBServerType          = "MSSQL";
        public static string ArchiveDBConnectionFormat    = string.Empty; 
        public static string ArchiveServer                = string.Empty; 
        public static string ArchiveCatalog               = string.Empty; 
        public static string ArchiveUser                  = string.Empty; 
        public static string ArchivePassword              = string.Empty;

        /// <summary>
        /// Starts as null and is filled on the first read of ActionsHistory.
        /// </summary>
        private static BrariZa.HistoryManagement.ActionsHistory.DxActionsHistory m_ActionsHistory = null;

        #endregion

        #region -----  Properties  -----

        /// <summary>
        /// Rebuilt from the current field values on every read, so credentials stored by Login
        /// appear on the next call. User and password go through QuoteConnectionValue so that
        /// characters such as semicolons stay inside their value.
        /// </summary>
        public static string GetCoreConnectionString
        {
            get { return string.Format(DxUtil.CoreDBConnectionFormat, DxUtil.CoreServer, DxUtil.CoreCatalog, QuoteConnectionValue(DxUtil.CoreUser), QuoteConnectionValue(DxUtil.CorePassword)); }
        }

        /// <summary>
        /// Borrows the connection-string builder's quoting by appending a dummy key named k. For
        /// example, the value a;b becomes k="a;b" in the builder.
        /// </summary>
        private static string QuoteConnectionValue(string value)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            System.Data.Common.DbConnectionStringBuilder.AppendKeyValuePair(builder, "k", value);
            // Drops the two characters k= so only the value remains, which is "a;b" including its
            // quotes in the example.
            return builder.ToString().Substring(2);
        }

        public static string GetHistoryConnectionString
        {
            get
            {
                // A HistoryServer that is empty or only whitespace trims to length 0, so the core
                // format and core values, quoted as in GetCoreConnectionString, are used instead.
                if (DxUtil.HistoryServer.Trim().Length == 0)
                    return string.Format(DxUtil.CoreDBConnectionFormat, DxUtil.CoreServer, DxUtil.CoreCatalog, QuoteConnectionValue(DxUtil.CoreUser), QuoteConnectionValue(DxUtil.CorePassword));
                else
                    return string.Format(DxUtil.HistoryDBConnectionFormat, DxUtil.HistoryServer, DxUtil.HistoryCatalog, DxUtil.HistoryUser, DxUtil.HistoryPassword);
            }
        }

        public static string GetArchiveConnectionString
        {
            get
            {
                // Falls back in order. A blank ArchiveServer with a set HistoryServer uses the
                // history settings, and when both are blank the core settings are used.
                if (DxUtil.ArchiveServer.Trim().Length == 0)
                    if (DxUtil.HistoryServer.Trim().Length == 0)
                        return string.Format(DxUtil.CoreDBConnectionFormat, DxUtil.CoreServer, DxUtil.CoreCatalog, QuoteConnectionValue(DxUtil.CoreUser), QuoteConnectionValue(DxUtil.CorePassword));
                    else
                        return string.Format(DxUtil.HistoryDBConnectionFormat, DxUtil.HistoryServer, DxUtil.HistoryCatalog, DxUtil.HistoryUser, DxUtil.HistoryPassword);
                else
                    return string.Format(DxUtil.ArchiveDBConnectionFormat, DxUtil.ArchiveServer, DxUtil.ArchiveCatalog, DxUtil.ArchiveUser, DxUtil.ArchivePassword);
            }
        }

        // Returns null if value is DBNull valeu in db
        public static Nullable<System.Int64> ConvertToInt64(object value)
        {
            // DBNull.Value becomes null. Any other value goes to Convert.ToInt64, which turns a C#
            // null into 0 and throws on text that does not parse.
            if (value == System.DBNull.Value)
                return null;
            return System.Convert.ToInt64(value);
        }

        // Returns null if value is DBNull valeu in db
        public static Nullable<System.Int32> ConvertToInt32(object value)
        {
            // Same rule as ConvertToInt64: DBNull.Value gives null and a C# null gives 0.
            if (value == System.DBNull.Value)
                return null;
            return System.Convert.ToInt32(value);
        }

        // Returns null if value is DBNull valeu in db
        public static Nullable<System.Double> ConvertToDouble(object value)
        {
            if (value == System.DBNull.Value)
                return null;
            return System.Convert.ToDouble(value);
        }

        // Returns null if value is DBNull valeu in db
        public static Nullable<System.DateTime> ConvertToDateTime(object value)
        {
            // DBNull.Value gives null, while a C# null passed to Convert.ToDateTime gives
            // DateTime.MinValue.
            if (value == System.DBNull.Value)
                return null;
            return System.Convert.ToDateTime(value);
        }

        public static Nullable<System.Guid> ConvertToGuid(object value)
        {
            if (value == System.DBNull.Value)
                return null;
            // Parses the value's text form, so a Guid value or any string that Guid.Parse accepts
            // works. A C# null throws when ToString is called.
            return System.Guid.Parse(value.ToString());
        }


        #endregion

        #region -----  Static class methods  -----

        public static Database GetCoreDatabase()
        {
            Database database = null;
            // With an unmatched server type no case runs and null is returned.
            switch(DxUtil.CoreDBServerType)
            {
                case "MSSQL":                                            
                case "mssql":
                    database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(DxUtil.GetCoreConnectionString, System.Data.Common.DbProviderFactories.GetFactory("System.Data.SqlClient"));
                    break;
                case "MYSQL":                                            
                case "mysql":
                    database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(DxUtil.GetCoreConnectionString, System.Data.Common.DbProviderFactories.GetFactory("MySql.Data.MySqlClient"));
                    break;
            }
            return database;
        }


        public static Database GetHistoryDatabase()
        {
            Database database = null;

            // Returns null unless HistoryUser contains non-whitespace text. Only then does the
            // server type choose the provider, with the connection string built by
            // GetHistoryConnectionString.
            if (DxUtil.HistoryUser.Trim().Length > 0)
                switch (DxUtil.HistoryDBServerType)
                {
                    case "MSSQL":
                    case "mssql":
                        database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(DxUtil.GetHistoryConnectionString, System.Data.Common.DbProviderFactories.GetFactory("System.Data.SqlClient"));
                        break;
                    case "MYSQL":
                    case "mysql":
                        database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(DxUtil.GetHistoryConnectionString, System.Data.Common.DbProviderFactories.GetFactory("MySql.Data.MySqlClient"));
                        break;
                }
            return database;
        }


        public static Database GetArchiveDatabase()
        {
            Database database = null;

            // Returns null unless ArchiveUser contains non-whitespace text, and otherwise mirrors
            // GetHistoryDatabase using GetArchiveConnectionString.
            if (DxUtil.ArchiveUser.Trim().Length > 0)
                switch (DxUtil.ArchiveDBServerType)
                {
                    case "MSSQL":                                            
                    case "mssql":
                        database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(DxUtil.GetArchiveConnectionString, System.Data.Common.DbProviderFactories.GetFactory("System.Data.SqlClient"));
                        break;
                    case "MYSQL":                                            
                    case "mysql":
                        database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(DxUtil.GetArchiveConnectionString, System.Data.Common.DbProviderFactories.GetFactory("MySql.Data.MySqlClient"));
                        break;
                }
            return database;
        }


        /// <summary>
        /// Tests credentials by opening one core connection. The username and password stay in
        /// CoreUser and CorePassword whether or not the open succeeds, so later core connection
        /// strings and their fallbacks use them.
        /// </summary>
        public static bool Login(string username, string password)
        {
            DxUtil.CoreUser = username;
            DxUtil.CorePassword = password;
            
            Database database = DxUtil.GetCoreDatabase();
            // The connection is created before the try, so only failures inside Open are turned
            // into false. A null database from an unrecognised CoreDBServerType throws out of
            // Login instead.
            System.Data.Common.DbConnection connection = database.CreateConnection();

            try
            {
                connection.Open();
                return true;
            }
            catch
            {
                // Any exception from Open, such as rejected credentials or an unreachable server,
                // is reported only as false.
                return false;
            }
            finally
            {
                // Close is attempted only when the connection is not already Closed. Errors from
                // Close are swallowed so that they cannot replace the true or false already
                // chosen.
                if (connection.State != System.Data.ConnectionState.Closed)
                {
                    try { connection.Close(); }
                    catch { }
                }
            }
        }


        #endregion

        #region -----  Hash functions  -----

        /// <summary>
        /// Returns the Base64 text of the 64-byte SHA-512 digest of the UTF-8 bytes, which is
        /// always 88 characters long, and equal inputs always give equal text. CompareHash repeats
        /// these steps and then uses ordinal, case-sensitive string equality. A stored hash
        /// therefore matches only if it is exactly this Base64 form, and a null dataToCompare
        /// throws inside GetBytes.
        /// </summary>
        public static string GenerateHash(string dataToHash)
        {
            // SHA512 is disposable by inheritance.  
            using (System.Security.Cryptography.SHA512 sha512Hash = System.Security.Cryptography.SHA512.Create())
            {
                // Byte array representation of source string
                byte[] sourceBytes = System.Text.Encoding.UTF8.GetBytes(dataToHash);

                // Generate hash value(Byte Array) for input data
                byte[] hashBytes = sha512Hash.ComputeHash(sourceBytes);

                // Convert result into a base64-encoded string.
                string hash = System.Convert.ToBase64String(hashBytes);

                // Return the hash string.
                return hash;
            }
        }

        // Hash an input string and compare it to a hashed value.
        public static bool CompareHash(string dataToCompare, string hashedValue)
        {
            // Hash the input.
            using (System.Security.Cryptography.SHA512 sha512Hash = System.Security.Cryptography.SHA512.Create())
            {
                // Byte array representation of source string
                byte[] sourceBytes = Encoding.UTF8.GetBytes(dataToCompare);

                // Generate hash value(Byte Array) for input data
                byte[] hashBytes = sha512Hash.ComputeHash(sourceBytes);

                // Convert result into a base64-encoded string.
                string hash = Convert.ToBase64String(hashBytes);

                // Return whether the hashes match.
                return hash.Equals(hashedValue);
            }
        }

        #endregion

        #region -----  HISTORY MANAGEMENT  -----

        /// <summary>
        /// Creates one DxActionsHistory on first access and returns that same instance on every
        /// later access.
        /// </summary>
        public static BrariZa.HistoryManagement.ActionsHistory.DxActionsHistory ActionsHistory
        {
            get
            {
                // The check and the assignment are separate steps with no lock around them.
                if(m_ActionsHistory == null)
                    m_ActionsHistory = new BrariZa.HistoryManagement.ActionsHistory.DxActionsHistory();
                return m_ActionsHistory;
            }
        }

        #endregion
    }
}
