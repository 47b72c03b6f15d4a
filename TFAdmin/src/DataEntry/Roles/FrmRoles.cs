/*
 * Provides a grid form for viewing, editing and searching role rows held in the typed dataset
 * `ds`, whose Roles table is bound to `xGridView`. The overridden properties hand the dataset,
 * table name, entity name, data access object and grid to the `FrmStyle3` base. On load the form
 * subscribes to the application's logout event and queues the grid fill. Closing the form removes
 * that subscription. Blank RoleID or Title cells are rejected, and the find box runs a resumable,
 * wrapping regex search over the rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;
using DaldaTra.Interfaces;
using BrariZa.MembersManagement.Roles;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFCommonLibrary.Delegates;

namespace TFAdmin.Forms.DataEntry.Roles {
    public partial class FrmRoles : FrmStyle3 {

        #region fields

        private DxRoles m_dxRoles;
        private string m_EntityName = "Roles";

        /// <summary>
        /// Row index where the next search starts; it persists between calls so repeated finds move
        /// forward from the last match, and it returns to 0 once a pass reaches the end.
        /// </summary>
        private int m_searchIndex;

        #endregion fields

        #region constructors

        public FrmRoles()
            : base() {
            InitializeComponent();
        }

        #endregion constructors

        #region internal properties

        protected override string xEntityName {
            get {
                return m_EntityName;
            }
        }

        protected override string xDataSetTableName {
            get {
                return ds.Roles.TableName;
            }
        }

        protected override DataSet xDs {
            get {
                return ds;
            }
        }

        /// <summary>
        /// Created on first access, after which the same instance is returned, including through
        /// xEntityInterface.
        /// </summary>
        private DxRoles xRoles {
            get {
                if (m_dxRoles == null) {
                    m_dxRoles = new DxRoles();
                }
                return m_dxRoles;
            }
        }

        protected override IEntityDataAccess xEntityInterface {
            get {
                return xRoles;
            }
        }

        protected override DataGridView xDataGridView {
            get {
                return xGridView;
            }
        }

        #endregion internal properties

        #region events

        private void FrmRoles_Load(object sender, EventArgs e) {
            FrmApplication.EvtLogout += FrmApplication_EvtLogout;
            // Queued rather than called directly, so the fill runs after the Load handler has
            // returned.
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        private void FrmApplication_EvtLogout() {
            // Posts the close to the form's thread instead of closing inside the event handler.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm() {
            // When called from another thread, the method re-posts itself to the UI thread and
            // returns; Close runs only on the UI thread.
            if (InvokeRequired) {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
            } else {
                this.Close();
            }
        }

        private void FrmRoles_FormClosing(object sender, FormClosingEventArgs e) {
            // Detaches the handler so a closed form is no longer reached by later logout events.
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }

        #endregion events

        #region private methods

        /// <summary>
        /// Runs for every edited cell, but only columns 0 (RoleID) and 1 (Title) are checked. A
        /// null or whitespace-only value shows an error box, and the caller cancels the edit.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject) {
            try {
                if (column == 0 || column == 1) {
                    // A value that is not a string throws here, and the catch below reports it as
                    // a validation failure.
                    string extPriceStr = (string)formatedValueObject;
                    if (extPriceStr == null) {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } else if (extPriceStr.Trim().Length == 0) {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            } catch (Exception ve) {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ve.Message));
            }

        }

        protected override void xSearchText() {
            try {
                // Searching walks ds.Roles rows by index, so the user must save first.
                if (ds.HasChanges()) {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else {
                    bool found = false;
                    // The find text is used as a regex pattern. An invalid pattern throws and is
                    // reported by the catch, and an empty pattern matches the first row searched.
                    Regex r = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                    for (int counter = m_searchIndex; counter < ds.Roles.Rows.Count; counter++) {
                        // The index is advanced before the match test, so after a match at row 2
                        // it holds 3 and the next search starts just past the match.
                        m_searchIndex++;
                        // Convert.ToString turns DBNull into an empty string, so null fields are
                        // tested as "".
                        if (r.IsMatch(Convert.ToString(ds.Roles.Rows[counter]["RoleID"])) ||
                            r.IsMatch(Convert.ToString(ds.Roles.Rows[counter]["Title"])) ||
                            r.IsMatch(Convert.ToString(ds.Roles.Rows[counter]["Comments"]))) {
                            found = true;
                            xSelectGridRow(ds.Roles.Rows[counter]);
                            break;
                        }
                    }
                    // The pass has reached the end of the table, so the index wraps to 0. With 5
                    // rows and a match on row 4, the index becomes 5 and resets silently. With no
                    // match, the "no match" box appears first.
                    if (m_searchIndex >= ds.Roles.Rows.Count) {
                        if (!found) {
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m_searchIndex = 0;
                    }

                }
            } catch (Exception searchException) {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, searchException.Message));
            }
        }

        #endregion private methods

        #region control events

        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString(null) gives "", so a null entry is also cancelled. Cancelling keeps
            // focus in the cell until a non-blank value is entered.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0) {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            // Handling this event replaces the grid's default error dialog with this message box
            // plus a log entry.
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e) {
            // The RoleID column is read-only by design, and it is unlocked only when the entered
            // cell is empty, so a role's existing ID cannot be changed here.
            if (e.ColumnIndex == 0) {
                if (xGridView.CurrentCell.Value == null) {
                    xGridView.CurrentCell.ReadOnly = false;
                } else if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0) {
                    xGridView.CurrentCell.ReadOnly = false;
                }
            }
        }

        #endregion control events

    }
}
