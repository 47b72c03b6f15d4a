/*
 * Holds one member's login and access data, fixed at construction: IDs, password, NIC, branch, and
 * the group, role and right names. Read-only properties return the stored values, one method joins
 * the groups for display, and two methods check role or right membership, ignoring case under the
 * current culture.
 */
using System;

namespace DaldaTra
{
    /// <summary>
    /// This class is used to represent a member profile.
    /// </summary>
    [Serializable]
    public class ClsMemberProfile
    {
        private string memberID;
        private string password;
        private string nic;
        private string branchID;
        /// <summary>
        /// The three arrays are kept as the references passed in, so any change the caller makes to
        /// their elements shows through the properties.
        /// </summary>
        private string[] groups;
        private string[] roles;
        private string[] rights;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ClsMemberProfile(string memberID, string password, string NIC, string branchID, string[] groups, string[] roles, string[] rights)
        {
            this.memberID = memberID;
            this.password = password;
            this.nic = NIC;
            this.branchID = branchID;
            this.groups = groups;
            this.roles = roles;
            this.rights = rights;
        }

        #region Properties

        public string MemberID
        {
            get
            {
                return memberID;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
        }

        public string NIC
        {
            get
            {
                return nic;
            }
        }

        public string BranchID
        {
            get
            {
                return branchID;
            }
        }

        public string[] Groups
        {
            get
            {
                return groups;
            }
        }

        public string[] Roles
        {
            get
            {
                return roles;
            }
        }

        public string[] Rights
        {
            get
            {
                return rights;
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Returns all groups seprated by comma
        /// </summary>
        public string GetGroupsSepratedByComma()
        {
            // For groups {"A", "B"} this gives "A, B". An empty array gives an empty string, and
            // null stays null.
            return groups == null ? null : String.Join(", ", groups);
        }

        public bool HashRole(string role)
        {
            // A null roles array throws here, where the groups method checks for null. An empty
            // array returns false.
            foreach (var r in roles)
            {
                // A null role matches only a null entry, since Equals treats two nulls as equal.
                if (string.Equals(role, r, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        public bool HashRight(string right)
        {
            // Same rules as HashRole: null rights throws, and an empty array returns false.
            foreach (var r in rights)
            {
                if (string.Equals(right, r, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
