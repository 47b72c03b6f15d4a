/*
 * Serves alert lists to signed-in users. GetRepository supplies AlertRepository, and GetAlerts
 * hands the posted search to Read, which lists records.
 */
using IDataAccess;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Controllers
{
    [Authorize]
    public class AlertController : WindnTreesController<Gpsalert>
    {
        protected override CRUDLMRepository<Gpsalert> GetRepository()
        {
            return new Repositories.AlertRepository();
        }
        [Authorize]
        public JsonResult GetAlerts([FromBody] WebInput webInput)
        {

            return base.Read(webInput);
        }

    }
}
