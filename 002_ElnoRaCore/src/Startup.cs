/*
 * Registers MVC, SignalR, cookie authentication, two database contexts and antiforgery, then
 * builds the request pipeline. Static properties expose the application builder, environment,
 * service collection, configuration and antiforgery service to code outside dependency injection.
 * Configuration is assigned by Program's configuration callback, and the others are set as
 * ConfigureServices and Configure run. Sign-in issues a role claim that the three hub endpoints
 * check.
 */
using Microsoft.AspNetCore.Antiforgery;

using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.CookiePolicy;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

using System;
using ElnoRa.Core.Data;
using ElnoRa.Core.Hubs;
using ElnoRa.Core.Middleware;
using ElnoRa.Core.Models;
using WindnTrees.Abstraction.Core.Controllers;
using WindnTrees.CRUDS.Utility;

namespace ElnoRa.Core
{
    public class Startup
    {
        #region constructors
        public static IApplicationBuilder APP { get; private set; }
        public static IWebHostEnvironment ENV { get; private set; }
        public static IServiceCollection Services { get; private set; }
        public static IConfiguration Configuration { get; internal set; }
        public static IAntiforgery Antiforgery { get; private set; }

        public Startup()
        {

        }

        #endregion

        #region configuration
        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            Services = services;

            services.AddMvc();
            services.AddMvcCore();
            services.AddRazorPages();
            // Endpoint routing is turned off for MVC because UseMvc in Configure requires it; the
            // earlier AddMvc calls register the same services again.
            services.AddMvc(options => options.EnableEndpointRouting = false);
            services.AddSignalR();
            services.Configure<CookiePolicyOptions>(config =>
            {
                config.CheckConsentNeeded = context => false; // true for GDPR
                // HttpOnlyPolicy.None leaves the HttpOnly flag to each cookie's own setting, and
                // SameAsRequest marks cookies Secure only on HTTPS requests.
                config.HttpOnly = HttpOnlyPolicy.None;
                config.MinimumSameSitePolicy = SameSiteMode.Lax;
                config.Secure = CookieSecurePolicy.SameAsRequest;
            });

            services
                .AddAuthentication(options =>
                {
                    options.DefaultAuthenticateScheme = CookieAuthenticationDefaults.AuthenticationScheme;
                    options.DefaultScheme = CookieAuthenticationDefaults.AuthenticationScheme;
                    options.DefaultSignInScheme = CookieAuthenticationDefaults.AuthenticationScheme;
                    options.DefaultChallengeScheme = CookieAuthenticationDefaults.AuthenticationScheme;
                })
                .AddCookie(options =>
                {
                    // The ticket lasts 30 minutes, and the cookie handler's default sliding
                    // expiration renews it on activity.
                    options.ExpireTimeSpan = new TimeSpan(0, 30, 0);

                    options.Cookie.Name = "DaycareTracker";
                    options.ReturnUrlParameter = "originalUrl";
                    options.LoginPath = "/Home/Login";
                    options.Cookie.SameSite = SameSiteMode.Lax;
                    options.Cookie.SecurePolicy = CookieSecurePolicy.SameAsRequest;
                    options.Cookie.HttpOnly = true;
                });

            // Both contexts are registered without options, so each builds its own SQL Server
            // connection in OnConfiguring.
            services.AddDbContext<AppServiceCoreEntitiesContext>();
            services.AddDbContext<AppServiceHistoryEntitiesContext>();

            services.AddAntiforgery(options =>
            {
                options.Cookie.Name = "X-TFAS-ATCOOKIE";
                options.FormFieldName = "M-TFAS-AT";
                options.HeaderName = "H-TFAS-AT";
                options.SuppressXFrameOptionsHeader = false;
            });
        }



        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env, IAntiforgery antiforgery)
        {
            ENV = env;
            APP = app;

            Antiforgery = antiforgery;

            // In development, exceptions show the developer page and bare error status codes
            // redirect, e.g. a 404 goes to ~/errors/error-404.
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
                app.UseStatusCodePagesWithRedirects("~/errors/error-{0}");
            }
            else
            {
                app.UseExceptionHandler("/Home/Error");
            }

            // Static and default files are served before authentication, so they need no sign-in.
            app.UseDefaultFiles().UseStaticFiles();
            app.UseCookiePolicy();

            app.UseCors(
                    cors =>
                    {
                        // Any origin, method and header is accepted but credentials are
                        // disallowed, so browsers will not share responses to cross-origin
                        // requests sent with cookies.
                        cors
                        .AllowAnyMethod()
                        .AllowAnyHeader()
                        .SetIsOriginAllowed(origin => true)
                        .DisallowCredentials();
                    });

            // Adds static files, HTTPS redirection, HSTS and AuthMiddleware ahead of cookie
            // authentication.
            app.UseBasicAuthentication();

            app.UseAuthentication();
            app.UseRouting();
            // UseAuthorization sits between UseRouting and UseEndpoints so the hub role
            // requirements are enforced.
            app.UseAuthorization();

            app.UseEndpoints(routes =>
            {
                // Each hub admits a user who holds any one of the three listed roles, read from
                // the role claim written at sign-in.
                routes.MapHub<ControlHub>("/controlsHub")
                .RequireAuthorization(new[] { new AuthorizeAttribute { Roles = RoleKeys.Client + "," + RoleKeys.Administrator + "," + RoleKeys.Provider } });
                routes.MapHub<GPSLocationHub>("/locationHub")
                .RequireAuthorization(new[] { new AuthorizeAttribute { Roles = RoleKeys.Client + "," + RoleKeys.Administrator + "," + RoleKeys.Provider } });
                routes.MapHub<GPSAlertsHub>("/alertsHub")
                .RequireAuthorization(new[] { new AuthorizeAttribute { Roles = RoleKeys.Client + "," + RoleKeys.Administrator + "," + RoleKeys.Provider } });
            });

            app.UseMvc();

            // A request that nothing earlier answered falls through to this handler and gets the
            // plain text "Working!".
            app.Run(context => context.Response.WriteAsync("Working!"));
        }



        #endregion
    }
}
