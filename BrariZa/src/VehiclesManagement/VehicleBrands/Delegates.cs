///
/// Filename: FENDETRA-Library\VehiclesManagement\VehicleBrands\Delegates.cs
/// Generated Time: 15-Feb-11 7:07:16 PM
/// 

using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra;

namespace BrariZa.VehiclesManagement.VehicleBrands
{
	#region Basic Declarations

	#region Primary Public Methods

    /// <summary>
	/// declares the DefineNewVehicleBrand method delegate.
	/// </summary>
	public delegate Boolean dlg_DefineNewVehicleBrand(String BrandID, String ManufacturerID, String title, String comments, String icontype);
        
    /// <summary>
	/// declares the DeleteVehicleBrand method delegate.
	/// </summary>
	public delegate Boolean dlg_DeleteVehicleBrand(String BrandID, String TStamp);
        
    /// <summary>
	/// declares the GetVehicleBrands method delegate.
	/// </summary>
	public delegate DsVehicleBrands.VehicleBrandsDataTable dlg_GetVehicleBrands();
        
    /// <summary>
	/// declares the GetVehicleBrandsByManufacturer method delegate.
	/// </summary>
	public delegate DsVehicleBrands.VehicleBrandsDataTable dlg_GetVehicleBrandsByManufacturer(String manufacturerID);
        
    /// <summary>
	/// declares the SaveVehicleBrands method delegate.
	/// </summary>
	public delegate Int32 dlg_SaveVehicleBrands(DsVehicleBrands ds);
        
    /// <summary>
	/// declares the UpdateVehicleBrand method delegate.
	/// </summary>
	public delegate Boolean dlg_UpdateVehicleBrand(String ManufacturerID, String title, String comments, String icontype, String BrandID, String TStamp);


	#endregion

	#region Helper Methods


	#endregion

	#endregion
    public delegate System.Collections.ArrayList dlg_GetBrandsList(bool includeSelectItem);
}
