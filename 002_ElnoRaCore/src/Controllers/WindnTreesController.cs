using IDataAccess;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using ElnoRa.Core.Repositories;
using WindnTrees.Abstraction.Core.Controllers;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.CRUDS.Utility;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Controllers
{
    public abstract class WindnTreesController<T> : CRUDLController<T> where T : class
    {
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
    }
}
