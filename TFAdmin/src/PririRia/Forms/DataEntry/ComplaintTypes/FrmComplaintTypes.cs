/*
 * Manages the complaint type records shown in the grid, built on the FrmStyle3 base form. The
 * overridden properties give the base form the dataset, the table name, the grid and a lazily
 * created DxComplaintTypes object as its IEntityDataAccess. Grid events check that the ID and
 * Title cells are not blank, and let a blank ID cell be edited. xSearchText steps through the rows
 * one match at a time. On load the form subscribes to the logout event and queues the grid fill;
 * it closes itself on logout and unsubscribes as it closes.
 */
#region Using Directives

using System;
using System.Linq;
using TFControlsLibrary.Util;
using TFCommonLibrary.Delegates;
using DaldaTra.Interfaces;
using BrariZa.CustomersManagement.ComplaintTypes;
using TFAdmin.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

#endregion

namespace PririRia.Forms.DataEntry.ComplaintTypes
{
    public partial class FrmComplaintTypes : TFControlsLibrary.ParentForms.FrmStyle3
    {
        #region Member Variables

        private DxComplaintTypes m_dxComplaintTypes;
        /// <summary>
        /// Row where the next xSearchText call starts scanning; it keeps its value between calls
        /// and goes back to 0 once a scan reaches the end of the table.
        /// </summary>
        private int m_searchIndex;

        #endregion

        #region Constructors

        public FrmComplaintTypes()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        protected override string xDataSetTableName
        {
            get
            {
                return ds.ComplaintTypes.TableName;
            }
        }

        protected override DataSet xDs
        {
            get
            {
                return ds;
            }
        }

        /// <summary>
        /// Creates the DxComplaintTypes instance on first access and returns that same instance on
        /// every later call.
        /// </summary>
        private DxComplaintTypes xComplaintTypes
        {
            get
            {
                if (m_dxComplaintTypes == null)
                {
                    m_dxComplaintTypes = new DxComplaintTypes();
                }

                return m_dxComplaintTypes;
            }
        }

        protected override IEntityDataAccess xEntityInterface
        {
            get
            {
                return this.xComplaintTypes;
            }
        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Column indexes 0 and 1 are the ID and Title columns, by the order the grid columns were
        /// added.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                if (column == 0 || column == 1)
                {
                    // A non-string value makes this cast throw, and the catch below reports and
                    // logs it as a validation failure.
                    String xValue = (string) formatedValueObject;

                    if (xValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (xValue.Trim().Length == 0)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                                           StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }

        /// <summary>
        /// Each call finds the next matching row after the previous match. For example, with 5 rows
        /// and a match at row 2, m_searchIndex becomes 3. The next call scans rows 3 and 4, and if
        /// neither matches it shows "no match" and resets to 0.
        /// </summary>
        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while the dataset holds unsaved changes.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
                else
                {

                    bool found = false;
                    // The find text is used as a case-insensitive regular expression, so
                    // characters such as '.' or '*' act as pattern symbols. An invalid pattern
                    // throws, and the catch below handles it.
                    Regex regex = new Regex(xTxtFind.Text,RegexOptions.IgnoreCase);
                    for (int _i = m_searchIndex; _i < ds.ComplaintTypes.Rows.Count; _i++)
                    {
                        // The index moves past each scanned row before the match test, so a later
                        // call resumes just after the matched row instead of finding it again.
                        m_searchIndex++;

                        if (regex.IsMatch(Convert.ToString(ds.ComplaintTypes.Rows[_i]["ComplaintTypeID"])) ||
                            regex.IsMatch(Convert.ToString(ds.ComplaintTypes.Rows[_i]["Title"])) ||
                            regex.IsMatch(Convert.ToString(ds.ComplaintTypes.Rows[_i]["Comments"])))
                        {
                            found = true;
                            xSelectGridRow(ds.ComplaintTypes.Rows[_i]);
                            break;
                        }
                    }

                    // A match on the last row also lands here; it resets the index without showing
                    // the "no match" message.
                    if (m_searchIndex >= ds.ComplaintTypes.Rows.Count)
                    {
                        if (!found)
                        {
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                        }

                        m_searchIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                                           StandardMessages.AnErrorOccuredWhileSearchingShortMsg, ex.Message));
            }
        }

        #endregion 

        #region Event Handlers

        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString turns a null value into an empty string, so null and whitespace
            // both cancel the edit. The user stays in the cell until a value is entered.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                                       "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// The ID column is read-only in the designer. An empty ID cell is unlocked so a new row
        /// can get an ID, while rows that already have one stay locked.
        /// </summary>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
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

        private void FrmComplaintTypes_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += FrmApplication_EvtLogout;

            // BeginInvoke posts the grid fill to the message queue, so it runs after Load has
            // returned.
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.xFillDataGrid));
        }

        /// <summary>
        /// Posts the close request instead of closing directly from inside the event call.
        /// </summary>
        private void FrmApplication_EvtLogout()
        {
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
        }

        /// <summary>
        /// When called off the UI thread, the call is re-posted through BeginInvoke so Close runs
        /// on the thread that owns the form.
        /// </summary>
        protected override void CloseForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));

                return;
            }

            this.Close(); 
        }

        /// <summary>
        /// Unsubscribing here stops the logout event from calling this form, or keeping a reference
        /// to it, after it has closed.
        /// </summary>
        private void FrmComplaintTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }
        #endregion
    }
}
