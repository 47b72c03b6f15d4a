using System;
using System.Drawing;
using System.Windows.Forms;
using ValteTra.Forms.Customers;
using ValteTra.Forms.Customers.WebAccounts;
using ValteTra.Forms.EventManagement;
using ValteTra.Forms.GIS.GeoCities;
using ValteTra.Forms.GIS.GeoRoutes;
using ValteTra.Forms.Miscllaneous;
using ValteTra.Forms.Sims;
using ValteTra.Forms.Vehicles;

namespace ValteTra.Forms
{
    /// <summary>
    /// The MDI main window. Its toolbar opens the tracking windows and the management screens as
    /// MDI children and logs in again; the management screens show their add and edit dialogs
    /// through xShowChildForm (Util.MDIPraentRef).
    /// </summary>
    public class FrmApplication : Form
    {
        private string m_LanguageCode;
        private ToolStrip xToolStrip;
        private Form m_LastForm;

        public FrmApplication(string lang)
        {
            m_LanguageCode = lang;
            Util.MDIPraentRef = this;

            this.xToolStrip = new ToolStrip();
            this.xToolStrip.ImageScalingSize = new Size(32, 32);
            xAddButton("Track Vehicles", Properties.Resources.track, () => new FrmTrackVehicles());
            xAddButton("NR Tracking", Properties.Resources.tracknr, () => new FrmNRTracking());
            xAddButton("Track Events", Properties.Resources.trackevents, () => new FrmTrackEvents());
            xAddButton("Customers", Properties.Resources.customers, () => new FrmManageCustomers(m_LanguageCode, false));
            xAddButton("Sims", Properties.Resources.sims, () => new FrmManageSims(m_LanguageCode, false));
            xAddButton("Geo Cities", Properties.Resources.geocities, () => new FrmManageGeoCities(m_LanguageCode));
            xAddButton("Geo Routes", Properties.Resources.georouting, () => new FrmManageGeoRoutes(m_LanguageCode));
            xAddButton("Web Accounts", Properties.Resources.webaccounts, () => new FrmManageWebAccounts(m_LanguageCode, false));
            xAddButton("New Vehicle", Properties.Resources.newvehicle, () => new FrmNewVehicleWizard());
            ToolStripButton loginButton = new ToolStripButton("Login", Properties.Resources.login);
            loginButton.TextImageRelation = TextImageRelation.ImageAboveText;
            loginButton.Click += (s, e) => xLogin();
            this.xToolStrip.Items.Add(loginButton);

            this.Controls.Add(this.xToolStrip);
            this.IsMdiContainer = true;
            this.Text = TFControlsLibrary.Util.Util.DefaultMsgBoxCaption;
            this.Size = new Size(1024, 768);
            this.WindowState = FormWindowState.Maximized;
        }

        private void xAddButton(string text, Image image, Func<Form> createForm)
        {
            ToolStripButton button = new ToolStripButton(text, image);
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.Click += (s, e) => xShowForm(createForm);
            this.xToolStrip.Items.Add(button);
        }

        private void xShowForm(Func<Form> createForm)
        {
            try
            {
                Form form = m_LastForm = createForm();
                form.MdiParent = this;
                form.Show();
                // A window whose Load pumps messages (the tracking windows) comes to the front when its
                // Show ends, over a window that a button opened meanwhile: the last one opened goes back on top.
                if (!m_LastForm.IsDisposed)
                    m_LastForm.Activate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Unable to open form.", ex);
            }
        }

        /// <summary>
        /// Shows a child dialog modally over its owner (the main window when no owner is given);
        /// returns when it closes, so callers dispose it and refresh after.
        /// </summary>
        public void xShowChildForm(Form childForm, Form ownerForm, bool showInTaskbar)
        {
            childForm.ShowInTaskbar = showInTaskbar;
            childForm.ShowDialog(ownerForm ?? this);
        }

        /// <summary>
        /// Closes the open windows and shows the login again. A failed login clears the member's
        /// profile, and the application then closes; a cancelled one keeps the signed-in member.
        /// </summary>
        private void xLogin()
        {
            foreach (Form child in this.MdiChildren)
                child.Close();
            using (FrmLogin frmLogin = new FrmLogin(m_LanguageCode))
            {
                frmLogin.ShowDialog(this);
            }
            if (Util.MemberProfile == null)
                Close();
        }
    }
}
