using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.WebGroups
{
    #region Sync
    /// <summary>
    /// Blocking form of the login-to-group links. Removing a link needs the TStamp.
    /// </summary>
    [ServiceContract]
    public interface IWebGroup
    {
        /// <summary>
        /// Assigns a Webfleet.connect or Web Account to a group
        /// </summary>
        /// <param name="WebID">The WebID of the account</param>
        /// <param name="GroupID">The GroupID of the group</param>
        /// <param name="CreatedBy">The user who is adding this account</param>
        /// <returns>bool. value of whether the operation was successful</returns>
        [OperationContract]
        bool AddWebGroup(string WebID, String GroupID, string CreatedBy);

        /// <summary>
        /// Removes an existing Webfleet.connect or Web Account from a group
        /// </summary>
        /// <param name="WebID">The WebID of the account</param>
        /// <param name="GroupID">The GroupID of the group</param>
        /// <param name="TStamp">The TimeStamp of this account. Used for a concurrency check</param>
        /// <param name="DeletedBy">The user who is deleting this account</param>
        /// <returns>bool. value of whether the operation was successful</returns>
        [OperationContract]
        bool DeleteWebGroup(string WebID, String GroupID, string TStamp, string DeletedBy);

        /// <summary>
        /// Gets the groups assigned to a Webfleet.connect or Web Account
        /// </summary>
        /// <param name="WebID">The WebID of the account</param>
        [OperationContract]
        WebGroup[] GetWebGroups(string WebID);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name binds this to "IWebGroup", which is singular, unlike the other contract names.
    /// </summary>
    [ServiceContract(Name = "IWebGroup")]
    public interface IWebGroupAsync
    {
        /// <summary>
        /// Pairs with EndAddWebGroup. GroupID is a string.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddWebGroup(string WebID, String GroupID, string CreatedBy, AsyncCallback cb, Object state);
        bool EndAddWebGroup(IAsyncResult iResult);

        /// <summary>
        /// Removing a link takes the TStamp for a concurrency check, as the blocking doc states.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteWebGroup(string WebID, String GroupID, string TStamp, string DeletedBy, AsyncCallback cb, Object state);
        bool EndDeleteWebGroup(IAsyncResult iResult);

        /// <summary>
        /// Pairs with EndGetWebGroups. It lists the groups for one WebID.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetWebGroups(string WebID, AsyncCallback cb, Object state);
        WebGroup[] EndGetWebGroups(IAsyncResult iResult);
    }
    #endregion
}
