/*
 * Delegate signatures for packages: define, delete, fetch as a table or ArrayList, save a data
 * set, and update.
 */
namespace BrariZa.VehiclesManagement.Packages {
    public delegate bool dlg_DefineNewPackage(string PackageID, string Name, string Description);
    public delegate bool dlg_DeletePackage(string PackageID, string TStamp);
    public delegate DsPackages.PackagesDataTable dlg_GetPackages();
    public delegate int dlg_SavePackages(DsPackages ds);
    /// <summary>
    /// PackageID follows name and description and precedes TStamp.
    /// </summary>
    public delegate bool dlg_UpdatePackage(string Name, string Description, string PackageID, string TStamp);
    public delegate System.Collections.ArrayList dlg_GetPackagesList(bool includeSelectItem);
}
