/*
 * Delegate signatures for defining, deleting, listing, saving and updating mobile operator
 * packages, either all of them or those of one operator.
 */
namespace BrariZa.GsmOperators.MobileOperatorPackages {
    public delegate bool dlg_DefineNewMobileOperatorPackage(
        string PackageID,
        string OperatorID,
        string Name,
        string Description);
    public delegate bool dlg_DeleteMobileOperatorPackage(string PackageID, string TStamp);
    public delegate DsMobileOperatorPackages.MobileOperatorPackagesDataTable dlg_GetMobileOperatorPackages();
    public delegate DsMobileOperatorPackages.MobileOperatorPackagesDataTable dlg_GetMobileOperatorPackagesByOperator(string OperatorID);
    public delegate int dlg_SaveMobileOperatorPackages(DsMobileOperatorPackages ds);
    /// <summary>
    /// PackageID comes fourth here, after the editable fields, and TStamp last, while the define
    /// signature takes PackageID first; all are strings, so a binding with swapped order still
    /// compiles.
    /// </summary>
    public delegate bool dlg_UpdateMobileOperatorPackage(
        string OperatorID, 
        string Name, 
        string Description,
        string PackageID, 
        string TStamp);
}
