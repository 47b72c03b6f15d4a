using System;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using DaldaTra.VehiclesManagement.VehicleConfiguration;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;

namespace ValteTra.Forms.Vehicles
{
    /// <summary>
    /// Edits a vehicle's tracker configuration (SIM, APN, base IPs, service password ...):
    /// VehicleConfiguration.ConfigureVehicle for a vehicle without one, ReConfigureVehicle
    /// otherwise.
    /// </summary>
    public class FrmConfigureVehicle : FrmStyle1
    {
        private readonly long m_VehicleID;
        private readonly string m_RegNo;
        private VehicleConfiguration m_Configuration;
        private PropertyGrid propertyGridConfiguration;
        private Panel panelBottom;
        private Button buttonSave;
        private Button buttonCancel;

        public FrmConfigureVehicle(string lang, long vehicleID, string regNo) : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();
            m_VehicleID = vehicleID;
            m_RegNo = regNo;
            xLblFormTitle.Text = "Configure " + regNo;
            Load += new EventHandler(FrmConfigureVehicle_Load);
        }

        private static void xWait(IAsyncResult iar)
        {
            while (!iar.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        private void FrmConfigureVehicle_Load(object sender, EventArgs e)
        {
            IVehicleConfigurationAsync proxy = null;
            try
            {
                xShowProcessing();
                proxy = Util.VehicleConfigurationFactory.CreateChannel();
                IAsyncResult ar = proxy.BeginGetVehicleConfiguration(m_VehicleID, null, null);
                xWait(ar);
                m_Configuration = proxy.EndGetVehicleConfiguration(ar);
                if (m_Configuration == null)
                {
                    m_Configuration = new VehicleConfiguration(m_VehicleID, m_RegNo, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
                }
                propertyGridConfiguration.SelectedObject = m_Configuration;
                xSetStatus("Ready");
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "configuration"));
                Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "configuration"), ex);
            }
            finally
            {
                xHideProcessing();
                try { if (proxy != null) ((ICommunicationObject)proxy).Close(); } catch { }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (m_Configuration == null)
                return;
            IVehicleConfigurationAsync proxy = null;
            try
            {
                xShowProcessing();
                VehicleConfiguration c = m_Configuration;
                proxy = Util.VehicleConfigurationFactory.CreateChannel();
                bool saved;
                if (c.TStamp == null)
                {
                    IAsyncResult ar = proxy.BeginConfigureVehicle(m_VehicleID, c.TrackerType, c.TrackerIMEI, c.SimNo, c.ContactNo1, c.ContactNo2, c.ContactNo3,
                        c.BaseSimNo, c.SmscNo, c.GprsDialNo, c.ApnID, c.ApnUID, c.ApnPassword, c.GprsTag, c.BaseIP, c.BaseIPPort, c.AlternateBaseIP,
                        c.AlternateBaseIPPort, c.Servicepwd, c.SpeedLimit, Util.MemberProfile.MemberID, null, null);
                    xWait(ar);
                    saved = proxy.EndConfigureVehicle(ar);
                }
                else
                {
                    IAsyncResult ar = proxy.BeginReConfigureVehicle(c.TrackerType, c.TrackerIMEI, c.SimNo, c.ContactNo1, c.ContactNo2, c.ContactNo3,
                        c.BaseSimNo, c.SmscNo, c.GprsDialNo, c.ApnID, c.ApnUID, c.ApnPassword, c.GprsTag, c.BaseIP, c.BaseIPPort, c.AlternateBaseIP,
                        c.AlternateBaseIPPort, c.Servicepwd, c.SpeedLimit, Util.MemberProfile.MemberID, m_VehicleID, c.TStamp, null, null);
                    xWait(ar);
                    saved = proxy.EndReConfigureVehicle(ar);
                }

                if (saved)
                {
                    MessageBox.Show("Configuration saved.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                    Close();
                }
                else
                {
                    MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    xSetStatus("Failed to save configuration.");
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to save configuration. Make sure server is reachable.");
                Util.Log("Failed to save configuration. Make sure server is reachable.", ex);
            }
            finally
            {
                xHideProcessing();
                try { if (proxy != null) ((ICommunicationObject)proxy).Close(); } catch { }
            }
        }

        private void InitializeComponent()
        {
            propertyGridConfiguration = new PropertyGrid();
            panelBottom = new Panel();
            buttonSave = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            propertyGridConfiguration.Dock = DockStyle.Fill;
            propertyGridConfiguration.Name = "propertyGridConfiguration";
            propertyGridConfiguration.ToolbarVisible = false;
            buttonSave.Location = new Point(264, 6);
            buttonSave.Size = new Size(75, 25);
            buttonSave.Text = "Save";
            buttonSave.Click += new EventHandler(buttonSave_Click);
            buttonCancel.Location = new Point(345, 6);
            buttonCancel.Size = new Size(75, 25);
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += (s, e) => Close();
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 38;
            panelBottom.Controls.Add(buttonSave);
            panelBottom.Controls.Add(buttonCancel);
            xPnlFill.Controls.Add(propertyGridConfiguration);
            xPnlFill.Controls.Add(panelBottom);
            CancelButton = buttonCancel;
            ClientSize = new Size(440, 520);
            Name = "FrmConfigureVehicle";
            Text = "Configure Vehicle";
            ResumeLayout(false);
        }
    }
}
