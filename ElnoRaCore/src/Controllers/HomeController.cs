/*
 * Handles the landing, privacy and error pages plus sign-in and sign-out. Signin reads the
 * credentials from the posted record and asks ProfileManager for the profile. On success it issues
 * the auth cookie through AuthenticateUser. Signout signs out of the default cookie scheme.
 */
using IDataAccess;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System;
using ElnoRa.Core.Models;
using ElnoRa.Core.Repositories;
using WindnTrees.Abstraction.Core.Controllers;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.CRUDS.Utility;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Controllers
{
    [Authorize]
    public class HomeController : WindnTreesController<Profile>
    {
        [AllowAnonymous]
        public IActionResult Index()
        {
            return View();
        }

        public IActionResult Privacy()
        {
            return View();
        }

        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult Error()
        {
            return View(new ErrorViewModel());
        }

        [Authorize]
        public override JsonResult Read(string  id)
        {
            return base.Read(id);
        }
        [AllowAnonymous]
        public JsonResult Signin([FromBody] WebInput webInput)
        {
            // Filter names the record fields that hold the credentials. For example, with
            // Filter["signin_usernamefieldname"] = "email", the user id is read from
            // record.Fields["email"].
            webInput.signin_password = webInput.record.Fields[webInput.Filter["signin_passwordfieldname"]];
            webInput.signin_userid = webInput.record.Fields[webInput.Filter["signin_usernamefieldname"]];

            var profileManager = GetObject<ProfileManager>();
            var profile = profileManager.GetProfile(new SearchInput {
                signin_password = webInput.signin_password, signin_userid = webInput.signin_userid })
                .Content;

            // Only a successful sign-in issues the cookie, with PartnerId as the user id claim.
            // The response carries only status and message, not the profile.
            if (profileManager.signinStatus.Status)
                AuthenticateUser(profile.PartnerId.ToString(), profile.entityid, profile.Role);


            var json = new
            {
                status = profileManager.signinStatus.Status,
                message = profileManager.signinStatus.Message,
            };

            return new JsonResult(json);
        }
        [AllowAnonymous]
        public JsonResult Signout([FromBody] WebInput webInput)
        {

            // The response always reports success, whether or not a user was signed in.
            HttpContext.SignOutAsync();

            var json = new
            {
                status = true,
                message = "Signed out successfully",
            };

            return new JsonResult(json);
        }


    }



}
