/*
 * Supplies the fixed list of location status choices for the ILocationStatus service contract, as
 * ClsListObject pairs led by an "NA" placeholder entry.
 */
using System.ServiceModel;
using System.Collections;
using DaldaTra.VehiclesManagement.LocationStatus;

namespace BrariZa.VehiclesManagement.LocationStatus
{
    /// <summary>
    /// PerCall gives every call a new instance, so the list held in m_LocationStatuses is built
    /// again on each call.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class DxLocationStatus : DaldaTra.VehiclesManagement.LocationStatus.ILocationStatus
    {
        ArrayList m_LocationStatuses = null;
        public DxLocationStatus()
        {
        }

        public DaldaTra.ClsListObject[] GetLocationStatuses()
        {
            if (m_LocationStatuses == null)
            {
                m_LocationStatuses = new System.Collections.ArrayList();
                m_LocationStatuses.Add(new DaldaTra.ClsListObject("NA", "Select Location Status"));
                m_LocationStatuses.Add(new DaldaTra.ClsListObject("Normal", "Normal"));
                m_LocationStatuses.Add(new DaldaTra.ClsListObject("Undershed", "Undershed"));
                m_LocationStatuses.Add(new DaldaTra.ClsListObject("NR-Candidate", "NR-Candidate"));
                m_LocationStatuses.Add(new DaldaTra.ClsListObject("NR", "Not Responding"));
            }
            // ToArray copies the list into a new typed array on each call.
            return (DaldaTra.ClsListObject[])m_LocationStatuses.ToArray(typeof(DaldaTra.ClsListObject));
        }
    }
}
