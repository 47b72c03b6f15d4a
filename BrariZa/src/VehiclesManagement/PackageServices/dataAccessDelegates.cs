/*
 * Delegate signatures for linking packages with services: add, remove, list either side as typed
 * tables, build reports, list a package's services as list objects, and save a data set.
 */
using DaldaTra;

namespace BrariZa.VehiclesManagement.PackageServices {
    public delegate bool dlg_AddServiceToPackage(string PackageID, string ServiceID);
    public delegate DsPackageServices.PackageServicesDataTable dlg_GetAllPackageServices();
    public delegate DsPackageServicesReport.PackageServicesDataTable dlg_GetAllPackagesAndServicesReport();
    public delegate DsPackageServicesReport.PackageServicesDataTable dlg_GetPackageServicesReport(string PackageID);
    public delegate DsPackageServices.PackageServicesDataTable dlg_GetPackagesByService(string ServiceID);
    public delegate DsPackageServices.PackageServicesDataTable dlg_GetServicesByPackage(string PackageID);
    public delegate ClsListObject[] dlg_GetServicesListByPackage(string PackageID, string selectItemID, string selectItemDisplayValue);
    /// <summary>
    /// Removing takes a TStamp; adding takes only the two keys.
    /// </summary>
    public delegate bool dlg_RemoveServiceFromPackage(string PackageID, string ServiceID, string TStamp);
    public delegate int dlg_SavePackageServices(DsPackageServices ds);
}
