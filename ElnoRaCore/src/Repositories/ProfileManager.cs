using IDataAccess;
using System.Linq;
using WindnTrees.CRUDS.Utility;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Repositories
{
    /// <summary>
    /// Signs a web account in: checks its id and password and gives its profile.
    /// </summary>
    public class ProfileManager
    {
        public SigninStatus signinStatus { get; private set; } = new SigninStatus();

        public ProfileResult GetProfile(SearchInput searchInput)
        {
            var customers = new CustomerRepository();

            if (!customers.Authenticate(searchInput.signin_userid, searchInput.signin_password))
            {
                signinStatus = new SigninStatus { Status = false, Message = "Invalid user id or password" };
                return new ProfileResult();
            }

            var profile = customers.GetProfile(new SearchInput { key = searchInput.signin_userid });
            profile.PartnerId = new Data.AppServiceCoreEntitiesContext().WebAccounts.Where(l => l.WebId.Equals(searchInput.signin_userid)).Select(l => l.CustomerId).Single();
            profile.Role = RoleKeys.Client;

            signinStatus = new SigninStatus { Status = true, Message = "Signed in successfully" };
            return new ProfileResult { Content = profile };
        }
    }

    public class SigninStatus
    {
        public bool Status { get; set; }
        public string Message { get; set; }
    }

    public class ProfileResult
    {
        public Profile Content { get; set; }
    }
}
