using IDataAccess;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Core.TFERPModels
{
    /// <summary>
    /// The core catalog: customers, vehicles, their latest state and the web accounts that may view them.
    /// The derived context chooses the connection in OnConfiguring.
    /// </summary>
    public class CoreEntities : DbContext
    {
        public CoreEntities()
        {
        }

        public CoreEntities(DbContextOptions options) : base(options)
        {
        }

        public virtual DbSet<Customer> Customers { get; set; }
        public virtual DbSet<Vehicle> Vehicles { get; set; }
        public virtual DbSet<VehicleHistory> VehicleHistory { get; set; }
        public virtual DbSet<VehicleRoute> VehicleRoutes { get; set; }
        public virtual DbSet<VehicleZone> VehicleZones { get; set; }
        public virtual DbSet<WebAccount> WebAccounts { get; set; }
        public virtual DbSet<WebGroup> WebGroups { get; set; }
        public virtual DbSet<WebVehicle> WebVehicles { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<VehicleRoute>().HasKey(e => new { e.VehicleId, e.RouteId });
            modelBuilder.Entity<VehicleZone>().HasKey(e => new { e.VehicleId, e.ZoneId });
            modelBuilder.Entity<WebGroup>().HasKey(e => new { e.WebId, e.GroupId });
            modelBuilder.Entity<WebVehicle>().HasKey(e => new { e.WebId, e.VehicleId });
        }
    }
}
