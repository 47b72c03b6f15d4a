using System;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValteTra.Forms;
using ValteTra.Forms.Miscllaneous;

namespace ValteTra
{
    static class Program
    {
        /// <summary>
        /// Reads the settings, shows the login and, once a member is signed in, the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Every form's error handler writes through Logger, so the writer is set first.
            Logger.SetLogWriter(new LogWriterFactory(ConfigurationSourceFactory.Create()).Create(), true);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The factories in Util read these on first use, so they are set before any form opens.
            Util.ClientSettings = new Settings
            {
                IP = ConfigurationManager.AppSettings["IP"],
                Port = Convert.ToInt32(ConfigurationManager.AppSettings["Port"]),
                HubsPort = Convert.ToInt32(ConfigurationManager.AppSettings["HubsPort"]),
                EnableSecurity = Convert.ToBoolean(ConfigurationManager.AppSettings["EnableSecurity"]),
                TransferMode = (System.ServiceModel.TransferMode)Enum.Parse(typeof(System.ServiceModel.TransferMode), ConfigurationManager.AppSettings["TransferMode"] ?? "Streamed"),
                MapsURL = ConfigurationManager.AppSettings["MapsURL"],
                PollTime = Convert.ToInt32(ConfigurationManager.AppSettings["PollTime"]),
                PopupAlerts = Convert.ToBoolean(ConfigurationManager.AppSettings["PopupAlerts"])
            };

            // Same default as the tracking windows when the Language key is not set.
            string lang = (string)Util.ReadKey("Language") ?? "en";
            using (FrmLogin frmLogin = new FrmLogin(lang))
            {
                frmLogin.ShowDialog();
            }
            if (Util.MemberProfile != null)
                Application.Run(new FrmApplication(lang));
        }
    }
}
