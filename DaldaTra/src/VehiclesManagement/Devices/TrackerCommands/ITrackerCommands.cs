/*
 * Declares a plain interface, with no WCF contract attributes, that returns command list items for
 * a TrackerID plus a caller-supplied select item ID and display value.
 */
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.Devices.TrackerCommands
{
    #region Service Definition

    /// <summary>
    /// Tracker Commands Service Definition
    /// </summary>
    public interface ITrackerCommands
    {
        ClsListObject[] xAsyncGetCommandsListByTrackerID(string TrackerID, string selectItemID, string selectItemDisplayValue);
    }

    #endregion
}
