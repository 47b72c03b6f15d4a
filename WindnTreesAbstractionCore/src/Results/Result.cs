/*
 * Response envelopes that the controllers serialize as JSON: every variant has a public errors
 * list, ResultObject adds one untyped content, ResultList a typed list with a total, and
 * ResultFlexObject a single content with a total. The type parameter of Result and ResultObject is
 * not used by their members, so any content fits.
 */
using System.Collections.Generic;

namespace WindnTrees.Abstraction.Core.Results
{
    public abstract class Result<T>
    {
        /// <summary>
        /// Stays null unless a constructor or initializer sets it; the controllers' success paths
        /// leave it null.
        /// </summary>
        public List<ErrorObject> errors;

        protected Result()
        {
        }
    }

    public class ResultObject<T>: Result<T>
    {
        public object content { get; set; }

        public ResultObject()
        {
        }

        public ResultObject(object content)
        {
            this.content = content;
        }

        public ResultObject(object content, List<ErrorObject> errors)
        {
            this.content = content;
            this.errors = errors;
        }
    }

    public class ResultList<T> : Result<T>
    {
        public List<T> contents { get; set; }

        /// <summary>
        /// Set by the caller; constructors without a total argument use 0.
        /// </summary>
        public long total { get; set; }


        public ResultList()
        {
            this.total = 0;
        }
        public ResultList(List<T> contents)
        {
            this.contents = contents;
            this.total = 0;
        }

        public ResultList(List<T> contents, long total)
        {
            this.contents = contents;
            this.total = total;
        }

        public ResultList(List<T> contents, long total, List<ErrorObject>? errors)
        {
            this.contents = contents;
            this.total = total;
            this.errors = errors;
        }
    }

    public class ResultFlexObject<T> : ResultObject<T> where T : class
    {
			
        public long total { get; set; }

        public ResultFlexObject(object content):base(content)
        {
            this.total = 0;
        }

        public ResultFlexObject(object content, long total):base(content)
        {
            this.total = total;
        }

        public ResultFlexObject(object content, long total, List<ErrorObject>? errors) : base(content, errors)
        {
            this.total = total;
        }


    }


}
