/*
 * Declares a plain interface, with no WCF attributes, for reading all records as a DataTable and
 * saving a DataSet. Each operation comes synchronously and as a Begin/End pair whose Begin takes
 * only a callback and no state.
 */
namespace DaldaTra.Interfaces {
    
    public interface IEntityDataAccess {

        System.Data.DataTable xGetAllRecords();
        
        System.IAsyncResult xBeginGetAllRecords(System.AsyncCallback cb);
        
        System.Data.DataTable xEndGetAllRecords(System.IAsyncResult iResult);
        
        int xSaveRecords(System.Data.DataSet ds);
        
        System.IAsyncResult xBeginSaveRecords(System.Data.DataSet ds, System.AsyncCallback cb);
        
        int xEndSaveRecords(System.IAsyncResult iResult);
    }
}
