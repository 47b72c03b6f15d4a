/*
 * Checks customer credentials and loads the profile id and role used at sign-in.
 */
using IDataAccess;
using System.Linq;
using WindnTrees.CRUDS.Repository.Core;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Repositories
{
    public class CustomerRepository : EntityRepository<Customer>
    {
        /// <summary>
        /// True when at least one customer row has exactly this user id and password, is not
        /// deleted, is not disabled and has a null Blockcreditreason.
        /// </summary>
        public bool Authenticate(string userid, string password)
        {
            var model = from data in FullQuery
                        where
                        data.Userid == userid
                        && data.Password == password
                        && data.Deleteflag == "N"
                        && data.Blockcreditreason == null
                        && data.Isdisabled == "N"
                        select data;
            return model.Any();

        }

        /// <summary>
        /// Unlike Authenticate, this applies no delete, disable or block checks. Both sign-in
        /// fields must be non-blank, and it returns the first match or null when none exists. Role
        /// is filled from Blockcreditreason.
        /// </summary>
        public Profile GetProfile(SearchInput searchInput)
        {
            var model = from data in FullQuery
                        where (!string.IsNullOrWhiteSpace(searchInput.signin_userid) && data.Userid == searchInput.signin_userid) &&
                        (!string.IsNullOrWhiteSpace(searchInput.signin_password) && data.Password == searchInput.signin_password) 
                        select new Profile { cid = data.Cid ,  Role = data.Blockcreditreason};

            return model.FirstOrDefault();
        }
    }
}
