/*
 * Edits the country table through a grid bound to the typed dataset, and hands the entity name,
 * table name, dataset, data-access object and grid to the FrmStyle3 base through overridden
 * properties. Load subscribes to the logout event and queues xFillDataGrid, and FormClosing
 * unsubscribes again. Cell validation rejects blank Code and Name values, and the Code cell,
 * read-only in the designer, is unlocked only while it is empty. Search matches a case-insensitive
 * regex against Code and Name, and m_searchIndex carries the position from one search to the next.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;

namespace TFAdmin.Forms.DataEntry.Countries
{
    public partial class FrmCountries : TFControlsLibrary.ParentForms.FrmStyle3
    {
        //For Search
        int m_searchIndex;
        private String m_EntityName = "Countries";
        /// <summary>
        /// Backing field for xCountries; it is assigned only in that getter.
        /// </summary>
        BrariZa.CustomersManagement.Countries.DxCountries m_dxCountries;
        /// <summary>
        /// Created on first use, so every call, including each read of xEntityInterface by the
        /// base, returns the same instance for the life of the form.
        /// </summary>
        private BrariZa.CustomersManagement.Countries.DxCountries xCountries
        {
            get
            {
                if (m_dxCountries == null)
                {
                    m_dxCountries = new BrariZa.CustomersManagement.Countries.DxCountries();
                }
                return m_dxCountries;
            }
        }

        #region Initialisation
        public FrmCountries()
        {
            InitializeComponent();
        }

        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        protected override String xDataSetTableName
        {
            get { return ds.Countries.TableName; }
        }

        protected override DataSet xDs
        {
            get { return ds; }
        }

        protected override DaldaTra.Interfaces.IEntityDataAccess xEntityInterface
        {
            get { return xCountries; }
        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }
        #endregion Initialisation

        #region Validation
        /// <summary>
        /// Only shows messages, for columns 0 and 1 and nothing for other columns; cancelling the
        /// edit is left to xGridView_CellValidating.
        /// </summary>
        private void xValidateCells(int column, int row, Object formatedValueObject)
        {
            try
            {
                switch (column)
                {
                    case 0:
                    case 1:
                        {
                            // A value that is not a string makes this cast throw, and the catch
                            // below reports it as a validation failure.
                            String value = (String)formatedValueObject;
                            // Columns 0 and 1 are Code and Name. An empty value shows a message;
                            // the validating handler cancels the edit.
                            if (value == null)
                            {
                                MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // Whitespace-only input such as "   " trims to length 0 and counts as
                            // empty.
                            if (value.Trim().Length == 0)
                            {
                                MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(DateTime.Now.ToLocalTime() + " - " + StandardMessages.FailedToValidateShortMsg + " - " + ex.Message);
            }
        }
        #endregion Validation

        #region Search
        /// <summary>
        /// m_searchIndex is the next row to test. It is advanced before each match test, so after a
        /// match at row 2 it holds 3 and the next search resumes at row 3.
        /// </summary>
        protected override void xSearchText()
        {
            try
            {
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    bool found = false;
                    // The find text is a pattern, not a literal: "." matches any character, and an
                    // invalid pattern throws here into the catch below.
                    Regex regex = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);

                    for (int i = m_searchIndex; i < ds.Countries.Rows.Count; i++)
                    {
                        m_searchIndex = m_searchIndex + 1;

                        // Convert.ToString turns DBNull into an empty string. The pattern is not
                        // anchored, so "an" matches "France".
                        if (regex.IsMatch(Convert.ToString(ds.Countries.Rows[i]["Code"])) || regex.IsMatch(Convert.ToString(ds.Countries.Rows[i]["Name"])))
                        {
                            found = true;
                            xSelectGridRow(ds.Countries.Rows[i]);
                            break;
                        }
                    }

                    // The index reaches the row count when the loop ran to the end without a
                    // match after the last resume point, or lies past it when the table was
                    // reloaded with fewer rows; it is then reset to 0 so the next search
                    // wraps to the top. With 5 rows and a match at row 4, the index becomes 5 and
                    // also wraps.
                    if (m_searchIndex >= ds.Countries.Rows.Count)
                    {
                        if (!found)
                        {
                            // Only rows from the resume point onward are checked, so a search
                            // starting at row 3 that finds nothing reports no match even if rows 0
                            // to 2 match; the following search starts from row 0.
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m_searchIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(DateTime.Now.ToLocalTime() + " - " + StandardMessages.AnErrorOccuredWhileSearchingShortMsg + " - " + ex.Message);
            }
        }
        #endregion Search

        #region Events
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString(null) gives "", so a null value is cancelled too, and focus stays
            // in the cell until it holds text.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid from showing its own error dialog.
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(DateTime.Now.ToLocalTime() + " - " + "An unexpected error has occured." + " - " + e.Exception.Message);
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Code keeps its designer read-only setting on rows that already have a code; a null,
            // DBNull or blank value unlocks it, so only an empty code can be typed in.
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
                }
            }
        }
        #endregion Events

        #region Behaviour
        private void FrmCountries_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            // BeginInvoke queues the fill, so it runs after Load has returned.
            this.BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        private void FrmApplication_EvtLogout()
        {
            // Closing is queued on the form's thread rather than run inside the event call.
            this.BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // When called from another thread, the method posts itself back to the form's thread
            // before calling Close.
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            this.Close();
        }

        private void FrmCountries_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in Load; without it the event source keeps a reference to this form
            // after it has closed.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
        #endregion Behaviour
    }
}
