using System;
using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;
using System.Threading;

using DaldaTra.EmailCommunicator;

namespace BrariZa.EmailCommunicator
{
    public delegate void dlg_SendEmail(string to, string subject, string body, string logmessage, long vehicleid);

    /// <summary>
    /// Sends mail through System.Net.Mail. The program's config chooses the delivery and the sender
    /// (system.net/mailSettings/smtp: a server, or a pickup directory). Each mail is recorded in
    /// ActionsHistory under the vehicle, with the caller's log message.
    /// </summary>
    public class DxEmailCommunicator : IEmailCommunicator
    {
        public void SendEmail(string to, string subject, string body, string logmessage, long vehicleid)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("customers"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_SendEmail _dlg = new dlg_SendEmail(xSendEmail);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(to, subject, body, logmessage, vehicleid, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public void xSendEmail(string to, string subject, string body, string logmessage, long vehicleid)
        {
            SmtpSection smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            using (MailMessage message = new MailMessage(smtp.From, to, subject, body))
            using (SmtpClient client = new SmtpClient())
            {
                // Set again from the section: Mono's SmtpClient reads only the network settings.
                client.DeliveryMethod = smtp.DeliveryMethod;
                client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
                client.Send(message);
            }
            try
            {
                DxUtil.ActionsHistory.xBeginLogActionHistory("Email", null, vehicleid.ToString(), String.Format("To={0}, Subject={1}, {2}", to, subject, logmessage), "i", DxUtil.CoreUser, null, null);
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logmessage, ex.Message));
            }
        }
    }
}
