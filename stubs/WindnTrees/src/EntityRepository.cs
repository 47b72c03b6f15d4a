// Stands in for the WindnTrees.CRUDS.Repository.Core EF Core repository: one entity set of a context,
// filtered and sorted by the overrides of the derived repository.
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using WindnTrees.ICRUDS.Standard;

namespace WindnTrees.CRUDS.Repository.Core
{
    public class EntityRepository<T> : CRUDLMRepository<T> where T : class
    {
        protected DbContext context;
        protected DbSet<T> entitySet;
        protected string includePath;
        protected bool tracking;

        public EntityRepository(DbContext context, string includePath, bool tracking)
        {
            this.context = context;
            this.entitySet = context.Set<T>();
            this.includePath = includePath;
            this.tracking = tracking;
        }

        protected virtual IQueryable<T> Query()
        {
            IQueryable<T> query = tracking ? entitySet : entitySet.AsNoTracking();
            return string.IsNullOrEmpty(includePath) ? query : query.Include(includePath);
        }

        protected virtual object GetTypedKey(object key)
        {
            return key;
        }

        protected virtual IQueryable<T> QueryRecords(IQueryable<T> query, SearchInput searchInput = null)
        {
            return query;
        }

        protected virtual IOrderedQueryable<T> SortRecords(IQueryable<T> query, SearchInput searchInput = null)
        {
            return query.OrderBy(l => 0);
        }

        public override T Create(T contentObject)
        {
            entitySet.Add(contentObject);
            context.SaveChanges();
            return contentObject;
        }

        public override T Read(string id)
        {
            return entitySet.Find(GetTypedKey(id));
        }

        public override T Update(T contentObject)
        {
            entitySet.Update(contentObject);
            context.SaveChanges();
            return contentObject;
        }

        public override T Delete(T contentObject)
        {
            entitySet.Remove(contentObject);
            context.SaveChanges();
            return contentObject;
        }

        public override List<T> List(SearchInput searchInput)
        {
            return SortRecords(QueryRecords(Query(), searchInput), searchInput).ToList();
        }

        public virtual int ListTotal(SearchInput searchInput)
        {
            return QueryRecords(Query(), searchInput).Count();
        }
    }
}
