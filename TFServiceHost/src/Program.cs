using System.ServiceProcess;

namespace TFServiceHost
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Blocks until the service stops; the Service Control Manager must launch the process.
            ServiceBase.Run(new ServiceBase[]
            { 
                new DrateRelServer()
            });
        }
    }
}
