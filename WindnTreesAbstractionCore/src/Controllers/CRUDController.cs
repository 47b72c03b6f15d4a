/*
 * Generic JSON create, read, update and delete actions for entity type T. Each action runs a Pre
 * hook where one exists, then either the repository's standard operation or, when a W-Target
 * header is present and redirection was enabled at construction, the repository method named by
 * that header. It then runs a Post hook and wraps the outcome in the result envelope. Validation
 * errors and exceptions come back in the same envelope rather than as HTTP error codes.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using WindnTrees.Abstraction.Core.Results;
using WindnTrees.ICRUDS.Standard;
using WindnTrees.CRUDS.Repository.Core;
using Microsoft.EntityFrameworkCore;

namespace WindnTrees.Abstraction.Core.Controllers
{
	public class CRUDController<T> : ContentController<T> where T : class
	{

		/// <summary>
		/// Set only by the bool constructor; while false, a request carrying a W-Target header
		/// skips the repository entirely.
		/// </summary>
		protected bool m_TargetRedirection;
		protected DbContext m_DBContext;
		protected CRUDLMRepository<T> m_CRUDLMRepository;

		/// <summary>
		/// GetDBContext and GetRepository are virtual, so overrides run here before any derived
		/// constructor body; in this class both return null.
		/// </summary>
		public CRUDController() : base()
		{
			m_DBContext = GetDBContext();
			m_CRUDLMRepository = GetRepository();
		}

		public CRUDController(bool configureTargetRedirection = false) : this()
		{
			m_TargetRedirection = configureTargetRedirection;

		}
		protected virtual DbContext GetDBContext()
		{
			return m_DBContext;
		}
		protected virtual CRUDLMRepository<T>? GetRepository()
		{
			return null;
		}

		/// <summary>
		/// Flattens every model-state entry into one ErrorObject per message, so a key "Name" with
		/// two errors yields two entries, both with field "Name".
		/// </summary>
		protected virtual JsonResult GetModelStateResultObject(object contentObject, ModelStateDictionary modelStateErrors)
		{



			List<ErrorObject> errors = new List<ErrorObject>();

			foreach (var key in modelStateErrors.Keys)
			{
				foreach (var error in modelStateErrors[key].Errors)
				{
					errors.Add(new ErrorObject(key, error.ErrorMessage));
				}
			}


			return GetObjectResult(contentObject, errors);
		}

		protected virtual T? PreCreate(T contentObject)
		{
			return contentObject;
		}

		[HttpPost]
		public virtual JsonResult Create([FromBody] T contentObject)
		{
			try
			{
				if (ModelState.IsValid)
				{

					contentObject = PreCreate(contentObject);

					// With no W-Target header the standard Create is used; with the header but
					// redirection off, neither branch runs and the object goes to PostCreate
					// unsaved.
					if (string.IsNullOrEmpty(Request.Headers["W-Target"]))
					{
						contentObject = GetRepository().Create(contentObject);
					}
					else if (this.m_TargetRedirection == true)
					{
						// The header value names the repository method; its result must be a T or
						// the cast throws and the catch reports it.
						contentObject = (T)GetRepository().MethodObject(contentObject, Request.Headers["W-Target"]);
					}
					contentObject = PostCreate(contentObject);
					return GetContentObjectResult(contentObject, null);

				}
				else
				{
					return GetModelStateResultObject(contentObject, ModelState);
				}
			}
			catch (Exception exp)
			{
				// Any failure, including a null repository from the base GetRepository, yields
				// null content with field "exception" and the exception message.
				return GetContentObjectResultWithException(default(T), "exception", exp.Message);
			}
		}

		protected virtual T? PostCreate(T contentObject)
		{
			return contentObject;
		}

		[HttpGet]
		public virtual JsonResult Read(string id)
		{
			T? resultObject;
			try
			{
				// Read skips the model-state check, and PostRead receives null when a header is
				// present without redirection.
				resultObject = default(T);

				if (string.IsNullOrEmpty(Request.Headers["W-Target"]))
				{
					resultObject = GetRepository().Read(id);
				}
				else if (this.m_TargetRedirection == true)
				{
					resultObject = (T)GetRepository().MethodObject(id, Request.Headers["W-Target"]);
				}

				resultObject = PostRead(resultObject);
				return GetContentObjectResult(resultObject, null);

			}
			catch (Exception exp)
			{
				return GetContentObjectResultWithException(default(T), "exception", exp.Message);
			}
		}

		protected virtual T? PostRead(T contentObject)
		{
			return contentObject;
		}

		protected virtual T? PreUpdate(T contentObject)
		{
			return contentObject;
		}

		[HttpPost]
		public virtual JsonResult Update([FromBody] T contentObject)
		{
			try
			{
				if (ModelState.IsValid)
				{

					contentObject = PreUpdate(contentObject);

					if (string.IsNullOrEmpty(Request.Headers["W-Target"]))
					{
						contentObject = GetRepository().Update(contentObject);
					}
					else if (this.m_TargetRedirection == true)
					{
						contentObject = (T)GetRepository().MethodObject(contentObject, Request.Headers["W-Target"]);
					}

					contentObject = PostUpdate(contentObject);

					return GetContentObjectResult(contentObject, null);

				}
				else
				{
					return GetModelStateResultObject(contentObject, ModelState);
				}
			}
			catch (Exception exp)
			{
				return GetContentObjectResultWithException(default(T), "exception", exp.Message);
			}
		}

		protected virtual T? PostUpdate(T contentObject)
		{
			return contentObject;
		}

		protected virtual T? PreDelete(T contentObject)
		{
			return contentObject;
		}

		[HttpPost]
		public virtual JsonResult Delete([FromBody] T contentObject)
		{
			try
			{
				if (ModelState.IsValid)
				{

					contentObject = PreDelete(contentObject);

					if (string.IsNullOrEmpty(Request.Headers["W-Target"]))
					{
						contentObject = GetRepository().Delete(contentObject);
					}
					else if (this.m_TargetRedirection == true)
					{
						contentObject = (T)GetRepository().MethodObject(contentObject, Request.Headers["W-Target"]);
					}

					contentObject = PostDelete(contentObject);

					return GetContentObjectResult(contentObject, null);

				}
				else
				{
					return GetModelStateResultObject(contentObject, ModelState);

				}
			}
			catch (Exception exp)
			{
				return GetContentObjectResultWithException(default(T), "exception", exp.Message);
			}
		}

		protected virtual T? PostDelete(T contentObject)
		{
			return contentObject;
		}
	}
}
