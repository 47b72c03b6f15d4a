/*
 * Serves weekly GPS history to signed-in users. GetRepository supplies HistoryRepository, and
 * GetLocations hands the posted search to Read, which lists records.
 */
using IDataAccess;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Controllers
{
    [Authorize]
    public class HistoryController : WindnTreesController<GpsweeklyHistory>
    {
        protected override CRUDLMRepository<GpsweeklyHistory> GetRepository()
        {
            
            return new Repositories.HistoryRepository();
        }
        [Authorize]
        public JsonResult GetLocations([FromBody] WebInput webInput)
        {

            return base.Read(webInput);
        }

    }
}
