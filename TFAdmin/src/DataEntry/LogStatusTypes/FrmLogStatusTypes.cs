/*
 * Lets a user edit log status type rows in a grid bound to a typed dataset. The property overrides
 * hand the inherited form its entity name, dataset, table name, data-access object and grid. Cell
 * validation blocks a blank ID or title. A regex search moves through the rows from a saved
 * position. Load subscribes to the logout event and queues the grid fill, and FormClosing removes
 * that subscription again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TFControlsLibrary.ParentForms;
using TFCommonLibrary.Delegates;
using DaldaTra.Interfaces;
using TFControlsLibrary.Util;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BrariZa.LogsManagement.LogStatusTypes;

namespace TFAdmin.Forms.DataEntry.LogStatusTypes
{
    public partial class FrmLogStatusTypes : FrmStyle3
    {
        private string m_EntityName = "Log Status Type";
        private DxLogStatusTypes m_dxLogStatusTypes;
        /// <summary>
        /// Row index where the next search starts. It goes up by one for each row examined and
        /// returns to 0 once it reaches the row count, so repeated searches continue from the last
        /// match.
        /// </summary>
        private int m_searchIndex;

        public FrmLogStatusTypes()
        {
            this.InitializeComponent();
        }

        #region Properties

        protected override string xEntityName
        {
            get { return this.m_EntityName; }
        }


        protected override string xDataSetTableName
        {
            get { return ds.LogStatusTypes.TableName; }
        }

        protected override DataSet xDs
        {
            get { return ds; }
        }

        private DxLogStatusTypes xLogStatusTypes
        {
            get
            {
                // Created on first use, and the same instance is reused for every later access.
                if (this.m_dxLogStatusTypes == null)
                {
                    this.m_dxLogStatusTypes = new DxLogStatusTypes();

                }
                return this.m_dxLogStatusTypes;
            }
        }

        protected override IEntityDataAccess xEntityInterface
        {
            get { return this.xLogStatusTypes; }
        }

        protected override DataGridView xDataGridView
        {
            get { return this.xGridView; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// This warns about an empty or whitespace value; the validating handler cancels the edit.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                // Columns 0 and 1 are the ID and Title columns, in the order the grid adds them,
                // so Comments may be left blank. A value that is not a string makes the cast
                // throw, and the catch below shows and logs a validation failure.
                if (column == 0 || column == 1)
                {
                    string strFormatedValue = (string)formatedValueObject;

                    // The null test must come first, because calling Trim on null would throw.
                    if (strFormatedValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption
                             , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (strFormatedValue.Trim().Length == 0)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption
                             , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption
                      , MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + StandardMessages.FailedToValidateShortMsg + " - " + ex.Message);
            }
        }

        protected override void xSearchText()
        {
            try
            {
                // Searching is blocked while edits are unsaved.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    bool bFound = false;
                    // The find text is used as a case-insensitive regex pattern, so characters
                    // such as "." or "*" act as pattern syntax. An invalid pattern throws, and the
                    // catch shows the search error.
                    Regex regex = new Regex(this.xTxtFind.Text, RegexOptions.IgnoreCase);

                    // Example with 3 rows and a match only at row 1: starting from 0, the index
                    // becomes 1 after row 0 and 2 after row 1, then the loop breaks. The next
                    // search checks row 2, the index reaches 3, and the block below reports no
                    // match and resets to 0.
                    for (int idx = m_searchIndex; idx < ds.LogStatusTypes.Rows.Count; idx++)
                    {
                        m_searchIndex += 1;
                        if (regex.IsMatch(Convert.ToString(ds.LogStatusTypes.Rows[idx]["LogStatusTypeID"]))
                                || regex.IsMatch(Convert.ToString(ds.LogStatusTypes.Rows[idx]["Title"]))
                                || regex.IsMatch(Convert.ToString(ds.LogStatusTypes.Rows[idx]["Comments"])))
                        {
                            bFound = true;
                            xSelectGridRow(ds.LogStatusTypes.Rows[idx]);
                            break;
                        }
                    }

                    // If the match was on the last row, the index also reaches the row count. It
                    // then resets without a message, so the next search starts again from the top.
                    if (m_searchIndex >= ds.LogStatusTypes.Rows.Count)
                    {
                        // Display message if search text is not found.
                        if (!bFound)
                        {
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption
                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m_searchIndex = 0;
                    }                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(DateTime.Now.ToLocalTime() + " - "
                    + StandardMessages.AnErrorOccuredWhileSearchingShortMsg + " - " + ex.Message);
            }
        }

        #endregion

        #region Event Methods
        private void xGridView_CellValidating(object sender,
            DataGridViewCellValidatingEventArgs e)
        {
            this.xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString turns null into an empty string, so a null value also cancels.
            // Cancelling keeps the edit in the cell until it holds a non-blank value.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender,
            DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK
                , MessageBoxIcon.Error);
            // The log entry is stamped with local time, matching the other log writes in this
            // form.
            Logger.Write(DateTime.Now.ToLocalTime() + " - "
                    + "An unexpected error has occured." + " - " + e.Exception.Message);
        }

        private void xGridView_CellEnter(object sender,
            DataGridViewCellEventArgs e)
        {
            // The ID column is read-only by design. A cell entered with a null or blank value is
            // made editable so an ID can be typed, while cells that already hold an ID stay
            // read-only.
            if (e.ColumnIndex == 0)
            {

                if (xGridView.CurrentCell.Value == null)
                    xGridView.CurrentCell.ReadOnly = false;
                else
                {
                    if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                        xGridView.CurrentCell.ReadOnly = false;
                }
            }
        }


        private void FrmLogStatusTypes_Load(object sender, EventArgs e)
        {
            // EvtLogout is reached through the type name. The handler is removed in FormClosing so
            // that a closed form is not still referenced or closed a second time.
            FrmApplication.EvtLogout += FrmApplication_EvtLogout;
            // BeginInvoke queues the fill until Load has returned, so the form can show before the
            // data arrives.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFillDataGrid));
        }

        private void FrmApplication_EvtLogout()
        {
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // The logout handler may run on another thread, so this method re-posts itself to the
            // UI thread before calling Close.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
                return;
            }

            this.Close();
        }



        private void FrmLogStatusTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }


        #endregion
    }
}
