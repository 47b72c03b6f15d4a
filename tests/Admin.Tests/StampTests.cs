using System;
using System.Configuration;
using System.Data;
using System.IO;
using BrariZa;
using BrariZa.VehiclesManagement.VehicleIO;
using BrariZa.VehiclesManagement.VehicleManufacturers;
using Xunit;

namespace Admin.Tests
{
    // The data classes the admin client and the server use, against a new catalog of the SQL
    // Server stand-in (App.config), as AdminTests.
    public class StampTests : IDisposable
    {
        public StampTests()
        {
            DxUtil.CoreDBServerType = ConfigurationManager.AppSettings["CoreDBServerType"];
            DxUtil.CoreDBConnectionFormat = ConfigurationManager.AppSettings["CoreDBConnectionFormat"];
            DxUtil.CoreServer = ConfigurationManager.AppSettings["CoreServer"];
            DxUtil.CoreCatalog = ConfigurationManager.AppSettings["CoreCatalog"];
            DxUtil.CoreUser = "tfadmin";
            DxUtil.CorePassword = "TfAdmin#2026";
            DeleteCatalog();
        }

        public void Dispose()
        {
            DeleteCatalog();
        }

        private static void DeleteCatalog()
        {
            string file = SqlServer.StandIn.SqlServerConnection.CatalogFile(DxUtil.CoreServer, ConfigurationManager.AppSettings["CoreCatalog"]);
            foreach (string f in Directory.Exists(Path.GetDirectoryName(file)) ? Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file) + "*") : new string[0])
                File.Delete(f);
        }

        private static bool SetDin1(DxVehicleIO io, string din1, string stamp)
        {
            return io.xSetVehicleIO(7, din1, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "op", stamp);
        }

        [Fact]
        public void VehicleIOSavedWithAStaleStampIsRefused()
        {
            DxVehicleIO io = new DxVehicleIO();
            Assert.True(SetDin1(io, "IGN", null));
            string stamp = io.xGetVehicleIO(7).TStamp;
            Assert.True(SetDin1(io, "DOOR", stamp));

            Assert.False(SetDin1(io, "AC", stamp));
            Assert.Equal("DOOR", io.xGetVehicleIO(7).DIN1);
        }

        [Fact]
        public void ManufacturersSaveStoresNoRowWhenOneOfThemFails()
        {
            DxVehicleManufacturers manufacturers = new DxVehicleManufacturers();
            DataTable table = manufacturers.xGetAllRecords();
            table.Rows.Add("TY", "Toyota", "");
            table.Rows.Add(null, "Nameless", "");

            Assert.ThrowsAny<Exception>(() => manufacturers.xSaveRecords(table.DataSet));
            Assert.Equal(0, manufacturers.xGetAllRecords().Rows.Count);
        }
    }
}
