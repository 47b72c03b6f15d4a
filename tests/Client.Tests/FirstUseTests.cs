using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Shared;
using ValteTra.Forms;
using ValteTra.Forms.Customers;
using ValteTra.Forms.Miscllaneous;
using ValteTra.Forms.Vehicles;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Client.Tests
{
    /// <summary>
    /// First use: the real server (TFCoreLibrary.Server hosting the BrariZa services, App.config)
    /// on a new catalog of the SQL Server stand-in, so with its seed; the seeded admin signs in
    /// as the start does (FrmLogin, then the main window) and works from the main window.
    /// </summary>
    public class FirstUseTests : ServerScreens
    {
        private readonly FrmApplication main;

        public FirstUseTests() : base("C")
        {
            // The WebView2 stand-in plays the runtime that the tracking windows look for (README).
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}").Close();
            using (FrmLogin login = new FrmLogin("en"))
            {
                login.Show();
                Type(login, "xTxtUsername", "admin", "xTxtPassword", "Admin#2026");
                Click(login, "xBtnLogin");
            }
            main = new FrmApplication("en");
            main.Show();
        }

        public override void Dispose()
        {
            main.Dispose();
            base.Dispose();
        }

        private void Toolbar(string text)
        {
            main.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        private static void Choose(Form form, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                // As a person would: only in a box that is not locked.
                Assert.True(Find<ComboBox>(form, nameValues[i]).Enabled, nameValues[i]);
                Find<ComboBox>(form, nameValues[i]).SelectedValue = nameValues[i + 1];
            }
        }

        /// <summary>
        /// The wizard's path: New Vehicle, its New Customer, its customer selection (a search over
        /// every branch), then the vehicle. The branch, brand, colour, financer, service status,
        /// tracker type and SIM are made as the admin client and the Sims screen would; the
        /// package and the group come from the seed.
        /// </summary>
        [Fact]
        public void SeededAdminAddsACustomerAndRegistersAVehicleThroughTheWizard()
        {
            Sql("INSERT INTO BusinessBranches (BranchID, Name, UID) VALUES ('KHI', 'Karachi', NEWID()); " +
                "INSERT INTO VehicleBrands (BrandID, Name, UID) VALUES ('COR', 'Corolla', NEWID()); " +
                "INSERT INTO Colors (ColorID, Name, UID) VALUES ('WHT', 'White', NEWID()); " +
                "INSERT INTO Financers (FinancerID, Name, UID) VALUES ('SELF', 'Self', NEWID()); " +
                "INSERT INTO ServiceStatus (ServiceStatusID, Name, UID) VALUES ('ON', 'Active', NEWID()); " +
                "INSERT INTO TrackerTypes (TrackerID, Title, UID) VALUES ('TK', 'Tracker', NEWID()); " +
                "INSERT INTO Sims (SimNo, OperatorID, PackageID, OprStatus, UID) VALUES ('03001234567', 'MOB', 'P1', 'Active', NEWID());");
            Toolbar("New Vehicle");
            FrmNewVehicleWizard wizard = main.MdiChildren.OfType<FrmNewVehicleWizard>().Single();
            Pump(() => Find<ComboBox>(wizard, "comboBoxCMDGateways").DataSource != null);

            Click(wizard, "buttonNewCustomer");
            Pump(() => main.MdiChildren.OfType<FrmAddCustomer>().Any());
            FrmAddCustomer customer = main.MdiChildren.OfType<FrmAddCustomer>().Single();
            Pump(() => Find<ComboBox>(customer, "comboBoxBranch").Items.Count > 1);
            Type(customer, "textBoxNIC", "42101-1234567-1", "textBoxFirstName", "Ali");
            Choose(customer, "comboBoxBranch", "KHI");
            Find<ComboBox>(customer, "comboBoxGender").SelectedValue = "m";
            Click(customer, "xBtnAdd");
            Pump(() => messages.Count > 0);

            Timer picker = new Timer { Interval = 100 };
            picker.Tick += (s, e) =>
            {
                FrmManageCustomers select = Application.OpenForms.OfType<FrmManageCustomers>().FirstOrDefault();
                if (select == null) return;
                picker.Stop();
                Click(select, "xBtnSearch");
                DataGridView grid = Find<DataGridView>(select, "xGridView");
                if (grid.Rows.Count > 0)
                    typeof(FrmManageCustomers).GetMethod("xGridView_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(select, new object[] { grid, EventArgs.Empty });
                select.Close();
            };
            picker.Start();
            Click(wizard, "xBtnSelectCustomer");
            Assert.Equal("Ali ", Find<TextBox>(wizard, "textBoxName").Text);

            Type(wizard, "textBoxRegNo", "KHI-1", "textBoxIMEI", "356938035643809", "textBoxGprsTag", "T1");
            Choose(wizard, "comboBoxBranches", "KHI", "comboBoxGroups", "default", "comboBoxBrands", "COR", "comboBoxColors", "WHT",
                "comboBoxPackages", "standard", "comboBoxFinancers", "SELF", "comboBoxServiceStatus", "ON", "comboBoxTrackerType", "TK", "comboBoxSIM", "03001234567");
            Click(wizard, "xBtnAdd");
            Pump(() => messages.Count > 1);
            Assert.Equal(new[] { "Saved Successfully.", "Saved Successfully." }, messages);

            // The tracking window's Search Vehicle finds the new vehicle by its IMEI.
            Toolbar("Track Vehicles");
            FrmTrackVehicles tracking = main.MdiChildren.OfType<FrmTrackVehicles>().Single();
            ((ToolStripMenuItem)typeof(ValteTra.Forms.ParentForms.FrmLayout1).GetField("searchVehicleMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tracking)).PerformClick();
            FrmSearchVehicle search = Application.OpenForms.OfType<FrmSearchVehicle>().Single();
            Type(search, "xTxtIMEI", "356938035643809");
            Click(search, "xBtnSearch");
            Assert.Equal(new object[] { "KHI-1" }, Find<DataGridView>(search, "xGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["regNoDataGridViewTextBoxColumn"].Value));
        }

        /// <summary>
        /// A button clicked while a tracking window is still loading (its Load pumps messages)
        /// opens its window in front: both windows are shown, the later one on top.
        /// </summary>
        [Fact]
        public void SecondWindowOpenedWhileATrackingWindowLoadsIsShownInFront()
        {
            Timer second = new Timer { Interval = 1 };
            second.Tick += (s, e) => { second.Stop(); Toolbar("Customers"); };
            second.Start();
            Toolbar("Track Vehicles");
            Pump(() => true);
            Assert.Equal(2, main.MdiChildren.Count(f => f.Visible));
            Assert.IsType<FrmManageCustomers>(main.Controls.OfType<MdiClient>().Single().Controls[0]);
        }
    }
}
