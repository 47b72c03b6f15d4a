/*
 * Shows digital output records in a grid bound to the typed dataset `ds` and hands the entity
 * name, table name, dataset, data access object and grid to the FrmStyle3 base through the
 * overridden properties. Cell edits pass through xGridView_CellValidating, which calls
 * xValidateCells and cancels blank values in the ID and Title columns. xSearchText keeps its
 * position in m_searchIndex, so repeated searches step through successive matches and wrap around
 * at the end. Load subscribes to the application logout event and queues the grid fill.
 * FormClosing removes that subscription.
 */
namespace PririRia.Forms.DataEntry.DigitalOutputs
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using TFControlsLibrary.Util;
    using DaldaTra.Interfaces;
    using BrariZa.DigitalOutputs;
    using TFControlsLibrary.ParentForms;
    using TFCommonLibrary.Delegates;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using TFAdmin.Forms;

    public partial class FrmDigitalOutputs : FrmStyle3
    {
        private string m_EntityName = "DigitalOutputs";

        /// <summary>
        /// Backing field for the DigitalOutputs property; stays null until the property is first
        /// read.
        /// </summary>
        private BrariZa.DigitalOutputs.DxDigitalOutputs m_dxDigitalOutputs;

        /// <summary>
        /// Creates the data access object on first read and returns that same instance on later
        /// reads; xEntityInterface hands it to the base form.
        /// </summary>
        private BrariZa.DigitalOutputs.DxDigitalOutputs DigitalOutputs
        {
            get
            {
                if (m_dxDigitalOutputs == null)
                {
                    m_dxDigitalOutputs = new DxDigitalOutputs();
                }
                return m_dxDigitalOutputs;

            }
        }

        /// <summary>
        /// Row index where the next search starts. It moves past every row checked, so a later call
        /// resumes after the last match.
        /// </summary>
        private int m_searchIndex;

        public FrmDigitalOutputs()
        {
            InitializeComponent();
        }

        /* Abstract Property Overrides */

        //Name of the entity (eg. DigitalOutputs)
        protected override string xEntityName
        {
            get
            {
                return m_EntityName;
            }
        }

        //Name of the table in the dataset (eg. DigitalOutputs)
        protected override string xDataSetTableName
        {
            get { return ds.DigitalOutputs.TableName; }
        }

        //The dataset object that has been defined in the partial class (eg. ds)
        protected override DataSet xDs
        {
            get { return this.ds; }
        }

        //The entity dataaccess object of the corresponding type
        protected override DaldaTra.Interfaces.IEntityDataAccess xEntityInterface
        {
            get
            {
                return this.DigitalOutputs;
            }
        }
        //The name of the datagridview (eg. xDataGridView)
        protected override DataGridView xDataGridView
        {
            get { return this.xGridView; }
        }

        /* Specific Validations go below */

        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                // Column 0 is the output ID and column 1 is the title, the two fields that must
                // not be blank. A blank value shows a message, and xGridView_CellValidating cancels
                // the edit so it is not committed.
                if (column == 0 || column == 1)
                {
                    //All columns which need validation right now are string
                    string formatedValue = (string)formatedValueObject;
                    // A null value gets the same message as a blank one.
                    if (formatedValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        if (formatedValue.Trim().Length == 0)
                        {
                            MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached if, for example, the formatted value is not a string and the cast
                // throws.
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                    String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }

        protected override void xSearchText()
        {
            try
            {
                // Searching walks the table rows by index, so the search refuses to run until
                // changes are saved.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    bool found = false;
                    // The find text is used as a case-insensitive regular expression pattern. A
                    // pattern that does not parse throws, and the catch below reports it.
                    Regex regex = new Regex(this.xTxtFind.Text, RegexOptions.IgnoreCase);
                    // Example: with 5 rows and m_searchIndex at 0, a match in row 2 raises the
                    // index to 3 before the break, so the next call starts at row 3.
                    for (int i = m_searchIndex; i < ds.DigitalOutputs.Rows.Count; i++)
                    {
                        m_searchIndex++;

                        // Convert.ToString turns DBNull fields into empty strings, so null columns
                        // are compared as "".
                        if (regex.IsMatch(Convert.ToString(ds.DigitalOutputs.Rows[i]["DoutID"])) || 
                            regex.IsMatch(Convert.ToString(ds.DigitalOutputs.Rows[i]["Title"])) ||
                            regex.IsMatch(Convert.ToString(ds.DigitalOutputs.Rows[i]["Comments"])))
                        {
                            found = true;
                            xSelectGridRow(ds.DigitalOutputs.Rows[i]);
                            break;
                        }
                    }
                    
                    // The index reaches the row count when no match was found, or when the match
                    // was in the last row. Example: 5 rows with a match in row 4 gives an index of
                    // 5, so no message is shown, but the search still wraps to 0.
                    if(m_searchIndex >= ds.DigitalOutputs.Rows.Count)
                    {
                        if (!found)
                        {
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        m_searchIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                    String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, ex.Message));
            }
        }
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //Validations are performed in this function.Out of range errors popups up caught in xGridView_DataError
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString maps null to "", so a null ID or Title is also cancelled, which
            // keeps the user in the cell.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
                e.Cancel = true;
        }

        /// <summary>
        /// The grid raises this when a value cannot be converted or committed to the bound row. The
        /// exception text is shown as is and then logged.
        /// </summary>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //Validations are not performed in this function.Use this function only for exceptions
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                 String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the Output ID. It is set editable only when it holds null or whitespace.
            // A cell with a value keeps whatever ReadOnly setting it already had.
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

        private void FrmDigitalOutputs_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            // BeginInvoke queues xFillDataGrid, so it runs after the Load handler returns rather
            // than inside it.
            base.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.xFillDataGrid));
        }

        private void FrmApplication_EvtLogout()
        {
            // Closing is posted to the form's message queue instead of being done directly in the
            // event handler.
            base.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
        }

        protected override void CloseForm()
        {
            // When called from a thread other than the form's, CloseForm posts itself to the
            // form's thread and returns, so Close runs only on that thread.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
                return;
            }
            this.Close();
        }

        private void FrmDigitalOutputs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Delegates built on the same target and method compare equal, so this new delegate
            // removes the handler added in Load. Without it, the application event would keep
            // calling back into a closed form.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
    }
}
