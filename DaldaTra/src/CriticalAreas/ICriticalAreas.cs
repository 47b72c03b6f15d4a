/*
 * Synchronous contract for managing named critical areas defined by a latitude and longitude
 * passed as strings and a float radius. Areas can be added, updated and deleted, fetched one at a
 * time by uid, or listed for a member. The add, update and delete calls report their outcome only
 * as a bool.
 */
namespace DaldaTra.CriticalAreas {
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ICriticalAreas {
        
        [System.ServiceModel.OperationContractAttribute()]
        bool AddCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string RegisteredBy);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool DeleteCriticalArea(string uid, string DeletedBy);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool UpdateCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string ModifiedBy, string UID);
        
        [System.ServiceModel.OperationContractAttribute()]
        CriticalArea GetCriticalArea(string uid);
        
        [System.ServiceModel.OperationContractAttribute()]
        CriticalArea[] GetCriticalAreasBetween(string memberid);
    }
}
