using System;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using DaldaTra.CustomersManagement.WebAccounts;
using DaldaTra.Hubs;
using DaldaTra.SmsLogs;
using TFControlsLibrary.Util;

namespace ValteTra.Forms.Miscllaneous
{
    /// <summary>
    /// Sends a text: an SMS to a vehicle's SIM (SmsSent.SendSMS), or an app message to a user of
    /// the mobile app through the hubs (IHubs.SendUserMessage). For a "customer" the message goes
    /// to each app account of that customer.
    /// </summary>
    public class FrmSMS : TFControlsLibrary.ParentForms.FrmStyle1
    {
        private Label labelTo;
        private TextBox textBoxTo;
        private Label labelMessage;
        private TextBox textBoxSMS;
        private Panel panelBottom;
        private Button buttonSend;
        private Button buttonCancel;

        private readonly long m_VehicleID;
        private readonly string m_RegNo;
        private readonly string m_UserID;
        private readonly string m_UserType;
        private readonly Form m_CallbackContractForm;
        private ISmsSentLogAsync m_SmsSentProxy;
        private IHubsAsync m_HubsProxy;

        /// <summary>
        /// An SMS to the vehicle's SIM.
        /// </summary>
        public FrmSMS(string lang, long vehicleID, string regNo) : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();
            m_VehicleID = vehicleID;
            m_RegNo = regNo;
            Text = "Send SMS";
            xLblFormTitle.Text = "Send SMS to " + regNo;
            textBoxTo.Text = regNo;
        }

        /// <summary>
        /// An app message to a user ("customer": a customer ID whose app accounts get it; otherwise
        /// a web ID). The hubs channel calls back into callbackContractForm.
        /// </summary>
        public FrmSMS(string lang, string userID, string phone, Form callbackContractForm, string userType, string message) : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();
            m_UserID = userID;
            m_UserType = userType;
            m_CallbackContractForm = callbackContractForm;
            Text = "Send App Message";
            xLblFormTitle.Text = "Send app message to " + userType + " " + userID;
            textBoxTo.Text = string.IsNullOrEmpty(phone) ? userID : string.Format("{0} ({1})", userID, phone);
            textBoxSMS.Text = message;
        }

        private ISmsSentLogAsync SmsSentProxy
        {
            get
            {
                if (m_SmsSentProxy == null)
                {
                    m_SmsSentProxy = Util.SmsSentLogFactory.CreateChannel();
                    ((ICommunicationObject)m_SmsSentProxy).Faulted += m_Proxy_Faulted;
                }
                return m_SmsSentProxy;
            }
        }

        private IHubsAsync HubsProxy
        {
            get
            {
                if (m_HubsProxy == null)
                {
                    m_HubsProxy = Util.HubsFactory(m_CallbackContractForm).CreateChannel();
                    ((ICommunicationObject)m_HubsProxy).Faulted += m_Proxy_Faulted;
                }
                return m_HubsProxy;
            }
        }

        private void m_Proxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= m_Proxy_Faulted;
            ((ICommunicationObject)sender).Abort();
            if (sender == m_SmsSentProxy) m_SmsSentProxy = null;
            if (sender == m_HubsProxy) m_HubsProxy = null;
        }

        private static void xWait(IAsyncResult iar)
        {
            while (!iar.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (!Util.MemberProfile.HashRight("texting"))
            {
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (textBoxSMS.Text.Trim().Length == 0)
            {
                MessageBox.Show("Can not send empty message.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                xSetStatus("Can not send empty message.");
                return;
            }

            try
            {
                xShowProcessing();
                if (m_UserID == null)
                {
                    IAsyncResult iar = SmsSentProxy.BeginSendSMS(m_VehicleID, m_RegNo, textBoxSMS.Text, "LOW", Util.MemberProfile.MemberID, null, null, null);
                    xWait(iar);
                    if (!SmsSentProxy.EndSendSMS(iar))
                    {
                        MessageBox.Show("Failed to send SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        xSetStatus("Failed to send SMS.");
                        return;
                    }
                }
                else
                {
                    string[] users = { m_UserID };
                    if ("customer".Equals(m_UserType, StringComparison.OrdinalIgnoreCase))
                    {
                        IWebAccountsAsync accountsProxy = Util.WebAccountsFactory.CreateChannel();
                        IAsyncResult ar = accountsProxy.BeginGetWebAccountsByCustomerID(m_UserID, null, null);
                        xWait(ar);
                        WebAccount[] accounts = accountsProxy.EndGetWebAccountsByCustomerID(ar);
                        ((ICommunicationObject)accountsProxy).Close();
                        users = accounts == null ? new string[0] : Array.ConvertAll(accounts, a => a.WebID);
                        if (users.Length == 0)
                        {
                            MessageBox.Show("The customer has no app account.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            xSetStatus("The customer has no app account.");
                            return;
                        }
                    }
                    foreach (string user in users)
                    {
                        IAsyncResult iar = HubsProxy.BeginSendUserMessage(user, textBoxSMS.Text, Util.MemberProfile.MemberID, null, null);
                        xWait(iar);
                        HubsProxy.EndSendUserMessage(iar);
                    }
                }
                MessageBox.Show("Message request placed successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                xSetStatus("Message request placed successfully.");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to send message. " + ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                xSetStatus("Failed to send message. Make sure server is reachable.");
                Util.Log("Failed to send message. Make sure server is reachable.", ex);
            }
            finally
            {
                xHideProcessing();
                try
                {
                    if (m_SmsSentProxy != null) ((ICommunicationObject)m_SmsSentProxy).Close();
                    if (m_HubsProxy != null) ((ICommunicationObject)m_HubsProxy).Close();
                }
                catch { }
                m_SmsSentProxy = null;
                m_HubsProxy = null;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            labelTo = new Label();
            textBoxTo = new TextBox();
            labelMessage = new Label();
            textBoxSMS = new TextBox();
            panelBottom = new Panel();
            buttonSend = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelTo.Location = new Point(12, 12);
            labelTo.Size = new Size(80, 20);
            labelTo.Text = "To:";
            textBoxTo.Location = new Point(100, 10);
            textBoxTo.Size = new Size(300, 20);
            textBoxTo.ReadOnly = true;
            labelMessage.Location = new Point(12, 40);
            labelMessage.Size = new Size(80, 20);
            labelMessage.Text = "Message:";
            textBoxSMS.Location = new Point(100, 40);
            textBoxSMS.Size = new Size(300, 120);
            textBoxSMS.Multiline = true;
            textBoxSMS.MaxLength = 160;
            buttonSend.Location = new Point(244, 6);
            buttonSend.Size = new Size(75, 25);
            buttonSend.Text = "Send";
            buttonSend.Click += new EventHandler(buttonSend_Click);
            buttonCancel.Location = new Point(325, 6);
            buttonCancel.Size = new Size(75, 25);
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 38;
            panelBottom.Controls.Add(buttonSend);
            panelBottom.Controls.Add(buttonCancel);
            xPnlFill.Controls.Add(labelTo);
            xPnlFill.Controls.Add(textBoxTo);
            xPnlFill.Controls.Add(labelMessage);
            xPnlFill.Controls.Add(textBoxSMS);
            xPnlFill.Controls.Add(panelBottom);
            AcceptButton = buttonSend;
            CancelButton = buttonCancel;
            ClientSize = new Size(420, 300);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmSMS";
            ResumeLayout(false);
        }
    }
}
