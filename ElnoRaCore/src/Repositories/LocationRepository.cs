using IDataAccess;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Repositories
{
    public class LocationRepository : EntityRepository<VehicleHistory>
    {
        public LocationRepository() : base(new Data.AppServiceCoreEntitiesContext(), string.Empty, false)
        {

        }

        protected override object GetTypedKey(object key)
        {
            return long.Parse((string)key);
        }

        protected override IQueryable<VehicleHistory> QueryRecords(IQueryable<VehicleHistory> query, SearchInput searchQuery = null)
        {
            var webAccount = ((Data.AppServiceCoreEntitiesContext)context).WebAccounts.Where(l => l.WebId.Equals(searchQuery.keyword) && l.Enabled == true).SingleOrDefault();

            long[] vehicles = new long[0];

            if (webAccount != null)
            {
                if (webAccount.WebAccType.Equals("Express", StringComparison.OrdinalIgnoreCase) ||
                    webAccount.WebAccType.Equals("Executive", StringComparison.OrdinalIgnoreCase))
                {
                    vehicles = ((Data.AppServiceCoreEntitiesContext)context).WebVehicles.Where(l => l.WebId == webAccount.WebId).Select(l => l.VehicleId).ToArray();
                }
                else if (webAccount.WebAccType.Equals("Business", StringComparison.OrdinalIgnoreCase))
                {
                    var groups = ((Data.AppServiceCoreEntitiesContext)context).WebGroups.Where(l => l.WebId.Equals(webAccount.WebId)).Select(l => l.GroupId).ToArray();
                    vehicles = ((Data.AppServiceCoreEntitiesContext)context).Vehicles.Where(l => groups.Contains(l.GroupId) && l.ServiceStatusId.Equals("Active")).Select(l => l.VehicleId).ToArray();
                }

                if (vehicles != null)
                {
                    query = query.Where(l => vehicles.Contains(l.VehicleId));
                }

                if (!string.IsNullOrEmpty(searchQuery.key))
                {
                    query = query.Where(l => l.RegNo.StartsWith(searchQuery.key));
                }
            }
            else
            {
                query = query.Where(l => l.VehicleId == -1000);
            }

            return query;
        }

        public override List<VehicleHistory> List(SearchInput searchQuery)
        {
            var recs = base.List(searchQuery);
            return recs;
        }

        protected override IOrderedQueryable<VehicleHistory> SortRecords(IQueryable<VehicleHistory> query, SearchInput searchQuery = null)
        {
            return query.OrderBy(l => l.RegNo);
        }
    }
}
