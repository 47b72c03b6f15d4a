using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using BrariZa;
using BrariZa.AlarmsManagement;
using BrariZa.CommandLogs;
using BrariZa.CustomersManagement.CustomerComplaints;
using BrariZa.CustomersManagement.Designations;
using BrariZa.CustomersManagement.WebAccounts;
using BrariZa.EmailCommunicator;
using BrariZa.EventManagement;
using BrariZa.HistoryManagement.WebHistory;
using BrariZa.LogsManagement.MemberLogs;
using BrariZa.SmsLogs;
using BrariZa.VehiclesManagement.VehicleConfiguration;
using BrariZa.VehiclesManagement.Vehicles;
using DaldaTra;
using DaldaTra.CustomersManagement.Cities;
using DaldaTra.Hubs;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TFCoreLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataLayer.Tests
{
    // Each test gets the server's database settings (TFCoreLibrary.Server.StartServer, from
    // App.config) on a new catalog of the SQL Server stand-in.
    public class DataLayerTests : IDisposable
    {
        private readonly string catalog = "D" + Guid.NewGuid().ToString("N");
        private readonly Server server = new Server();

        public DataLayerTests()
        {
            server.StartServer();
            DxUtil.CoreCatalog = catalog;
        }

        public void Dispose()
        {
            server.StopServerTimer();
            server.IndigoServer.StopServices();
            server.StopServer();
            DxUtil.EnableSecurity = false;
            string folder = Path.GetDirectoryName(SqlServer.StandIn.SqlServerConnection.CatalogFile(DxUtil.CoreServer, catalog));
            foreach (string f in Directory.Exists(folder) ? Directory.GetFiles(folder, catalog + ".db*") : new string[0])
                File.Delete(f);
        }

        private static object Sql(string sql)
        {
            Database db = DxUtil.GetCoreDatabase();
            var cmd = db.GetSqlStringCommand(sql);
            try { return db.ExecuteScalar(cmd); }
            finally { cmd.Connection.Close(); }
        }

        private static string TStamp(string table, string where)
        {
            return Convert.ToString(Sql("SELECT CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) FROM " + table + " WHERE " + where + ";"));
        }

        private static long AddVehicle(string regNo, string locationStatus, double fixHoursAgo)
        {
            long id = Convert.ToInt64(Sql("INSERT INTO Vehicles (RegNo, GroupID, ServiceStatusID, LocationStatus, UID) VALUES ('" + regNo + "', 'G1', 'Active', '" + locationStatus + "', NEWID()); SELECT MAX(VehicleID) FROM Vehicles;"));
            Sql("INSERT INTO RecentValidLocation (VehicleID, GPSTime, X, Y, UID) VALUES (" + id + ", DATEADD(MI, " + (int)(-fixHoursAgo * 60) + ", GETUTCDATE()), 1.0, 1.0, NEWID());");
            Sql("INSERT INTO VehicleConfiguration (VehicleID, TrackerType, SimNo, UID) VALUES (" + id + ", 'T1', '0300" + id + "', NEWID());");
            return id;
        }

        [Fact]
        public void HostedServiceAnswersAClientBuiltFromTheContracts()
        {
            Sql("INSERT INTO Cities (CityID, CountryCode, Name, UID) VALUES ('KHI', 'PK', 'Karachi', NEWID());");
            // The binding of ValteTra.Util.GetTCPBinding, Buffered as the server's (App.config).
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None, false) { TransferMode = TransferMode.Buffered, MaxBufferSize = int.MaxValue, MaxReceivedMessageSize = int.MaxValue };
            var factory = new ChannelFactory<ICitiesAsync>(binding, new EndpointAddress("net.tcp://127.0.0.1:18571/Customers/Cities"));
            ClsListObject[] cities = null;
            Exception error = null;
            // On a thread of its own: Mono's ServiceHost and client channels leave a completed
            // TransactionScope on their thread, which SQLite connections opened there would refuse.
            Thread thread = new Thread(() =>
            {
                try
                {
                    server.IndigoServer.StartServices();
                    ICitiesAsync proxy = factory.CreateChannel();
                    cities = proxy.EndGetAllCitiesList(proxy.BeginGetAllCitiesList(true, null, null));
                    factory.Close();
                }
                catch (Exception e) { error = e; }
                finally { server.IndigoServer.StopServices(); }
            });
            thread.Start();
            thread.Join();

            Assert.Null(error);

            Assert.Equal(new[] { "NA", "KHI" }, cities.Select(c => c.Key).ToArray());
        }

        // Starts the services and runs the calls on a thread of their own: a channel that waits
        // unread fails the test after 60 s instead of hanging it. Without throttling Mono's hosts
        // take 10 sessions: the 11th channel's open waits unread (its open timeout unheeded) until
        // Dispose stops the services. Each session holds a pool thread; a larger pool spares the
        // opens its slow growth (about 2 threads a second).
        private int AnsweredAfterStart(Func<int> calls)
        {
            int answered = 0;
            Exception error = null;
            ThreadPool.SetMinThreads(64, 64);
            Thread thread = new Thread(() =>
            {
                try
                {
                    server.IndigoServer.StartServices();
                    answered = calls();
                }
                catch (Exception e) { error = e; }
            }) { IsBackground = true };
            thread.Start();

            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "a channel's open hangs");
            Assert.Null(error);
            return answered;
        }

        [Fact]
        public void ThirtyClientChannelsOpenAtOnceEachGetTheirAnswer()
        {
            Sql("INSERT INTO Cities (CityID, CountryCode, Name, UID) VALUES ('KHI', 'PK', 'Karachi', NEWID());");
            var factory = new ChannelFactory<ICitiesAsync>(new NetTcpBinding(SecurityMode.None, false) { TransferMode = TransferMode.Buffered }, new EndpointAddress("net.tcp://127.0.0.1:18571/Customers/Cities"));
            Assert.Equal(30, AnsweredAfterStart(() =>
            {
                ICitiesAsync[] proxies = Enumerable.Range(0, 30).Select(i => factory.CreateChannel()).ToArray();
                foreach (ICitiesAsync proxy in proxies)
                    proxy.Open();
                int answered = proxies.Sum(proxy => proxy.EndGetAllCitiesList(proxy.BeginGetAllCitiesList(false, null, null)).Length);
                factory.Abort();
                return answered;
            }));
        }

        [CallbackBehavior(UseSynchronizationContext = false)]
        public class HubWindow : IHubsCallbackContract
        {
            public readonly ManualResetEventSlim Answered = new ManualResetEventSlim();
            public void OnHubInformation(List<HubUser> hubUsers) { Answered.Set(); }
        }

        [Fact]
        public void TwelveHubWindowsSubscribedAtOnceEachGetTheirAnswer()
        {
            var factory = new DuplexChannelFactory<IHubsAsync>(typeof(HubWindow), new NetTcpBinding(SecurityMode.None, false) { TransferMode = TransferMode.Buffered }, "net.tcp://127.0.0.1:18573/" + SignalRService.HubsPath);
            Assert.Equal(12, AnsweredAfterStart(() =>
            {
                HubWindow[] windows = Enumerable.Range(0, 12).Select(i => new HubWindow()).ToArray();
                IHubsAsync[] proxies = windows.Select(w => factory.CreateChannel(new InstanceContext(w))).ToArray();
                // No communicator is subscribed: each window's answer is an empty list.
                for (int i = 0; i < proxies.Length; i++)
                {
                    proxies[i].EndSubscribeEvents(proxies[i].BeginSubscribeEvents("w" + i, null, null));
                    proxies[i].EndGetHubInformation(proxies[i].BeginGetHubInformation("w" + i, null, null));
                }
                int answered = windows.Count(w => w.Answered.Wait(10000));
                factory.Abort();
                return answered;
            }));
        }

        [Fact]
        public void TimerMarksSilentVehiclesNotReportingInTwoStages()
        {
            long silent = AddVehicle("A-1", "Normal", 30), candidate = AddVehicle("B-2", "NR-Candidate", 80), recent = AddVehicle("C-3", "Normal", 1);
            server.StartServerTimer();
            for (int i = 0; i < 100 && (Convert.ToString(Sql("SELECT LocationStatus FROM Vehicles WHERE VehicleID = " + silent)) != "NR-Candidate"
                || Convert.ToString(Sql("SELECT LocationStatus FROM Vehicles WHERE VehicleID = " + candidate)) != "NR"); i++)
                Thread.Sleep(100);

            Assert.Equal("NR-Candidate", Sql("SELECT LocationStatus FROM Vehicles WHERE VehicleID = " + silent));
            Assert.Equal("NR", Sql("SELECT LocationStatus FROM Vehicles WHERE VehicleID = " + candidate));
            Assert.Equal("Normal", Sql("SELECT LocationStatus FROM Vehicles WHERE VehicleID = " + recent));
            Assert.Equal(new long?[] { candidate }, new DxVehicleConfiguration().GetConfirmNRVehicleConfigurations().Select(c => c.VehicleID).ToArray());
        }

        [Fact]
        public void UnRegisterVehicleSucceedsAndTakesItsHistoryWithIt()
        {
            long id = AddVehicle("D-4", "Normal", 1);
            Sql("INSERT INTO VehicleHistory (VehicleID, RegNo) VALUES (" + id + ", 'D-4');");
            Sql("INSERT INTO VehicleHistory (VehicleID, RegNo) VALUES (999999, 'GONE');");

            Assert.True(new DxVehicles().xUnRegisterVehicle(id, TStamp("Vehicles", "VehicleID = " + id), "tester"));
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(0) FROM VehicleHistory;")));
        }

        [Fact]
        public void WebHistoryIsFoundByItsAccessTime()
        {
            DxWebHistory history = new DxWebHistory();
            Assert.True(history.xLogWebHistory("127.0.0.1", "web1", "map", "", "view", "7"));
            DataTable rows = history.xGetWebHistory(DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddHours(1), "web1", 7);
            Assert.Equal("map", rows.Rows.Cast<DataRow>().Single()["WebPage"]);
        }

        [Fact]
        public void CancelCommandsEmptiesTheQueueOnly()
        {
            DxCommandsSent commands = new DxCommandsSent();
            commands.xQueueCommand("0300", "STATUS#", 1, "A-1", "HIGH", "SMS", "op", null);
            commands.xQueueCommand("0301", "STATUS#", 2, "B-2", "LOW", "SMS", "op", null);
            Sql("UPDATE CommandsSent SET Status = 'SENT' WHERE CellNo = '0301';");

            Assert.Equal(1L, commands.CancelCommands("op"));
            Assert.Equal(new[] { "SENT" }, commands.xGetAllSentCommandsToVehicle(2).Select(c => c.Status).ToArray());
            Assert.Empty(commands.xGetAllSentCommandsToVehicle(1));
        }

        [Fact]
        public void WebAccountSignsInOnlyWithItsPasswordAndTypeAndSecurityGuardsTheCalls()
        {
            DxWebAccounts accounts = new DxWebAccounts();
            Assert.True(accounts.AddWebAccount("web1", "Secret#1", 5, "ACC5", "Express", "", true, "op"));
            Assert.True(accounts.Authenticate("web1", "Secret#1", "Express"));
            Assert.False(accounts.Authenticate("web1", "Secret#2", "Express"));
            Assert.False(accounts.Authenticate("web1", "Secret#1", "Business"));
            Assert.Equal("ACC5", accounts.GetWebAccountByID("web1").AccountID);

            DxUtil.EnableSecurity = true;
            Assert.Equal("Access is denied.", Assert.Throws<Exception>(() => accounts.GetWebAccountByID("web1")).Message);
        }

        [Fact]
        public void QueuedSmsIsHandedOutAndCanBeWithdrawnWhileUnchanged()
        {
            DxSmsSentLog sms = new DxSmsSentLog();
            Assert.True(sms.QueueSMS("0300", "Booking confirmed", null, null, "HIGH", "op", null));
            DaldaTra.SmsLogs.SMS queued = sms.GetSMS("HIGH", "QUEUED", "%").Single();
            Assert.Equal("0300", queued.CellNo);
            Assert.Empty(sms.GetSMS("LOW", "QUEUED", "%"));

            Assert.False(sms.DQueueSMS("op", queued.UID.ToString(), "1" + queued.TStamp));
            Assert.True(sms.DQueueSMS("op", queued.UID.ToString(), queued.TStamp));
            Assert.Equal(0, sms.GetSentSMSCount(DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddHours(1)));
        }

        [Fact]
        public void AdminGridSavesDesignationsThatTheListThenOffers()
        {
            DaldaTra.Interfaces.IEntityDataAccess grid = new DxDesignations();
            DataTable table = grid.xGetAllRecords();
            table.Rows.Add("MGR", "Manager", "");
            Assert.Equal(1, grid.xSaveRecords(table.DataSet));

            Assert.Equal(new[] { "NA", "MGR" }, new DxDesignations().GetDesignationsList(true).Select(d => d.Key).ToArray());
        }

        [Fact]
        public void MemberLogsOfAVehicleArePagedNewestFirst()
        {
            DxMemberLogs logs = new DxMemberLogs();
            for (int i = 0; i < 3; i++)
            {
                Assert.True(logs.LogUserAction(Guid.NewGuid(), 5, "A-1", "Call", "Done", "log " + i, "Phone", "", "", "op", "", "", "No"));
                Thread.Sleep(20);
            }
            Assert.Equal(3, logs.GetLogsOfVehicleCount(5));
            Assert.Equal(new[] { "log 0" }, logs.GetLogsOfVehicleByPage(5, 2, 2).Select(l => l.LogDetail).ToArray());
        }

        [Fact]
        public void EmailGoesThroughTheConfiguredDelivery()
        {
            string pickup = "/tmp/DataLayer.Tests-mail";
            Directory.CreateDirectory(pickup);
            foreach (string f in Directory.GetFiles(pickup))
                File.Delete(f);

            new DxEmailCommunicator().SendEmail("owner@127.0.0.1", "Fuel Report", "40 litres", "fuel mail", 5);

            Assert.Contains("Fuel Report", File.ReadAllText(Directory.GetFiles(pickup).Single()));
        }

        [Fact]
        public void EventReachReportTakesTheFirstArrival()
        {
            Guid evt = Guid.NewGuid();
            DateTime start = new DateTime(2026, 1, 1, 10, 0, 0);
            Sql("INSERT INTO Events (UID, Title, Status, EventStartTime, Latitude, Longitude) VALUES ('" + evt + "', 'Fire', 'ongoing', '2026-01-01 10:00:00', 1.0, 1.0);");
            DxEventUnits units = new DxEventUnits();
            Assert.True(units.RegisterEventVehicle(evt, 1, false, "op"));
            Assert.True(units.RegisterEventVehicle(evt, 2, false, "op"));
            Assert.True(units.VehicleEnteredEventPoint(true, start.AddMinutes(20), evt, 2, "op"));
            Assert.True(units.VehicleEnteredEventPoint(true, start.AddMinutes(9), evt, 1, "op"));

            Assert.Equal(start.AddMinutes(9), units.GetEventReachReport(evt).ReachTime);
            Assert.Equal(new[] { 540, 1200 }, units.GetEventReportByID(evt).Select(r => r.TimeTookInSeconds).OrderBy(t => t).ToArray());
        }

        [Fact]
        public void HistoryCountsOfTheTrackingWindowCountTheirRows()
        {
            DateTime from = DateTime.UtcNow.AddDays(-1), to = DateTime.UtcNow.AddDays(1);
            Sql("INSERT INTO Vehicles (CustomerID, RegNo, GroupID, UID) VALUES (7, 'R-1', 'G1', NEWID()); INSERT INTO MemberGroups (MemberID, GroupID, UID) VALUES ('op', 'G1', NEWID());");
            Sql("INSERT INTO CommandsSent (UID, CommandTime, VehicleID, Command) VALUES (NEWID(), GETUTCDATE(), 1, 'X'); INSERT INTO CommandsReplies (UID, ReplyTime, VehicleID, Reply) VALUES (NEWID(), GETUTCDATE(), 1, 'X');");
            Sql("INSERT INTO GPSAlerts (UID, AlarmTime, VehicleID, GroupID, AlarmType) VALUES (NEWID(), GETUTCDATE(), 1, 'G1', 3); INSERT INTO SmsRecievedLog (UID, SmsTime, Sms) VALUES (NEWID(), GETUTCDATE(), 'X');");
            Sql("INSERT INTO CustomerComplaints (CustomerID, VehicleID, Status, UID) VALUES (7, 1, 'opened', NEWID());");

            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { new DxCommandsSent().GetSentCommandsCount(from, to, "op"), new DxCommandsSent().GetAllSentCommandsToVehicleCount(1), new DxCommandsReplies().GetRecievedRepliesFromVehicleCount(1, from, to), new DxSmsRecievedLog().GetRecievedSMSCount(from, to) });
            Assert.Equal(new[] { 1, 1, 0 }, new[] { new DxVehicleAlarms().GetAlarmsByVehicleCount(1), new DxVehicleAlarms().GetVehicleAlarmsCount(1, from, to, -1), new DxVehicleAlarms().GetVehicleAlarmsCount(1, from, to, 4) });
            Assert.Equal(new[] { 1, 1 }, new[] { new DxCustomerComplaints().GetComplaintsCount(7, "%"), new DxCustomerComplaints().GetComplaintsByVehicleCount(1, "open%") });
        }

        [Fact]
        public void ComplaintsAreListedByVehicleAndOncePerComplaintByTime()
        {
            Sql("INSERT INTO Customers (FirstName, LastName, Email, UID) VALUES ('Ali', 'Khan', 'ali@x', NEWID()); INSERT INTO MemberGroups (MemberID, GroupID, UID) VALUES ('op', 'G1', NEWID()), ('op', 'G2', NEWID());");
            Sql("INSERT INTO CustomerComplaints (CustomerID, VehicleID, Subject, ComplaintTime, MemberID, Status, UID) VALUES (1, 4, 'No fix', GETUTCDATE(), 'op', 'opened', NEWID());");
            DxCustomerComplaints complaints = new DxCustomerComplaints();

            Assert.Equal("Ali Khan", complaints.xGetComplaintsByVehicle(4, "%").Single().CustomerName);
            Assert.Single(complaints.xGetComplaintsByTime(new[] { "G1", "G2" }, DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddHours(1)));
        }

        [Fact]
        public void EventScanFindsTheNearestVehicleAtItsPosition()
        {
            Sql("INSERT INTO VehicleBrands (BrandID, IconType, UID) VALUES ('B1', 'car', NEWID()); INSERT INTO MemberGroups (MemberID, GroupID, UID) VALUES ('op', 'G1', NEWID());");
            long id = AddVehicle("E-5", "Normal", 1);
            Sql("UPDATE Vehicles SET BrandID = 'B1' WHERE VehicleID = " + id + "; UPDATE RecentValidLocation SET X = 3.0 WHERE VehicleID = " + id + ";");

            DaldaTra.EventManagement.ScannedVehicle found = new DxEvents().xScanVehiclesByCoordinates("op", 2.0, 3.0, 5).Single();
            Assert.Equal(new[] { 1.0, 3.0 }, new[] { found.Latitude, found.Longitude });

            // At latitude 1.05 rounding makes the distance formula's ACOS argument of a point with
            // itself just over 1.
            Sql("UPDATE RecentValidLocation SET Y = 1.05 WHERE VehicleID = " + id + ";");
            Assert.Equal(0.0, new DxEvents().xScanVehiclesByCoordinates("op", 1.05, 3.0, 5).Single().Distance);
            Assert.Equal(0.0, new BrariZa.VehiclesManagement.RecentValidLocation.DxRecentValidLocation().xFindNearbyVehicles("op", id, 1).Single().Distance);
        }

        [Fact]
        public void AutoProcessingKeepsAnAlarmAlreadyProcessed()
        {
            Sql("INSERT INTO GPSAlerts (UID, AlarmTime, VehicleID, GroupID, AlarmType, ProcessedOn, ProcessedBy) VALUES (NEWID(), DATEADD(MI, -120, GETUTCDATE()), 1, 'G1', 3, GETUTCDATE(), 'op');");
            Assert.Equal(0, new DxVehicleAlarms().xAutoProcessAlarm());
            Assert.Equal("op", Sql("SELECT ProcessedBy FROM GPSAlerts;"));
        }

        [Fact]
        public void NearestCityOfACityPointIsTheCityItself()
        {
            DaldaTra.GeoCities.DsGeoCities.GeoCitiesDataTable store = new DaldaTra.GeoCities.DsGeoCities().GeoCities;
            store.Rows.Add("67", "20.29", "Nagpur", "MH", "IN");
            BrariZa.GeoCities.DxGeoCities.xGeoCitiesLocalStore = store;
            try
            {
                string[] nearest = new BrariZa.GeoCities.DxGeoCities().xFindNearestGeoCity(67.0, 20.29);
                Assert.Equal(new[] { "0.00", "m ", "Nagpur" }, new[] { nearest[2], nearest[3], nearest[7] });
            }
            finally { BrariZa.GeoCities.DxGeoCities.xGeoCitiesLocalStore = null; }
        }

        [Fact]
        public void GsmGatewayIsDefinedWithItsSerialPort()
        {
            Assert.True(new BrariZa.GsmSerialGateways.DxGsmSerialGateways().xDefineNewGsmSerialGateway("GW1", "Gateway 1", "0300", "Serial", "COM3", 9600, "8", "None", "One", "", 10, 10, ""));
            Assert.Equal("COM3", Sql("SELECT Port FROM GSMSerialGateways WHERE GatewayID = 'GW1';"));
        }
    }
}
