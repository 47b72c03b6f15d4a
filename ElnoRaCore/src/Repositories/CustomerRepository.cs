using IDataAccess;
using System;
using System.Linq;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Repositories
{
    public class CustomerRepository : EntityRepository<Customer>
    {
        public CustomerRepository() : base(new Data.AppServiceCoreEntitiesContext(), string.Empty, false)
        {
        }

        public bool Authenticate(string userid, string password)
        {
            var backContext = new Data.AppServiceCoreEntitiesContext();
            var webAccount = backContext.WebAccounts.Where(l => l.WebId.Equals(userid) && l.WebPassword.Equals(password) && l.Enabled == true)
                                                    .SingleOrDefault();

            if (webAccount != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public Profile GetProfile(SearchInput searchInput)
        {
            var backContext = new Data.AppServiceCoreEntitiesContext();

            var webAccount = backContext.WebAccounts.Where(l => l.WebId.Equals(searchInput.key) && l.Enabled == true).SingleOrDefault();

            if (webAccount != null)
            {
                var customer = entitySet.Where(l => l.CustomerId == webAccount.CustomerId).SingleOrDefault();

                int total = 0;
                int active = 0;

                if (webAccount.WebAccType.Equals("Express", StringComparison.OrdinalIgnoreCase) ||
                    webAccount.WebAccType.Equals("Executive", StringComparison.OrdinalIgnoreCase))
                {
                    total = new Data.AppServiceCoreEntitiesContext().WebVehicles.Where(l => l.WebId.Equals(webAccount.WebId)).Count();
                    var vehicles = new Data.AppServiceCoreEntitiesContext().WebVehicles.Where(l => l.WebId.Equals(webAccount.WebId)).Select(l => l.VehicleId).ToArray();
                    active = new Data.AppServiceCoreEntitiesContext().Vehicles.Where(l => vehicles.Contains(l.VehicleId) && l.ServiceStatusId.Equals("Active") && l.LocationStatus.Equals("Normal")).Count();
                }
                else if (webAccount.WebAccType.Equals("Business", StringComparison.OrdinalIgnoreCase))
                {
                    var groups = new Data.AppServiceCoreEntitiesContext().WebGroups.Where(l => l.WebId.Equals(webAccount.WebId)).Select(l => l.GroupId).ToArray();
                    total = new Data.AppServiceCoreEntitiesContext().Vehicles.Where(l => groups.Contains(l.GroupId)).Count();
                    active = new Data.AppServiceCoreEntitiesContext().Vehicles.Where(l => groups.Contains(l.GroupId) && l.ServiceStatusId.Equals("Active") && l.LocationStatus.Equals("Normal")).Count();
                }

                bool corporate = customer.IsCorporate.HasValue && customer.IsCorporate.Value;

                return new Profile
                {
                    Package = webAccount.WebAccType,

                    IMEI = searchInput.key,

                    CompanyTitle = corporate ? customer.CompanyName : customer.FirstName + " " + customer.LastName,
                    CompanyAddress = corporate ? customer.CompanyAddress : customer.Address,
                    CompanyPhone = corporate ? customer.CompanyContact1 : customer.ContactNo1,
                    CompanyEmail = corporate ? customer.CompanyEmail : customer.Email,

                    TotalFleet = total,
                    ActiveFleet = active
                };
            }
            else
            {
                return null;
            }
        }
    }
}
