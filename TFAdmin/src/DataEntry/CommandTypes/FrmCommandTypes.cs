/*
 * Shows the CommandTypes table of a typed dataset in an editable grid and hands the entity name,
 * table name, dataset, grid and data-access object to the FrmStyle3 base form through overridden
 * properties. Grid events enforce the editing rules: Command ID and Title may not be left blank,
 * and a Command ID cell can be edited only while it is empty. Search steps through the rows with a
 * regular expression and remembers its position between calls. On load the form subscribes to the
 * application's logout event and queues the grid fill; a logout closes the form, and closing
 * unsubscribes.
 */
using System;
using System.Windows.Forms;

using TFAdmin.Forms;
using DaldaTra.Interfaces;
using TFControlsLibrary.Util;
using BrariZa;
using System.Text.RegularExpressions;
using BrariZa.VehiclesManagement.Devices.CommandTypes;

namespace TFAdmin.Forms.DataEntry.CommandTypes
{
    public partial class FrmCommandTypes : TFControlsLibrary.ParentForms.FrmStyle3
    {
        private String m_EntityName = "CommandTypes";
        private DxCommandTypes m_dxCommandTypes;
        /// <summary>
        /// Index of the row where the next search starts. It is kept between calls so that pressing
        /// Find again continues after the last match, and it goes back to 0 once the end of the
        /// table is reached.
        /// </summary>
        private int m_searchIndex;

        public FrmCommandTypes()
        {
            InitializeComponent();
        }

        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        protected override string xDataSetTableName
        {
            get { return ds.CommandTypes.TableName; }
        }

        protected override System.Data.DataSet xDs
        {
            get { return ds; }
        }

        /// <summary>
        /// Creates a single DxCommandTypes on first use and returns the same instance afterwards.
        /// xEntityInterface passes it to the base form.
        /// </summary>
        private DxCommandTypes xCommandTypes
        {
            get
            {
                if (m_dxCommandTypes == null)
                    m_dxCommandTypes = new DxCommandTypes();
                return m_dxCommandTypes;
            }
        }

        protected override DaldaTra.Interfaces.IEntityDataAccess xEntityInterface
        {
            get { return xCommandTypes; }
        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        /// <summary>
        /// Only Command ID and Title are checked. A null or whitespace value shows a message; the
        /// CellValidating handler cancels the edit.
        /// </summary>
        private void xValidateCells(int column,int row,object formatedValueObject)
        {
            try
            {
                // Make sure that the Command Id contains text. 
                if (column == xGridView.Columns["commandIDDataGridViewTextBoxColumn"].Index ||
                        column == xGridView.Columns["titleDataGridViewTextBoxColumn"].Index)
                {
                    // Cells in these columns are text columns, so the formatted value is a string.
                    // Any other type throws InvalidCastException, which the catch below reports as
                    // a validation failure.
                    string formatedValue = (String)formatedValueObject;

                    if (formatedValue == null)
                    {
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.EnterValidData, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (formatedValue.Trim().Length == 0)
                    {
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.EnterValidData, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);


                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToValidate, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The log entry has a local timestamp, the short message and the exception text.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                    DateTime.Now.ToLocalTime() + " - "
                    + StandardMessages.FailedToValidateShortMsg + " - "
                    + ex.Message);

            }
        }

        protected override void xSearchText()
        {

            try
            {
                // Search selects the grid row bound to the matching data row; it is refused while
                // there are unsaved edits.
                if (ds.HasChanges())
                {
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.SaveDataBeforeFinding, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                bool noMatch = false;
                // The find text is used as a case-insensitive regular expression, not as literal
                // text. An invalid pattern throws ArgumentException, which the catch below reports
                // as a search error.
                Regex regEx = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);


                // m_searchIndex goes up for every row examined, including the matching row. With a
                // match at row 2, it ends at 3, so the next call starts at row 3.
                for (int i = m_searchIndex; i < ds.CommandTypes.Rows.Count; i++)
                {
                    m_searchIndex++;
                    if ((regEx.IsMatch(Convert.ToString(ds.CommandTypes.Rows[i]["CommandID"])))
                        || regEx.IsMatch(Convert.ToString(ds.CommandTypes.Rows[i]["Title"]))
                        || regEx.IsMatch(Convert.ToString(ds.CommandTypes.Rows[i]["Comments"])))
                    {
                        // In this method, noMatch is set to true when a row does match. The check
                        // below treats false as "nothing matched".
                        noMatch = true;
                        xSelectGridRow(ds.CommandTypes.Rows[i]);
                        break;
                    }
                }

                // The scan wraps around at the end of the table whether or not this call matched.
                // With 5 rows and a match on row 4, the index becomes 5 and is reset to 0 with no
                // message. The message appears only when this call found nothing.
                if (m_searchIndex >= ds.CommandTypes.Rows.Count)
                {
                    if (!noMatch)
                    {
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.NoMatchFound,
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    m_searchIndex = 0;
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.AnErrorOccuredWhileSearching
                    , TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                    DateTime.Now.ToLocalTime() + " - "
                    + StandardMessages.AnErrorOccuredWhileSearchingShortMsg + " - "
                    + ex.Message);

            }
        }

        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // xValidateCells only shows the message, so the edit is cancelled here.
            // Convert.ToString turns null into an empty string, so a null value also counts as
            // blank and keeps focus in the cell.
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if ((e.ColumnIndex == xGridView.Columns["commandIDDataGridViewTextBoxColumn"].Index ||
                    e.ColumnIndex == xGridView.Columns["titleDataGridViewTextBoxColumn"].Index)
                && Convert.ToString(e.FormattedValue).Trim().Length == 0)
                e.Cancel = true;
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // ThrowException is left at its default, so the grid does not rethrow. The user sees
            // the exception text, and the same text is logged.
            MessageBox.Show(e.Exception.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                 DateTime.Now.ToLocalTime() + " - "
                 + "An unexpected error has occured." + " - "
                 + e.Exception.Message);
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The Command ID column is read-only by design. This handler unlocks the current cell
            // only when its value is null or whitespace, so a new row can get an ID while existing
            // IDs stay locked.
            if (e.ColumnIndex != xGridView.Columns["commandIDDataGridViewTextBoxColumn"].Index)
                return;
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

        private void FrmCommandTypes_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            // BeginInvoke runs the grid fill after Load returns, once the message loop processes
            // it, rather than inside the Load event.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFillDataGrid));
        }

        private void FrmApplication_EvtLogout()
        {
            // BeginInvoke queues CloseForm on the form's thread instead of closing the form inside
            // the event handler.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // When called from another thread, the method reposts itself to the form's thread,
            // because Close must run there.
            if (InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            this.Close();
        }

        private void FrmCommandTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Delegate equality compares target and method, so this new delegate removes the one
            // added in Load. Without this line, the event would keep a reference to the closed
            // form and call CloseForm on it at the next logout.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
    }
}
