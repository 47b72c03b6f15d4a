using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariZa.Booking;
using DaldaTra;
using DaldaTra.VehiclesManagement.Vehicles;
using Shared;
using ValteTra;
using ValteTra.Forms.Booking;
using ValteTra.Forms.Customers;
using ValteTra.Forms.Customers.Complaints;
using ValteTra.Forms.Fueling;
using ValteTra.Forms.GIS.GeoCities;
using ValteTra.Forms.Sims;
using ValteTra.Forms.VehicleRoutes;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Management.Tests
{
    /// <summary>
    /// The management screens against the real server (TFCoreLibrary.Server hosting the BrariZa
    /// services, App.config) on a new catalog of the SQL Server stand-in, signed in as a member
    /// holding the screens' rights.
    /// </summary>
    public class ManagementTests : ServerScreens
    {
        public ManagementTests() : base("M")
        {
            Util.MemberProfile = new ClsMemberProfile("operator", "secret", "", "1", new string[0], new[] { "operator" },
                new[] { "sims", "geo-cities", "v-routes", "complaints" });
        }

        [Fact]
        public void GeoCityIsAddedListedAndEdited()
        {
            using (FrmAddGeoCity add = new FrmAddGeoCity("en"))
            {
                add.Show();
                Type(add, "textBoxX", "67.01", "textBoxY", "24.86", "textBoxCityName", "Karachi", "textBoxState", "Sindh", "textBoxCountry", "Pakistan");
                Click(add, "xBtnAdd");
            }
            Assert.Equal(new[] { "Saved Successfully." }, messages);

            using (FrmManageGeoCities manage = new FrmManageGeoCities("en"))
            {
                manage.Show();
                Pump(() => Find<ComboBox>(manage, "comboBoxCountry").Items.Count > 0);
                Type(manage, "textBoxCity", "arach");
                Click(manage, "xBtnSearch");
                DataGridView grid = Find<DataGridView>(manage, "xGridView");
                Pump(() => grid.Rows.Count > 0);
                Assert.Equal(new object[] { 67.01, 24.86, "Karachi", "Sindh", "Pakistan" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }

            using (FrmEditGeoCity edit = new FrmEditGeoCity("en", "Pakistan", "Sindh", "Karachi"))
            {
                edit.Show();
                Pump(() => Find<TextBox>(edit, "textBoxCityName").Text.Length > 0);
                Type(edit, "textBoxCityName", "Karachi South");
                Click(edit, "xBtnUpdate");
            }
            Assert.Equal("Karachi South", Sql("SELECT CityName FROM GeoCities WHERE Country = 'Pakistan';"));
        }

        [Fact]
        public void GeoCityWithoutNameOrWithBadCoordinateIsRefusedByTheForm()
        {
            using (FrmAddGeoCity add = new FrmAddGeoCity("en"))
            {
                add.Show();
                Type(add, "textBoxX", "east", "textBoxY", "24.86", "textBoxCityName", " ", "textBoxState", "Sindh", "textBoxCountry", "Pakistan");
                Click(add, "xBtnAdd");
                ErrorProvider errors = (ErrorProvider)typeof(FrmAddGeoCity).GetField("xErrorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(add);
                Assert.NotEqual("", errors.GetError(Find<TextBox>(add, "textBoxX")));
                Assert.NotEqual("", errors.GetError(Find<TextBox>(add, "textBoxCityName")));
                Assert.Equal("", errors.GetError(Find<TextBox>(add, "textBoxY")));
            }
            Assert.Empty(messages);
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM GeoCities;")));
        }

        [Fact]
        public void SimEditIsRefusedWhenTheSimChangedSinceItWasLoaded()
        {
            Sql("INSERT INTO MobileOperators (OperatorID, Name, UID) VALUES ('MOB', 'Mobilink', NEWID());");
            Sql("INSERT INTO MobileOperatorPackages (PackageID, OperatorID, Name, UID) VALUES ('P1', 'MOB', 'Jazz', NEWID());");
            Sql("INSERT INTO Sims (SimNo, OprAccID, OperatorID, PackageID, OprStatus, UID) VALUES ('03001234567', 'A1', 'MOB', 'P1', 'Active', NEWID());");
            Assert.Equal("A1", Sql("SELECT OprAccID FROM Sims WHERE SimNo = '03001234567';"));
            using (FrmEditSim edit = new FrmEditSim("en", "03001234567"))
            {
                edit.Show();
                Pump(() => Find<TextBox>(edit, "textBoxAccountID").Text == "A1");
                Sql("UPDATE Sims SET OprAccID = 'A2' WHERE SimNo = '03001234567';");
                Type(edit, "textBoxAccountID", "A3");
                Click(edit, "xBtnUpdate");
            }
            Assert.Equal("A2", Sql("SELECT OprAccID FROM Sims WHERE SimNo = '03001234567';"));
            Assert.Equal(new[] { "Failed to save." }, messages);
        }

        [Fact]
        public void VehicleRouteEditOpensWithTheRowsAutoKillAndComments()
        {
            long id = Convert.ToInt64(Sql("INSERT INTO Vehicles (RegNo, UID) VALUES ('KHI-1', NEWID()); SELECT MAX(VehicleID) FROM Vehicles;"));
            Sql("INSERT INTO GeoRoutes (RouteID, Name, UID) VALUES ('R1', 'Coast', NEWID());");
            Sql("INSERT INTO VehicleRoutes (VehicleID, RouteID, RouteNumber, Breached, AutoKillBreach, Comments, AppliedOn, AppliedBy, UID) VALUES (" + id + ", 'R1', 1, 0, 1, 'night only', GETUTCDATE(), 'operator', NEWID());");
            bool autoKill = false;
            string comments = null;
            using (FrmManageVehicleRoutes manage = new FrmManageVehicleRoutes("en", id, "KHI-1"))
            {
                manage.Show();
                DataGridView grid = Find<DataGridView>(manage, "xGridView");
                Pump(() => grid.Rows.Count > 0);
                Timer reader = new Timer { Interval = 200 };
                reader.Tick += (s, e) =>
                {
                    Form edit = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmEditVehicleRoute);
                    if (edit == null) return;
                    reader.Stop();
                    Pump(() => true);
                    autoKill = Find<CheckBox>(edit, "checkBoxAutokill").Checked;
                    comments = Find<TextBox>(edit, "textBoxComments").Text;
                    edit.Close();
                };
                reader.Start();
                typeof(FrmManageVehicleRoutes).GetMethod("xGridView_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manage, new object[] { grid, EventArgs.Empty });
            }
            Assert.True(autoKill);
            Assert.Equal("night only", comments);
        }
    
        [Fact]
        public void ComplaintCommentIsStoredInItsHistory()
        {
            using (FrmAddComment add = new FrmAddComment("en", 42))
            {
                add.Show();
                Click(add, "xBtnAdd");
                Assert.False(add.CommentStored);
                Type(add, "textBoxComments", "Called the customer back.");
                Click(add, "xBtnAdd");
                Assert.True(add.CommentStored);
            }
            Assert.Equal("Called the customer back./operator", Sql("SELECT Comments || '/' || CommentedBy FROM ComplaintHistory WHERE TicketNo = 42;"));
        }

        [Fact]
        public void ComplaintAddClickedAgainWhileSavingIsStoredOnce()
        {
            Sql("INSERT INTO ComplaintTypes (ComplaintTypeID, Title, UID) VALUES ('TRK', 'Tracker', NEWID()); INSERT INTO ComplaintStatus (ComplaintStatusID, Title, UID) VALUES ('OPEN', 'Open', NEWID());");
            using (FrmNewComplaint add = new FrmNewComplaint("en", "1", null))
            {
                add.Show();
                Pump(() => Find<ComboBox>(add, "comboBoxStatuses").Items.Count > 1);
                Find<ComboBox>(add, "comboBoxComplaintType").SelectedValue = "TRK";
                Find<ComboBox>(add, "comboBoxStatuses").SelectedValue = "OPEN";
                Type(add, "textBoxSubject", "Tracker offline", "textBoxDetail", "No signal since noon", "textBoxContactNo", "0300 1234567");
                // The second click comes while the first save waits for its reply.
                add.BeginInvoke(new Action(() => Find<Button>(add, "xBtnAdd").PerformClick()));
                Click(add, "xBtnAdd");
            }
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM CustomerComplaints;")));
            Assert.Equal(new[] { "Saved Successfully." }, messages);
        }

        [Fact]
        public void CustomerAddedIsFoundByTheCustomersSearchAndEditedWithItsBirthDate()
        {
            Sql("INSERT INTO BusinessBranches (BranchID, Name, UID) VALUES ('1', 'Head office', NEWID());");
            using (FrmAddCustomer add = new FrmAddCustomer("en"))
            {
                add.Show();
                Pump(() => Find<ComboBox>(add, "comboBoxCmpDesignation").DataSource != null);
                Type(add, "textBoxNIC", "42101-1234567-1", "textBoxFirstName", "Sana");
                Find<DateTimePicker>(add, "dateTimePickerDOB").Value = new DateTime(1990, 5, 17);
                // The gender placeholder is refused.
                Click(add, "xBtnAdd");
                Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Customers;")));
                Find<ComboBox>(add, "comboBoxGender").SelectedValue = "f";
                Click(add, "xBtnAdd");
            }
            Assert.Equal("f", Sql("SELECT Sex FROM Customers;"));
            // The add dialog aborts its customers channel once saved; the search takes the next one.
            using (FrmManageCustomers manage = new FrmManageCustomers("en", false))
            {
                manage.Show();
                Type(manage, "textBoxName", "Sana");
                Click(manage, "xBtnSearch");
                DataGridView grid = Find<DataGridView>(manage, "xGridView");
                Assert.Equal(new[] { "Saved Successfully." }, messages);
                Assert.Equal("42101-1234567-1 Sana", grid.Rows[0].Cells[1].Value + " " + grid.Rows[0].Cells[2].Value);
            }
            using (FrmEditCustomer edit = new FrmEditCustomer("en", Convert.ToInt64(Sql("SELECT CustomerID FROM Customers;"))))
            {
                edit.Show();
                Pump(() => Find<TextBox>(edit, "textBoxFirstName").Text == "Sana");
                Assert.Equal("17-May-1990", Find<DateTimePicker>(edit, "dateTimePickerDOB").Text);
            }
        }

        [Fact]
        public void IncompleteBookingOfAVehicleWithoutHistoryIsSaved()
        {
            Sql("INSERT INTO Groups (GroupID, Name, UID) VALUES ('G1', 'North', NEWID()); INSERT INTO MemberGroups (MemberID, GroupID, UID) VALUES ('operator', 'G1', NEWID());");
            Sql("INSERT INTO Cities (CityID, Name, UID) VALUES ('KHI', 'Karachi', NEWID()); INSERT INTO Cities (CityID, Name, UID) VALUES ('LHE', 'Lahore', NEWID());");
            Sql("INSERT INTO Booking (UID, BookingTime, VehicleID, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Odometer, Cost, PassengerName, PassengerID, PassengerCell, FromStation, ToStation, Distance, Stay, Driver, DriverCell, JournyStartOdometer, JournyEndOdometer, Confirmed) "
                + "VALUES ('6f1c2a9e-0b7d-4c1e-9a55-3e2f1d0c4b21', GETUTCDATE(), 7, 'G1', 'KHI-1', 24.86, 'N', 67.01, 'E', 'Saddar', 'A', 0, 100, 500, 'Ann', '77', '0300', 'KHI', 'LHE', 1200, 0, 'Bob', '0301', 100, 100, 1);");
            // Vehicle 7 has no location history, so the completion position stays empty.
            using (FormEditBooking edit = new FormEditBooking("en", new DxBooking().GetBooking(new Guid("6f1c2a9e-0b7d-4c1e-9a55-3e2f1d0c4b21"))))
            {
                edit.Show();
                Pump(() => Find<TextBox>(edit, "textBoxRegNumber").Text == "KHI-1");
                Type(edit, "textBoxComments", "Late pick-up");
                Click(edit, "xBtnUpdate");
            }
            Assert.Equal(new[] { "Saved Successfully." }, messages);
            Assert.Equal("Late pick-up", Sql("SELECT Comment FROM Booking;"));
            // The stored valid status, loaded unchanged, is stored valid again.
            Assert.Equal("A", Sql("SELECT Status FROM Booking;"));
        }

        [Fact]
        public void BookingAddClickedAgainWhileSavingIsStoredOnce()
        {
            Sql("INSERT INTO Cities (CityID, Name, UID) VALUES ('KHI', 'Karachi', NEWID()); INSERT INTO Cities (CityID, Name, UID) VALUES ('LHE', 'Lahore', NEWID());");
            long id = AddVehicleWithHistory(false);
            using (FormAddBooking add = new FormAddBooking("en", new VehicleTag { VehicleID = id, GroupID = "G1" }))
            {
                add.Show();
                Pump(() => Find<TextBox>(add, "textBoxRegNumber").Text == "KHI-1");
                Find<ComboBox>(add, "comboBoxFromCity").SelectedValue = "KHI";
                Find<ComboBox>(add, "comboBoxToCity").SelectedValue = "LHE";
                Type(add, "textBoxPassenger", "Ann", "textBoxPassengerId", "77", "textBoxPassengerCell", "0300", "textBoxDriverCell", "0301",
                    "textBoxCost", "500", "textBoxDistance", "1200", "textBoxStay", "0");
                // The second click comes while the first save waits for its reply.
                add.BeginInvoke(new Action(() => Find<Button>(add, "xBtnAdd").PerformClick()));
                Click(add, "xBtnAdd");
            }
            Assert.Equal(new[] { "Saved Successfully." }, messages);
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Booking;")));
        }

        [Fact]
        public void FuelEntryWhoseAlertFailsAfterTheSaveIsStoredOnceAndClosesTheForm()
        {
            // The vehicle asks for e-mail alerts but has no address to send them to.
            long id = AddVehicleWithHistory(true);
            using (FormAddFuel add = new FormAddFuel("en", new VehicleTag { VehicleID = id, GroupID = "G1" }))
            {
                add.Show();
                Pump(() => Find<TextBox>(add, "textBoxDriver").Text == "Bob");
                Type(add, "textBoxFuelLiters", "40", "textBoxCostPerLiter", "250");
                Click(add, "xBtnAdd");
                Assert.False(add.Visible);
            }
            Assert.Single(messages);
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM FuelHistory;")));
        }

        /// <summary>Vehicle KHI-1 of the operator's group G1, driven by Bob, with one valid position.</summary>
        private static long AddVehicleWithHistory(bool autoEmail)
        {
            Sql("INSERT INTO Groups (GroupID, Name, UID) VALUES ('G1', 'North', NEWID()); INSERT INTO MemberGroups (MemberID, GroupID, UID) VALUES ('operator', 'G1', NEWID());");
            long id = Convert.ToInt64(Sql("INSERT INTO Vehicles (CustomerID, GroupID, RegNo, ModelYear, InstallationDate, ServiceExpiryDate, DriverName, AutoEmail, Email, RegisteredOn, UID) "
                + "VALUES (1, 'G1', 'KHI-1', 2020, GETUTCDATE(), GETUTCDATE(), 'Bob', " + (autoEmail ? 1 : 0) + ", '', GETUTCDATE(), NEWID()); SELECT MAX(VehicleID) FROM Vehicles;"));
            Sql("INSERT INTO GPSWeeklyHistory (UID, HistoryTime, GPSTime, GroupID, VehicleID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, "
                + "Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP2, DINP3, DINP4, DOUT1, DOUT2, DOUT3, DOUT4, AINP1VAL, AINP2VAL, AINP3VAL, AINP4VAL) "
                + "VALUES (NEWID(), GETUTCDATE(), GETUTCDATE(), 'G1', " + id + ", 'KHI-1', 24.86, 'N', 67.01, 'E', 'Saddar', 'Valid', 0, 0, 12345, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);");
            return id;
        }
    }
}
