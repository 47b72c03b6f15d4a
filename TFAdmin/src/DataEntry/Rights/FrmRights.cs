/*
 * Drives a grid editor for the Rights table of a typed DataSet, on top of the FrmStyle3 base form,
 * which gets the entity name, table name, DataSet, data-access object and grid through the
 * overridden properties. Cell events keep Right ID and Title from being left blank, and unlock
 * Right ID only in empty cells. xSearchText finds rows one match at a time with a regex, keeping
 * its position between calls. Loading subscribes to the application logout event and defers
 * filling the grid, and closing unsubscribes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;
using BrariZa.MembersManagement.Rights;
using DaldaTra.Interfaces;

namespace TFAdmin.Forms.DataEntry.Rights
{
    public partial class FrmRights : TFControlsLibrary.ParentForms.FrmStyle3
    {
        #region " Class Level Variables / Constants / Objects"

        /// <summary>
        /// Created on first use by xRights, so one DxRights instance serves this form for its
        /// lifetime.
        /// </summary>
        private DxRights m_dxRights;
        /// <summary>
        /// Row index where the next search starts; it carries over between calls so repeated
        /// searches step through matches.
        /// </summary>
        private int m_searchIndex;
        private readonly string m_EntityName = "Rights";

        #endregion

        #region " Properties "
        protected override string xEntityName
        {
            get { return m_EntityName; }
        }
        protected override string xDataSetTableName
        {
            get { return ds.Rights.TableName; }
        }
        protected override DataSet xDs
        {
            get { return ds; }
        }
        private DxRights xRights
        {
            get
            {
                if (m_dxRights == null)
                {
                    m_dxRights = new DxRights();
                }
                return m_dxRights;
            }
        }
        protected override IEntityDataAccess xEntityInterface
        {
            get { return xRights; }
        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }
        #endregion

        #region " Constructor "

        // Constructor 
        public FrmRights()
        {
            // This call is required by the designer.
            InitializeComponent();
        }

        #endregion

        #region " Methods "
         /// <summary>
         /// Shows an error box when a Right ID or Title value is null or only whitespace; it does
         /// not cancel anything itself, which is left to the validating handler.
         /// </summary>
         private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                switch (column)
                {
                    case 0: // Right ID
                    case 1: // Title
                        // The cast throws if the formatted value is not a string, which lands in
                        // the catch below and shows the validation-failure message.
                        string strVal = (string)formatedValueObject;
                        // Null and whitespace-only values produce a warning. The validating
                        // handler cancels the event for them.
                        if (strVal == null)
                        {
                            MessageBox.Show(StandardMessages.EnterValidData,
                                            Util.DefaultMsgBoxCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }
                        else if (strVal.Trim().Length == 0)
                        {
                            MessageBox.Show(StandardMessages.EnterValidData,
                                                       Util.DefaultMsgBoxCaption,
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Error);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate,
                                Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                Logger.Write(string.Format("{0} - {1} - {2}",
                                           DateTime.Now.ToLocalTime(),
                                           StandardMessages.FailedToValidateShortMsg,
                                           ex.Message));
            }
        }
        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while the DataSet holds unsaved edits, and the search
                // position is left unchanged.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string search = xTxtFind.Text;
                bool found = false;
                // The find text is used as a regex pattern as typed, so an invalid pattern throws
                // here and reaches the search-error message.
                Regex regEx = new Regex(search, RegexOptions.IgnoreCase);
                for (int i = m_searchIndex; i < ds.Rights.Rows.Count; i++)
                {
                    // The index is advanced before the row is tested, so after a match at row i
                    // the next call starts at i+1. With 5 rows and a match at row 2, the index
                    // becomes 3 and the next call scans rows 3 and 4.
                    m_searchIndex++;
                    if ((regEx.IsMatch(Convert.ToString(ds.Rights.Rows[i]["RightID"]))) ||
                        (regEx.IsMatch(Convert.ToString(ds.Rights.Rows[i]["Title"]))) ||
                        (regEx.IsMatch(Convert.ToString(ds.Rights.Rows[i]["Comments"]))))
                    {
                        found = true;
                        xSelectGridRow(ds.Rights.Rows[i]);
                        break;
                    }
                }
                // The scan reached the end: with no match the user is told, and either way the
                // index returns to 0. A match on the last row also resets the index, without a
                // message.
                if (m_searchIndex >= ds.Rights.Rows.Count)
                {
                    if (!found)
                    {
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // reset it back to zero. So that it will start searching from beginning after reaching the end of the rights.
                    m_searchIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching,
                                Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                Logger.Write(string.Format("{0} - {1} - {2}",
                                            DateTime.Now.ToLocalTime(),
                                            StandardMessages.AnErrorOccuredWhileSearchingShortMsg,
                                            ex.Message));
            }
        }
        #endregion

        #region Events
        // Validate the Data of a cell in a grid
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString turns a null value into an empty string, so both null and blank
            // Right ID or Title values are refused.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                // Cancelling keeps the user in the cell until a non-blank value is entered.
                e.Cancel = true;
            }
        }
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Log and show this event occured
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The grid raises this for values it cannot format or commit; the exception text is
            // shown and logged instead of the grid's default error dialog.
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                                          "An unexpected error has occured.", e.Exception.Message));
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Allow edit of the Right ID only on a new row
            if (e.ColumnIndex == 0) // Right ID
            {
                // The Right ID column is read-only in the designer, so only an empty cell, as on a
                // new row, is unlocked here and existing IDs stay fixed.
                if (xGridView.CurrentCell.Value == null)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                }
                else if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                }
            }

        }
        
        #endregion

        private void FrmRights_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += FrmApplication_EvtLogout;
            // Posting the fill to the message queue lets the form finish loading and appear before
            // the grid is filled.
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }
        private void FrmApplication_EvtLogout()
        {
            // The logout event may arrive off the UI thread, so closing is posted rather than
            // called directly.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }
        // This closes the form explicitly.
        protected override void CloseForm()
        {
            // Calls from another thread re-post themselves, so Close always runs on the form's own
            // thread.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            Close();
        }
        private void FrmRights_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching here stops a closed form from handling a later logout.
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }
    }
}
