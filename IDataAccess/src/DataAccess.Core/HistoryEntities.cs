using IDataAccess;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Core.TFHISTORYModels
{
    /// <summary>
    /// The history catalog: alerts and the weekly position history of the vehicles.
    /// The derived context chooses the connection in OnConfiguring.
    /// </summary>
    public class HistoryEntities : DbContext
    {
        public HistoryEntities()
        {
        }

        public HistoryEntities(DbContextOptions options) : base(options)
        {
        }

        public virtual DbSet<Gpsalert> Gpsalerts { get; set; }
        public virtual DbSet<GpsweeklyHistory> GpsweeklyHistory { get; set; }
    }
}
