using System;
using System.ServiceModel;

namespace DaldaTra.AnalogInputs
{
    /// <summary>
    /// Vehicle analog inputs/sensors service listening interface
    /// </summary>
    [ServiceContract]
    public interface IAnalogInputs
    {

        /// <summary>
        /// Gets the lists of analog inputs 
        /// </summary>
        /// <param name="includeSelectItem">A flag indicating whether to include an extra item that doubles up 
        /// as the "Please select" item in a drop down list</param>
        /// <returns>The list of analog inputs</returns>
        [OperationContract]
        ClsListObject[] GetList(bool includeSelectItem);
    }

    /// <summary>
    /// Service contract interface for managing vehicle analog inputs/sensors
    /// </summary>
    [ServiceContract(Name = "IAnalogInputs")]
    public interface IAnalogInputsAsync
    {
        /// <summary>
        /// Gets the lists of analog inputs 
        /// </summary>
        /// <param name="includeSelectItem">A flag indicating whether to include an extra item that doubles up 
        /// as the "Please select" item in a drop down list</param>
        /// <param name="cb">Async call back delegate</param>
        /// <param name="state">Async state</param>
        /// <returns>The list of analog inputs</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetList(bool includeSelectItem, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets the lists of analog inputs 
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>The list of analog inputs</returns>
        ClsListObject[] EndGetList(IAsyncResult iResult);


    }

}
