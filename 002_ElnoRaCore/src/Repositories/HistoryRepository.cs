/*
 * Lists weekly GPS history rows, optionally limited by device Imei, with the most recent
 * communication first.
 */
using IDataAccess;
using System;
using System.Linq;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Repositories
{
    public class HistoryRepository : EntityRepository<GpsweeklyHistory>
    {
        protected override IQueryable<GpsweeklyHistory> QueryRecords(IQueryable<GpsweeklyHistory> query, SearchInput searchQuery = null)
        {
            // A null recordid keeps every row; otherwise a row stays only when recordid.Contains
            // returns true for its Imei.
            var response = from data in query
                           where (searchQuery.recordid != null ? searchQuery.recordid.Contains(data.Imei) : true)
                           select data;

            return response;
        }
        protected override IOrderedQueryable<GpsweeklyHistory> SortRecords(IQueryable<GpsweeklyHistory> query, SearchInput searchQuery = null)
        {
            // Sorting by Lastcommdate descending puts the most recent contact first.
            var oquery = query.OrderByDescending(x => x.Lastcommdate);
            return oquery;
        }
    }
}
