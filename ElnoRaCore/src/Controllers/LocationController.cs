/*
 * Exposes vehicle location history to signed-in users with LocationRepository as its repository.
 * ReadByCredentials and GetLocations are identical: each hands the posted search to Read.
 */
using IDataAccess;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Controllers
{
    [Authorize]
    public class LocationController : WindnTreesController<VehicleHistory>
    {
        protected override CRUDLMRepository<VehicleHistory> GetRepository()
        {
            return new Repositories.LocationRepository();
        }
        [Authorize]
        public JsonResult ReadByCredentials([FromBody] WebInput webInput)
        {  
            return base.Read(webInput);
        }
        [Authorize]
        public JsonResult GetLocations([FromBody] WebInput webInput)
        {

            return base.Read(webInput);
        }

    }
}
