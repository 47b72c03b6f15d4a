using System.ServiceProcess;

namespace TorriZa
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new DrateRelGateway()
			};
            // Blocks until the service stops; must be launched by the Service Control Manager.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
