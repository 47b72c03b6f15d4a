using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaTra;
using DaldaTra.GeoZones;
using DaldaTra.Hubs;
using DaldaTra.VehiclesManagement.VehicleConfiguration;
using DaldaTra.VehiclesManagement.Vehicles;
using Shared;
using TFParser.CommandBuilder;
using ValteTra.Forms.ParentForms;
using Xunit;

// Windows are made one at a time (WinForms on Mono); run under xvfb-run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tracking.Tests
{
    /// <summary>FrmLayout1 with its app-user members opened up for the test.</summary>
    public class AppUsersWindow : FrmLayout1
    {
        public TreeView AppUsers => treeViewAppUsers;
        public Label Online => labelOnlineAppUsers;
        public List<HubUser> HubUsers => m_HubUsers;
        public void Synchronize() { m_AutoStatusSynchronizationCount = 0; SynchronizeStatus(); }
        public void LoadVehicles() { xLoadVehicles(); }
    }

    /// <summary>The tracking window with its recent-locations load opened up for the test.</summary>
    public class RecentLocationsWindow : ValteTra.Forms.Vehicles.FrmTrackVehicles
    {
        public void ShowRecentLocations() { xShowRecentLocations(); }
    }

    public class TrackingTests
    {
        public TrackingTests()
        {
            // The WebView2 stand-in plays the runtime that the windows look for (README).
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}").Close();
            ValteTra.Util.MemberProfile = new ClsMemberProfile("operator", "pw", "1", "B1", new[] { "G1" }, new[] { "operator" }, new[] { "gps-history", "texting" });
        }

        private static T Field<T>(object form, string name)
        {
            return (T)typeof(FrmLayout1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void TrackingWindowBuildsItsStatisticsTabs()
        {
            using (var form = new ValteTra.Forms.Vehicles.FrmTrackVehicles())
            {
                var statistics = Field<TabControl>(form, "tabControlStatistics");
                Assert.Equal(5, statistics.TabPages.Count);
                var history = Field<DataGridView>(form, "dataGridViewHistoryLocations");
                Assert.Equal("Latitude", history.Columns["Latitude"].DataPropertyName);
                Assert.Same(Field<BindingSource>(form, "bsHistoryLocations"), history.DataSource);
            }
        }

        [Fact]
        public void HubUsersOfThisWindowSetTheAppUsersOnline()
        {
            using (var form = new AppUsersWindow())
            {
                TreeNode root = form.AppUsers.Nodes.Add("App Users");
                root.Nodes.Add("u1", "User 1").ImageIndex = 3;
                root.Nodes.Add("u2", "User 2").ImageIndex = 3;
                form.OnHubInformation(new List<HubUser>
                {
                    new HubUser { User = "u1", Status = "1" },
                    new HubUser { User = "u2", Status = "1", WindowID = "another window" },
                });
                Assert.Single(form.HubUsers);

                form.Synchronize();

                Assert.Equal(2, root.Nodes["u1"].ImageIndex);
                Assert.Equal(3, root.Nodes["u2"].ImageIndex);
                Assert.Equal("Online = 1", form.Online.Text);
                Assert.Empty(form.HubUsers);
            }
        }

        /// <summary>
        /// With the server unreachable the vehicles load reports the failure and ends there.
        /// </summary>
        [Fact]
        public void VehiclesLoadWithServerDownReportsTheFailure()
        {
            ValteTra.Util.ClientSettings = new ValteTra.Settings { IP = "127.0.0.1", Port = 18769 };
            string shown = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            using (var form = new AppUsersWindow())
            {
                timer.Start();
                form.LoadVehicles();
                timer.Stop();
                Assert.StartsWith("Failed", shown);
            }
        }

        [Fact]
        public void CommandTakesConfigurationZoneAndOperatorFields()
        {
            var configuration = new VehicleConfiguration(7, "ABC-1", "TK", "IMEI", "0300", null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, "1234", 80, null, null, null, null);
            var zones = new[] { new GeoZone("z", 1, "Depot", null, "24.8", "67.0", "500", null, null, null, null, null, null, null, null, null, Guid.Empty, null) };

            Command command = CommandBuilder.BuildCommand("*{Servicepwd}*SPD{SpeedLimit}*R{Zone1.Radius}*T{Interval=30}#", configuration, zones);
            Assert.Equal("*1234*SPD80*R500*T30#", command.GenerateCommand());

            TypeDescriptor.GetProperties(command)["Interval"].SetValue(command, "60");
            Assert.Equal("*1234*SPD80*R500*T60#", command.GenerateCommand());

            // Without zones a zone field is left to the operator, empty.
            Assert.Equal("R#", CommandBuilder.BuildCommand("R{Zone1.Radius}#", configuration, null).GenerateCommand());
        }

        [Fact]
        public void EventActivityReportShowsTheReachOfEachVehicle()
        {
            var rows = new[] { new { RegNo = "ABC-1", Title = "Rally", StartTimeLocal = DateTime.Today, EnteringTimeLocal = (DateTime?)null, TimeTookInMinutes = 12, EventAttended = true } };
            var source = new Microsoft.Reporting.WinForms.ReportDataSource("dsVehicleReachReport", new BindingSource { DataSource = rows });
            using (var form = new ValteTra.Forms.Miscllaneous.FrmReportViewer("en", "ValteTra.Reports.EventActivityReport.rdlc", source, null))
            {
                form.Show();
                Application.DoEvents();
                var viewer = form.Controls.Find("reportViewer", true)[0];
                var grid = (DataGridView)viewer.Controls.OfType<TabControl>().Single().TabPages[0].Controls[0];
                Assert.Contains("RegNo", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
                Assert.Equal(1, grid.Rows.Count);
            }
        }
    }

    /// <summary>The tracking window against the real server (ServerScreens).</summary>
    public class RecentLocationsTests : ServerScreens
    {
        public RecentLocationsTests() : base("T")
        {
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}").Close();
            ValteTra.Util.MemberProfile = new ClsMemberProfile("operator", "pw", "1", "B1", new[] { "G1" }, new[] { "operator" }, new[] { "gps-history" });
        }

        /// <summary>
        /// A second load asked for while the first one waits (a double-click on the vehicle) runs
        /// inside the first one's DoEvents loop; the first one still shows the vehicle's location.
        /// </summary>
        [Fact]
        public void SecondRecentLocationsLoadInsideTheFirstLeavesTheLocationShown()
        {
            long vehicle = Convert.ToInt64(Sql("INSERT INTO Vehicles (CustomerID, RegNo, UID) VALUES (1, 'KHI-1', NEWID()); SELECT MAX(VehicleID) FROM Vehicles;"));
            Sql("INSERT INTO RecentValidLocation (VehicleID, ServerTime, GPSTime, X, Y, Location, Vodo, SRC, UID) VALUES (" + vehicle + ", GETUTCDATE(), GETUTCDATE(), 67.0, 24.8, 'Saddar, Karachi', 0, 'GPS', NEWID());"
                + " INSERT INTO RecentInvalidLocation (VehicleID, ServerTime, GPSTime, X, Y, Location, SRC, UID) VALUES (" + vehicle + ", GETUTCDATE(), GETUTCDATE(), 0, 0, 'Nowhere', 'GPS', NEWID());");
            ValteTra.Util.ClientSettings.MapsURL = "http://127.0.0.1";
            using (var window = new RecentLocationsWindow())
            {
                window.Show();
                TreeView tree = Find<TreeView>(window, "treeViewVehicles");
                tree.SelectedNode = tree.Nodes.Add("Vehicle Groups").Nodes.Add("G1").Nodes.Add("KHI-1");
                tree.SelectedNode.Tag = new VehicleTag(vehicle, "KHI-1", "1", "G1", "G1", "1", null, null, null, false, 0, false);
                Application.DoEvents();
                var status = (ToolStripStatusLabel)typeof(FrmLayout1).GetField("xStatusBarText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                var statuses = new List<string>();
                status.TextChanged += (s, e) => statuses.Add(status.Text);

                window.BeginInvoke(new Action(window.ShowRecentLocations));
                window.ShowRecentLocations();

                Assert.DoesNotContain(statuses, t => t.StartsWith("Failed"));
                Assert.Equal("Saddar, Karachi", Find<TextBox>(window, "textBoxValidLocation").Text);
                Assert.Equal("Nowhere", Find<TextBox>(window, "textBoxInValidLocation").Text);
            }
        }
    }
}
