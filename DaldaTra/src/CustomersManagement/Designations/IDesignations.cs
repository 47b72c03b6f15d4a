using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.Designations
{
    #region Sync
    /// <summary>
    /// Blocking form. Its contract name must stay equal to the Name on IDesignationsAsync.
    /// </summary>
    [ServiceContract]
    public interface IDesignations
    {
        /// <summary>
        /// Gets a list of designations
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetDesignationsList(Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name binds this begin/end form to the "IDesignations" contract.
    /// </summary>
    [ServiceContract(Name = "IDesignations")]
    public interface IDesignationsAsync
    {
        /// <summary>
        /// Pairs with EndGetDesignationsList by name.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetDesignationsList(Boolean includeSelectItem, AsyncCallback cb, Object state);
        ClsListObject[] EndGetDesignationsList(IAsyncResult iResult);
    }
    #endregion
}
