/*
 * Lists hub information records. GetRepository defers to the base repository, and GetHubsList is
 * open to anonymous callers despite the class-level Authorize, handing the posted search to Read.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http.Features;
using ElnoRa.Core.Models;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.CRUDS.Utility;
using WindnTrees.ICRUDS.Standard;
using ElnoRa.Core.Repositories;

namespace ElnoRa.Core.Controllers
{
    [Authorize]
    public class HubsInformationController : WindnTreesController<HubInformation>
    {
        protected override CRUDLMRepository<HubInformation> GetRepository()
        {
            return base.GetRepository();
        }
        [AllowAnonymous]
        public JsonResult GetHubsList([FromBody] WebInput webInput)
        {

            return base.Read(webInput);
        }

    }
}
