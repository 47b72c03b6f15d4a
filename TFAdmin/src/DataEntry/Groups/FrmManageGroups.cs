/*
 * Constructs the groups management form, whose dataset, grid, columns and event handlers are all
 * created by InitializeComponent.
 */
namespace TFAdmin.Forms.DataEntry.Groups
{
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using TFControlsLibrary.Util;
    using BrariZa;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using TFControlsLibrary.ParentForms;
    
    public partial class FrmManageGroups : FrmStyle3
    {
        public FrmManageGroups()
        {
            // This also hooks Load, which subscribes to logout and queues the initial grid fill.
            InitializeComponent();
        }
    }
}
