using System;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using DaldaTra;
using DaldaTra.HistoryManagement;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;

namespace ValteTra.Forms.Maintenance
{
    /// <summary>
    /// Adds a maintenance note to a vehicle (VehicleMaintenanceHistory.LogMaintenanceHistory). The
    /// old SIM number is the vehicle's configured one unless the caller gives it.
    /// </summary>
    public class FrmAddMaintenance : FrmAddStyle1
    {
        private readonly long m_VehicleID;
        private string m_OldSimNo;
        private TableLayoutPanel tableLayoutPanelNote;
        private ComboBox comboBoxBranch;
        private TextBox textBoxOldSimNo;
        private TextBox textBoxNewSimNo;
        private TextBox textBoxMechanic;
        private TextBox textBoxCoordinatedBy;
        private CheckBox checkBoxIndoor;
        private TextBox textBoxLocation;
        private NumericUpDown numericUpDownOdometer;
        private TextBox textBoxWorkPerformed;
        private NumericUpDown numericUpDownWorkCost;
        private TextBox textBoxNote;

        public FrmAddMaintenance(string lang, long vehicleID, string regNo, string oldSimNo) : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();
            m_VehicleID = vehicleID;
            m_OldSimNo = oldSimNo;
            xLblFormTitle.Text = "Maintenance note: " + regNo;
            Load += new EventHandler(FrmAddMaintenance_Load);
        }

        private static void xWait(IAsyncResult iar)
        {
            while (!iar.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        private void FrmAddMaintenance_Load(object sender, EventArgs e)
        {
            try
            {
                xShowProcessing();
                var branches = Util.BusinessBranchesFactory.CreateChannel();
                IAsyncResult ar = branches.BeginGetBusinessBranchesList(true, null, null);
                xWait(ar);
                comboBoxBranch.DataSource = branches.EndGetBusinessBranchesList(ar);
                comboBoxBranch.DisplayMember = "DisplayValue";
                comboBoxBranch.ValueMember = "Key";
                ((ICommunicationObject)branches).Close();

                if (m_OldSimNo == null)
                {
                    var configuration = Util.VehicleConfigurationFactory.CreateChannel();
                    ar = configuration.BeginGetSimNo(m_VehicleID, null, null);
                    xWait(ar);
                    m_OldSimNo = configuration.EndGetSimNo(ar);
                    ((ICommunicationObject)configuration).Close();
                }
                textBoxOldSimNo.Text = m_OldSimNo;
                xSetStatus("Ready");
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "branches"));
                Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "branches"), ex);
            }
            xHideProcessing();
        }

        protected override void xAdd()
        {
            base.xAdd();
            if (comboBoxBranch.SelectedIndex <= 0)
            {
                MessageBox.Show("Select a branch.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (textBoxWorkPerformed.Text.Trim().Length == 0)
            {
                MessageBox.Show("Describe the work performed.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            IVehicleMaintenanceHistoryAsync proxy = null;
            try
            {
                xShowProcessing();
                proxy = Util.VehicleMaintenanceHistoryFactory.CreateChannel();
                IAsyncResult ar = proxy.BeginLogMaintenanceHistory(Convert.ToString(comboBoxBranch.SelectedValue), m_VehicleID,
                    textBoxOldSimNo.Text, textBoxNewSimNo.Text, textBoxMechanic.Text, textBoxCoordinatedBy.Text, checkBoxIndoor.Checked,
                    textBoxLocation.Text, (long)numericUpDownOdometer.Value, textBoxWorkPerformed.Text, (double)numericUpDownWorkCost.Value,
                    textBoxNote.Text, null, null);
                xWait(ar);
                if (proxy.EndLogMaintenanceHistory(ar))
                {
                    MessageBox.Show("Maintenance note added.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                    Close();
                }
                else
                {
                    MessageBox.Show("Failed to add note.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    xSetStatus("Failed to add note.");
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to add note. Make sure server is reachable.");
                Util.Log("Failed to add note. Make sure server is reachable.", ex);
            }
            finally
            {
                xHideProcessing();
                try { if (proxy != null) ((ICommunicationObject)proxy).Close(); } catch { }
            }
        }

        private void xAddRow(string caption, Control control)
        {
            int row = tableLayoutPanelNote.RowCount++;
            tableLayoutPanelNote.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanelNote.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            control.Dock = DockStyle.Fill;
            tableLayoutPanelNote.Controls.Add(control, 1, row);
        }

        private void InitializeComponent()
        {
            tableLayoutPanelNote = new TableLayoutPanel();
            comboBoxBranch = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            textBoxOldSimNo = new TextBox();
            textBoxNewSimNo = new TextBox();
            textBoxMechanic = new TextBox();
            textBoxCoordinatedBy = new TextBox();
            checkBoxIndoor = new CheckBox { Text = "Indoor" };
            textBoxLocation = new TextBox();
            numericUpDownOdometer = new NumericUpDown { Maximum = 10000000 };
            textBoxWorkPerformed = new TextBox();
            numericUpDownWorkCost = new NumericUpDown { Maximum = 10000000, DecimalPlaces = 2 };
            textBoxNote = new TextBox { Multiline = true, Height = 60 };
            SuspendLayout();
            tableLayoutPanelNote.ColumnCount = 2;
            tableLayoutPanelNote.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanelNote.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelNote.Dock = DockStyle.Fill;
            tableLayoutPanelNote.Name = "tableLayoutPanelNote";
            xAddRow("Branch:", comboBoxBranch);
            xAddRow("Old SIM #:", textBoxOldSimNo);
            xAddRow("New SIM #:", textBoxNewSimNo);
            xAddRow("Mechanic:", textBoxMechanic);
            xAddRow("Coordinated by:", textBoxCoordinatedBy);
            xAddRow("", checkBoxIndoor);
            xAddRow("Location:", textBoxLocation);
            xAddRow("Odometer:", numericUpDownOdometer);
            xAddRow("Work performed:", textBoxWorkPerformed);
            xAddRow("Work cost:", numericUpDownWorkCost);
            xAddRow("Note:", textBoxNote);
            xPnlFill.Controls.Add(tableLayoutPanelNote);
            ClientSize = new Size(440, 480);
            Name = "FrmAddMaintenance";
            Text = "Add Maintenance Note";
            ResumeLayout(false);
        }
    }
}
