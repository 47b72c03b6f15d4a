///
/// Filename: FENDETRA-Library\VehiclesManagement\ServiceStatus\Delegates.cs
/// Generated Time: 15-Feb-11 7:07:16 PM
/// 

using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra;

namespace BrariZa.VehiclesManagement.ServiceStatus
{
	#region Basic Declarations

	#region Primary Public Methods

    /// <summary>
	/// declares the DefineNewServiceStatus method delegate.
	/// </summary>
	public delegate Boolean dlg_DefineNewServiceStatus(String ServiceStatusID, String Name, String comments);
        
    /// <summary>
	/// declares the DeleteServiceStatus method delegate.
	/// </summary>
	public delegate Boolean dlg_DeleteServiceStatus(String ServiceStatusID, String TStamp);
        
    /// <summary>
	/// declares the GetServiceStatuses method delegate.
	/// </summary>
	public delegate DsServiceStatuses.ServiceStatusDataTable dlg_GetServiceStatuses();
        
    /// <summary>
	/// declares the SaveServiceStatuses method delegate.
	/// </summary>
	public delegate Int32 dlg_SaveServiceStatuses(DsServiceStatuses ds);
        
    /// <summary>
	/// declares the UpdateServiceStatus method delegate.
	/// </summary>
	public delegate Boolean dlg_UpdateServiceStatus(String Name, String comments, String ServiceStatusID, String TStamp);


	#endregion

	#region Helper Methods


	#endregion

	#endregion
    public delegate System.Collections.ArrayList dlg_GetServiceStatusesList(bool includeSelectItem);
}
