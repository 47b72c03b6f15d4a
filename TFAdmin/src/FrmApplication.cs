using System;
using System.Drawing;
using System.Windows.Forms;

namespace TFAdmin.Forms
{
    /// <summary>
    /// Main window of the admin client: opens each data-entry form inside itself, and on logout
    /// raises EvtLogout, on which every open form closes.
    /// </summary>
    public class FrmApplication : Form
    {
        public static event dlg_LoggedOut EvtLogout;

        /// <summary>
        /// Set when the window closed by Logout, so that the start shows the login again.
        /// </summary>
        public bool LoggedOut;

        private MenuStrip xMenu;

        public FrmApplication()
        {
            xMenu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("&Logout", null, new EventHandler(xLogout_Click));
            file.DropDownItems.Add("E&xit", null, new EventHandler(xExit_Click));
            xMenu.Items.Add(file);
            xAddMenu("&Geography", "Countries", typeof(DataEntry.Countries.FrmCountries), "Provinces", typeof(DataEntry.Provinces.FrmProvinces),
                "Districts", typeof(DataEntry.Districts.FrmDistricts), "Cities", typeof(PririRia.Forms.DataEntry.Cities.FrmCities));
            xAddMenu("&Customers", "Business Types", typeof(DataEntry.BusinessTypes.FrmBusinessTypes), "Designations", typeof(DataEntry.Designations.FrmDesignations),
                "Complaint Statuses", typeof(DataEntry.ComplaintStatus.FrmComplaintStatus), "Complaint Types", typeof(PririRia.Forms.DataEntry.ComplaintTypes.FrmComplaintTypes));
            xAddMenu("&Organisation", "Business Branches", typeof(DataEntry.BusinessBranches.FrmBusinessBranches), "Departments", typeof(DataEntry.Departments.FrmDepartments),
                "Groups", typeof(DataEntry.Groups.FrmManageGroups), "Rights", typeof(DataEntry.Rights.FrmRights), "Roles", typeof(DataEntry.Roles.FrmRoles));
            xAddMenu("&Vehicles", "Colors", typeof(DataEntry.Colors.FrmColors), "Financers", typeof(DataEntry.Financers.FrmFinancers),
                "Manufacturers", typeof(DataEntry.VehicleManufacturers.FrmVehicleManufacturers), "Vehicle Brands", typeof(DataEntry.VehicleBrands.FrmVehicleBrands),
                "Vehicle Action Types", typeof(DataEntry.VehicleActionTypes.FrmVehicleActionTypes), "Services", typeof(DataEntry.Services.FrmServices),
                "Service Status Types", typeof(DataEntry.ServiceStatusTypes.FrmServiceStatusTypes), "Package Services", typeof(DataEntry.PackageServices.FrmPackageServices));
            xAddMenu("&Devices", "Tracker Types", typeof(DataEntry.TrackerTypes.FrmTrackerTypes), "Command Types", typeof(DataEntry.CommandTypes.FrmCommandTypes),
                "Tracker Commands", typeof(DataEntry.TrackerCommands.FrmTrackerCommands), "Analog Inputs", typeof(DataEntry.AnalogInputs.FrmAnalogInputs),
                "Digital Outputs", typeof(PririRia.Forms.DataEntry.DigitalOutputs.FrmDigitalOutputs));
            xAddMenu("G&SM", "Mobile Operators", typeof(DataEntry.MobileOperators.FrmMobileOperators), "Mobile Operator Packages", typeof(DataEntry.MobileOperatorPackages.FrmMobileOperatorPackages));
            xAddMenu("L&ogs", "Log Category Types", typeof(DataEntry.LogCategoryTypes.FrmLogCategoryTypes), "Log Status Types", typeof(DataEntry.LogStatusTypes.FrmLogStatusTypes),
                "Communication Types", typeof(DataEntry.ComActionTypes.FrmComActionTypes), "Reason Types", typeof(DataEntry.ReasonTypes.FrmReasonTypes));

            IsMdiContainer = true;
            MainMenuStrip = xMenu;
            Controls.Add(xMenu);
            ClientSize = new Size(1024, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Text = TFControlsLibrary.Util.Util.DefaultMsgBoxCaption;
        }

        /// <summary>
        /// Adds a menu whose items are pairs of text and form type.
        /// </summary>
        private void xAddMenu(string text, params object[] items)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            for (int i = 0; i < items.Length; i += 2)
            {
                ToolStripItem item = menu.DropDownItems.Add((string)items[i], null, new EventHandler(xOpenForm_Click));
                item.Tag = items[i + 1];
            }
            xMenu.Items.Add(menu);
        }

        private void xOpenForm_Click(object sender, EventArgs e)
        {
            Form frm = (Form)Activator.CreateInstance((Type)((ToolStripItem)sender).Tag);
            frm.MdiParent = this;
            frm.Show();
        }

        private void xLogout_Click(object sender, EventArgs e)
        {
            if (EvtLogout != null) EvtLogout();
            LoggedOut = true;
            // The forms close themselves through BeginInvoke; this window closes after them.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(Close));
        }

        private void xExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
