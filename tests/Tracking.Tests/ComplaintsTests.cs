using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaTra;
using DaldaTra.VehiclesManagement.Vehicles;
using Shared;
using ValteTra;
using ValteTra.Forms.Customers.Complaints;
using ValteTra.Forms.ParentForms;
using ValteTra.Forms.Vehicles;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tracking.Tests
{
    /// <summary>
    /// A tracking window against the real server (TFCoreLibrary.Server, App.config) on a new
    /// catalog of the SQL Server stand-in.
    /// </summary>
    public class ComplaintsTests : ServerScreens
    {
        public ComplaintsTests() : base("T")
        {
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}").Close();
            Util.MemberProfile = new ClsMemberProfile("operator", "secret", "", "1", new[] { "G1" }, new[] { "operator" }, new[] { "complaints" });
        }

        private static T Field<T>(object form, string name)
        {
            return (T)typeof(FrmLayout1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void VehicleComplaintIsListedWithItsValuesAndEdited()
        {
            long vehicle = Convert.ToInt64(Sql("INSERT INTO Vehicles (CustomerID, RegNo, UID) VALUES (1, 'KHI-1', NEWID()); SELECT MAX(VehicleID) FROM Vehicles;"));
            Sql("INSERT INTO ComplaintTypes (ComplaintTypeID, Title, UID) VALUES ('TRK', 'Tracker', NEWID()); INSERT INTO ComplaintStatus (ComplaintStatusID, Title, UID) VALUES ('OPEN', 'Open', NEWID()), ('CLOSED', 'Closed', NEWID());");
            long ticket = Convert.ToInt64(Sql("INSERT INTO CustomerComplaints (CustomerID, VehicleID, Subject, Detail, ContactNo, ComplaintTypeID, ComplaintTime, MemberID, Status, Emailed, UID) VALUES (1, " + vehicle
                + ", 'Tracker offline', 'No signal since noon', '0300 1234567', 'TRK', GETUTCDATE(), 'operator', 'OPEN', 0, NEWID()); SELECT MAX(TicketNo) FROM CustomerComplaints;"));

            FrmTrackVehicles window = new FrmTrackVehicles();
            window.Show();
            TreeView tree = Field<TreeView>(window, "treeViewVehicles");
            tree.SelectedNode = tree.Nodes.Add("Vehicle Groups").Nodes.Add("G1").Nodes.Add("KHI-1");
            tree.SelectedNode.Tag = new VehicleTag(vehicle, "KHI-1", "1", "G1", "G1", "1", null, null, null, false, 0, false);

            Field<ToolStripMenuItem>(window, "showVehicleComplaintsToolStripMenuItem").PerformClick();
            DataGridView grid = Field<DataGridView>(window, "dataGridViewComplaints");
            Pump(() => grid.Rows.Count > 0);
            Assert.Equal(new object[] { ticket, "Tracker offline", "OPEN" }, new[] { 2, 4, 13 }.Select(i => grid.Rows[0].Cells[i].Value));
            Assert.Equal("No signal since noon", Field<TextBox>(window, "textBoxComplaintDetail").Text);

            Field<ToolStripMenuItem>(window, "editComplaintsToolStripMenuItem").PerformClick();
            FrmEditComplaint edit = null;
            Pump(() => (edit = Application.OpenForms.OfType<FrmEditComplaint>().FirstOrDefault()) != null && Find<ComboBox>(edit, "comboBoxStatuses").Items.Count > 0);
            Assert.Equal("Tracker offline", Find<TextBox>(edit, "textBoxSubject").Text);
            Timer commenter = new Timer { Interval = 200 };
            commenter.Tick += (s, e) =>
            {
                FrmAddComment add = Application.OpenForms.OfType<FrmAddComment>().FirstOrDefault();
                if (add == null) return;
                commenter.Stop();
                Find<TextBox>(add, "textBoxComments").Text = "Called the customer back.";
                Find<Button>(add, "xBtnAdd").PerformClick();
            };
            commenter.Start();
            Find<Button>(edit, "buttonAddComment").PerformClick();
            Find<ComboBox>(edit, "comboBoxStatuses").SelectedValue = "CLOSED";
            Find<Button>(edit, "xBtnUpdate").PerformClick();
            Pump(() => edit.IsDisposed);

            Assert.Equal("CLOSED", Sql("SELECT Status FROM CustomerComplaints WHERE TicketNo = " + ticket + ";"));
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM ComplaintHistory WHERE TicketNo = " + ticket + " AND Comments = 'Called the customer back.';")));

            // Closing the window unsubscribes it from the hubs without waiting out a timeout.
            Stopwatch closing = Stopwatch.StartNew();
            window.Close();
            Assert.True(closing.Elapsed < TimeSpan.FromSeconds(30), "closing took " + closing.Elapsed);
        }
    }
}
