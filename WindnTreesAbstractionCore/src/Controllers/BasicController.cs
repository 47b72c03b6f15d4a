using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using WindnTrees.Abstraction.Core.Results;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;
using Newtonsoft.Json;



namespace WindnTrees.Abstraction.Core.Controllers
{
    public class BasicController : Controller
    {


        protected string[] FilesExtensionsLimit { get; set; }
        protected long FileLengthLimit { get; set; }

        public IAntiforgery antiforgery;


        public BasicController()
        {
            this.FileLengthLimit = 1024;
            this.FilesExtensionsLimit = new[] { ".jpg", ".png" };
        }

        protected virtual JsonResult GetObjectResult(object objectResult, List<ErrorObject> errors)
        {
            ResultObject<object> result = new ResultObject<object>(objectResult, errors);

            return Json(result, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                MaxDepth = 2
            });
        }

        protected virtual JsonResult GetObjectResultWithException(object objectResult, string field, string exceptionMessage)
        {
            List<ErrorObject> errors = new List<ErrorObject>();
            errors.Add(new ErrorObject(field, exceptionMessage));

            ResultObject<object> result = new ResultObject<object>(objectResult, errors);

            return Json(result, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                MaxDepth = 2
            });
        }

        protected virtual JsonResult GetFlexObjectResult(object objectResult, long total, List<ErrorObject> errors)
        {
            ResultFlexObject<object> result = new ResultFlexObject<object>(objectResult, total, errors);

            return Json(result, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                MaxDepth = 2
            });
        }

        protected virtual JsonResult GetListResult(List<object> list, long total = 0, List<ErrorObject>? errors = null)
        {
            ResultList<object> result = new ResultList<object>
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

        protected virtual JsonResult GetListResultWithException(List<object>? list, long total = 0, string field = "", string exceptionMessage = "")
        {
            List<ErrorObject>? errors = new List<ErrorObject>();
            errors.Add(new ErrorObject(field, exceptionMessage));

            ResultList<object> result = new ResultList<object>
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
        /// Virtual method that must be implemented to indicate 
        /// the directory path where the file must be uploaded.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetUploadFolderPath()
        {
            return @"\uploads\";
        }

        /// <summary>
        /// Virtual method that must be implemented to indicate 
        /// the persistance of the file record, it is expected that the file will be identify
        /// by the recordId parameter and the fileName parameter after the upload process.
        /// </summary>
        /// <param name="recordId">the primary key value that represent the record</param>
        /// <param name="fileName">the file name representing the file</param>
        /// <returns></returns>
        protected virtual bool SaveFileRecord(object recordId, string fileName)
        {
            return false;
        }

        /// <summary>
        /// The process saves the file into the default directory based on the
        /// method GetUploadFolderPath that can be overrided.
        /// </summary>
        /// <returns>The file name saved in the directory</returns>
        protected virtual async Task<string> SaveUploadedFile()
        {
            if (Request.Form.Files.Count > 0)
            {
                var file = Request.Form.Files[0];
                if (file != null && file.Length > 0)
                {
                    if (file.Length <= FileLengthLimit * 1024)
                    {
                        var fileName = Path.GetFileName(file.FileName);
                        var ext = Path.GetExtension(fileName);
                        if (!string.IsNullOrEmpty(fileName) && FilesExtensionsLimit.Contains(ext, StringComparer.OrdinalIgnoreCase))
                        {
                            var filePath = Path.Combine(GetUploadFolderPath(), fileName);
                            FileStream stream;
                            if (System.IO.File.Exists(filePath))
                            {
                                stream = new FileStream(filePath, FileMode.Truncate);
                            }
                            else
                            {
                                stream = new FileStream(filePath, FileMode.CreateNew);
                            }

                            await file.CopyToAsync(stream);
                            stream.Close();

                            return fileName;
                        }
                        else
                        {
                            throw new Exception(string.Format("{0} file type is not allowed.", file.FileName));
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format("{0} file size exceeded limit.", file.FileName));
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// This method is an implementation of the basic file upload operation, the
        /// method expects that the exchange operation will fill the WebInput.key with
        /// the record identification to a file, then the file is uploaded to the server,
        /// ones is there with no exceptions then the method create a record between the
        /// identification provided and the file saved in the system, the implementation 
        /// method SaveFileRecord is responsible to persist that structure of information.
        /// Once the file has been uploaded and also the record file created the method maps
        /// the string file name saved in the server with the "content" property of the 
        /// resulting ResultObject.
        /// </summary>
        /// <param name="webInput"></param>
        /// <returns>The resulting json structure</returns>
        [HttpPost]
        public virtual async Task<JsonResult> Upload([FromForm] WebInput webInput)
        {
            string fileSavedName = string.Empty;
            try
            {

                fileSavedName = await SaveUploadedFile();


            }
            catch (Exception exp)
            {
                return GetObjectResultWithException(webInput.key, string.Empty, exp.Message);
            }


            try
            {
                if (SaveFileRecord(webInput.key, fileSavedName))
                {
                    return GetObjectResult(fileSavedName, null);
                }
                else
                {
                    return GetObjectResult(null, null);
                }
            }
            catch (Exception exp)
            {
                return GetObjectResultWithException(webInput.key, "", exp.Message);
            }


        }



    }
}
