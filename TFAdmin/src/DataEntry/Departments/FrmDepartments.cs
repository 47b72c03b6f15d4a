using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using TFCommonLibrary.Delegates;
using DaldaTra.Interfaces;
using BrariZa.EmployeesManagement.Departments;

namespace TFAdmin.Forms.DataEntry.Departments
{
    /// <summary>
    /// Form used to store data in Departments
    /// </summary>
    public partial class FrmDepartments : TFControlsLibrary.ParentForms.FrmStyle3
    {
        #region Data Members
        private string m_EntityName = "Departments";
        private DxDepartments m_dxDepartments;
        private int m_searchIndex = 0;

        #endregion

        public FrmDepartments()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Name of the entity to use in messages
        /// </summary>
        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        /// <summary>
        /// The name of the table in the dataset 
        /// </summary>
        protected override string xDataSetTableName
        {
            get { return ds.Departments.TableName; }
        }

        /// <summary>
        /// Returns Instance of the DataSet (used for Binding Navigator)
        /// </summary>
        protected override DataSet xDs
        {
            get { return ds; }
        }

        /// <summary>
        /// Data Entry Class
        /// </summary>
        private DxDepartments xDepartments
        {
            get 
            {
                // The data entry object is created on first use and then reused for the life of
                // the form.
                if (m_dxDepartments == null)
                    m_dxDepartments = new DxDepartments();
                return m_dxDepartments;
            }
        }

        /// <summary>
        /// Interface for the Data Entry Class
        /// </summary>
        protected override IEntityDataAccess xEntityInterface
        {
            get { return xDepartments; }
        }

        #region Data Grids

        /// <summary>
        /// Main data grid
        /// </summary>
        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        #endregion

        #endregion

        #region methods
        /// <summary>
        /// ValidateCells
        /// </summary>
        /// <param name="column">Columm Number</param>
        /// <param name="row">Row Number</param>
        /// <param name="formatedValueObject">Formated Value Object</param>
        private void xValidateCells(int column, int row, Object formatedValueObject)
        {
            try
            {
                //Validate for blank cells
                if ((column == 0) || (column == 1))//DepartmentID,Title
                {
                    // A FormattedValue that is not a string makes this cast throw, and the catch
                    // block reports it as a validation failure.
                    string value = (string)formatedValueObject;
                    if (value == null)
                    {//Enter Valid Data
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }else if(value.Trim().Length == 0)
                    {//Enter Valid Data
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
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
        /// Searches the text for all colums for the data matching the find text box.
        /// New searches start from the begining of the data.
        /// Continued serches start from the previous match.
        /// </summary>
        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while there are unsaved edits, so the rows searched are the
                // saved rows.
                if (ds.HasChanges() == true)
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Boolean patternFound = false;
                // The find text is used as a regular expression, so characters such as '.' or '('
                // act as pattern syntax. An invalid pattern throws, and the catch block reports it
                // as a search error.
                Regex pattern = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                for (int i = m_searchIndex; i < ds.Departments.Rows.Count; ++i)
                {
                    // The index advances before the match test, so the next search resumes on the
                    // row after the match. For example, with 5 rows and a match at row 2, the
                    // index becomes 3 and the next search starts at row 3.
                    m_searchIndex++;

                    // match find to any column in the row
                    if (pattern.IsMatch(Convert.ToString(ds.Departments.Rows[i]["DepartmentID"])) ||
                        pattern.IsMatch(Convert.ToString(ds.Departments.Rows[i]["Title"])) ||
                        pattern.IsMatch(Convert.ToString(ds.Departments.Rows[i]["Comments"])))
                    {
                        patternFound = true;
                        xSelectGridRow(ds.Departments.Rows[i]);
                        break;
                    }
                }
                // Reaching the end resets the index to 0, so the following search wraps to the
                // first row. This also happens when the match is on the last row. The no-match
                // message appears only when this pass found nothing.
                if (m_searchIndex >= ds.Departments.Rows.Count)
                {
                    if (!patternFound)
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        #region Events

        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if (((e.ColumnIndex == 0) || (e.ColumnIndex == 1)) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
                e.Cancel = true;
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError replaces the grid's default error dialog with this message and
            // also writes a log entry.
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }
        
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The DepartmentID column is read-only in the designer. A cell in it is unlocked only
            // when it is null or blank, so an ID that already exists cannot be edited here.
            if (e.ColumnIndex == 0)
            {
                if (this.xGridView.CurrentCell.Value == null)
                {
                    this.xGridView.CurrentCell.ReadOnly = false;
                    return;
                }
                if (this.xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                    this.xGridView.CurrentCell.ReadOnly = false;
            }
        }

        /// <summary>
        /// Fill the Dataset with the table specified using the FillData() function in the base class
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void FrmDepartments_Load(object sender, EventArgs e)
        {
            // The handler is attached on Load and detached in FormClosing. Detaching with a new
            // delegate works because delegates compare equal when their target and method match.
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);

            //Fill the data grid
            this.BeginInvoke((dlg_ZeroParamDelgate)this.xFillDataGrid);
        }

        /// <summary>
        /// Method for the Logout Event of the Application
        /// </summary>
        private void FrmApplication_EvtLogout()
        {
            // Logout may be raised away from the UI thread, so the close is posted to the form's
            // own thread.
            this.BeginInvoke((dlg_ZeroParamDelgate)this.CloseForm);
        }

        protected override void CloseForm()
        {
            // CloseForm may also be called from other threads, so it re-posts itself to the UI
            // thread before calling Close.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((dlg_ZeroParamDelgate)this.CloseForm);
                return;
            }
            this.Close();
        }

        private void FrmDepartments_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
        #endregion
    }
}
