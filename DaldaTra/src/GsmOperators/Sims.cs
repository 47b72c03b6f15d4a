/*
 * Declares the WCF contract for registering, updating, deleting and querying SIM records, plus two
 * list queries. Each operation is offered synchronously in ISims and as a Begin/End pair in
 * ISimsAsync. The async interface carries Name="ISims", so both interfaces describe one wire
 * contract and a client may use either. Register, update and delete report a bool, while the
 * queries return Sim objects or ClsListObject arrays.
 */
namespace DaldaTra.GsmOperators {
    using System.ServiceModel;

    [ServiceContractAttribute()]
    public interface ISims {
        
        [OperationContractAttribute()]
        bool RegisterSim(string SimNo, string OperatorAccountID, string OperatorID, string PackageID, string OperatorStatus, string RegisteredBy);

        /// <summary>
        /// The parameter order differs from RegisterSim: SimNo comes fifth here and first there.
        /// Every argument is a string, so a swapped argument still compiles, and callers must match
        /// arguments by name, not position. UpdateSim and DeleteSim also take a TStamp that
        /// RegisterSim does not.
        /// </summary>
        [OperationContractAttribute()]
        bool UpdateSim(string OprAccID, string OperatorID, string PackageID, string OprStatus, string SimNo, string TStamp, string ModifiedBy);
        
        [OperationContractAttribute()]
        bool DeleteSim(string SimNo, string TStamp, string DeletedBy);
        
        [OperationContractAttribute()]
        Sim[] GetSims(string simNo, string operatorid, string packageid);
        
        [OperationContractAttribute()]
        Sim GetSim(string simNo);
        
        /// <summary>
        /// GetAvailableSims takes a vehicleID, while GetAllAvailableSims below takes no argument at
        /// all.
        /// </summary>
        [OperationContractAttribute()]
        ClsListObject[] GetAvailableSims(long vehicleID);
        
        [OperationContractAttribute()]
        ClsListObject[] GetAllAvailableSims();
    }

    [ServiceContractAttribute(Name="ISims")]
    public interface ISimsAsync {
        
        /// <summary>
        /// Each Begin method takes the synchronous method's arguments in the same order, then the
        /// completion callback and a caller state object. The IAsyncResult it returns must be
        /// passed to the matching End method, which yields the operation's result.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginRegisterSim(string SimNo, string OperatorAccountID, string OperatorID, string PackageID, string OperatorStatus, string RegisteredBy, System.AsyncCallback cb, object state);
        
        /// <summary>
        /// End methods carry no OperationContract attribute, because WCF pairs each one with its
        /// Begin method by name.
        /// </summary>
        bool EndRegisterSim(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginUpdateSim(string OprAccID, string OperatorID, string PackageID, string OprStatus, string SimNo, string TStamp, string ModifiedBy, System.AsyncCallback cb, object state);
        
        bool EndUpdateSim(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteSim(string SimNo, string TStamp, string DeletedBy, System.AsyncCallback cb, object state);
        
        bool EndDeleteSim(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSims(string simNo, string operatorid, string packageid, System.AsyncCallback cb, object state);
        
        Sim[] EndGetSims(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSim(string simNo, System.AsyncCallback cb, object state);
        
        Sim EndGetSim(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAvailableSims(long vehicleID, System.AsyncCallback cb, object state);
        
        ClsListObject[] EndGetAvailableSims(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllAvailableSims(System.AsyncCallback cb, object state);
        
        ClsListObject[] EndGetAllAvailableSims(System.IAsyncResult iResult);
    }
}
