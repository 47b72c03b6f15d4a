/*
 * Typed counterparts of the BasicController result helpers for entity type T: each wraps one T or
 * a list of T, with optional errors and a caller-supplied total, in the shared result envelope and
 * returns it as JSON. All four use the same Newtonsoft settings, which ignore reference loops
 * between related objects instead of failing.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using WindnTrees.Abstraction.Core.Results;
using WindnTrees.ICRUDS.Standard;
using Newtonsoft.Json;

namespace WindnTrees.Abstraction.Core.Controllers
{
    public class ContentController<T> : BasicController
    {
        public ContentController() : base()
        {
        }



        /// <summary>
        /// Errors may be null; the success paths of the CRUD actions pass null here.
        /// </summary>
        protected virtual JsonResult GetContentObjectResult(T objectResult, List<ErrorObject> errors)
        {
            ResultObject<T> result = new ResultObject<T>(objectResult, errors);

            return Json(result, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                MaxDepth = 2
            });
        }

        /// <summary>
        /// Builds a one-entry error list from field and message; the CRUD actions pass a null
        /// object, so only the error is meaningful.
        /// </summary>
        protected virtual JsonResult GetContentObjectResultWithException(T objectResult, string field, string exceptionMessage)
        {
            List<ErrorObject> errors = new List<ErrorObject>();
            errors.Add(new ErrorObject(field, exceptionMessage));

            ResultObject<T> result = new ResultObject<T>(objectResult, errors);

            return Json(result, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                MaxDepth = 2
            });
        }

        /// <summary>
        /// Total is passed through as given rather than taken from list.Count, and defaults to 0.
        /// </summary>
        protected virtual JsonResult GetContentListResult(List<T> list, long total = 0, List<ErrorObject>? errors = null)
        {
            ResultList<T> result = new ResultList<T>
            {
                contents = list,
                total = total,
                errors = errors
            };

            return Json(result, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                MaxDepth = 2
            });
        }

        /// <summary>
        /// Always adds one ErrorObject; the List action calls it with null records and total 0.
        /// </summary>
        protected virtual JsonResult GetContentListResultWithException(List<T> listRecords, long total = 0, string field = "", string message = "")
        {
            List<ErrorObject> errors = new List<ErrorObject>();
            errors.Add(new ErrorObject(field, message));

            ResultList<T> result = new ResultList<T>
            {
                contents = listRecords,
                total = total,
                errors = errors
            };

            return Json(result, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                MaxDepth = 2
            });
        }
    }
}
