// Stands in for a GSM modem on a serial line (the device ModemServer drives): a pseudo-terminal whose
// other end answers the AT commands of text-mode SMS. AT, ATE0/ATE1 (echo), AT+CMGF (1 = text mode),
// AT+<name>=<value> / AT+<name>? (a setting kept and read back), AT+CMGS="<number>" then the text and
// Ctrl-Z (sends; the number must be dialable), AT+CMGL="REC UNREAD"|"ALL" (lists stored SMS), AT+CMGD=<i>
// (deletes one). An SMS put in its inbox is stored, or passed on at once as +CMT when AT+CNMI=2,2 asks so.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace GsmModem
{
    public class Modem : IDisposable
    {
        private class Sms { public int Index; public string Sender, Time, Text; public bool Read; }

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int symlink(string target, string link);

        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private readonly int master, slave;
        private readonly string link, inbox;
        private readonly object sync = new object();
        private readonly List<Sms> storage = new List<Sms>();
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly StringBuilder line = new StringBuilder();
        private bool echo = true, running = true;
        private string recipient;
        private int nextIndex = 1, nextReference = 1;

        /// <summary>Number and text of every SMS sent through this modem, in order.</summary>
        public readonly List<string[]> Sent = new List<string[]>();

        /// <summary>The serial line to open (the pseudo-terminal's slave, or the link made to it).</summary>
        public string PortName { get; private set; }

        /// <param name="link">a path to link to the line (none when null)</param>
        /// <param name="inbox">a folder whose files are SMS to receive: first line the sender, the rest the text (none when null)</param>
        public Modem(string link, string inbox)
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("Cannot open a pseudo-terminal.");
            PortName = Marshal.PtrToStringAnsi(ptsname(master));
            // The modem holds the line open itself, so it stays up between the gateway's opens.
            slave = open(PortName, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[128];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            // A read on the line returns after a tenth of a second when nothing comes (VMIN 0,
            // VTIME 1 of Linux's termios), as on a serial port with a read timeout.
            termios[17 + 6] = 0;
            termios[17 + 5] = 1;
            tcsetattr(slave, 0, termios);
            if (link != null)
            {
                File.Delete(link);
                if (symlink(PortName, link) != 0)
                    throw new IOException("Cannot link " + link);
                this.link = PortName = link;
            }
            this.inbox = inbox;
            if (inbox != null)
                Directory.CreateDirectory(inbox);
            new Thread(Listen) { IsBackground = true }.Start();
            new Thread(WatchInbox) { IsBackground = true }.Start();
        }

        /// <summary>Receives an SMS from the network.</summary>
        public void Deliver(string sender, string text)
        {
            lock (sync)
            {
                Sms sms = new Sms { Index = nextIndex++, Sender = sender, Time = DateTime.Now.ToString("yy/MM/dd,HH:mm:ss+00"), Text = text };
                Console.WriteLine("SMS from {0}: {1}", sender, text);
                string cnmi;
                if (settings.TryGetValue("+CNMI", out cnmi) && cnmi.Split(',').Length > 1 && cnmi.Split(',')[1] == "2")
                    Reply(string.Format("\r\n+CMT: \"{0}\",,\"{1}\"\r\n{2}\r\n", sms.Sender, sms.Time, sms.Text));
                else
                    storage.Add(sms);
            }
        }

        private void WatchInbox()
        {
            while (running && inbox != null)
            {
                foreach (string file in Directory.GetFiles(inbox))
                {
                    string[] lines = File.ReadAllLines(file);
                    File.Delete(file);
                    if (lines.Length > 0)
                        Deliver(lines[0].Trim(), string.Join("\n", lines, 1, lines.Length - 1));
                }
                Thread.Sleep(500);
            }
        }

        private void Listen()
        {
            byte[] buffer = new byte[1024];
            while (running)
            {
                int n = (int)read(master, buffer, (IntPtr)buffer.Length);
                if (n <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                lock (sync)
                {
                    for (int i = 0; i < n; i++)
                        Take((char)buffer[i]);
                }
            }
        }

        private void Take(char c)
        {
            if (recipient != null)
            {
                // The text of an SMS: Ctrl-Z sends it, Esc drops it.
                if (c == (char)26)
                {
                    Sent.Add(new[] { recipient, line.ToString() });
                    Console.WriteLine("SMS to {0}: {1}", recipient, line);
                    Reply(string.Format("\r\n+CMGS: {0}\r\n\r\nOK\r\n", nextReference++));
                    recipient = null;
                    line.Clear();
                }
                else if (c == (char)27)
                {
                    recipient = null;
                    line.Clear();
                    Reply("\r\nOK\r\n");
                }
                else
                    line.Append(c);
                return;
            }
            if (echo)
                Reply(c.ToString());
            if (c == '\r')
            {
                string command = line.ToString().Trim();
                line.Clear();
                if (command.Length > 0)
                    Reply(Answer(command));
            }
            else if (c != '\n')
                line.Append(c);
        }

        private string Answer(string command)
        {
            Match m;
            string upper = command.ToUpperInvariant();
            if (!upper.StartsWith("AT"))
                return "\r\nERROR\r\n";
            if (upper == "AT")
                return "\r\nOK\r\n";
            if (upper == "ATE0" || upper == "ATE1")
            {
                echo = upper == "ATE1";
                return "\r\nOK\r\n";
            }
            if ((m = Regex.Match(command, "^AT\\+CMGS=\"([^\"]*)\"$", RegexOptions.IgnoreCase)).Success)
            {
                if (!Regex.IsMatch(m.Groups[1].Value, "^\\+?[0-9]{3,20}$"))
                    return "\r\n+CMS ERROR: 21\r\n";
                recipient = m.Groups[1].Value;
                return "\r\n> ";
            }
            if ((m = Regex.Match(command, "^AT\\+CMGL=\"(REC UNREAD|ALL)\"$", RegexOptions.IgnoreCase)).Success)
            {
                StringBuilder list = new StringBuilder();
                foreach (Sms sms in storage)
                {
                    if (sms.Read && m.Groups[1].Value.ToUpperInvariant() != "ALL")
                        continue;
                    list.AppendFormat("\r\n+CMGL: {0},\"{1}\",\"{2}\",,\"{3}\"\r\n{4}", sms.Index, sms.Read ? "REC READ" : "REC UNREAD", sms.Sender, sms.Time, sms.Text);
                    sms.Read = true;
                }
                return list + "\r\n\r\nOK\r\n";
            }
            if ((m = Regex.Match(command, "^AT\\+CMGD=([0-9]+)$", RegexOptions.IgnoreCase)).Success)
                return storage.RemoveAll(s => s.Index == int.Parse(m.Groups[1].Value)) > 0 ? "\r\nOK\r\n" : "\r\n+CMS ERROR: 321\r\n";
            if ((m = Regex.Match(command, "^AT(\\+[A-Z]+)(=(.*)|\\?)$", RegexOptions.IgnoreCase)).Success)
            {
                string name = m.Groups[1].Value.ToUpperInvariant(), value;
                if (m.Groups[2].Value == "?")
                    return settings.TryGetValue(name, out value) ? string.Format("\r\n{0}: {1}\r\n\r\nOK\r\n", name, value) : "\r\nERROR\r\n";
                // Only text mode is spoken here.
                if (name == "+CMGF" && m.Groups[3].Value != "1")
                    return "\r\nERROR\r\n";
                settings[name] = m.Groups[3].Value;
                return "\r\nOK\r\n";
            }
            return "\r\nERROR\r\n";
        }

        private void Reply(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            write(master, bytes, (IntPtr)bytes.Length);
        }

        public void Dispose()
        {
            running = false;
            close(slave);
            close(master);
            if (link != null)
                File.Delete(link);
        }

        /// <summary>GsmModem.exe [link [inbox]]: runs one modem until it is stopped (Ctrl-C).</summary>
        public static void Main(string[] args)
        {
            Modem modem = new Modem(args.Length > 0 ? args[0] : null, args.Length > 1 ? args[1] : null);
            Console.WriteLine("GSM modem on {0}{1}", modem.PortName, modem.inbox == null ? "" : ", inbox " + Path.GetFullPath(modem.inbox));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
