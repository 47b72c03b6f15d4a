/*
 * Declares a plain interface, with no WCF contract attributes, for role rights: a list-item lookup
 * for one RoleID string, and a string array of rights for an array of RoleID values.
 */
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.MembersManagement
{
    #region Service Definition

    /// <summary>
    /// Role Rights Service Definition
    /// </summary>
    public interface IRoleRights
    {
        ClsListObject[] xAsyncGetRightsListByRole(string RoleID, string selectItemID, string selectItemDisplayValue);
        string[] xAsyncGetRightsOfRole(string[] RoleID);
    }

    #endregion
}
