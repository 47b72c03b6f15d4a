// Stands in for the WindnTrees.CRUDS.Repository.Core repository contract that the controllers call.
using System.Collections.Generic;
using WindnTrees.ICRUDS.Standard;

namespace WindnTrees.CRUDS.Repository.Core
{
    public abstract class CRUDLMRepository<T> where T : class
    {
        public abstract T Create(T contentObject);
        public abstract T Read(string id);
        public abstract T Update(T contentObject);
        public abstract T Delete(T contentObject);
        public abstract List<T> List(SearchInput searchInput);

        /// <summary>
        /// Calls the repository's public method of that name (e.g. "ListTotal") with the input.
        /// </summary>
        public virtual object MethodObject(object input, string method)
        {
            return GetType().GetMethod(method).Invoke(this, new[] { input });
        }
    }
}
