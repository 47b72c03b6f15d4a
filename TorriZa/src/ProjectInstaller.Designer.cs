using System.ComponentModel;
using System.ServiceProcess;
using System.Configuration.Install; 
namespace TorriZa
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstallerGateway = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstallerGateway = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstallerGateway
            // 
            this.serviceProcessInstallerGateway.Account = System.ServiceProcess.ServiceAccount.LocalService;
            this.serviceProcessInstallerGateway.Password = null;
            this.serviceProcessInstallerGateway.Username = null;
            // 
            // serviceInstallerGateway
            // 
            this.serviceInstallerGateway.DisplayName = "DrateRel Enterprise Gateway";
            this.serviceInstallerGateway.ServiceName = "DrateRelGateway";
            this.serviceInstallerGateway.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new Installer[] {
			this.serviceProcessInstallerGateway,
			this.serviceInstallerGateway});

        }
        #endregion
        private ServiceProcessInstaller serviceProcessInstallerGateway;
        private ServiceInstaller serviceInstallerGateway;
    }
}
