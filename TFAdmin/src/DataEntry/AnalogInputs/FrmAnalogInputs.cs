using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Classes;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;

using DaldaTra.Interfaces;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace TFAdmin.Forms.DataEntry.AnalogInputs
{
    /// <summary>
    /// Form to manage the analog inputs.
    /// </summary>
    public partial class FrmAnalogInputs : FrmStyle3
    {
        /// <summary>
        /// Created on first use by the AnalogInputs property and then reused for the lifetime of
        /// the form.
        /// </summary>
        private BrariZa.AnalogInputs.DxAnalogInputs m_dxAnalogInputs;
        /**********************************************************************/
        #region member variables

        // a variable to keep track of each row being searched.
        private int m_searchIndex = 0;

        // the entity name to use in the form.
        private string m_EntityName = "AnalogInputs";
        #endregion

        /**********************************************************************/
        #region constructor

        public FrmAnalogInputs()
        {
            // The designer binds the grid to ds and the AnalogInputs member, so the grid only
            // shows rows after xFillDataGrid runs from the Load handler.
            InitializeComponent();
        }
        /**********************************************************************/

        #endregion

        /**********************************************************************/
        #region properties
        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        //The dataset table name
        protected override string xDataSetTableName
        {
            get
            {
                // Read from the typed table rather than m_EntityName, so renaming the table in the
                // dataset keeps this value in step.
                return ds.AnalogInputs.TableName;
            }
        }

        protected override DataSet xDs
        {
            get { return ds; }
        }

        private BrariZa.AnalogInputs.DxAnalogInputs AnalogInputs
        {
            get
            {
                // Lazy creation means the data access object is not built until the base form
                // first asks for xEntityInterface.
                if (m_dxAnalogInputs == null)
                {
                    m_dxAnalogInputs = new BrariZa.AnalogInputs.DxAnalogInputs();
                }

                return m_dxAnalogInputs;
            }
        }

        protected override IEntityDataAccess xEntityInterface
        {
            get { return AnalogInputs; }
        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }

        }
        #endregion
        /**********************************************************************/

        #region Methods
        /// <summary>
        /// xValidateCells: Validates the user input
        /// </summary>
        /// <param name="column"> Column number</param>
        /// <param name="row">Row number</param>
        /// <param name="formatedValueObject">Cell data</param>
        private void xValidateCells(int column, int row, Object formatedValueObject)
        {
            try
            {
                // Validate blank text boxes or NULL values.
                if (column == 0 || column == 1)
                {
                    // The cast throws if the formatted value is not a string; the catch below then
                    // reports a validation failure instead of blank input.
                    string val = (string)formatedValueObject;

                    // Only the ID and title columns (0 and 1) must be filled in; comments may stay
                    // blank. A value of "   " is treated the same as no value.
                    if (val == null)
                    MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    else if (val.Trim().Length == 0)
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                
            }
            catch (Exception ex)
            {
                // The message only warns the user; e.Cancel is never set, so the grid still
                // accepts the edit and lets focus move on.
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }

        /// <summary>
        /// xSearchText: To search the dataset, jump to the matched rows
        /// </summary>
        protected override void xSearchText()
        {
            try
            {
                // Searching walks row indexes in the dataset, so pending edits must be saved first
                // to keep those indexes matching the grid rows.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Initialize a boolean marker.
                    bool found = false;

                    // Initialize a regular expression object with the text to be matched and 
                    // a case insensitive matching option.
                    Regex regEx = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);

                    // Start matching from the current index
                    for (int index = m_searchIndex; index < ds.AnalogInputs.Rows.Count; index++)
                    {
                        // Increment the search index so that the search starts from the next index.
                        m_searchIndex++;

                        // Get the regular expression object to fit the different patterns.
                        // the search criteria is AinpID, Title and Comments
                        if ((regEx.IsMatch(Convert.ToString(ds.AnalogInputs.Rows[index]["ainpID"]))) ||
                            regEx.IsMatch(Convert.ToString(ds.AnalogInputs.Rows[index]["Title"])) ||
                            (regEx.IsMatch(Convert.ToString(ds.AnalogInputs.Rows[index]["Comments"]))))
                        {
                            // Mark the found variable as true when matching rows found.
                            found = true;

                            xSelectGridRow(ds.AnalogInputs.Rows[index]);

                            // Get out of the loop once set.
                            break;
                        }
                    }

                    // Set the search index back to 0 and inform the user when no more match found.
                    // Show a information messagebox.
                    if (m_searchIndex >= ds.AnalogInputs.Rows.Count)
                    {
                        // The counter reaches the row count both when the last row matches and
                        // when nothing is left; "no match" is shown only in the second case. With
                        // 5 rows and a match on row 4, the next search starts again at row 0.
                        if (!found)
                        {
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Wrapping to 0 lets the next Find start over from the first row.
                        m_searchIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // The find text is used as a regular expression, so input such as "(" makes the
                // Regex constructor throw and ends up here.
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, ex.Message));
            }
        }

        #endregion

        /**********************************************************************/

        #region Control Events

        /// <summary>
        /// xGridView_CellValidating: Validate inputs in the textboxes
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);

            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// xGridView_DataError: Catches the error when an invalid data(not string) is inserted.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
         }

        /// <summary>
        /// xGridView_CellEnter: Enables edit when the cell holds no data
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Enable edit when no data exists.
            if(e.ColumnIndex == 0)
            {
                // A cell with no value is a new entry, so its ID stays editable; IDs that already
                // have a value keep whatever ReadOnly state they had.
                if (xGridView.CurrentCell.Value == null)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                    return;
                }

                if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                    xGridView.CurrentCell.ReadOnly = false;
            }      
        }

        #endregion

        #region form events

        /// <summary>
        /// FrmAnalogInputs_Load: This event is raised when the form is loaded.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void FrmAnalogInputs_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += FrmApplication_EvtLogout;
            // Posting the fill to the message queue lets the form finish loading and show before
            // the data is fetched.
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        /// <summary>
        /// FrmApplication_EvtLogout: logs user out from the form.
        /// </summary>
        private void FrmApplication_EvtLogout()
        {
            // The logout event may be raised from another thread, so closing is posted to the
            // form's UI thread.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        #endregion

        /// <summary>
        /// CloseForm: closes the form.
        /// </summary>
        protected override void CloseForm()
        {
            // If this is called off the UI thread, it re-posts itself so that Close always runs on
            // the thread that owns the form.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));

                return;
            }
            Close();
        }

        /// <summary>
        /// FrmAnalogInputs_FormClosing: unregisters the logout event from the form.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void FrmAnalogInputs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching here stops the application-level event from holding a reference to this
            // form and calling it after it has closed.
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }

        /// <summary>
        /// Dispose: Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
