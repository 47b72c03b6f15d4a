///
/// Filename: FENDETRA-Library\VehiclesManagement\Services\Delegates.cs
/// Generated Time: 15-Feb-11 7:07:16 PM
/// 

using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra;
using System.Collections;

namespace BrariZa.VehiclesManagement.Services
{
	#region Basic Declarations

	#region Primary Public Methods

    /// <summary>
	/// declares the DefineNewService method delegate.
	/// </summary>
	public delegate Boolean dlg_DefineNewService(String ServiceID, String Name, String Description);
        
    /// <summary>
	/// declares the DeleteService method delegate.
	/// </summary>
	public delegate Boolean dlg_DeleteService(String ServiceID, String TStamp);
        
    /// <summary>
	/// declares the GetServices method delegate.
	/// </summary>
	public delegate DsServices.ServicesDataTable dlg_GetServices();
        
    /// <summary>
	/// declares the GetServicesList method delegate.
	/// </summary>
	public delegate ArrayList dlg_GetServicesList(Boolean includeSelectItem);
        
    /// <summary>
	/// declares the SaveServices method delegate.
	/// </summary>
	public delegate Int32 dlg_SaveServices(DsServices ds);
        
    /// <summary>
	/// declares the UpdateService method delegate.
	/// </summary>
	public delegate Boolean dlg_UpdateService(String Name, String Description, String ServiceID, String TStamp);


	#endregion

	#region Helper Methods


	#endregion

	#endregion
}
