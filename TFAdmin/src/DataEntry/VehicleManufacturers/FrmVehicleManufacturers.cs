/*
 * Edits a vehicle manufacturer list held in a typed DataSet that is bound to a grid. The form
 * hands its data access object, table name, entity name and grid to the FrmStyle3 base through
 * overridden properties. Grid events keep the ID and Title cells from being left blank. They also
 * let an empty ID cell be typed into, while filled IDs stay read-only. Loading subscribes to the
 * application's logout event and queues xFillDataGrid with BeginInvoke, so the fill runs after
 * Load returns; closing removes that subscription.
 */
namespace TFAdmin.Forms.DataEntry.VehicleManufacturers
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using TFCommonLibrary.Delegates;
    using TFControlsLibrary.ParentForms;
    using TFControlsLibrary.Util;
    using DaldaTra.Interfaces;
    using BrariZa.VehiclesManagement.VehicleManufacturers;

    /// <summary>
    /// Form for managing the list of vehicle manufacturers.
    /// </summary>
    public partial class FrmVehicleManufacturers : FrmStyle3
    {
        #region Fields

        /// <summary>
        /// Created lazily by xVehicleManufacturers on first access, so no data access object exists
        /// until something reads that property or xEntityInterface.
        /// </summary>
        private DxVehicleManufacturers m_dxVehicleManufacturers;
        /// <summary>
        /// Row index where the next search starts. It moves past every row checked and goes back to
        /// 0 once the end of the table is reached, so repeated searches continue from the last
        /// match.
        /// </summary>
        private int m_searchIndex;
        private string m_EntityName = "Manufacturers";

        #endregion

        #region Constructors

        public FrmVehicleManufacturers()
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
            get { return ds.VehicleManufacturers.TableName; }
        }

        protected override DataSet xDs
        {
            get { return ds; }
        }

        /// <summary>
        /// Creates the data access object once and returns that same instance on every later call.
        /// </summary>
        private DxVehicleManufacturers xVehicleManufacturers
        {
            get
            {
                if (m_dxVehicleManufacturers == null)
                {
                    m_dxVehicleManufacturers = new DxVehicleManufacturers();
                }
                return m_dxVehicleManufacturers;
            }
        }

        protected override IEntityDataAccess xEntityInterface
        {
            get { return xVehicleManufacturers; }
        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method responsible for validating cells within the form
        /// </summary>
        private void xValidateCells(int column, int row, Object formatedValueObject)
        {
            try
            {
                // Indexes 0 and 1 are the ID and Title columns, in the order the designer adds
                // them to the grid; changing that order changes which fields are checked.
                if (column == 0 || column == 1)
                {                    
                    // A formatted value that is not a string makes this cast throw, and the catch
                    // below reports the failure.
                    string returningValue = (string)formatedValueObject;
                    // The message is shown here; the caller cancels the edit so an empty value is
                    // not committed.
                    if (returningValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (returningValue.Trim().Length == 0)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, exp.Message));
            }
        }

        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while there are unsaved edits.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                bool foundValue = false;
                // The find box text is used as a case-insensitive regular expression, so an
                // invalid pattern throws and is reported by the catch.
                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(xTxtFind.Text, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Example: with 5 rows and m_searchIndex at 0, a match at row 2 leaves
                // m_searchIndex at 3, so the next call starts at row 3.
                for (int i = m_searchIndex; i < ds.VehicleManufacturers.Rows.Count; i++)
                {
                    m_searchIndex++;
                    if ((rx.IsMatch(Convert.ToString(ds.VehicleManufacturers.Rows[i]["ManufacturerID"])) || rx.IsMatch(Convert.ToString(ds.VehicleManufacturers.Rows[i]["Title"])) || rx.IsMatch(Convert.ToString(ds.VehicleManufacturers.Rows[i]["Comments"]))))
                    {
                        foundValue = true;
                        xSelectGridRow(ds.VehicleManufacturers.Rows[i]);
                        break;
                    }
                }
                // At the end of the table the index is reset so the next search wraps to the top.
                // The no-match message appears only when this pass found nothing, even if earlier
                // passes found matches.
                if (m_searchIndex >= ds.VehicleManufacturers.Rows.Count)
                {
                    if (!foundValue)
                    {
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    m_searchIndex = 0;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, exc.Message));
            }
        }

        /// <summary>
        /// Method raised when the user changes the value in a cell.
        /// </summary>
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The validator only shows the message. Cancelling here keeps the user in the cell
            // until it holds a non-blank value. Convert.ToString turns null into an empty string,
            // so null counts as blank.
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Method to show any errors that occur in the datagridview.
        /// </summary>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows the exception raised while the grid read or committed a value, then logs it
            // with the local time.
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// Method raised when the cell is entered, which makes an empty ID cell editable.
        /// </summary>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
           // The designer makes the ID column read-only. Unlocking only an empty cell lets a new
           // record get its ID while existing IDs cannot be changed.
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

        /// <summary>
        /// Event raised when the form is loaded.
        /// </summary>
        private void FrmVehicleManufacturers_Load(object sender, EventArgs e)
        {
            // Paired with the removal in FormClosing, so a closed form no longer receives logout
            // notifications.
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);

            //Ansyc call to fill the grid
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        /// <summary>
        /// Method is raised when the user is logged out remotely.
        /// </summary>
        private void FrmApplication_EvtLogout()
        {
            // BeginInvoke queues the close on the form's thread and returns without waiting for
            // it.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        /// <summary>
        /// Method to close the form.
        /// </summary>
        protected override void CloseForm()
        {
            // When called from another thread, the method posts itself back to the thread that
            // owns the form, because Close must run there.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Method to be raised before the form closes, which unregisters the Logout event.
        /// </summary>
        private void FrmVehicleManufacturers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The cast creates a delegate for the same method and target as the one added in Load.
            // Such delegates compare equal, so this removes that subscription.
            FrmApplication.EvtLogout -= (dlg_LoggedOut)FrmApplication_EvtLogout;
        }


        #endregion
    }
}
