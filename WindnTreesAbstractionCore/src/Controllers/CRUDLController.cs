/*
 * Adds a POST List action to the CRUD controller that returns one set of T records plus a count,
 * both taken from the repository with a SearchInput built from the posted WebInput; PostList may
 * reshape the rows before they are wrapped.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using WindnTrees.Abstraction.Core.Results;
using WindnTrees.ICRUDS.Standard;


namespace WindnTrees.Abstraction.Core.Controllers
{
    public class CRUDLController<T> : CRUDController<T> where T : class
    {
        public CRUDLController() : base()
        {
            m_DBContext = GetDBContext();
            m_CRUDLMRepository = GetRepository();
        }

        public CRUDLController(bool configureTargetRedirection = false):base(configureTargetRedirection)
        {
        }

        [HttpPost]
        public virtual JsonResult List([FromBody] WebInput webInput)
        {
            try
            {
                int total = 0;
                List<T> values = null;
                if (string.IsNullOrEmpty(Request.Headers["W-Target"]))
                {
                    total = (int)GetRepository().MethodObject(new SearchInput(webInput), "ListTotal");
                    values = PostList(GetRepository().List(new SearchInput(webInput)));

                }
                else if (this.m_TargetRedirection == true)
                {
                    // A W-Target of "Active" calls "ActiveTotal" for the count and "Active" for
                    // the rows; with the header but redirection off, the response has null
                    // contents and total 0.
                    total = (int)GetRepository().MethodObject(new SearchInput(webInput), String.Format("{0}Total", Request.Headers["W-Target"]));
                    values = PostList((List<T>)GetRepository().MethodObject(new SearchInput(webInput), Request.Headers["W-Target"]));
                }

                return GetContentListResult(values, total);


            }
            catch (Exception exp)
            {
                return GetContentListResultWithException(null, 0, "Exception", exp.Message);
            }
        }

        /// <summary>
        /// Identity by default; overriding it changes the rows but not the total.
        /// </summary>
        protected virtual List<T> PostList(List<T> list)
        {
            return list;
        }
    }
}
