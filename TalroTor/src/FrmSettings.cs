using System;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// Edits the gateway's settings; Save writes them to the gateway's registry key through the
    /// owning FrmApplication. The gateway applies them when it is restarted.
    /// </summary>
    public class FrmSettings : Form
    {
        private readonly Settings m_Settings;
        private TableLayoutPanel tableLayoutPanelSettings;
        private TextBox textBoxIP, textBoxPort, textBoxGateways, textBoxSims, textBoxComPorts, textBoxBaudrates, textBoxGatewayTypes;
        private TextBox textBoxSmsTimeout, textBoxHPQueuePollTime, textBoxLPQueuePollTime, textBoxTransmissionWaitTime, textBoxSerialTolerance;
        private TextBox textBoxGsmFilter, textBoxStartupScript;
        private CheckBox checkBoxEnableSecurity, checkBoxEnableHandshake, checkBoxUseBuffer;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonSave, buttonCancel;

        public FrmSettings(Settings gatewaySettings)
        {
            m_Settings = gatewaySettings;
            InitializeComponent();

            textBoxIP.Text = m_Settings.IP;
            textBoxPort.Text = m_Settings.Port.ToString();
            textBoxGateways.Text = m_Settings.Gateways;
            textBoxSims.Text = m_Settings.Sims;
            textBoxComPorts.Text = m_Settings.ComPorts;
            textBoxBaudrates.Text = m_Settings.Baudrates;
            textBoxGatewayTypes.Text = m_Settings.GatewayTypes;
            checkBoxEnableSecurity.Checked = m_Settings.EnableSecurity;
            checkBoxEnableHandshake.Checked = m_Settings.EnableHandshake;
            checkBoxUseBuffer.Checked = m_Settings.UseBuffer;
            textBoxSmsTimeout.Text = m_Settings.SmsTimeout.ToString();
            textBoxHPQueuePollTime.Text = m_Settings.HPQueuePollTime.ToString();
            textBoxLPQueuePollTime.Text = m_Settings.LPQueuePollTime.ToString();
            textBoxTransmissionWaitTime.Text = m_Settings.SMSTransmissionWaitTime.ToString();
            textBoxSerialTolerance.Text = m_Settings.SerialTolerance.ToString();
            textBoxGsmFilter.Text = m_Settings.GsmFilter;
            textBoxStartupScript.Text = (m_Settings.StartupScript ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                m_Settings.IP = textBoxIP.Text.Trim();
                m_Settings.Port = Int32.Parse(textBoxPort.Text);
                m_Settings.Gateways = textBoxGateways.Text.Trim();
                m_Settings.Sims = textBoxSims.Text.Trim();
                m_Settings.ComPorts = textBoxComPorts.Text.Trim();
                m_Settings.Baudrates = textBoxBaudrates.Text.Trim();
                m_Settings.GatewayTypes = textBoxGatewayTypes.Text.Trim();
                m_Settings.EnableSecurity = checkBoxEnableSecurity.Checked;
                m_Settings.EnableHandshake = checkBoxEnableHandshake.Checked;
                m_Settings.UseBuffer = checkBoxUseBuffer.Checked;
                m_Settings.SmsTimeout = Int32.Parse(textBoxSmsTimeout.Text);
                m_Settings.HPQueuePollTime = Int32.Parse(textBoxHPQueuePollTime.Text);
                m_Settings.LPQueuePollTime = Int32.Parse(textBoxLPQueuePollTime.Text);
                m_Settings.SMSTransmissionWaitTime = Int32.Parse(textBoxTransmissionWaitTime.Text);
                m_Settings.SerialTolerance = Int32.Parse(textBoxSerialTolerance.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("Port and times must be whole numbers.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_Settings.GsmFilter = textBoxGsmFilter.Text;
            m_Settings.StartupScript = textBoxStartupScript.Text;

            ((FrmApplication)Owner).SaveConfigurationsToRegistry(m_Settings);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private TextBox AddRow(string caption)
        {
            TextBox textBox = new TextBox();
            textBox.Dock = DockStyle.Fill;
            AddRow(caption, textBox);
            return textBox;
        }

        private void AddRow(string caption, Control control)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            if (control is CheckBox)
                control.AutoSize = true;
            tableLayoutPanelSettings.Controls.Add(label);
            tableLayoutPanelSettings.Controls.Add(control);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanelSettings = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxEnableSecurity = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableHandshake = new System.Windows.Forms.CheckBox();
            this.checkBoxUseBuffer = new System.Windows.Forms.CheckBox();
            this.textBoxStartupScript = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tableLayoutPanelSettings
            // 
            this.tableLayoutPanelSettings.ColumnCount = 2;
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSettings.Name = "tableLayoutPanelSettings";
            this.tableLayoutPanelSettings.Padding = new System.Windows.Forms.Padding(8);
            this.textBoxIP = AddRow("Server IP:");
            this.textBoxPort = AddRow("Server port:");
            this.checkBoxEnableSecurity.Text = "Enable TCP security";
            AddRow("", this.checkBoxEnableSecurity);
            this.textBoxGateways = AddRow("Gateways (comma-separated):");
            this.textBoxSims = AddRow("SIM numbers:");
            this.textBoxComPorts = AddRow("COM ports:");
            this.textBoxBaudrates = AddRow("Baud rates:");
            this.textBoxGatewayTypes = AddRow("Gateway types:");
            this.checkBoxEnableHandshake.Text = "Enable handshake";
            AddRow("", this.checkBoxEnableHandshake);
            this.checkBoxUseBuffer.Text = "Use modem buffer";
            AddRow("", this.checkBoxUseBuffer);
            this.textBoxSmsTimeout = AddRow("SMS timeout (s):");
            this.textBoxHPQueuePollTime = AddRow("HIGH queue poll time (s):");
            this.textBoxLPQueuePollTime = AddRow("LOW queue poll time (s):");
            this.textBoxTransmissionWaitTime = AddRow("Transmission wait (ms):");
            this.textBoxSerialTolerance = AddRow("Serial tolerance (ms):");
            this.textBoxGsmFilter = AddRow("GSM characters:");
            this.textBoxStartupScript.Multiline = true;
            this.textBoxStartupScript.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxStartupScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxStartupScript.Height = 60;
            AddRow("Startup script:", this.textBoxStartupScript);
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonSave);
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Height = 40;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            // 
            // buttonSave
            // 
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 28);
            this.buttonSave.Text = "&Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FrmSettings
            // 
            this.AcceptButton = this.buttonSave;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(560, 600);
            this.Controls.Add(this.tableLayoutPanelSettings);
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gateway Settings";
            this.ResumeLayout(false);
        }
    }
}
