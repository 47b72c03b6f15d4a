///
/// Filename: FENDETRA-Library\VehiclesManagement\VehicleActionTypes\Delegates.cs
/// Generated Time: 15-Feb-11 7:07:16 PM
/// 

using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra;
using System.Collections;

namespace BrariZa.VehiclesManagement.VehicleActionTypes
{
	#region Basic Declarations

	#region Primary Public Methods

    /// <summary>
	/// declares the DefineNewVehicleActionType method delegate.
	/// </summary>
	public delegate Boolean dlg_DefineNewVehicleActionType(String ActionTypeID, String title, String comments);
        
    /// <summary>
	/// declares the DeleteVehicleActionType method delegate.
	/// </summary>
	public delegate Boolean dlg_DeleteVehicleActionType(String ActionTypeID, String TStamp);
        
    /// <summary>
	/// declares the GetVehicleActionTypes method delegate.
	/// </summary>
	public delegate DsVehicleActionTypes.VehicleActionTypesDataTable dlg_GetVehicleActionTypes();
        
    /// <summary>
	/// declares the GetVehicleActionTypesList method delegate.
	/// </summary>
	public delegate ArrayList dlg_GetVehicleActionTypesList(Boolean includeSelectItem);
        
    /// <summary>
	/// declares the SaveVehicleActionTypes method delegate.
	/// </summary>
	public delegate Int32 dlg_SaveVehicleActionTypes(DsVehicleActionTypes ds);
        
    /// <summary>
	/// declares the UpdateVehicleActionType method delegate.
	/// </summary>
	public delegate Boolean dlg_UpdateVehicleActionType(String title, String comments, String ActionTypeID, String TStamp);


	#endregion

	#region Helper Methods


	#endregion

	#endregion
}
