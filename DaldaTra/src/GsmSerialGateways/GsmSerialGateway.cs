/*
 * Declares the WCF contract that lists GSM serial gateways, either all of them or for a given
 * memberID. Each list is exposed synchronously and as a Begin/End asynchronous pair under the same
 * contract name.
 */
namespace DaldaTra.GsmSerialGateways {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IGsmSerialGateways {
        
        [OperationContractAttribute()]
        ClsListObject[] GetGsmSerialGatewaysList(bool includeSelectItem);
        
        [OperationContractAttribute()]
        ClsListObject[] GetGsmSerialGatewaysListByMember(bool includeSelectItem, string memberID);
    }
    [ServiceContractAttribute(Name="IGsmSerialGateways")]
    public interface IGsmSerialGatewaysAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetGsmSerialGatewaysList(bool includeSelectItem, System.AsyncCallback cb, object state);
        ClsListObject[] EndGetGsmSerialGatewaysList(System.IAsyncResult iResult);
        
        /// <summary>
        /// The argument order matches the synchronous method: includeSelectItem first, then
        /// memberID, then cb and state.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetGsmSerialGatewaysListByMember(bool includeSelectItem, string memberID, System.AsyncCallback cb, object state);
        ClsListObject[] EndGetGsmSerialGatewaysListByMember(System.IAsyncResult iResult);
    }
}
