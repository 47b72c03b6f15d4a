using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using DaldaTra.VehiclesManagement.VehicleIO;

namespace BrariZa.VehiclesManagement.VehicleIO
{
    /// <summary>
    /// GetVehicleIO
    /// </summary>
    public delegate DaldaTra.VehiclesManagement.VehicleIO.VehicleIO dlg_GetVehicleIO(Int64 vehicleID);

    /// <summary>
    /// GetVehicleIOs
    /// </summary>
    public delegate DaldaTra.VehiclesManagement.VehicleIO.VehicleIO[] dlg_GetVehicleIOs();

    /// <summary>
    /// SetVehicleIO
    /// </summary>
    public delegate bool dlg_SetVehicleIO(long vehicleID,
        String din1, String din2, String din3, String din4,
        String dout1, String dout2, String dout3, String dout4,
        String ain1, String ain1val, String ain1unit, 
        String ain2, String ain2val, String ain2unit, 
        String ain3, String ain3val, String ain3unit, 
        String ain4, String ain4val, String ain4unit, 
        String configuredby, String tStamp
        );

    /// <summary>
    /// RemoveVehicleIO
    /// </summary>
    public delegate bool dlg_RemoveVehicleIO(Int64 VehicleID, String TStamp, String DeletedBy);
}
