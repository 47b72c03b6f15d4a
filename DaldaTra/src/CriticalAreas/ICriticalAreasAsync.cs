/*
 * Begin/End version of the critical-area contract, so a client can add, change, delete or look up
 * areas without waiting on the service. Each Begin takes the synchronous arguments plus a callback
 * and a state object, and returns an IAsyncResult. Its End turns that result into the bool, the
 * single area or the array.
 */
namespace DaldaTra.CriticalAreas {
    using System;
    
    
    /// <summary>
    /// With the contract name set to ICriticalAreas, these operations carry the same action names
    /// as the synchronous contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ICriticalAreas")]
    public interface ICriticalAreasAsync {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginAddCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string RegisteredBy, System.AsyncCallback cb, object state);
        
        bool EndAddCriticalArea(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteCriticalArea(string uid, string DeletedBy, System.AsyncCallback cb, object state);
        
        bool EndDeleteCriticalArea(System.IAsyncResult iResult);
        
        /// <summary>
        /// The argument order differs from add: ModifiedBy takes RegisteredBy's place, and UID
        /// comes last, just before the callback.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginUpdateCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string ModifiedBy, string UID, System.AsyncCallback cb, object state);
        
        bool EndUpdateCriticalArea(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetCriticalArea(string uid, System.AsyncCallback cb, object state);
        
        CriticalArea EndGetCriticalArea(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetCriticalAreasBetween(string memberid, System.AsyncCallback cb, object state);
        
        CriticalArea[] EndGetCriticalAreasBetween(System.IAsyncResult iResult);
    }
}
