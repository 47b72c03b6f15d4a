/*
 * A data-entry form for log category type records, built on the FrmStyle3 base form. It gives the
 * base form the typed dataset, its table name, the grid and a data-access object created on first
 * use, and its Load handler starts filling the grid through base.xFillDataGrid. Grid events keep
 * the ID and title cells from being left blank. A regex search moves through the rows one match
 * per call, and a logout event closes the form; that handler is attached on load and detached on
 * closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra.Interfaces;
using BrariZa.LogsManagement.LogCategoryType;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace TFAdmin.Forms.DataEntry.LogCategoryTypes
{
    public partial class FrmLogCategoryTypes : FrmStyle3
    {
        /// <summary>
        /// Created on first read of xLogCategoryType and reused after that.
        /// </summary>
        DxLogCategoryTypes m_dxLogCategoryType;
        /// <summary>
        /// Row index where the next search resumes. It moves past each row examined and goes back
        /// to 0 once the end of the table is reached.
        /// </summary>
        int m_searchIndex;
        string m_EntityName = "Log Category Types";

        public FrmLogCategoryTypes()
        {
            InitializeComponent();
        }

        #region Properties
        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        protected override string xDataSetTableName
        {
            get { return ds.LogCategoryType.TableName; }
        }


        protected override DataSet xDs
        {
            get { return
              ds
                ; }
        }

        /// <summary>
        /// Builds the data-access object the first time it is read, so the constructor creates
        /// none. xEntityInterface passes this same instance to the base form.
        /// </summary>
        DxLogCategoryTypes xLogCategoryType
        {
            get
            {
                if (m_dxLogCategoryType == null)
                {
                    m_dxLogCategoryType = new DxLogCategoryTypes();

                }
                return m_dxLogCategoryType;
            }
        }

        protected override IEntityDataAccess xEntityInterface
        {
            get
            {
                return xLogCategoryType;
            }

        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// This methods will validate the required cells in the datagridview.
        /// </summary>
        /// <param name="column"></param>
        /// <param name="row"></param>
        /// <param name="formatedValueObject"></param>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                // Columns 0 and 1 are Type ID and Title, the required fields. A blank value only
                // shows a warning; the validating handler cancels the edit.
                if (column == 0 || column == 1)
                {
                    // A formatted value that is not a string makes this cast throw, which lands in
                    // the catch below and shows the failed-to-validate message.
                    string cellContent = (string)formatedValueObject;

                    if (cellContent == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (cellContent.Trim().Length == 0)
                        {
                            MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, e.Message));
            }
        }

        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while the dataset holds unsaved edits.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    bool found = false;
                    // The find box text is used as a case-insensitive regular expression, so an
                    // invalid pattern throws here and is reported by the catch.
                    Regex pattern = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                    for (int c = m_searchIndex; c < ds.LogCategoryType.Rows.Count; c++)
                    {
                        // Incremented before the match test so the next call starts after the row
                        // just selected. For example, with 5 rows and a match at row 2, the index
                        // becomes 3 and the next search begins at row 3.
                        m_searchIndex++;
                        if ((pattern.IsMatch(Convert.ToString((ds.LogCategoryType.Rows[c]["CategoryTypeID"])))) ||
                            (pattern.IsMatch(Convert.ToString((ds.LogCategoryType.Rows[c]["Title"])))) ||
                            (pattern.IsMatch(Convert.ToString((ds.LogCategoryType.Rows[c]["Comments"])))))
                        {
                            found = true;
                            xSelectGridRow(ds.LogCategoryType.Rows[c]);
                            break;
                        }
                    }
                    // At the end of the table the index resets to 0, so the next call wraps to the
                    // top. The no-match message shows only if this pass found nothing; a match on
                    // the last row resets the index silently.
                    if (m_searchIndex >= ds.LogCategoryType.Rows.Count)
                    {
                        if (!found)
                        {
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m_searchIndex = 0;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, e.Message));
            }
        }
        #endregion

        #region Events


        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString turns null into an empty string, so a null value also cancels.
            // Cancelling keeps focus in the cell until the ID or title has text.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Handling this event replaces the grid's default error dialog with a message box and a
        /// log entry.
        /// </summary>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //allow to edit the contents of the cell if the value is null or empty
            if (e.ColumnIndex == 0)
            {
                // The ID column is read-only by design. This unlocks only an empty ID cell, such
                // as one in a new row, so an existing ID cannot be edited.
                if (xGridView.CurrentCell.Value == null)
                    xGridView.CurrentCell.ReadOnly = false;
                else if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                    xGridView.CurrentCell.ReadOnly = false;
            }
        }

        #endregion

        #region FormMethods
        private void FrmLogCategoryTypes_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            // Posted with BeginInvoke so the fill runs after Load returns, not inside it.
            BeginInvoke(new dlg_ZeroParamDelgate(base.xFillDataGrid));
        }

        private void FrmApplication_EvtLogout()
        {
            // Posted so the close runs on this form's UI thread after the logout handler returns.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // Called from a thread other than the UI thread, the method posts itself back to the
            // UI thread and exits.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            Close();
        }

        private void FrmLogCategoryTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching stops the logout event from holding this closed form and from calling
            // CloseForm on it later.
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }

        #endregion


    }
}
