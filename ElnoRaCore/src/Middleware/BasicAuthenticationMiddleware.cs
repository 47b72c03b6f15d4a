using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using System;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using System.Threading.Tasks;
using ElnoRa.Core.Repositories;
using WindnTrees.Abstraction.Core;
using WindnTrees.CRUDS.Utility;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Middleware
{
    // You may need to install the Microsoft.AspNetCore.Http.Abstractions package into your project
    public class BasicAuthenticationMiddleware
    {
        /// <summary>
        /// Only waits two milliseconds; it neither reads the context nor calls a next delegate.
        /// </summary>
        public async Task Invoke(HttpContext context)
        {

            await Task.Delay(TimeSpan.FromMilliseconds(2));

        }
    }

    // Extension method used to add the middleware to the HTTP request pipeline.
    public static class BasicAuthenticationMiddlewareExtension
    {
        /// <summary>
        /// Order matters: static files are served before HTTPS redirection, HSTS and AuthMiddleware
        /// run, so static file requests skip those steps.
        /// </summary>
        public static IApplicationBuilder UseBasicAuthentication(this IApplicationBuilder applicationBuilder)
        {
            return applicationBuilder
                .UseStaticFiles()
                .UseHttpsRedirection()
                .UseHsts()
                .UseMiddleware<AuthMiddleware>();
        }
    }
}
