/*
 * Exposes the DaldaTra route type under this namespace with a DataContract attribute, adding no
 * members.
 */
using System.Runtime.Serialization;
using DaldaTra.HistoryManagement;

namespace ValteTra.Reports.DataObjects
{
    [DataContract]
    public class VehicleRoute : DaldaTra.HistoryManagement.VehicleRoute
    {
        public VehicleRoute()
           : base() { }
    }
}
