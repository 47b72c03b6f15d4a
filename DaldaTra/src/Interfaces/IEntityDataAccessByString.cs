/*
 * Declares a plain interface like IEntityDataAccess, but it reads records by a filter string. Its
 * xSaveRecords trio has identical signatures, so one class can implement both interfaces with a
 * single save implementation.
 */
namespace DaldaTra.Interfaces {
    
    public interface IEntityDataAccessByString {

        System.Data.DataTable xGetRecords(string filter);
        
        System.IAsyncResult xBeginGetRecords(string filter, System.AsyncCallback cb);
        
        System.Data.DataTable xEndGetRecords(System.IAsyncResult iResult);
        
        int xSaveRecords(System.Data.DataSet ds);
        
        System.IAsyncResult xBeginSaveRecords(System.Data.DataSet ds, System.AsyncCallback cb);
        
        int xEndSaveRecords(System.IAsyncResult iResult);
    }
}
