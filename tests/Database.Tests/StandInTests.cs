using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace Database.Tests
{
    // Runs the data layer's T-SQL through GenericDatabase as 011 does (DxUtil's provider name and
    // connection format), on a new catalog of the SQL Server stand-in.
    public class StandInTests : IDisposable
    {
        private const string Format = "Server={0};Database={1};User Id={2};Password={3};";
        private readonly string catalog = "T" + Guid.NewGuid().ToString("N");

        private Microsoft.Practices.EnterpriseLibrary.Data.Database Open(string password = "TfAdmin#2026")
        {
            return new GenericDatabase(string.Format(Format, "127.0.0.1", catalog, "tfadmin", password), DbProviderFactories.GetFactory("System.Data.SqlClient"));
        }

        public void Dispose()
        {
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(SqlServer.StandIn.SqlServerConnection.CatalogFile("127.0.0.1", catalog)), catalog + ".db*"))
                File.Delete(file);
        }

        private static DataTable Load(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string sql)
        {
            DataSet ds = new DataSet();
            DbCommand cmd = db.GetSqlStringCommand(sql);
            db.LoadDataSet(cmd, ds, "Colors");
            cmd.Connection.Close();
            return ds.Tables["Colors"];
        }

        [Fact]
        public void Grid_AddListUpdateDelete_RefusesStaleTStamp()
        {
            var db = Open();
            const string select = "SELECT ColorID, Name, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Colors ORDER BY Name;";
            DataTable colors = Load(db, select);
            colors.Rows.Add("RED", "Red");
            Func<int> save = () =>
            {
                DbCommand ins = db.GetSqlStringCommand("INSERT INTO [Colors] ([ColorID], [Name], [UID]) VALUES (@ColorID, @Name, NEWID());");
                db.AddInParameter(ins, "@ColorID", DbType.String, "ColorID", DataRowVersion.Current);
                db.AddInParameter(ins, "@Name", DbType.String, "Name", DataRowVersion.Current);
                DbCommand upd = db.GetSqlStringCommand("UPDATE [Colors] SET [Name] = @Name WHERE [ColorID] = @ColorID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;");
                db.AddInParameter(upd, "@Name", DbType.String, "Name", DataRowVersion.Current);
                db.AddInParameter(upd, "@ColorID", DbType.String, "ColorID", DataRowVersion.Original);
                db.AddInParameter(upd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Original);
                DbCommand del = db.GetSqlStringCommand("DELETE FROM [Colors] WHERE [ColorID] = @ColorID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;");
                db.AddInParameter(del, "@ColorID", DbType.String, "ColorID", DataRowVersion.Original);
                db.AddInParameter(del, "@TStamp", DbType.String, "TStamp", DataRowVersion.Original);
                return db.UpdateDataSet(colors.DataSet, "Colors", ins, upd, del, UpdateBehavior.Standard);
            };
            Assert.Equal(1, save());

            colors = Load(db, select);
            DataRow red = colors.Rows[0];
            Assert.Equal(((Guid)red["UID"]).ToString().ToUpperInvariant(), Convert.ToString(Load(db, "SELECT CAST(UID AS nvarchar(36)) AS U FROM Colors;").Rows[0][0]));
            string stamp = (string)red["TStamp"];
            red["Name"] = "Dark red";
            Assert.Equal(1, save());

            colors = Load(db, select);
            Assert.NotEqual(stamp, colors.Rows[0]["TStamp"]);
            colors.Rows[0]["Name"] = "Stale";
            colors.Rows[0].AcceptChanges();
            colors.Rows[0]["TStamp"] = stamp;
            colors.Rows[0].AcceptChanges();
            colors.Rows[0]["Name"] = "Stale";
            Assert.Throws<DBConcurrencyException>(() => save());

            colors = Load(db, select);
            Assert.Equal("Dark red", colors.Rows[0]["Name"]);
            colors.Rows[0].Delete();
            Assert.Equal(1, save());
            Assert.Empty(Load(db, select).Rows);
        }

        [Fact]
        public void CatalogLeftEmptyByWebApp_GetsSchemaOnNextOpen()
        {
            string file = SqlServer.StandIn.SqlServerConnection.CatalogFile("127.0.0.1", catalog);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Create(file).Dispose();
            Assert.Empty(Load(Open(), "SELECT ColorID FROM Colors;").Rows);
        }

        [Fact]
        public void NewVehicle_ScopeIdentityFillsOutParameterInTransaction()
        {
            var db = Open();
            DbConnection con = db.CreateConnection();
            con.Open();
            DbTransaction tran = con.BeginTransaction();
            DbCommand cmd = db.GetSqlStringCommand("INSERT INTO Vehicles (CustomerID, RegNo, AutoSMS, RegisteredOn, UID) VALUES (@CustomerID, @RegNo, @AutoSMS, @RegisteredOn, NEWID()); SET @VehicleID=SCOPE_IDENTITY();");
            db.AddInParameter(cmd, "@CustomerID", DbType.Int64, 3L);
            db.AddInParameter(cmd, "@RegNo", DbType.String, "ABC-123");
            db.AddInParameter(cmd, "@AutoSMS", DbType.Boolean, true);
            db.AddInParameter(cmd, "@RegisteredOn", DbType.DateTime, new DateTime(2026, 1, 2, 3, 4, 5));
            db.AddOutParameter(cmd, "@VehicleID", DbType.Int64, 8);
            Assert.Equal(1, db.ExecuteNonQuery(cmd, tran));
            long id = Convert.ToInt64(cmd.Parameters["@VehicleID"].Value);
            DbCommand read = db.GetSqlStringCommand("SELECT RegisteredOn, AutoSMS FROM Vehicles WHERE VehicleID = @VehicleID;");
            db.AddInParameter(read, "@VehicleID", DbType.Int64, id);
            read.Connection = con;
            read.Transaction = tran;
            using (IDataReader reader = read.ExecuteReader())
            {
                Assert.True(reader.Read());
                Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), reader.GetDateTime(0));
                Assert.True(Convert.ToBoolean(reader["AutoSMS"]));
            }
            tran.Commit();
            con.Close();
            Assert.Equal(1L, id);
        }

        [Fact]
        public void DxUtilLogin_SeededLoginAcceptedWrongPasswordRefused()
        {
            BrariZa.DxUtil.CoreDBConnectionFormat = Format;
            BrariZa.DxUtil.CoreServer = "127.0.0.1";
            BrariZa.DxUtil.CoreCatalog = catalog;
            Assert.True(BrariZa.DxUtil.Login("tfadmin", "TfAdmin#2026"));
            Assert.False(BrariZa.DxUtil.Login("tfadmin", "tfadmin#2026"));
            Assert.False(BrariZa.DxUtil.Login("tfadmin", "TfAdmin#2026;"));
        }

        [Theory]
        [InlineData("SELECT TOP 1 Name + '|' + ISNULL(ColorID, '') FROM Colors ORDER BY Name DESC;", "B|b")]
        [InlineData("SELECT X = (SELECT TOP 1 Name FROM Colors ORDER BY Name) FROM Colors WHERE ColorID = 'b';", "A")]
        [InlineData("SELECT COUNT(0) FROM Colors WHERE ColorID IN (SELECT * FROM dbo.Split(@Groups, ','));", "2")]
        [InlineData("SELECT DATEDIFF(hour, '2026-01-01 23:59:00', DATEADD(MI, 2, '2026-01-01 23:59:00'));", "1")]
        [InlineData("SELECT CAST(FLOOR(CAST(DATEADD(MI, 90, '2026-03-04 23:00:00.5') AS FLOAT)) AS DATETIME);", "2026-03-05 00:00:00")]
        [InlineData("SELECT DATEDIFF(day, GETUTCDATE(), DATEADD(dd, 1, GETUTCDATE()));", "1")]
        [InlineData("SELECT GEOGRAPHY::STGeomFromText('POINT(' + CAST(5 AS NVARCHAR(14)) + ' ' + CAST(5 AS NVARCHAR(14)) + ')', 4326).STWithin(Z.P) FROM (SELECT 'POLYGON((0 0, 10 0, 10 10, 0 10, 0 0))' AS P) Z;", "1")]
        [InlineData("SELECT CAST(GEOGRAPHY::STGeomFromText('POINT(0 0)', 4326).STDistance(R.P) / 1000 AS INT), CAST(R.P.STLength() / 1000 AS INT), R.P.STAsText() FROM (SELECT 'LINESTRING(0 1, 1 1)' AS P) R;", "111")]
        public void Translation(string sql, string expected)
        {
            var db = Open();
            DbCommand cmd = db.GetSqlStringCommand("INSERT INTO Colors (ColorID, Name, UID) VALUES ('a', 'A', NEWID()); INSERT INTO Colors (ColorID, Name, UID) VALUES ('b', 'B', NEWID());");
            db.ExecuteNonQuery(cmd);
            cmd.Connection.Close();
            cmd = db.GetSqlStringCommand(sql);
            db.AddInParameter(cmd, "@Groups", DbType.String, "a,b");
            Assert.Equal(expected, Convert.ToString(db.ExecuteScalar(cmd)));
            cmd.Connection.Close();
        }

        [Fact]
        public void UpdateFrom_JoinedTargetAlias()
        {
            var db = Open();
            DbCommand cmd = db.GetSqlStringCommand("INSERT INTO VehicleConfiguration (VehicleID, BaseSimNo, UID) VALUES (7, '0300', NEWID()); INSERT INTO CommandsSent (UID, VehicleID, Status) VALUES (@UID, 7, 'queued');");
            Guid uid = Guid.NewGuid();
            db.AddInParameter(cmd, "@UID", DbType.Guid, uid);
            db.ExecuteNonQuery(cmd);
            cmd.Connection.Close();
            cmd = db.GetSqlStringCommand("UPDATE cmdSent SET Status=@Status, Gateway = BaseSimNo, SessionID=@SessionID, MessageID=@MessageID FROM CommandsSent cmdSent, VehicleConfiguration vehConf WHERE cmdSent.VehicleID = vehConf.VehicleID AND cmdSent.UID=@UID;");
            db.AddInParameter(cmd, "@Status", DbType.String, "sent");
            db.AddInParameter(cmd, "@SessionID", DbType.String, "s1");
            db.AddInParameter(cmd, "@MessageID", DbType.String, "m1");
            db.AddInParameter(cmd, "@UID", DbType.String, uid.ToString());
            Assert.Equal(1, db.ExecuteNonQuery(cmd));
            cmd.Connection.Close();
            cmd = db.GetSqlStringCommand("SELECT Status + '|' + Gateway FROM CommandsSent;");
            Assert.Equal("sent|0300", db.ExecuteScalar(cmd));
            cmd.Connection.Close();
        }

        [Fact]
        public void StoredProcedure_VehicleTrips()
        {
            var db = Open();
            DateTime t0 = new DateTime(2026, 1, 1, 8, 0, 0);
            double[] speeds = { 0, 80, 40, 0, 0, 50, 0 };
            bool[] engine = { true, true, true, false, false, true, false };
            for (int i = 0; i < speeds.Length; i++)
            {
                DbCommand ins = db.GetSqlStringCommand("INSERT INTO GPSHistory (UID, GpsTime, GroupID, VehicleID, RegNo, Speed, Odometer, Engine, Idle, Overspeed, Location) VALUES (NEWID(), @T, 'G1', 7, 'ABC-1', @S, @O, @E, 0, @V, 'L' + CAST(@O AS nvarchar(9)));");
                db.AddInParameter(ins, "@T", DbType.DateTime, t0.AddMinutes(10 * i));
                db.AddInParameter(ins, "@S", DbType.Double, speeds[i]);
                db.AddInParameter(ins, "@O", DbType.Int64, 1000L * i);
                db.AddInParameter(ins, "@E", DbType.Boolean, engine[i]);
                db.AddInParameter(ins, "@V", DbType.Boolean, speeds[i] > 70);
                db.ExecuteNonQuery(ins);
                ins.Connection.Close();
            }
            DbCommand cmd = db.GetStoredProcCommand("GetVehicleTrips");
            db.AddInParameter(cmd, "@VehicleID", DbType.Int64, 7L);
            db.AddInParameter(cmd, "@StartTime", DbType.DateTime, t0);
            db.AddInParameter(cmd, "@EndTime", DbType.DateTime, t0.AddDays(1));
            using (IDataReader reader = db.ExecuteReader(cmd))
            {
                Assert.True(reader.Read());
                Assert.Equal(t0.AddMinutes(20), Convert.ToDateTime(reader["TripEndTime"]));
                Assert.Equal(30, Convert.ToInt32(reader["StayMinutes"]));
                Assert.Equal(1, Convert.ToInt32(reader["overspeed"]));
                Assert.Equal(1, Convert.ToInt32(reader["HB"]));
                Assert.Equal("L2000", reader["Location"]);
                Assert.True(reader.Read());
                Assert.Equal(0, Convert.ToInt32(reader["StayMinutes"]));
                Assert.False(reader.Read());
            }
            cmd.Connection.Close();
        }
    }
}
