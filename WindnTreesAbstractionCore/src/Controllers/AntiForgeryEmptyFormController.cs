/*
 * Restricts the four parameterless actions inherited from the base controller to POST requests
 * that carry a valid antiforgery token, then forwards each one unchanged to the base
 * implementation.
 */
using Microsoft.AspNetCore.Mvc;
using WindnTrees.Abstraction.Core.Results;
using WindnTrees.ICRUDS.Standard;

namespace WindnTrees.Abstraction.Core.Controllers
{
    public class AntiForgeryEmptyFormController<T> : EmptyCRUDLController<T> where T : class
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        public override JsonResult Create()
        {
            return base.Create();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public override JsonResult Update()
        {
            return base.Update();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public override JsonResult Delete()
        {
            return base.Delete();
        }

        /// <summary>
        /// List is forced to POST as well, so even read-only list requests must send the token.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public override JsonResult List()
        {
            return base.List();
        }

    }
}
