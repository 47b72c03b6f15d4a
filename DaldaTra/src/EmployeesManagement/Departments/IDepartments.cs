using System;
using System.ServiceModel;

namespace DaldaTra.EmployeesManagement.Departments
{
    #region Sync
    /// <summary>
    /// Blocking form. Its name must match the Name on IDepartmentsAsync.
    /// </summary>
    [ServiceContract]
    public interface IDepartments
    {
        /// <summary>
        /// Gets a list of departments
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetDepartmentsList(Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name binds this to "IDepartments".
    /// </summary>
    [ServiceContract(Name = "IDepartments")]
    public interface IDepartmentsAsync
    {
        /// <summary>
        /// Pairs with EndGetDepartmentsList.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetDepartmentsList(Boolean includeSelectItem, AsyncCallback cb, Object state);
        ClsListObject[] EndGetDepartmentsList(IAsyncResult iResult);
    }
    #endregion
}
