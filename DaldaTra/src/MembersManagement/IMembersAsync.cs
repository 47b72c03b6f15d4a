using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.MembersManagement
{
    #region Service Definition

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IMembers")] 
	public interface IMembersAsync
    {
        /// <summary>
        /// Asynchonous call method to authanticate a member
        /// </summary>
        /// <param name="memberID"></param>
        /// <param name="password"></param>
        /// <param name="cb"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAuthenticateMember(string memberID, string password, AsyncCallback cb, object state);
        /// <summary>
        /// Completes the call started by BeginAuthenticateMember and takes the IAsyncResult that
        /// call returned. WCF maps the Begin/End pair to one operation named AuthenticateMember
        /// under the contract name IMembers.
        /// </summary>
        ClsMemberProfile EndAuthenticateMember(IAsyncResult iResult);

        /// <summary>
        /// Asynchonous call method to get member rights
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="cb"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetMemberRights(string MemberID, AsyncCallback cb, object state);
        /// <summary>
        /// Completes BeginGetMemberRights. The returned array is the member's rights, and with
        /// AsyncPattern a fault from the service is thrown here rather than at Begin.
        /// </summary>
        string[] EndGetMemberRights(IAsyncResult iResult);
    }

    #endregion
}
