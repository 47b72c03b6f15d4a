using IDataAccess;
using System;
using System.Linq;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Repositories
{
    public class AlertRepository : EntityRepository<Gpsalert>
    {
        public AlertRepository() : base(new Data.AppServiceHistoryEntitiesContext(), string.Empty, false)
        {

        }

        protected override IQueryable<Gpsalert> QueryRecords(IQueryable<Gpsalert> query, SearchInput searchInput = null)
        {
            var backContext = new Data.AppServiceCoreEntitiesContext();

            var webAccount = backContext.WebAccounts.Where(l => l.WebId.Equals(searchInput.keyword) && l.Enabled == true).SingleOrDefault();

            long[] vehicles = new long[0];

            if (webAccount != null)
            {
                if (webAccount.WebAccType.Equals("Express", StringComparison.OrdinalIgnoreCase) ||
                    webAccount.WebAccType.Equals("Executive", StringComparison.OrdinalIgnoreCase))
                {
                    vehicles = backContext.WebVehicles.Where(l => l.WebId == webAccount.WebId).Select(l => l.VehicleId).ToArray();
                }
                else if (webAccount.WebAccType.Equals("Business", StringComparison.OrdinalIgnoreCase))
                {
                    var groups = backContext.WebGroups.Where(l => l.WebId.Equals(webAccount.WebId)).Select(l => l.GroupId).ToArray();
                    vehicles = backContext.Vehicles.Where(l => groups.Contains(l.GroupId) && l.ServiceStatusId.Equals("Active")).Select(l => l.VehicleId).ToArray();
                }

                if (vehicles != null)
                {
                    query = query.Where(l => vehicles.Contains(l.VehicleId));

                    if (!string.IsNullOrEmpty(searchInput.key))
                    {
                        long vehicleID = -1;

                        try
                        {
                            vehicleID = long.Parse(searchInput.key);
                        }
                        catch
                        {

                        }

                        if (vehicleID > 0)
                        {
                            if (vehicles.Contains(vehicleID))
                            {
                                query = query.Where(l => l.VehicleId == vehicleID);
                            }
                        }
                        else
                        {
                            query = query.Where(l => l.RegNo.StartsWith(searchInput.key));
                        }
                    }
                }
            }
            else
            {
                query = query.Where(l => l.VehicleId == -1000);
            }

            return query;
        }

        protected override IOrderedQueryable<Gpsalert> SortRecords(IQueryable<Gpsalert> query, SearchInput searchInput = null)
        {
            return query.OrderByDescending(l => l.AlarmTime);
        }
    }
}
