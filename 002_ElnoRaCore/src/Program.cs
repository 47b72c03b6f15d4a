/*
 * Starts the web host with Startup and swaps in an application configuration chosen by
 * environment. The host's own sources are built only to read ASPNETCORE_ENVIRONMENT.
 * LoadConfiguration then builds a separate configuration and stores it in the static
 * Startup.Configuration, which the rest of the app reads.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace ElnoRa.Core
{
    public class Program
    {
        public static void Main(string[] args)
        {
            CreateHostBuilder(args).Build().Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args).ConfigureWebHostDefaults(webBuilder =>
            {
                webBuilder
                .UseStartup<Startup>()
                .ConfigureAppConfiguration((context, config) =>
                {
                    LoadConfiguration(config);
                });
            });

        private static void LoadConfiguration(IConfigurationBuilder config)
        {
            // IConfigurationBuilder returned from Host builder is not usable in UserSecret Lib. Hence creating a new config.
            var build = config.Build();
            IConfiguration configure = new ConfigurationBuilder()
                .AddJsonFile("appsettings.json", true, true)
                .AddEnvironmentVariables()
                .Build();

            // This is an exact, case-sensitive match against "Development", so any other spelling
            // or an unset variable takes the client branch.
            if (build["ASPNETCORE_ENVIRONMENT"] == Microsoft.AspNetCore.Hosting.EnvironmentName.Development)
            {
                // Here the Development JSON file is required, so a missing file makes Build throw.
                // Later sources override earlier ones, so environment variables win over user
                // secrets.
                configure = new ConfigurationBuilder()
                .AddJsonFile("appsettings." + Microsoft.AspNetCore.Hosting.EnvironmentName.Development +".json", false, true)
                .AddUserSecrets<Program>()
                .AddEnvironmentVariables()
                .Build();
            }
            else
                configure = new ConfigurationBuilder()
                .AddJsonFile("appsettings.json", true, true)
                .AddJsonFile("appsettings.Client.json", true, true)
                .AddEnvironmentVariables()
                .Build();

            Startup.Configuration = configure;
        }
    }
}
