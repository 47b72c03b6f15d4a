/*
 * Shows the ComActionTypes table of the typed dataset in a grid, where rows can be viewed and
 * edited. The properties marked override give the FrmStyle3 base its entity name, table name,
 * dataset, data-access object and grid. On load the form subscribes to the application logout
 * event and queues xFillDataGrid. Find steps through the rows from a remembered index. Cell
 * validation keeps the first column, the type ID, from being left blank. The logout handler is
 * removed again when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using TFCommonLibrary.Delegates;
using DaldaTra.Interfaces;
using BrariZa.LogsManagement.ComActionTypes;
using TFControlsLibrary.ParentForms;

namespace TFAdmin.Forms.DataEntry.ComActionTypes
{
    /// <summary>
    /// This form is used to view, edit, add and delete communication type, that are listed in ComActionTypes database table.
    /// </summary>
    public partial class FrmComActionTypes : FrmStyle3
    {
        //Strongly Typed Dataset Object
        private DsComActionTypes ds;
        /// <summary>
        /// Created on first use by xComActionTypes, so use that property instead of reading this
        /// field directly.
        /// </summary>
        private DxComActionTypes m_dxComActionTypes;

        // clicked find item index
        private int m_searchIndex = 0;
        
        #region Variables Properties

        /// <summary>
        /// Entity name.
        /// </summary>
        private string m_EntityName = "Communication Type";

        /// <summary>
        /// Entity name.
        /// </summary>
        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        /// <summary>
        /// Define strongly typed Dataset
        /// </summary>
        protected override string xDataSetTableName
        {
            get
            {
                // Names the same table that the grid's DataMember is bound to in the designer.
                return this.ds.ComActionTypes.TableName;
            }
        }

        /// <summary>
        /// Define strongly typed Dataset
        /// </summary>
        protected override DataSet xDs
        {
            get
            {
                return ds;
            }
        }

        /// <summary>
        /// Manage database entity actions.
        /// </summary>
        private DxComActionTypes xComActionTypes
        {
            get
            {
                // The first call creates the object and later calls reuse it, so xEntityInterface
                // always hands out this one instance.
                if (m_dxComActionTypes == null)
                {
                    m_dxComActionTypes = new DxComActionTypes();
                }

                return m_dxComActionTypes;
            }
        }
            
        /// <summary>
        /// Entity interface
        /// </summary>
        protected override IEntityDataAccess xEntityInterface
        {
            get
            {
                return xComActionTypes;
            }
        }
            
        /// <summary>
        /// Search data grid view
        /// </summary>
        protected override DataGridView xDataGridView
        {
            get { return this.xGridView; }
        }

        /// <summary>
        /// Validates cell data with regular expression.
        /// Numbers are checked with built in func.
        /// </summary>
        /// <param name="column">column number</param>
        /// <param name="row">row number</param>
        /// <param name="formatedValueObject">cell value formated</param>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                #region Check for empty rows
                // Only column 0 is checked here, and this method only shows a message. Blocking
                // the edit is left to xGridView_CellValidating, which sets e.Cancel.
                if (column == 0)   // only comActionTypeId(first) is mandatory field
                {   // comActionTypeId
                    // If the formatted value is not a string, this cast throws, and the catch
                    // below shows FailedToValidate instead of EnterValidData.
                    string str = (string)formatedValueObject;
                    if (str == null)
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        if (str.Trim().Length == 0)
                            MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Log entries use the layout "local time - short message - exception message", the
                // same as the other handlers in this form.
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }

        /// <summary>
        /// Search communication types.
        /// </summary>
        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while the dataset has unsaved changes.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                    
                //Search and Display the Match Row in all fields
                bool IsRecordFound = false;
                // The find box text is used as a regular expression with case ignored. A pattern
                // that does not parse throws here and ends in the AnErrorOccuredWhileSearching
                // message.
                Regex searchPattern = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                for (int i = m_searchIndex; i < this.ds.ComActionTypes.Rows.Count; i++)
                {
                    // The index moves forward before each row is tested, so the next Find starts
                    // just after the matched row. For example, with 3 rows and a match at row 1,
                    // the index goes 0, 1, 2 and the next search begins at row 2.
                    m_searchIndex = m_searchIndex + 1;
                    // A row matches if its ID, title or comments match the pattern.
                    // Convert.ToString turns a DBNull value into an empty string.
                    if (searchPattern.IsMatch(Convert.ToString(this.ds.ComActionTypes.Rows[i]["ComActionTypeID"])) ||
                        searchPattern.IsMatch(Convert.ToString(this.ds.ComActionTypes.Rows[i]["Title"])) ||
                        searchPattern.IsMatch(Convert.ToString(this.ds.ComActionTypes.Rows[i]["Comments"])))
                    {
                        IsRecordFound = true;
                        xSelectGridRow(this.ds.ComActionTypes.Rows[i]);
                        break;
                    }
                }
                    
                // After the scan reaches the last row, the index goes back to 0 so the next Find
                // starts from the top. If the match was on the last row, no message is shown but
                // the index is still reset. A scan from the middle that finds nothing reports no
                // match, even though earlier rows were not checked.
                if (m_searchIndex >= ds.ComActionTypes.Rows.Count)
                {
                    if (IsRecordFound == false)
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_searchIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg,ex.Message));
            }
        }

        #endregion

        #region Events

        public FrmComActionTypes()
        {
            InitializeComponent();
        }

        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // cell - validation event
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString of a null value gives an empty string, so a null ID also cancels
            // the edit and keeps focus in the cell.
            if (e.ColumnIndex == 0 && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        #endregion

        #region Cell Navigation

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Insert mode in first column
            if (e.ColumnIndex == 0)
            {
                // The ID column is read-only in the designer. It is unlocked only when the entered
                // cell holds no ID, which lets an ID be typed there while existing IDs stay
                // locked.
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

        #region Form Load/UnLoad Events

        private void FrmComActionTypes_Load(object sender, EventArgs e)
        {
            // Logout form event
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);

            // BeginInvoke posts the fill to the message queue, so it runs after Load returns
            // rather than inside it.
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }
        
        private void FrmApplication_EvtLogout()
        {
            // The close is queued instead of called directly. CloseForm itself checks
            // InvokeRequired, so it handles calls made from another thread.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // invoke required if called from different thread
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
                return;
            }

            Close();
        }

        /// <summary>
        /// EvtLogout is reached through the type name, so without this removal the closed form
        /// would stay subscribed and still receive logout calls.
        /// </summary>
        private void FrmComActionTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // remove logout event
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }
        #endregion        
    }
}
