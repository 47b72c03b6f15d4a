using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace TFModemLibrary
{
    /// <summary>
    /// One GSM modem of the gateway on its serial line, spoken to with the AT commands of
    /// text-mode SMS. Not thread-safe: the ModemServer worker is its only user.
    /// </summary>
    internal class GsmGateway
    {
        private static readonly Regex m_DirectSms = new Regex("(\r\n)?\\+CMT: \"([^\"]*)\"[^\r\n]*\r\n([\\s\\S]*?)\r\n");
        private static readonly Regex m_StoredSms = new Regex("\\+CMGL: ([0-9]+),\"[^\"]*\",\"([^\"]*)\"[^\r\n]*\r\n([\\s\\S]*?)(?=\r\n(\\+CMGL: |\r\nOK\r\n$))");
        private static readonly Regex m_Failure = new Regex("(^|\n)(\\+CM[ES] )?ERROR[^\r\n]*\r\n");
        private readonly List<string[]> m_Received = new List<string[]>();
        private SerialPort m_Port;
        private Stream m_Line;

        public string ID, SimNo, ComPort, GatewayType;
        public int Baudrate;
        public bool EnableHandshake, UseBuffer;
        /// <summary>Seconds the network may take to send an SMS.</summary>
        public int SmsTimeout;
        /// <summary>Milliseconds the modem may take to answer a command.</summary>
        public int SerialTolerance;

        /// <summary>
        /// Opens the line, runs the startup script (one AT command a line), then sets text mode and
        /// has the modem keep each new SMS in its buffer or, without it, pass it straight on (+CMT).
        /// </summary>
        public void Open(string startupScript)
        {
            m_Port = new SerialPort(ComPort, Baudrate);
            m_Port.Handshake = EnableHandshake ? Handshake.RequestToSend : Handshake.None;
            m_Port.ReadTimeout = 100;
            try
            {
                m_Port.Open();
                m_Line = m_Port.BaseStream;
            }
            catch (IOException)
            {
                // Mono's SerialPort needs the modem-control lines (DTR/RTS), which a pseudo-terminal
                // lacks; such a line is then spoken to as it is.
                m_Port = null;
                m_Line = new FileStream(ComPort, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            foreach (string command in (startupScript ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                Command(command.Trim() + "\r", SerialTolerance, "OK\r\n");
            Command("AT+CMGF=1\r", SerialTolerance, "OK\r\n");
            Command(UseBuffer ? "AT+CNMI=2,0,0,0,0\r" : "AT+CNMI=2,2,0,0,0\r", SerialTolerance, "OK\r\n");
        }

        public void Close()
        {
            if (m_Port != null)
                m_Port.Close();
            else if (m_Line != null)
                m_Line.Close();
            m_Port = null;
            m_Line = null;
        }

        /// <summary>
        /// Sends one SMS; returns the message reference the modem gives it.
        /// </summary>
        public string SendSMS(string cellNo, string text)
        {
            Command("AT+CMGS=\"" + cellNo + "\"\r", SerialTolerance, "> ");
            string reply = Command(text + (char)26, SmsTimeout * 1000, "OK\r\n");
            return m_SentReference.Match(reply).Groups[1].Value;
        }
        private static readonly Regex m_SentReference = new Regex("\\+CMGS: ([0-9]+)");

        /// <summary>
        /// The SMS the modem received since the last call, each as sender and text: read from the
        /// modem's buffer and deleted there, or those it passed straight on.
        /// </summary>
        public List<string[]> ReadSMS()
        {
            if (UseBuffer)
            {
                foreach (Match sms in m_StoredSms.Matches(Command("AT+CMGL=\"REC UNREAD\"\r", SerialTolerance, "OK\r\n")))
                {
                    m_Received.Add(new[] { sms.Groups[2].Value, sms.Groups[3].Value });
                    Command("AT+CMGD=" + sms.Groups[1].Value + "\r", SerialTolerance, "OK\r\n");
                }
            }
            else
                Read(new StringBuilder(), DateTime.Now);
            List<string[]> received = new List<string[]>(m_Received);
            m_Received.Clear();
            return received;
        }

        /// <summary>
        /// Writes a command and returns the answer once it ends with the given text; an ERROR
        /// answer, or none in time, throws.
        /// </summary>
        private string Command(string command, int timeout, string ending)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(command);
            m_Line.Write(bytes, 0, bytes.Length);
            m_Line.Flush();
            StringBuilder reply = new StringBuilder();
            DateTime deadline = DateTime.Now.AddMilliseconds(timeout);
            while (DateTime.Now < deadline)
            {
                string text = Read(reply, deadline);
                if (m_Failure.IsMatch(text))
                    throw new IOException(string.Format("{0} answered {1}", command.Trim(), text.Trim()));
                if (text.EndsWith(ending))
                    return text;
            }
            throw new TimeoutException(string.Format("{0} got no answer from {1}.", command.Trim(), ComPort));
        }

        /// <summary>
        /// Reads what the line holds into reply (until it is silent, or the deadline), taking out
        /// the SMS the modem passes on unasked.
        /// </summary>
        private string Read(StringBuilder reply, DateTime deadline)
        {
            byte[] buffer = new byte[1024];
            int count;
            do
            {
                try
                {
                    count = m_Line.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    count = 0;
                }
                reply.Append(Encoding.ASCII.GetString(buffer, 0, count));
            }
            while (count > 0 || (reply.Length == 0 && DateTime.Now < deadline));
            string text = reply.ToString();
            foreach (Match sms in m_DirectSms.Matches(text))
                m_Received.Add(new[] { sms.Groups[2].Value, sms.Groups[3].Value });
            text = m_DirectSms.Replace(text, "");
            reply.Clear().Append(text);
            return text;
        }
    }
}
