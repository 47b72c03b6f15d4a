/*
 * Declares the WCF contract that fetches the group list for a GSM gateway. It comes in a
 * synchronous form and an asynchronous Begin/End form, and the two share one contract name.
 */
namespace DaldaTra.GsmGatewayGroups {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IGsmGatewayGroups {
        
        [OperationContractAttribute()]
        ClsListObject[] GetGroupsListByGsmGateway(string GsmGatewayID, string selectItemID, string selectItemDisplayValue);
    }
    /// <summary>
    /// The name matches the synchronous interface, so a proxy built on this type talks to the same
    /// service contract.
    /// </summary>
    [ServiceContractAttribute(Name="IGsmGatewayGroups")]
    public interface IGsmGatewayGroupsAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetGroupsListByGsmGateway(string GsmGatewayID, string selectItemID, string selectItemDisplayValue, System.AsyncCallback cb, object state);
        ClsListObject[] EndGetGroupsListByGsmGateway(System.IAsyncResult iResult);
    }
}
