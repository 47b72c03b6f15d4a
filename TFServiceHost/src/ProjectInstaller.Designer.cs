namespace TFServiceHost
{
    partial class ProjectInstaller
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.serviceProcessInstallerServer = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstallerServer = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstallerServer
            // 
            this.serviceProcessInstallerServer.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstallerServer.Password = null;
            this.serviceProcessInstallerServer.Username = null;
            // 
            // serviceInstallerServer
            // 
            this.serviceInstallerServer.Description = "GPS tracking software from EvroVia.";
            this.serviceInstallerServer.DisplayName = "DrateRel Enterprise Server";
            this.serviceInstallerServer.ServiceName = "DrateRelServer";
            this.serviceInstallerServer.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstallerServer,
            this.serviceInstallerServer});
        }

        #endregion

        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstallerServer;
        private System.ServiceProcess.ServiceInstaller serviceInstallerServer;
    }
}
