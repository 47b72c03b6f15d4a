/*
 * Adds antiforgery token validation to the base multipart controller's content actions, including
 * the two asynchronous file-content actions. Each override only forwards its argument and returns
 * the base result, so the token filter decides before any base logic runs whether the request
 * proceeds.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using WindnTrees.Abstraction.Core.Results;
using WindnTrees.ICRUDS.Standard;

namespace WindnTrees.Abstraction.Core.Controllers
{
	public class AntiforgeryFormController<T> : MultipartFormController<T> where T : class
    {
        
        [ValidateAntiForgeryToken]
        public override JsonResult Create(T contentObject)
        {
            return base.Create(contentObject);
        }

        [ValidateAntiForgeryToken]
        public override JsonResult Update(T contentObject)
        {
            return base.Update(contentObject);
        }


        [ValidateAntiForgeryToken]
        public override JsonResult Delete(T contentObject)
        {
            return base.Delete(contentObject);
        }

        /// <summary>
        /// The base Task is returned directly rather than awaited, since nothing runs after the
        /// call.
        /// </summary>
        [ValidateAntiForgeryToken]
        public override Task<JsonResult> CreateFileContent(T contentObject)
        {
            return base.CreateFileContent(contentObject);
        }

        [ValidateAntiForgeryToken]
        public override Task<JsonResult> UpdateFileContent(T contentObject)
        {
            return base.UpdateFileContent(contentObject);
        }
    }
}
