/*
 * Shows the business branches table in a grid bound to the typed dataset `ds`, and hands the
 * `FrmStyle3` base the dataset, table name, grid and data-access object through property
 * overrides. On load it subscribes to the application logout event and posts the grid fill to run
 * after `Load` returns; a logout posts a close, and closing removes the subscription. The search
 * scans rows from a remembered position with a case-insensitive regex and resumes after the last
 * hit. Editing refuses a blank Branch ID or Name, and Branch ID cells can be edited only while
 * they are empty.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using BrariZa.MembersManagement.BusinessBranches;
using DaldaTra.Interfaces;
using TFCommonLibrary.Delegates;

namespace TFAdmin.Forms.DataEntry.BusinessBranches
{
    public partial class FrmBusinessBranches : TFControlsLibrary.ParentForms.FrmStyle3
    {
        #region Variables/Properties

        /// <summary>
        /// Returned through `xEntityName`.
        /// </summary>
        private string m_EntityName = "Business Branches";
        protected override string xEntityName
        {
            get { return m_EntityName; }
        }
        protected override string xDataSetTableName
        {
            get
            {
                // Read from the typed table, so it always names the same table the grid's
                // `DataMember` binds to.
                return ds.BusinessBranches.TableName;
            }
        }
        protected override DataSet xDs
        {
            get
            {
                return ds;
            }
        }

        /// <summary>
        /// Null until first use; the `xBusinessBranches` getter creates it once and returns the
        /// same instance after that.
        /// </summary>
        private DxBusinessBranches m_dxBusinessBranches = null;
        private DxBusinessBranches xBusinessBranches
        {
            get
            {
                if (m_dxBusinessBranches == null)
                {
                    m_dxBusinessBranches = new DxBusinessBranches();
                }
                return m_dxBusinessBranches;
            }
        }
        protected override IEntityDataAccess xEntityInterface
        {
            get { return xBusinessBranches; }
        }


        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }


        /// <summary>
        /// Index of the next row to examine, kept between searches. It is reset to 0 only once a
        /// scan reaches the end of the table.
        /// </summary>
        private int m_searchIndex = 0;

        #endregion Variables/Properties



        #region Constructor
        public FrmBusinessBranches()
        {
            InitializeComponent();
        }
        #endregion Constructor




        #region Public Methods

        /// <summary>
        /// When used should validate the cells of the control and show
        /// error messages when encountered
        /// </summary>
        /// <param name="column"></param>
        /// <param name="row"></param>
        /// <param name="formatedValueObject"></param>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            // A formatted value that is not a string makes the cast throw. The catch block reports
            // it as a validation failure instead of letting it escape.
            try
            {
                // Column indexes follow the order of the columns the designer adds, so reordering
                // them changes which cells are checked.
                if (column == 0 || column == 1)
                {
                    //0 - Branch ID, 1 - Name
                    string strValue = (string)formatedValueObject;
                    // An empty cell gives a null formatted value, and a value of spaces only
                    // counts as empty too. The message is shown and the validating handler cancels
                    // the edit.
                    if (strValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData,
                                Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (strValue.Trim().Length == 0)
                        {
                            MessageBox.Show(StandardMessages.EnterValidData,
                                    Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate,
                           Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.Write(string.Format("{0} - {1} - {2}",
                                           DateTime.Now.ToLocalTime(),
                                           StandardMessages.FailedToValidateShortMsg,
                                           ex.Message));
            }
        }

        /// <summary>
        /// Each call finds at most one row. It resumes at `m_searchIndex` and checks BranchID, Name
        /// and Description against `xTxtFind.Text`, which is used as a regex pattern.
        /// </summary>
        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while there are unsaved edits, because rows are addressed
                // by position in the table.
                if (this.ds.HasChanges() == true)
                {
                    //An entry has changed then show a message.
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                bool mFound = false;
                // An invalid pattern typed by the user makes this constructor throw, and the
                // exception ends up in the search error message below.
                Regex re = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                for (int i = m_searchIndex; i < ds.BusinessBranches.Rows.Count; i++)
                {
                    // The position moves past every row examined, including the matching one. With
                    // 5 rows and a match at index 2 it becomes 3, so the next search starts at row
                    // 3.
                    m_searchIndex += 1;
                    if (re.IsMatch(Convert.ToString(ds.BusinessBranches.Rows[i]["BranchID"])) ||
                        re.IsMatch(Convert.ToString(ds.BusinessBranches.Rows[i]["Name"])) ||
                        re.IsMatch(Convert.ToString(ds.BusinessBranches.Rows[i]["Description"])))
                    {
                        mFound = true;
                        xSelectGridRow(ds.BusinessBranches.Rows[i]);
                        break;
                    }
                }
                // For example, with 5 rows a match at index 4 leaves the position at 5. That is
                // treated as the end, so the next search wraps to row 0 with no message. The
                // no-match message appears only when the whole remaining range failed.
                if (m_searchIndex >= ds.BusinessBranches.Rows.Count)
                {
                    if (mFound == false)
                    {
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    m_searchIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.Write(string.Format("{0} - {1} - {2}",
                                           DateTime.Now.ToLocalTime(),
                                           StandardMessages.AnErrorOccuredWhileSearchingShortMsg,
                                           ex.Message));
            }
        }

        #endregion Public Methods



        #region Events Handling

        /// <summary>
        /// Runs the message-showing check first. It then repeats the blank test with
        /// `Convert.ToString`, which turns null into an empty string, so a null Branch ID or Name
        /// is also cancelled and focus stays in the cell.
        /// </summary>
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
            // Reports grid binding or conversion errors with the exception text and logs them. The
            // event args are not changed.
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

            Logger.Write(string.Format("{0} - {1} - {2}",
                                        DateTime.Now.ToLocalTime(),
                                        "An unexpected error has occured.",
                                        e.Exception.Message));
        }

        /// <summary>
        /// Branch ID is `ReadOnly` in the designer. Only an empty cell, such as one on a new row,
        /// is unlocked, so existing IDs stay uneditable.
        /// </summary>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (this.xGridView.CurrentCell.Value == null)
                {
                    //unlock the cell so that data entry operator can enter
                    //a new value
                    this.xGridView.CurrentCell.ReadOnly = false;
                }
                else
                {
                    if (this.xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                    {
                        //unlock the cell so that data entry operator can enter
                        //a new value
                        this.xGridView.CurrentCell.ReadOnly = false;
                    }
                }
            }
        }

        #region FormEvents

        #region Load Form
        private void FrmBusinessBranches_Load(object sender, EventArgs e)
        {
            // Paired with the removal in `FrmBusinessBranches_FormClosing`, so a logout after this
            // form closes does not call into it.
            FrmApplication.EvtLogout += FrmApplication_EvtLogout;
            // Posted rather than called, so the fill runs after `Load` finishes and the form can
            // show first.
            BeginInvoke(new dlg_ZeroParamDelgate(this.xFillDataGrid));
        }
        #endregion Load Form

        private void FrmApplication_EvtLogout()
        {
            // Posts the close so the form is not closed from inside the logout event's invocation.
            BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
        }

        protected override void CloseForm()
        {
            // When called from another thread, `CloseForm` re-posts itself to the form's thread,
            // because the form must be closed on its own UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
                return;
            }

            Close();
        }

        private void FrmBusinessBranches_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }
        #endregion FormEvents

        #endregion Events Handling
    }
}
