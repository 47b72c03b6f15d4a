namespace TFAdmin.Forms.DataEntry.Groups
{
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using TFControlsLibrary.DBControls;
    using BrariZa.SqlDbUtils;
    using TFControlsLibrary.Util;
    using BrariZa.DxUtil;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using DaldaTra.Constants;
    using TFControlsLibrary.ParentForms;
    
    public partial class FrmManageGroups : FrmStyle3
    {
        /// <summary>
        /// Builds the designer layout; the grid is filled later by the Load handler, which also
        /// subscribes to logout to close the screen.
        /// </summary>
        public FrmManageGroups()
        {
            InitializeComponent();
        }
    }
}
