using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using DaldaTra.Interfaces;
using BrariZa.VehiclesManagement.Colors;

namespace TFAdmin.Forms.DataEntry.Colors
{
    public partial class FrmColors : TFControlsLibrary.ParentForms.FrmStyle3
    {
        /// <summary>
        /// Returned as the entity name the base form works with.
        /// </summary>
        private string m_EntityName = "Colors";

        /// <summary>
        /// Colors data
        /// </summary>
        private DxColors m_dxColors;

        /// <summary>
        /// index of record matching with search string
        /// </summary>
        private int m_searchIndex;

        /// <summary>
        /// name of entity
        /// </summary>
        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        /// <summary>
        /// dataset table name
        /// </summary>
        protected override string xDataSetTableName
        {
            get { return ds.Colors.TableName; }
        }

        /// <summary>
        /// dataset
        /// </summary>
        protected override System.Data.DataSet xDs
        {
            get { return ds; }
        }

        /// <summary>
        /// wrapper for Colors data interface
        /// </summary>
        private DxColors xColors
        {
            get
            {
                // Created on first use so the data interface is built only when the base form asks
                // for it.
                if (m_dxColors == null)
                {
                    m_dxColors = new DxColors();
                }
                return m_dxColors;
            }
        }

        /// <summary>
        /// colors data interface
        /// </summary>
        protected override IEntityDataAccess xEntityInterface
        {
            get { return xColors; }
        }

        /// <summary>
        /// datagridview
        /// </summary>
        protected override System.Windows.Forms.DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public FrmColors()
        {
            InitializeComponent();
        }

        /// <summary>
        /// validates cell entries
        /// </summary>
        /// <param name="column">column</param>
        /// <param name="row">row</param>
        /// <param name="formatedValueObject">datagridview cell value</param>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                //ColorID and Color Name cannot be empty
                if (column == 0 || column == 1)
                {
                    // The cast assumes both checked columns are text columns; any other formatted
                    // value throws and ends in the catch below.
                    string xCellValue = ((string)formatedValueObject);
                    if (xCellValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (xCellValue.Trim().Length == 0)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception xExcep)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, xExcep.Message));
            }
        }
        
        /// <summary>
        /// searches text in datagridview. overrides base class method
        /// </summary>
        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while edits are pending.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    bool xRegexMatch = false;
                    // The find text is used as a regular expression, not literal text; an invalid
                    // pattern throws and is reported by the catch below as a search error.
                    Regex xRegex = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);

                    // Resumes from the row after the previous hit, so repeated searches walk
                    // through successive matches; m_searchIndex advances once per row examined,
                    // including the matching row.
                    for (int xCounter = m_searchIndex; xCounter < ds.Colors.Rows.Count; xCounter++)
                    {
                        m_searchIndex++;

                        // Appending an empty string keeps the match input non-null whatever
                        // Convert.ToString returns for a DBNull cell.
                        if ((xRegex.IsMatch(Convert.ToString(ds.Colors.Rows[xCounter]["ColorID"]) + "")) ||
                            (xRegex.IsMatch(Convert.ToString(ds.Colors.Rows[xCounter]["Name"]) + "")))
                        {
                            xRegexMatch = true;
                            xSelectGridRow(ds.Colors.Rows[xCounter]);
                            break;
                        }
                    }

                    // Reaching the end wraps the next search back to row 0. If the last row
                    // matched, the search still wraps, without a message. A match earlier in the
                    // table leaves the index one past that row.
                    if (m_searchIndex >= ds.Colors.Rows.Count)
                    {
                        if (xRegexMatch == false)
                        {
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m_searchIndex = 0;
                    }

                }
            }
            catch (Exception xExcep)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, xExcep.Message));
            }
        }

        /// <summary>
        /// occures when cell vaalue is changed/entered. calls cell validator
        /// </summary>
        /// <param name="sender">object sent by caller</param>
        /// <param name="e">event args</param>
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// error occured in datagridview
        /// </summary>
        /// <param name="sender">object sent by caller</param>
        /// <param name="e">event args</param>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// occures when a cell receives focus
        /// </summary>
        /// <param name="sender">object sent by caller</param>
        /// <param name="e">event args</param>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The colour ID column is read-only by design; it is unlocked only while the ID is
            // null, empty or whitespace, which lets new rows get an ID while existing IDs stay
            // fixed.
            if (e.ColumnIndex == 0)
            {
                if (xGridView.CurrentCell.Value == null)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                }
                else
                {
                    if (string.IsNullOrEmpty(xGridView.CurrentCell.Value.ToString().Trim()))
                    {
                        xGridView.CurrentCell.ReadOnly = false;
                    }
                }
            }
        }

        /// <summary>
        /// form load
        /// </summary>
        /// <param name="sender">object sent by caller</param>
        /// <param name="e">event args</param>
        private void FrmColors_Load(object sender, EventArgs e)
        {
            //register for logout event
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);

            // Filling is posted to the message loop so it runs after Load returns and the form is
            // created.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFillDataGrid), null);
        }

        /// <summary>
        /// logout has occured
        /// </summary>
        private void FrmApplication_EvtLogout()
        {
            // The logout event may be raised on another thread, so closing is marshalled onto the
            // UI thread.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm), null);
        }

        /// <summary>
        /// closes the form
        /// </summary>
        protected override void CloseForm()
        {
            // Re-posts itself to the UI thread when called from another thread, because Close must
            // run on the thread that owns the form.
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm), null);
                return;
            }

            Close();
        }

        /// <summary>
        /// form closing
        /// </summary>
        /// <param name="sender">object sent by caller</param>
        /// <param name="e">event args</param>
        private void FrmColors_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribing stops the application-wide event from keeping this form alive or
            // calling it after it closes; a new delegate removes the one added in Load because
            // delegates compare by target and method.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
    }
}
