/*
 * Implements a Windows Forms editor for service status records on top of an inherited base form,
 * handing that base the typed dataset, its table name, the grid, an entity name and a data access
 * object through overridden properties. The grid's handlers block a blank ID or Name and unlock
 * the ID cell only while it is empty. A find routine scans dataset rows from a remembered index
 * with a case-insensitive regular expression. Loading subscribes to the application's logout event
 * and queues the grid fill. Logout queues closing, and closing unsubscribes.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using TFControlsLibrary.Util;
using BrariZa.VehiclesManagement.ServiceStatus;
using DaldaTra.Interfaces;
using TFCommonLibrary.Delegates;

namespace TFAdmin.Forms.DataEntry.ServiceStatusTypes
{
    /// <summary>
    /// Screen to manage Service Status Types
    /// </summary>
    public partial class FrmServiceStatusTypes : TFControlsLibrary.ParentForms.FrmStyle3
    {
        #region Private Variables

        /// <summary>
        /// Data access object for service statuses
        /// </summary>
        private BrariZa.VehiclesManagement.ServiceStatus.DxServiceStatuses m_dxServiceStatuses;
        /// <summary>
        /// Row index where the next find resumes. It moves past every row checked and returns to 0
        /// once the scan reaches the end, so repeated finds step through successive matches and
        /// then wrap around.
        /// </summary>
        private int m_searchIndex;
        private string m_EntityName = "ServiceStatuses";

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Initialize a new instance of this class
        /// </summary>
        public FrmServiceStatusTypes()
        {
            InitializeComponent();
        }
        #endregion

        protected override string xEntityName
        {
            get 
            { 
                return m_EntityName; 
            }
        }

        protected override string xDataSetTableName
        {
            get { return ds.ServiceStatus.TableName; }
        }

        protected override System.Data.DataSet xDs
        {
            get { return this.ds; }
        }

        /// <summary>
        /// Built on first access and kept, so xEntityInterface hands out the same instance every
        /// time.
        /// </summary>
        private DxServiceStatuses xServiceStatuses
        {
            get 
            {
                if (m_dxServiceStatuses == null)
                {
                    m_dxServiceStatuses = new DxServiceStatuses();
                }
                return m_dxServiceStatuses; 
            }
        }

        #region Protected Properties adn Functions

        protected override IEntityDataAccess xEntityInterface
        {
            get { return this.xServiceStatuses; }
        }

        protected override System.Windows.Forms.DataGridView xDataGridView
        {
            get { return this.xGridView; }
        }

        #endregion

        /// <summary>
        /// Validate data grid column cells
        /// </summary>
        /// <param name="formatedValueObject">Object to validate</param>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                // Index 0 is the Status ID column and index 1 is the Name column, following the
                // order the columns are added to the grid.
                if ((column == 0) || (column == 1))
                {
                    // A formatted value that is not a string throws here, and the catch below
                    // reports a validation failure instead.
                    String str = (String)formatedValueObject;
                    // A blank or null ID or Name shows a message; the CellValidating handler
                    // cancels the edit so the value does not reach the row.
                    if (str == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (str.Trim().Length == 0)
                        {
                            MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + StandardMessages.FailedToValidateShortMsg + " - " + ex.Message);
            }
        }

        protected override void xSearchText()
        {
            try
            {
                // Finding is refused while the dataset holds unsaved edits, and the search index
                // is left unchanged.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    bool foundMatch = false;
                    // The find box text is used as a regex pattern, so "^a" matches values
                    // starting with a or A. An invalid pattern throws and is reported by the catch
                    // below.
                    Regex regEx = new Regex(this.xTxtFind.Text, RegexOptions.IgnoreCase);
                    // Example with 5 rows and a match in row 2: the index ends at 3 and the next
                    // find starts at row 3. If rows 3 and 4 do not match, the index reaches 5, the
                    // no-match message shows and the index resets to 0.
                    for (int i = m_searchIndex; i < ds.ServiceStatus.Rows.Count; i++)
                    {
                        m_searchIndex++;
                        // Convert.ToString turns a DBNull field into an empty string, so a missing
                        // comment is tested as "".
                        if (regEx.IsMatch(Convert.ToString(ds.ServiceStatus.Rows[i]["ServiceStatusID"])) 
                            || regEx.IsMatch(Convert.ToString(ds.ServiceStatus.Rows[i]["Name"]))
                            || regEx.IsMatch(Convert.ToString(ds.ServiceStatus.Rows[i]["Comments"]))
                            )
                        {
                            foundMatch = true;
                            xSelectGridRow(ds.ServiceStatus.Rows[i]);
                            break;
                        }
                    }
                    // A match on the last row also leaves the index equal to the row count, so the
                    // index resets without the no-match message.
                    if (m_searchIndex >= ds.ServiceStatus.Rows.Count)
                    {
                        if (!foundMatch)
                        {
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m_searchIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + StandardMessages.AnErrorOccuredWhileSearchingShortMsg + " - " + ex.Message);
            }
        }

        /// <summary>
        /// Event handler for validating grid cell
        /// </summary>
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Convert.ToString of a null value gives "", so a null ID or Name is cancelled here as
            // well. This keeps the user in the cell after the message from xValidateCells.
            this.xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if (((e.ColumnIndex == 0) || (e.ColumnIndex == 1)) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handles for data grid error
        /// </summary>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows and logs any binding or conversion error the grid raises.
            MessageBox.Show(e.Exception.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(DateTime.Now.ToLocalTime() + " - " + "An unexpected error has occured." + " - " + e.Exception.Message);
        }

        /// <summary>
        /// Event handler for cell enter
        /// </summary>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //Status ID should not be editable if it has a value.it is the primary key.
            if (e.ColumnIndex == 0)
            {
                // The designer makes the ID column read-only. The cell is unlocked only when it
                // holds no value or only whitespace, which lets a new ID be typed without altering
                // an existing key.
                if (xGridView.CurrentCell.Value == null)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                }
                else 
                {
                    if (xGridView.CurrentCell.Value.ToString().Trim().Length==0)
                    {
                        xGridView.CurrentCell.ReadOnly = false;
                    }
                }
            }
        }

        private void FrmServiceStatusTypes_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout +=new dlg_LoggedOut(FrmApplication_EvtLogout);
            // Queues xFillDataGrid on the form's message queue, so it runs after this Load handler
            // returns.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.xFillDataGrid)); 
        }

        void FrmApplication_EvtLogout()
        {
            // Closing is marshalled onto the form's thread through BeginInvoke, since the logout
            // event may be raised elsewhere.
            BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.CloseForm));
        }

        protected override void CloseForm()
        {
            // When called off the UI thread, the method reposts itself to the form's thread and
            // returns.
            if (this.InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.CloseForm));
                return;
            }
            this.Close();
        }

        private void FrmServiceStatusTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method. Unsubscribing stops a closed form from receiving later logout events.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
    }
}
