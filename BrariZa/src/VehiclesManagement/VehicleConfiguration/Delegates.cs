/*
 * Declares the delegate signatures for vehicle tracker configuration. Reads come by vehicle ID as
 * a typed data table, a single object or a SIM-number string, or as arrays (all of them, or those
 * selected by an hour count). Writes are configure, reconfigure and remove calls that each return
 * bool. A method binds to these only by signature, so parameter order and types are the contract.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using DaldaTra.VehiclesManagement.VehicleConfiguration;

namespace BrariZa.VehiclesManagement.VehicleConfiguration
{
    public delegate DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] 
        dlg_GetNRVehicleConfigurations(int minHours);

    public delegate DsVehicleConfiguration.VehicleConfigurationDataTable 
        dlg_GetVehicleConfiguration(Int64 vehicleID);

    public delegate DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration 
        dlg_GetConfiguration(long vehicleID);

    public delegate string 
        dlg_GetSimNo(long vehicleID);

    /// <summary>
    /// VehicleID, the ports and SpeedLimit are nullable, so a caller can pass null where it has no
    /// number. With this many String parameters in a row, swapping two of them still compiles and
    /// silently sends, say, the ApnUID value into ApnID.
    /// </summary>
    public delegate bool 
        dlg_ConfigureVehicle(
            Nullable<Int64> VehicleID,
            String TrackerType,
            String TrackerIMEI,
            String SimNo,
            String ContactNo1,
            String ContactNo2,
            String ContactNo3,
            String BaseSimNo,
            String SmscNo,
            String GprsDialNo,
            String ApnID,
            String ApnUID,
            String ApnPassword,
            String GprsTag,
            String BaseIP,
            Nullable<Int32> BaseIPPort,
            String AlternateBaseIP,
            Nullable<Int32> AlternateBaseIPPort,
            String Servicepwd,
            Nullable<Int32> SpeedLimit,
            String ConfiguredBy
            );

    /// <summary>
    /// Same fields as dlg_ConfigureVehicle, but VehicleID moves from first to just before TStamp at
    /// the end. A method written for one cannot be bound to the other, because its first parameter
    /// type differs.
    /// </summary>
    public delegate bool 
        dlg_ReConfigureVehicle(
            String TrackerType,
            String TrackerIMEI,
            String SimNo,
            String ContactNo1,
            String ContactNo2,
            String ContactNo3,
            String BaseSimNo,
            String SmscNo,
            String GprsDialNo,
            String ApnID,
            String ApnUID,
            String ApnPassword,
            String GprsTag,
            String BaseIP,
            Nullable<Int32> BaseIPPort,
            String AlternateBaseIP,
            Nullable<Int32> AlternateBaseIPPort,
            String Servicepwd,
            Nullable<Int32> SpeedLimit,
            String ConfiguredBy,
			Nullable<Int64> VehicleID,
            String TStamp
            );

    public delegate DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] 
        dlg_GetVehicleConfigurations();

    public delegate bool 
        dlg_RemoveConfiguration(Int64 VehicleID, String TStamp, String DeletedBy);

}
