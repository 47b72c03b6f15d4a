/*
 * Filters GPS alerts by optional date parts, device and provider, and returns them newest first.
 */
using IDataAccess;
using System.Linq;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Repositories
{
    public class AlertRepository : EntityRepository<Gpsalert>
    {
        /// <summary>
        /// A blank criterion adds no restriction and every filled one must match, so the result is
        /// the AND of the filled fields. searchInput is read directly and must not be null despite
        /// its default. Date parts go through int.Parse and must be numeric. Example: recordsmonths
        /// "3" with the other fields blank keeps alerts whose AlertDate month is 3, from any year
        /// and day.
        /// </summary>
        protected override IQueryable<Gpsalert> QueryRecords(IQueryable<Gpsalert> query, SearchInput searchInput = null)
        {

            var model = from data in query
                        where ((string.IsNullOrWhiteSpace(searchInput.recordsyear) || data.AlertDate.Value.Year == int.Parse(searchInput.recordsyear))
                        && (string.IsNullOrWhiteSpace(searchInput.recordsmonths) || data.AlertDate.Value.Month == int.Parse(searchInput.recordsmonths))
                        && (string.IsNullOrWhiteSpace(searchInput.recordsdate) || data.AlertDate.Value.Day == int.Parse(searchInput.recordsdate))
                        && (string.IsNullOrWhiteSpace(searchInput.filterdeviceID) || data.Imei == searchInput.filterdeviceID)
                        )
                        && (string.IsNullOrWhiteSpace(searchInput.filterProvider) || data.BusComapany == searchInput.filterProvider)
                        select data;

            return model.AsQueryable();
        }
        protected override IOrderedQueryable<Gpsalert> SortRecords(IQueryable<Gpsalert> query, SearchInput searchInput = null)
        {
            // Ordering by AlertDate descending puts the latest alerts first.
            var oquery = query.OrderByDescending(x => x.AlertDate);
            return oquery;
        }

    }
}
