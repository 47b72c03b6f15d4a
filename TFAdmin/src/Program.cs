using System;
using System.Configuration;
using System.Windows.Forms;
using BrariZa;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFAdmin.Forms;
using TFAdmin.Forms.Miscllaneous;

namespace TFAdmin
{
    static class Program
    {
        private static bool m_LoggedIn;

        /// <summary>
        /// Points DxUtil at the database named in the config, then shows the login and, once it
        /// succeeds, the main window; a logout shows the login again.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Every form's error handler writes through Logger, so the writer is set first.
            Logger.SetLogWriter(new LogWriterFactory(ConfigurationSourceFactory.Create()).Create(), true);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            DxUtil.CoreDBServerType = ConfigurationManager.AppSettings["CoreDBServerType"];
            DxUtil.CoreDBConnectionFormat = ConfigurationManager.AppSettings["CoreDBConnectionFormat"];
            DxUtil.CoreServer = ConfigurationManager.AppSettings["CoreServer"];
            DxUtil.CoreCatalog = ConfigurationManager.AppSettings["CoreCatalog"];

            while (true)
            {
                m_LoggedIn = false;
                FrmLogin login = new FrmLogin();
                login.OnLogged += new dlg_OnLogged(FrmLogin_OnLogged);
                Application.Run(login);
                if (!m_LoggedIn)
                {
                    break;
                }

                FrmApplication main = new FrmApplication();
                Application.Run(main);
                if (!main.LoggedOut)
                {
                    break;
                }
            }
        }

        private static void FrmLogin_OnLogged(string username, string password)
        {
            m_LoggedIn = true;
        }
    }
}
