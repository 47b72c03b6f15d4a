/*
 * Serves as the base for the app's CRUDL controllers, adding profile lookup from claims, record
 * listing, service-built objects and cookie sign-in. AuthenticateUser writes the name, profile id,
 * entity id and role claims. GetProfile later parses those claims, and the hub role checks read
 * the role.
 */
using IDataAccess;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Security.Claims;
using ElnoRa.Core.Repositories;
using WindnTrees.Abstraction.Core.Controllers;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.CRUDS.Utility;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Controllers
{
    public abstract class WindnTreesController<T> : CRUDLController<T> where T : class
    {
        /// <summary>
        /// Both id claims must exist and hold integer text. A missing claim throws
        /// NullReferenceException on Value, and a non-numeric one throws FormatException. With the
        /// profile claim "15", cid becomes 15.
        /// </summary>
        public JsonResult GetProfile(WebInput webInput)
        {
            var profile = new Profile
            {
                Userid = User.Identity.Name,
                cid = int.Parse(User.Claims.FirstOrDefault((x) => x.Type == WebKeys.ProfileIdClaim).Value),
                entityid = int.Parse(User.Claims.FirstOrDefault((x) => x.Type == WebKeys.EntityIdClaim).Value),
            };

            return new JsonResult(profile);
        }

        /// <summary>
        /// Lists the repository's records for the posted search (web account in keyword, search key in key).
        /// </summary>
        protected JsonResult Read(WebInput webInput)
        {
            return List(webInput);
        }

        protected TObject GetObject<TObject>()
        {
            // ActivatorUtilities fills constructor parameters from the request's services, so
            // TObject itself need not be registered.
            return ActivatorUtilities.CreateInstance<TObject>(HttpContext.RequestServices);
        }

        /// <summary>
        /// Signs the profile in with the cookie that GetProfile reads back.
        /// </summary>
        protected void AuthenticateUser(string userid, int? entityid, string role)
        {
            // A null entityid is stored as "0". Wait blocks until the cookie is issued, so sign-in
            // completes before the calling action builds its response.
            var identity = new ClaimsIdentity(new[]
            {
                new Claim(ClaimTypes.Name, userid),
                new Claim(WebKeys.ProfileIdClaim, userid),
                new Claim(WebKeys.EntityIdClaim, (entityid ?? 0).ToString()),
                new Claim(ClaimTypes.Role, role)
            }, CookieAuthenticationDefaults.AuthenticationScheme);

            HttpContext.SignInAsync(CookieAuthenticationDefaults.AuthenticationScheme, new ClaimsPrincipal(identity)).Wait();
        }
    }
}
