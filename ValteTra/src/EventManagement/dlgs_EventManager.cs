/*
 * Declares callbacks for string coordinates and for loading from a TreeNode.
 */
using System.Windows.Forms;

namespace ValteTra.Forms.EventManagement
{
    public delegate void MapCoordinates(string latitude, string longitude);
    public delegate void dlg_LoadEventVehicles(TreeNode eNode);

}
