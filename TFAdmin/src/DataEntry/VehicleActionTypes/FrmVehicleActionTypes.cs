/*
 * Provides a grid editor for vehicle action types, bound to the typed DataSet `ds`, and supplies
 * the entity name, table name, DataSet, data access object and grid to the `FrmStyle3` base
 * through overrides. On load it subscribes to the application's logout event and queues
 * `xFillDataGrid`. A logout queues `CloseForm`, and closing unsubscribes again. Find walks the
 * table rows from a remembered position and matches the text as a regular expression against ID,
 * title and comments. Cell validation refuses a blank value in the first two columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;
using BrariZa.VehiclesManagement.VehicleActionTypes;
using DaldaTra.Interfaces;

namespace TFAdmin.Forms.DataEntry.VehicleActionTypes
{
    public partial class FrmVehicleActionTypes : FrmStyle3
    {
        private readonly string m_EntityName = "VehicleActionTypes";
        protected override string  xEntityName
        {
            get { return m_EntityName; }
        }

        protected override string xDataSetTableName
        {
            get { return ds.VehicleActionTypes.TableName; }
        }

        protected override DataSet xDs
        {
            get { return ds; }
        }

        private DxVehicleActionTypes m_dxVehicleActionTypes;
        /// <summary>
        /// Creates the data access object on first use and returns that same instance afterwards.
        /// </summary>
        private DxVehicleActionTypes xVehicleActionTypes
        {
            get
            {
                if (m_dxVehicleActionTypes == null)
                {
                    m_dxVehicleActionTypes = new DxVehicleActionTypes();
                }
                return m_dxVehicleActionTypes;
            }
        }

        protected override IEntityDataAccess xEntityInterface
        {
            get { return xVehicleActionTypes; }
        }          

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        public FrmVehicleActionTypes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks only columns 0 and 1, and only shows a message for a null or whitespace-only
        /// value; cancelling the edit is left to `xGridView_CellValidating`.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                if (column == 0 || column == 1)
                {
                    // A formatted value that is not a string makes this cast throw, which ends in
                    // the `FailedToValidate` message and a log entry below.
                    string enteredString = (string)formatedValueObject;

                    if(enteredString == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        if (enteredString.Trim().Length == 0)
                        {
                            MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }

        /// <summary>
        /// Row index where the next Find resumes, kept between calls so that repeated Find steps
        /// through successive matches.
        /// </summary>
        private int m_searchIndex = 0;
        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while edits are unsaved. The match is found by its index in
                // the table and the grid row bound to it is selected.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK
                        , MessageBoxIcon.Information);
                }
                else
                { 
                    bool matchFound = false;
                    // The find text is used as a regex pattern, so an invalid pattern throws here
                    // and is reported by the catch block as a search error.
                    Regex reg_no = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                    
                    for (int i = m_searchIndex; i < ds.VehicleActionTypes.Rows.Count; i++)
                    {
                        // The index moves past each row before that row is tested, so the next
                        // Find starts just after the current match. With 5 rows and a match at row
                        // 2, `m_searchIndex` becomes 3.
                        m_searchIndex += 1;
                        if (reg_no.IsMatch(Convert.ToString(ds.VehicleActionTypes.Rows[i]["ActionTypeID"]))
                            || reg_no.IsMatch(Convert.ToString(ds.VehicleActionTypes.Rows[i]["Title"]))
                            || reg_no.IsMatch(Convert.ToString(ds.VehicleActionTypes.Rows[i]["Comments"])))
                        {
                            matchFound = true;
                            xSelectGridRow(ds.VehicleActionTypes.Rows[i]);
                            break;
                        }
                    }

                    // Once the end of the table is reached, the search wraps to row 0. No-match is
                    // reported only when this pass found nothing. With 5 rows and a match at row
                    // 4, the index becomes 5, so it resets to 0 without a message.
                    if (m_searchIndex >= ds.VehicleActionTypes.Rows.Count)
                    {
                        if (!matchFound)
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
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, ex.Message));
            }
        }

        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // `Convert.ToString` turns null into an empty string, so null is cancelled as well.
            // Cancelling keeps the user in the cell until a non-blank value is entered.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The ID column is read-only in the designer. It is opened for editing only while the
            // cell is empty, so a new row's ID can be typed but existing IDs stay locked.
            if (e.ColumnIndex == 0)     //Column index 0 is most likely to be empty when a new row is added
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

        private void FrmVehicleActionTypes_Load(object sender, EventArgs e)
        {
            // Load all grid related data here
            FrmApplication.EvtLogout += FrmApplication_EvtLogout;
            // `BeginInvoke` posts the grid fill to the message queue, so it runs after the `Load`
            // handler has returned.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFillDataGrid));
        }

        #region Logout Event Management
        private void FrmApplication_EvtLogout()
        {
            // Closing is posted rather than done inside the event call, so the form closes on its
            // own UI thread after the logout handlers have run.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // When called from another thread, the method re-posts itself to the form's thread and
            // returns; `Close` then runs only on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            Close();
        }        
        #endregion

        #region Control Disposal
        private void FrmVehicleActionTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the logout handler so the closed form is no longer notified of a logout or
            // kept referenced by the event.
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }
        #endregion
    }
}
