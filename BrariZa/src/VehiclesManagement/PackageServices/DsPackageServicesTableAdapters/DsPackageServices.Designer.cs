namespace BrariZa.VehiclesManagement.PackageServices.DsPackageServicesTableAdapters
{
    public class DsPackageServices
    {
    }
}
