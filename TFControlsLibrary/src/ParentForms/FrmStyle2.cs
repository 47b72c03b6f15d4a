using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DaldaTra.Interfaces;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;

namespace TFControlsLibrary.ParentForms
{
    /// <summary>
    /// Grid form for the rows of a reference table that belong to the item picked in xCmbFilter,
    /// read through IEntityDataAccessByString. The filter given to xGetRecords is the picked key,
    /// then m_Filters (the keys of the forms' own combos, comma separated) when set. The grid may
    /// show another DataSet (xGridDs) than the one saved (xDs); xSyncData carries the edits over.
    /// </summary>
    public abstract class FrmStyle2 : FrmStyleGrid
    {
        protected Panel xPnlTitle;
        protected ComboBox xCmbFilter;
        protected string m_Filters = string.Empty;

        public event dlg_ZeroParamDelgate OnDataLoaded;

        protected abstract IEntityDataAccessByString xEntityInterface { get; }
        protected abstract DataSet xGridDs { get; }
        protected abstract string xGridDataSetTableName { get; }

        protected override DataTable xGridTable
        {
            get { return xGridDs.Tables[xGridDataSetTableName]; }
        }

        protected FrmStyle2()
        {
            xPnlTitle = new Panel();
            xCmbFilter = new ComboBox();
            xCmbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            xCmbFilter.Location = new Point(16, 47);
            xCmbFilter.Size = new Size(241, 24);
            xCmbFilter.SelectionChangeCommitted += new EventHandler(xCmbFilter_SelectionChangeCommitted);
            xPnlTitle.Dock = DockStyle.Fill;
            xPnlTitle.Controls.Add(xLblFormTitle);
            xPnlTitle.Controls.Add(xCmbFilter);
            xPnlTop.Controls.Add(xPnlTitle);
            xBtnAllowAddition.Location = new Point(12, 6);
            xBtnAllowAddition.Visible = false;
        }

        protected override IAsyncResult xBeginLoad()
        {
            string filter = Convert.ToString(xCmbFilter.SelectedValue);
            if (filter.Length == 0 || filter.Equals("NA"))
            {
                xGridTable.Clear();
                xSetStatus(string.Format(StandardMessages.SelectFilterToContinue, xEntityName));
                return null;
            }
            if (!string.IsNullOrEmpty(m_Filters))
            {
                filter += "," + m_Filters;
            }
            return xEntityInterface.xBeginGetRecords(filter, null);
        }

        protected override DataTable xEndLoad(IAsyncResult result)
        {
            return xEntityInterface.xEndGetRecords(result);
        }

        protected override IAsyncResult xBeginSave(DataSet changes)
        {
            return xEntityInterface.xBeginSaveRecords(changes, null);
        }

        protected override int xEndSave(IAsyncResult result)
        {
            return xEntityInterface.xEndSaveRecords(result);
        }

        protected override void xDataLoaded()
        {
            if (OnDataLoaded != null) OnDataLoaded();
        }

        private void xCmbFilter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (xGridTable.DataSet.HasChanges() && MessageBox.Show(StandardMessages.UnsavedReset, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            xFillDataGrid();
        }
    }
}
