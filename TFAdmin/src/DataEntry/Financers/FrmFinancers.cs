/*
 * Lets the user view and edit financer records in a grid bound to the Financers table of a typed
 * dataset, supplying the base form with that table, the grid and a data-access object through
 * overridden properties. Grid events drive the per-cell checks: CellEnter unlocks the ID cell only
 * when it is blank, and CellValidating cancels edits that fail the required-field or phone-number
 * rules. Searching walks the table rows from a remembered index, so repeated searches move forward
 * through the matches. On load the form subscribes to the application logout event and defers
 * filling the grid; a logout closes the form on the UI thread, and closing unsubscribes.
 */
namespace TFAdmin.Forms.DataEntry.Financers
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using TFControlsLibrary.Util;
    using TFControlsLibrary.ParentForms;
    using TFCommonLibrary.Delegates;
    using DaldaTra.Interfaces;
    using BrariZa.VehiclesManagement.Financers;

    public partial class FrmFinancers : FrmStyle3
    {
        /// <summary>
        /// Created on first use by xFinancers and stays null until then.
        /// </summary>
        private DxFinancers m_dxFinancers;
        /// <summary>
        /// Row index where the next search begins; it moves past each examined row and goes back to
        /// 0 once the end of the table is reached.
        /// </summary>
        private int m_searchIndex;
        private string m_EntityName = "Financers";

        public FrmFinancers()
        {
            InitializeComponent();
        }

        #region OVERRIDE PROPERTIES

        protected override string xEntityName
        {
            get
            {
                return m_EntityName;
            }
        }

        protected override string xDataSetTableName
        {
            get
            {
                return ds.Financers.TableName;
            }
        }

        protected override DataSet xDs
        {
            get
            {
                return ds;
            }
        }

        #endregion

        #region PRIVATE PROPERTIES

        /// <summary>
        /// Lazily creates one DxFinancers and reuses it for the life of the form, so
        /// xEntityInterface returns the same instance on every call.
        /// </summary>
        private DxFinancers xFinancers
        {
            get
            {
                if (m_dxFinancers == null)
                {
                    m_dxFinancers = new DxFinancers();
                }
                return m_dxFinancers;
            }
        }

        #endregion

        #region OVERRIDE PROPERTIES

        protected override IEntityDataAccess xEntityInterface
        {
            get
            {
                return xFinancers;
            }
        }

        protected override DataGridView xDataGridView
        {
            get
            {
                return xGridView;
            }
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Column numbers follow the grid's column order: 0 Financer ID, 1 Name, 2 Contact No 1, 3
        /// Contact No 2, 4 Fax. Email, Contact Person and Comments are not checked here.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // FINANCER ID, NAME, CONTACT NO 1
                if (column == 0 || column == 1 || column == 2)
                {
                    // If the formatted value is not a string, this cast throws, and the catch
                    // below reports a validation failure.
                    string val = (string)formatedValueObject;
                    // Like the phone check below, this branch shows a message and sets
                    // e.Cancel, so an empty ID or name is not committed. Contact No 1
                    // (column 2) is also checked by the phone pattern below.
                    if (val == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                    else if (val.Trim().Length == 0)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }

                //PHONE NUMBERS
                Regex rd = new Regex(@"^(([+][0-9]{2}|0)[0-9]{10})*$");
                // The pattern accepts an empty value, or one or more numbers that are each a plus
                // sign with 12 digits or a 0 with 10 digits, and nothing else. For example,
                // 01234567890 passes and 1234567890 fails.
                if (column == 2 || column == 3 || column == 4)
                {
                    string phoneno = Convert.ToString(formatedValueObject);
                    if (!rd.IsMatch(phoneno))
                    {
                        MessageBox.Show("Enter valid phone number (+xxxxxxxxxxxx/0xxxxxxxxxx).", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                    else
                    {
                        // Clears any error marker on the current cell once the number matches.
                        xGridView.CurrentCell.ErrorText = "";
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // In this path the edit is not cancelled; the failure is only shown and logged.
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }

        #endregion

        #region OVERRIDE METHODS

        protected override void xSearchText()
        {
            try
            {
                // Unsaved edits block searching.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                bool wasFound = false;
                // The find text is used as a case-insensitive regular expression, so a pattern
                // that cannot be parsed throws and lands in the catch below.
                Regex m_rdFinder = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);

                // The index is advanced before each row is tested, so after a match at row i the
                // next search starts at i + 1. With 5 rows and a match at row 2, m_searchIndex
                // ends at 3.
                for (int i = m_searchIndex; i < ds.Financers.Rows.Count; i++)
                {
                    m_searchIndex++;
                    if (m_rdFinder.IsMatch(Convert.ToString(ds.Financers.Rows[i]["FinancerID"])) ||
                        m_rdFinder.IsMatch(Convert.ToString(ds.Financers.Rows[i]["Name"])) ||
                        m_rdFinder.IsMatch(Convert.ToString(ds.Financers.Rows[i]["ContactNo1"])) ||
                        m_rdFinder.IsMatch(Convert.ToString(ds.Financers.Rows[i]["ContactNo2"])) ||
                        m_rdFinder.IsMatch(Convert.ToString(ds.Financers.Rows[i]["Email"])) ||
                        m_rdFinder.IsMatch(Convert.ToString(ds.Financers.Rows[i]["Fax"])) ||
                        m_rdFinder.IsMatch(Convert.ToString(ds.Financers.Rows[i]["ContactPerson"])) ||
                        m_rdFinder.IsMatch(Convert.ToString(ds.Financers.Rows[i]["Comments"])))
                    {
                        wasFound = true;
                        xSelectGridRow(ds.Financers.Rows[i]);
                        break;
                    }
                }

                // This is reached when the loop ran past the end or when the match was on the last
                // row. Either way the next search wraps to row 0, and the no-match message appears
                // only in the first case.
                if (m_searchIndex >= ds.Financers.Rows.Count)
                {
                    if (!wasFound)
                    {
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    m_searchIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, ex.Message));
            }
        }

        #endregion

        #region EVENT HANDLERS

        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue, e);
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError replaces the grid's default error dialog with this message and a
            // log entry.
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The Financer ID column is read-only by design and is unlocked only for a blank cell,
            // such as on a new row, so existing IDs stay fixed. A DBNull value converts to an
            // empty string and so counts as blank.
            if (e.ColumnIndex == 0)
            {
                if (xGridView.CurrentCell.Value == null)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                }
                else
                {
                    if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                    {
                        xGridView.CurrentCell.ReadOnly = false;
                    }
                }
            }
        }

        private void FrmFinancers_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            // BeginInvoke queues the grid fill to run on the UI thread after Load returns.
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        void FrmApplication_EvtLogout()
        {
            // Closing is queued through BeginInvoke rather than done inside the event handler.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // When called from another thread, the method re-posts itself to the UI thread and
            // returns; Close runs only on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            Close();
        }

        private void FrmFinancers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same method and target removes the one added in Load, so the
            // logout event no longer refers to this closed form.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }

        #endregion
    }
}
