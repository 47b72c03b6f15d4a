using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;

using BrariZa;
using BrariZa.SmsLogs;
using DaldaTra.SmsLogs;
using Microsoft.Win32;

namespace TFModemLibrary
{
    /// <summary>
    /// The SMS gateway. Its settings are the values TalroTor keeps under the gateway's registry
    /// key: one GSM modem per entry of the comma-separated lists gateways (the gateway ID the SMS
    /// tables name), sims, comports, baudrates and gatewaytypes; the rest apply to all. It sends
    /// the queued SMS (SmsSentLog, status QUEUED), the HIGH queue every hppolltime seconds and
    /// the LOW one every lpqpolltime seconds, HIGH always first, each through the modem of its
    /// gateway (the first modem when it has none), and marks each SENT or FAILED. It logs the SMS
    /// the modems receive (SmsRecievedLog). Every step is reported through EvtMessage/EvtError and
    /// to the windows subscribed to its GUI service. The database settings are the appSettings
    /// named like the fields of BrariZa.DxUtil.
    /// </summary>
    public class ModemServer
    {
        public const string RegistryKeyName = @"Software\ExampleVendor\DrateRel Enterprise Gateway";

        public event dlg_SingleParamDelegate EvtMessage;
        public event dlg_SingleParamDelegate EvtError;

        private readonly List<GsmGateway> m_Gateways = new List<GsmGateway>();
        private readonly GuiService m_GuiService = new GuiService();
        private ServiceHost m_GuiHost;
        private Thread m_Worker;
        private volatile bool m_Running;
        private string m_SessionID;
        private int m_HPQueuePollTime, m_LPQueuePollTime, m_TransmissionWaitTime;
        private string m_GsmFilter;

        public ModemServer()
        {
        }

        public void StartServer()
        {
            foreach (FieldInfo field in typeof(DxUtil).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string value = ConfigurationManager.AppSettings[field.Name];
                if (value != null)
                    field.SetValue(null, field.FieldType == typeof(bool) ? (object)bool.Parse(value) : value);
            }

            try
            {
                m_GuiHost = new ServiceHost(m_GuiService, new Uri("net.pipe://localhost/tfs/Gateway"));
                m_GuiHost.AddServiceEndpoint(typeof(TalroTorInterface.ISubscriberContract), new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport), "GuiService");
                m_GuiHost.Open();
                Message("GUI service is up at net.pipe://localhost/tfs/Gateway/GuiService.");
            }
            catch (Exception ex)
            {
                m_GuiHost = null;
                Error(string.Format("Unable to start the GUI service. {0}", ex.Message));
            }

            RegistryKey settings = Registry.LocalMachine.OpenSubKey(RegistryKeyName);
            string[] ids = Setting(settings, "gateways", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] sims = Setting(settings, "sims", "").Split(',');
            string[] comPorts = Setting(settings, "comports", "").Split(',');
            string[] baudrates = Setting(settings, "baudrates", "").Split(',');
            string[] types = Setting(settings, "gatewaytypes", "").Split(',');
            m_HPQueuePollTime = Number(settings, "hppolltime", 5);
            m_LPQueuePollTime = Number(settings, "lpqpolltime", 30);
            m_TransmissionWaitTime = Number(settings, "smstransmissionwaittime", 1000);
            m_GsmFilter = Setting(settings, "gsmcharacters", "");
            m_SessionID = Guid.NewGuid().ToString();

            for (int i = 0; i < ids.Length; i++)
            {
                GsmGateway gateway = new GsmGateway();
                gateway.ID = ids[i].Trim();
                gateway.SimNo = i < sims.Length ? sims[i].Trim() : "";
                gateway.ComPort = i < comPorts.Length ? comPorts[i].Trim() : "";
                gateway.GatewayType = i < types.Length ? types[i].Trim() : "";
                gateway.Baudrate = i < baudrates.Length && baudrates[i].Trim().Length > 0 ? int.Parse(baudrates[i]) : 9600;
                gateway.EnableHandshake = Setting(settings, "enablehandshake", "no").Equals("yes", StringComparison.OrdinalIgnoreCase);
                gateway.UseBuffer = Setting(settings, "usebuffer", "yes").Equals("yes", StringComparison.OrdinalIgnoreCase);
                gateway.SmsTimeout = Number(settings, "smstimeout", 30);
                gateway.SerialTolerance = Number(settings, "serialtolerance", 2000);
                try
                {
                    gateway.Open(Setting(settings, "startupscript", "ATE0"));
                    m_Gateways.Add(gateway);
                    Message(string.Format("[{0}] {1} modem of SIM {2} ready on {3} at {4} baud.", gateway.ID, gateway.GatewayType, gateway.SimNo, gateway.ComPort, gateway.Baudrate));
                }
                catch (Exception ex)
                {
                    gateway.Close();
                    Error(string.Format("[{0}] Unable to open the modem on {1}. {2}", gateway.ID, gateway.ComPort, ex.Message));
                }
            }
            if (m_Gateways.Count == 0)
                Error("No modem is ready; queued SMS stay queued.");

