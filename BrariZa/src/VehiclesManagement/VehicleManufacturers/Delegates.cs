///
/// Filename: FENDETRA-Library\VehiclesManagement\VehicleManufacturers\Delegates.cs
/// Generated Time: 15-Feb-11 7:07:16 PM
/// 

using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra;
using System.Collections;

namespace BrariZa.VehiclesManagement.VehicleManufacturers
{
	#region Basic Declarations

	#region Primary Public Methods

    /// <summary>
	/// declares the DefineNewVehicleManufacturer method delegate.
	/// </summary>
	public delegate Boolean dlg_DefineNewVehicleManufacturer(String ManufacturerID, String title, String comments);
        
    /// <summary>
	/// declares the DeleteVehicleManufacturer method delegate.
	/// </summary>
	public delegate Boolean dlg_DeleteVehicleManufacturer(String ManufacturerID, String TStamp);
        
    /// <summary>
	/// declares the GetVehicleManufacturers method delegate.
	/// </summary>
	public delegate DsVehicleManufacturers.VehicleManufacturersDataTable dlg_GetVehicleManufacturers();
        
    /// <summary>
	/// declares the GetVehicleManufacturersList method delegate.
	/// </summary>
	public delegate ArrayList dlg_GetVehicleManufacturersList(Boolean includeSelectItem);
        
    /// <summary>
	/// declares the SaveVehicleManufacturers method delegate.
	/// </summary>
	public delegate Int32 dlg_SaveVehicleManufacturers(DsVehicleManufacturers ds);
        
    /// <summary>
	/// declares the UpdateVehicleManufacturer method delegate.
	/// </summary>
	public delegate Boolean dlg_UpdateVehicleManufacturer(String title, String comments, String ManufacturerID, String TStamp);


	#endregion

	#region Helper Methods


	#endregion

	#endregion
}
