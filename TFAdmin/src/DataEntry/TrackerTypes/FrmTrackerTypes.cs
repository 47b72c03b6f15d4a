/*
 * Edits tracker types in a grid bound to the DsTrackerTypes data set, handing the entity name,
 * table name, data set, data-access object and grid to the FrmStyle3 base through overridden
 * properties. Cell validation rejects blank Tracker ID and Title values, and a regex search walks
 * the TrackerTypes rows from a remembered position. Loading subscribes to the application logout
 * event and queues the grid fill, and closing removes that subscription.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using TFCommonLibrary.Delegates;
using BrariZa.VehiclesManagement.Devices.TrackerTypes;
using DaldaTra.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace TFAdmin.Forms.DataEntry.TrackerTypes {
    public partial class FrmTrackerTypes : FrmStyle3 {

        #region ==================================== Local Members ====================================
        /// <summary>
        /// Created on first use by xTrackerTypes and reused after that.
        /// </summary>
        DxTrackerTypes m_dxTrackerTypes;
        /// <summary>
        /// Index of the next row xSearchText examines, kept between calls so that repeated searches
        /// continue past the last match; it goes back to 0 once a scan reaches the end of the
        /// table.
        /// </summary>
        int m_searchIndex;
        private string m_EntityName = "TrackerTypes";
        #endregion
        #region ==================================== Construction  ====================================
        public FrmTrackerTypes() {
            InitializeComponent();
        }
        #endregion
        #region ==================================== Properties  ======================================
        protected override string xEntityName {
            get { return m_EntityName; }
        }
        protected override string xDataSetTableName {
            get { return ds.TrackerTypes.TableName; }
        }
        protected override DataSet xDs {
            get { return ds; }
        }
        /// <summary>
        /// Lazily creates one DxTrackerTypes, which xEntityInterface also returns, so both share
        /// the same instance.
        /// </summary>
        DxTrackerTypes xTrackerTypes {
            get {
                if (m_dxTrackerTypes == null) { m_dxTrackerTypes = new DxTrackerTypes(); }
                return m_dxTrackerTypes;
            }
        }
        protected override IEntityDataAccess xEntityInterface {
            get { return xTrackerTypes; }
        }
        protected override DataGridView xDataGridView {
            get { return xGridView; }
        }
        #endregion
        #region ======================= Private Methods ======================
        /// <summary>
        /// Only shows a message; cancelling the edit is left to xGridView_CellValidating. Columns 0
        /// and 1 are Tracker ID and Title in the grid's column order. A formatted value that is not
        /// a string makes the cast throw, which ends in the catch block.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject) {
            try {
                // Validate Tracker ID and Title
                if (column == 0 || column == 1) {
                    String cellValue = (String)formatedValueObject;
                    //Test for 'null' as well as empty string
                    if (cellValue == null) {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (cellValue.Trim().Length == 0) {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            } catch (Exception exVal) {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, exVal.Message));
            }
        }
        #endregion
        #region ======================= Protected Methods ======================
        protected override void xSearchText() {
            try {
                // Rows are searched in the DataSet and the grid row bound to the match is then
                // selected; searching is refused until pending edits are saved.
                if (ds.HasChanges() == true) {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Boolean found = false;

                // The find text is used as a case-insensitive regex pattern, so an invalid pattern
                // throws and is reported by the catch block.
                Regex r = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                for (int idx = m_searchIndex; idx < ds.TrackerTypes.Rows.Count; idx++) {
                    // Counts every row examined, so after a match at idx the index is idx + 1.
                    // Example with 5 rows: a match at row 2 leaves 3, and the next call scans rows
                    // 3 and 4 only.
                    m_searchIndex = m_searchIndex + 1;
                    if (r.IsMatch(Convert.ToString(ds.TrackerTypes.Rows[idx]["TrackerID"])) ||
                        r.IsMatch(Convert.ToString(ds.TrackerTypes.Rows[idx]["Title"])) ||
                        r.IsMatch(Convert.ToString(ds.TrackerTypes.Rows[idx]["Comments"]))) {
                        found = true;
                        xSelectGridRow(ds.TrackerTypes.Rows[idx]);
                        break;
                    }
                }
                // Reaching the end reports "no match" only when this call found nothing. A match
                // on the last row also resets the index, with no message, so the next search
                // starts again from row 0.
                if (m_searchIndex >= ds.TrackerTypes.Rows.Count) {
                    if (found == false) {
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    m_searchIndex = 0;
                }
            } catch (Exception exSearch) {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, exSearch.Message));
            }
        }

        #endregion
        #region ================ Events Handlers and Related Methods ================

        #region ==== (Grid) ====
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Cancelling keeps focus in a blank Tracker ID or Title cell. Convert.ToString turns
            // null into an empty string, so a null value is cancelled too.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles formatting and commit errors raised by the grid: the message is shown and also
        /// written to the log.
        /// </summary>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// Tracker ID is unlocked only while the current cell is null or whitespace, so an existing
        /// ID keeps the column's designer read-only setting.
        /// </summary>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e) {
            //Can not set the Readonly property to false for the TrackerIDNo column for all kinds of operations
            //Becasue if not there will be an exception, especially when the row is read-only
            //Therefore , for all operations expect read-only we set the TrackeIDNo column to off 
            //so that the users can write the Tracker ID No
            if (e.ColumnIndex == 0) {
                if (xGridView.CurrentCell.Value == null) {
                    xGridView.CurrentCell.ReadOnly = false;
                }
                else {
                    if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                        xGridView.CurrentCell.ReadOnly = false;
                }
            }
        }
        #endregion

        private void FrmTrackerTypes_Load(object sender, EventArgs e) {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            // Queued with BeginInvoke so that the grid fill runs after Load returns.
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        void FrmApplication_EvtLogout() {
            // CloseForm is queued onto the form's own thread, since the logout event's calling
            // thread is not known here.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm() {
            if (this.InvokeRequired) {
                this.BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            this.Close();
        }
        private void FrmTrackerTypes_FormClosing(object sender, FormClosingEventArgs e) {
            // Removes the handler added in Load so that a later logout does not call into this
            // closed form.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
        #endregion
    }
}
