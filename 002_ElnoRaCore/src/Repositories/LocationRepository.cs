/*
 * Returns the latest vehicle history events, optionally for one customer.
 */
using IDataAccess;
using System.Collections.Generic;
using System.Linq;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Repositories
{
    public class LocationRepository : EntityRepository<VehicleHistory>
    {
        protected override object GetTypedKey(object key)
        {
            // Converts any key to int through its string form, e.g. "42" becomes 42, before the
            // base handles it. A non-numeric key throws FormatException.
            return base.GetTypedKey(int.Parse(key.ToString()));
        }
        protected override IQueryable<VehicleHistory> QueryRecords(IQueryable<VehicleHistory> query, SearchInput searchQuery = null)
        {
            // When recordid is set, it is converted by GetTypedKey and matched against CustomerId;
            // a null recordid keeps all customers.
            return from data in query
                   where (searchQuery.recordid != null ? data.CustomerId == (int)GetTypedKey(searchQuery.recordid) : true)
                   select data;

        }
        public override List<VehicleHistory> List(SearchInput searchQuery)
        {
            var model = from query in QueryRecords(FullQuery, searchQuery)
                        orderby query.EventUtc descending
                        select query;
            // Ordering by EventUtc descending before Take limits the result to the ten most recent
            // matching events.
            return model.Take(10).ToList();
        }
        protected override IOrderedQueryable<VehicleHistory> SortRecords(IQueryable<VehicleHistory> query, SearchInput searchQuery = null)
        {
            var oquery = query.OrderByDescending(x => x.EventUtc);
            return oquery;
        }

    }
}
