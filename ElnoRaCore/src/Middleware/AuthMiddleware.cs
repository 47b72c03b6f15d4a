using Microsoft.AspNetCore.Http;
using System;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using ElnoRa.Core.Repositories;
using WindnTrees.CRUDS.Utility;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Middleware
{
    /// <summary>
    /// Basic authentication of web accounts: a request that carries "Authorization: Basic base64(webid:password)"
    /// runs as that account (the claims of its cookie sign-in) when ProfileManager accepts it, and is refused (401) when not.
    /// Requests without the header go on unchanged.
    /// </summary>
    public class AuthMiddleware
    {
        private readonly RequestDelegate next;

        public AuthMiddleware(RequestDelegate next)
        {
            this.next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            string authorization = context.Request.Headers["Authorization"];

            if (authorization != null && authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string[] credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim())).Split(':', 2);

                var profile = credentials.Length == 2 ? new ProfileManager().GetProfile(new SearchInput { signin_userid = credentials[0], signin_password = credentials[1] }).Content : null;

                if (profile == null)
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    context.Response.Headers["WWW-Authenticate"] = "Basic";
                    return;
                }

                context.User = new ClaimsPrincipal(new ClaimsIdentity(new[]
                {
                    new Claim(ClaimTypes.NameIdentifier, credentials[0]),
                    new Claim(ClaimTypes.Name, profile.PartnerId.ToString()),
                    new Claim(WebKeys.ProfileIdClaim, profile.PartnerId.ToString()),
                    new Claim(WebKeys.EntityIdClaim, (profile.entityid ?? 0).ToString()),
                    new Claim(ClaimTypes.Role, profile.Role)
                }, "Basic"));
            }

            await next(context);
        }
    }
}
