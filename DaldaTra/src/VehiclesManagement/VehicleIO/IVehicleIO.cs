/*
 * Defines vehicle I/O settings as a synchronous WCF contract and a Begin/End async contract
 * published under the same name "IVehicleIO". Each Begin method must keep its sync counterpart's
 * parameter names and order, then cb and state.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.VehicleIO
{
    #region Service Contract
   
    /// <summary>
    /// Synchonous Contract Definition 
    /// </summary>
    [ServiceContract]
    public interface IVehicleIO
    {
        /// <summary>
        /// Every value is a string: four din, four dout, and four ain entries, each ain followed by
        /// its val and unit strings. ConfiguredBy and TStamp come last.
        /// </summary>
        [OperationContract]
        bool SetVehicleIO(long vehicleID, string din1, string din2, string din3, string din4,
            string dout1, string dout2, string dout3, string dout4, string ain1, string ain1val, string ain1unit, string ain2,
            string ain2val, string ain2unit, string ain3, string ain3val, string ain3unit, string ain4,
            string ain4val, string ain4unit, string ConfiguredBy, string TStamp);

        /// <summary>
        /// Takes VehicleID with a TStamp string and DeletedBy, in the same order as
        /// RemoveConfiguration in the configuration contract.
        /// </summary>
        [OperationContract]
        bool RemoveVehicleIO(long VehicleID, string TStamp, string DeletedBy);

        [OperationContract]
        VehicleIO[] GetVehicleIOs();

        /// <summary>
        /// Single-vehicle read; GetVehicleIOs above returns the whole array.
        /// </summary>
        [OperationContract]
        VehicleIO GetVehicleIO(long VehicleID);
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IVehicleIO")]
    public interface IVehicleIOAsync
    {
        /// <summary>
        /// Repeats all twenty-three SetVehicleIO parameters in order before cb and state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSetVehicleIO(long vehicleID, string din1, string din2, string din3, string din4,
            string dout1, string dout2, string dout3, string dout4, string ain1, string ain1val, string ain1unit, string ain2,
            string ain2val, string ain2unit, string ain3, string ain3val, string ain3unit, string ain4,
            string ain4val, string ain4unit, string ConfiguredBy, string TStamp, AsyncCallback cb, object state);
        bool EndSetVehicleIO(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRemoveVehicleIO(long VehicleID, string TStamp, string DeletedBy, AsyncCallback cb, object state);
        bool EndRemoveVehicleIO(IAsyncResult iResult);

        /// <summary>
        /// Only callback and state, matching the parameterless GetVehicleIOs.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleIOs(AsyncCallback cb, object state);
        VehicleIO[] EndGetVehicleIOs(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleIO(long VehicleID, AsyncCallback cb, object state);
        VehicleIO EndGetVehicleIO(IAsyncResult iResult);
    }


    #endregion
}
