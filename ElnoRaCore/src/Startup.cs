using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ElnoRa.Core.Middleware;

namespace ElnoRa.Core
{
    public class Startup
    {
        private static IApplicationBuilder _app;

        public static IApplicationBuilder APP
        {
            get { return _app; }
        }

        private static IWebHostEnvironment _env;

        public static IWebHostEnvironment ENV
        {
            get { return _env; }
        }

        private static IServiceCollection _services;

        public static IServiceCollection Services
        {
            get { return _services; }
        }

        private static IConfiguration _configuration;

        public static IConfiguration Configuration
        {
            get { return _configuration; }
        }

        private static IAntiforgery _antiforgery;

        public static IAntiforgery Antiforgery
        {
            get { return _antiforgery; }
        }

        public Startup(IConfiguration configuration, IWebHostEnvironment env)
        {
            _configuration = configuration;
            _env = env;
        }

        public void ConfigureServices(IServiceCollection services)
        {
            _services = services;

            services.AddControllersWithViews().AddNewtonsoftJson();

            // Add Authentication Services
            services.AddAuthentication("Cookies").AddCookie(options => options.LoginPath = "/Home/Index");

            services.AddSignalR();
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env, IAntiforgery antiforgery)
        {
            _app = app;
            _antiforgery = antiforgery;

            if (env.EnvironmentName.Equals("Development"))
            {
                app.UseDeveloperExceptionPage();
            }
            else
            {
                app.UseExceptionHandler("/Home/Error");
                app.UseHsts();
            }

            app.UseStaticFiles();
            app.UseRouting();

            app.UseAuthentication();

            app.UseBasicAuthentication();

            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllerRoute(
                    name: "default",
                    pattern: "{controller=Home}/{action=Index}/{id?}");

                endpoints.MapHub<Hubs.ControlHub>("/ControlHub");
                endpoints.MapHub<Hubs.GPSAlertsHub>("/GPSAlertsHub");
                endpoints.MapHub<Hubs.GPSLocationHub>("/GPSLocationHub");
            });
        }
    }
}