            m_Running = true;
            m_Worker = new Thread(Work) { IsBackground = true };
            m_Worker.Start();
        }

        public void StopServer()
        {
            m_Running = false;
            if (m_Worker != null)
                m_Worker.Join();
            m_Worker = null;
            foreach (GsmGateway gateway in m_Gateways)
            {
                gateway.Close();
                Message(string.Format("[{0}] Modem on {1} closed.", gateway.ID, gateway.ComPort));
            }
            m_Gateways.Clear();
            if (m_GuiHost != null)
            {
                try { m_GuiHost.Close(); }
                catch { m_GuiHost.Abort(); }
                m_GuiHost = null;
            }
        }

        private void Work()
        {
            DateTime nextHP = DateTime.Now, nextLP = DateTime.Now;
            while (m_Running)
            {
                bool dueHP = DateTime.Now >= nextHP, dueLP = DateTime.Now >= nextLP;
                if (dueHP || dueLP)
                {
                    SendQueue("HIGH");
                    nextHP = DateTime.Now.AddSeconds(m_HPQueuePollTime);
                }
                if (dueLP)
                {
                    SendQueue("LOW");
                    nextLP = DateTime.Now.AddSeconds(m_LPQueuePollTime);
                }
                if (dueHP)
                    ReceiveSMS();
                Thread.Sleep(100);
            }
        }

        private void SendQueue(string priority)
        {
            if (m_Gateways.Count == 0)
                return;
            SMS[] queue;
            try
            {
                queue = new DxSmsSentLog().GetSMS(priority, "QUEUED", "%");
            }
            catch (Exception ex)
            {
                Error(string.Format("Unable to read the {0} queue. {1}", priority, ex.Message));
                return;
            }
            foreach (SMS sms in queue)
            {
                if (!m_Running)
                    return;
                GsmGateway gateway = string.IsNullOrEmpty(sms.Gateway) ? m_Gateways[0] : m_Gateways.Find(g => g.ID == sms.Gateway);
                // An SMS routed to a gateway this server does not run is left to that one.
                if (gateway == null)
                    continue;
                string reference = null;
                try
                {
                    reference = gateway.SendSMS(sms.CellNo, Filter(sms.Message));
                    Message(string.Format("[{0}] {1} SMS sent to {2} (reference {3}).", gateway.ID, priority, sms.CellNo, reference));
                }
                catch (Exception ex)
                {
                    Error(string.Format("[{0}] {1} SMS to {2} failed. {3}", gateway.ID, priority, sms.CellNo, ex.Message));
                }
                try
                {
                    if (!new DxSmsSentLog().MarkSentSMS(reference != null ? "SENT" : "FAILED", m_SessionID, reference, gateway.ID, "ModemServer", sms.UID.ToString(), sms.TStamp))
                        Error(string.Format("[{0}] SMS {1} was changed meanwhile and is not marked.", gateway.ID, sms.UID));
                }
                catch (Exception ex)
                {
                    Error(string.Format("[{0}] Unable to mark SMS {1}. {2}", gateway.ID, sms.UID, ex.Message));
                }
                Thread.Sleep(m_TransmissionWaitTime);
            }
        }

        private void ReceiveSMS()
        {
            foreach (GsmGateway gateway in m_Gateways)
            {
                try
                {
                    foreach (string[] sms in gateway.ReadSMS())
                    {
                        new DxSmsRecievedLog().xLogRecievedSMS(sms[0], sms[1], gateway.ID);
                        Message(string.Format("[{0}] SMS received from {1}: {2}", gateway.ID, sms[0], sms[1]));
                    }
                }
                catch (Exception ex)
                {
                    Error(string.Format("[{0}] Unable to receive SMS. {1}", gateway.ID, ex.Message));
                }
            }
        }

        /// <summary>
        /// The text with only the characters of the GSM filter (all of it when there is none).
        /// </summary>
        private string Filter(string text)
        {
            if (string.IsNullOrEmpty(m_GsmFilter))
                return text;
            StringBuilder filtered = new StringBuilder();
            foreach (char c in text)
                if (m_GsmFilter.IndexOf(c) >= 0)
                    filtered.Append(c);
            return filtered.ToString();
        }

        private static string Setting(RegistryKey settings, string name, string fallback)
        {
            object value = settings == null ? null : settings.GetValue(name);
            return value == null ? fallback : Convert.ToString(value);
        }

        private static int Number(RegistryKey settings, string name, int fallback)
        {
            int value;
            return int.TryParse(Setting(settings, name, ""), out value) ? value : fallback;
        }

        private void Message(string text)
        {
            if (EvtMessage != null)
                EvtMessage(text);
            m_GuiService.Report(text, false);
        }

        private void Error(string text)
        {
            if (EvtError != null)
                EvtError(text);
            m_GuiService.Report(text, true);
        }
    }
}
