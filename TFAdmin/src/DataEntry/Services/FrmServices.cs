using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TFControlsLibrary.ParentForms;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;
using BrariZa.VehiclesManagement.Services;
using DaldaTra.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace TFAdmin.Forms.DataEntry.Services
{
    public partial class FrmServices : FrmStyle3
    {
        /// <summary>
        /// Provides Services management and server communication functionality
        /// </summary>
        private DxServices m_DxServices = null;

        /// <summary>
        /// Ref to search Service index.. used to satisfy subsequent searches on the same text
        /// </summary>
        private int m_searchIndex = 0;

        private string m_EntityName = "Services";

        public FrmServices()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the Entity name... an abstraction to the UI element
        /// </summary>
        protected override string xEntityName         { get { return m_EntityName; } }

        /// <summary>
        /// Gets the Datatables name of the Datatable stored on the DataSet property
        /// </summary>
        protected override string xDataSetTableName   { get { return ds.Services.TableName; } }

        /// <summary>
        /// Gets a reference to the Dataset contained by the class
        /// </summary>
        protected override System.Data.DataSet xDs    { get { return ds; } }

        /// <summary>
        /// Gets the interface reference to the contained Services Instance
        /// </summary>
        private DxServices xServices
        {
            get
            {
                // DxServices is created on first use and then reused for the lifetime of the form.
                if (m_DxServices == null)
                {
                    m_DxServices = new DxServices();
                }
                return m_DxServices;
            }
        }

        /// <summary>
        /// Gets the DxServices Instance
        /// </summary>
        protected override IEntityDataAccess xEntityInterface
        {
            get
            {
                return xServices;
            }
        }

        /// <summary>
        /// Gets the datagridview object
        /// </summary>
        protected override System.Windows.Forms.DataGridView xDataGridView { get { return  xGridView; } }

        /// <summary>
        /// Validates user input for the Services form
        /// <param name="column">Indicates the column number containing the value to validate</param>
        /// <param name="row">Indicates the row number containing the value to validate</param>
        /// <param name="formattedValueObject">The value to validate</param>
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {                     
                // Only the Service ID and Name columns (0 and 1) are checked. A message is shown
                // here; the validating handler cancels the edit.
                if (column == 0 || column == 1)
                {
                    string cellContents = (String)formatedValueObject;
                    if (cellContents == null)
                    {
                        System.Windows.Forms.MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                    if (cellContents.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
                return;
            }
        }

        /// <summary>
        /// Find text within the GridView
        /// </summary>
        protected override void xSearchText()
        {
            try
            {
                // DataSet rows are matched to grid rows through their bound items. Searching is
                // refused while edits are pending, so the two collections are compared in the same
                // state.
                if (ds.HasChanges())
                {
                    System.Windows.Forms.MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                Boolean found = false;

                // The find text is used as a regular expression pattern, not as literal text. A
                // pattern that does not parse throws, and the catch below reports it as a search
                // error.
                Regex r = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                // The scan resumes from m_searchIndex, and m_searchIndex is set to one past the
                // row being tested before the match check. Pressing find again on the same text
                // therefore continues after the last hit. Example: with 5 rows and a hit at row 2,
                // the next search starts at row 3.
                for (int i = m_searchIndex; i < ds.Services.Rows.Count; i++)
                {
                    m_searchIndex = i + 1;
                    // Convert.ToString turns a DBNull value into an empty string, so a row with a
                    // null column can still be tested.
                    if (r.IsMatch(Convert.ToString(ds.Services.Rows[i]["ServiceID"])) ||
                        r.IsMatch(Convert.ToString(ds.Services.Rows[i]["Name"])) ||
                        r.IsMatch(Convert.ToString(ds.Services.Rows[i]["Description"])))
                    {
                        found = true;
                        xSelectGridRow(ds.Services.Rows[i]);
                        break;
                    }
                }
                // The index reaches the row count when the scan hits the end, or when the last row
                // itself matched. Either way it wraps to 0, so the following search starts from
                // the top again.
                if (m_searchIndex >= ds.Services.Rows.Count)
                {
                    if (!found)
                    {
                        System.Windows.Forms.MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    m_searchIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, ex.Message));
            }
        }

        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// Cell enter event handler
        /// </summary>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Service ID is read-only by design. A cell that is still null or blank is unlocked so
            // the user can supply an ID, while existing IDs stay locked.
            if (e.ColumnIndex == 0)
            {
                if (xGridView.CurrentCell.Value == null)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                    return;
                }
                if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                    return;
                }
            }
        }

        private void FrmServices_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            // The grid is filled after Load returns, through the message queue, so the form is
            // shown before the data arrives.
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        private void FrmApplication_EvtLogout()
        {
            // The logout event may fire off the UI thread, so closing is queued onto the form's
            // thread.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        /// <summary>
        /// Close form safetly via.. thread safe mechanism - cross thread operation
        /// </summary>
        protected override void CloseForm()
        {
            // If this is called from a worker thread, it re-posts itself to the UI thread before
            // calling Close.
            if (InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            Close();
        }

        private void FrmServices_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handler is removed when the form closes, so the application-level event does not
            // keep the closed form alive or call into it.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
    }
}
