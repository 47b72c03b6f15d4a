/*
 * Lets the user edit districts in a typed data set bound to a grid, supplying the data set, table,
 * grid and district data-access object to the base form through overridden properties. On load the
 * country list is fetched asynchronously and bound to the country combo. Committing a country
 * clears the districts, stores the country code in m_Filters and loads that country's provinces
 * into the inherited filter combo. New grid rows take their province and country from the two
 * combos, and blank values in grid columns 0 and 2 are rejected. The form subscribes to the
 * application logout event on load, closes itself when it fires, and unsubscribes while closing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;

using DaldaTra;
using DaldaTra.Interfaces;
using BrariZa.CustomersManagement.Countries;
using BrariZa.CustomersManagement.Provinces;
using BrariZa.CustomersManagement.Districts;



namespace TFAdmin.Forms.DataEntry.Districts
{
    public partial class FrmDistricts : TFControlsLibrary.ParentForms.FrmStyle2
    {
        /// <summary>
        /// Created on first use by the xCountries, xProvinces and xDistricts properties below, so
        /// code should go through those properties rather than these fields.
        /// </summary>
        private DxCountries m_DxCountries;
        private DxProvinces m_DxProvinces;        
        private DxDistricts m_DxDistricts;  

        private String m_EntityName = "Districts";
        public FrmDistricts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the countries data-access object on first read and returns the same instance
        /// afterwards.
        /// </summary>
        DxCountries xCountries
        {
            get
            {
                if (m_DxCountries == null) { m_DxCountries = new DxCountries(); }
                return m_DxCountries;
            }
        }

        DxProvinces xProvinces
        {
            get
            {
                if (m_DxProvinces == null) { m_DxProvinces = new DxProvinces(); }
                return m_DxProvinces;
            }
        }

        DxDistricts xDistricts
        {
            get
            {
                if (m_DxDistricts == null) { m_DxDistricts = new DxDistricts(); }
                return m_DxDistricts;
            }
        }

        protected override String xEntityName
        {
            get { return m_EntityName; }
        }

        /// <summary>
        /// The edited data set and the grid's data set are the same object and table, so rows
        /// edited in the grid are the rows the base form sees through xDs.
        /// </summary>
        protected override String xDataSetTableName
        {
            get { return ds.Districts.TableName; }
        }

        protected override DataSet xDs
        {
            get { return ds; }
        }

        protected override DataSet xGridDs
        {
            get { return ds; }
        }

        protected override String xGridDataSetTableName
        {
            get { return ds.Districts.TableName; }
        }


        /// <summary>
        /// Returns the lazily created districts object, so reading this property creates it if
        /// needed.
        /// </summary>
        protected override IEntityDataAccessByString xEntityInterface
        {
            get { return xDistricts; }
        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        /// <summary>
        /// Only columns 0 and 2 are checked, by grid column position, so reordering the designer
        /// columns changes which fields are validated. An empty or blank value shows a message; the
        /// validating handler cancels the edit.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                if (column == 0 || column == 2)
                {
                    // In the designer's column order, column 0 is DistrictID and column 2 is the
                    // hidden CountryCode column; a formatted value that is not a string makes this
                    // cast throw, which lands in the catch below.
                    String Value1 = (String)formatedValueObject;

                    if (Value1 == null) { MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    else { if (Value1.Trim().Length == 0) { MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error); } }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, err.Message));
            }
        }

        /// <summary>
        /// The message comes from xValidateCells and the cancel is decided here, so both checks
        /// must list the same columns.
        /// </summary>
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString turns null into an empty string, so null and "   " both trim to
            // length 0 and cancel the edit, keeping focus in the cell.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 2) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError replaces the grid's default error dialog with this message box
            // and a log entry.
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // DistrictID is read-only in the designer; it is unlocked only when the entered cell
            // is null or blank, so an ID can be typed into a new row while existing IDs stay
            // locked.
            if (e.ColumnIndex == 0)
            {
                if (xGridView.CurrentCell.Value == null) { xGridView.CurrentCell.ReadOnly = false; }
                else { if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0) { xGridView.CurrentCell.ReadOnly = false; } }
            }
        }

        /* Handles new row addition to the grid. Initializes the necessary columns. In this 
        case these are the ProvinceID and CountryCode columns*/
        private void xGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try {
                // Defaults are set only when provinces are loaded and the selected province is not
                // "NA"; cells 1 and 2 are the hidden ProvinceID and CountryCode columns.
                if (xCmbFilter.Items.Count > 0 && !Convert.ToString(xCmbFilter.SelectedValue).Equals("NA")) {
                    (e.Row.Cells[1]).Value = xCmbFilter.SelectedValue;
                    (e.Row.Cells[2]).Value = xCmbCountries.SelectedValue;
                }
            }
            catch (Exception err) {
                MessageBox.Show(StandardMessages.ErrorOccured, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.ErrorOccured, err.Message));
            }
        }

        private void FrmDistricts_Load(object sender, EventArgs e)
        {
            // Paired with the removal in FrmDistricts_FormClosing; removing a new delegate for the
            // same method and target detaches this subscription.
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);

            try {
                // The loop below polls every 5 ms and calls DoEvents so the form keeps painting,
                // which also lets other UI events run before the countries arrive.
                IAsyncResult result = xCountries.xBeginGetCountriesList(true, null);
                xPicBoxProcessing.Visible = true;
                xSetStatus(String.Format(StandardMessages.TryLoadingRecords, "Countries"));
                while (!result.IsCompleted) {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xPicBoxProcessing.Visible = false;

                // The End call returns the countries list, and any failure during loading surfaces
                // in the catch below.
                ClsListObject[] items = xCountries.xEndGetCountriesList(result);

                // DataSource is set before DisplayMember and ValueMember, so the display and value
                // members are applied to the list already bound.
                xCmbCountries.DataSource = items;
                xCmbCountries.DisplayMember = "DisplayValue";
                xCmbCountries.ValueMember = "Key";

                xSetStatus(String.Format(StandardMessages.SucLoadingRecords, "Countries"));
            }
            catch (Exception err) {               
                MessageBox.Show(String.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Countries"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), String.Format(StandardMessages.FaildLoadingRecordsShortMsg,"Countries"), err.Message));
            }
        }

        private void FrmApplication_EvtLogout()
        {
            // BeginInvoke queues the close on the form's thread, so this handler does not wait for
            // the form to close.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // A call from another thread re-queues itself on the UI thread and returns; only the
            // UI thread reaches Close.
            if (InvokeRequired) { BeginInvoke(new dlg_ZeroParamDelgate(CloseForm)); return; }
            Close();
        }

        private void xCmbCountries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try {
                // Districts and provinces of the previous country are cleared first, even when the
                // new selection is "NA" or the province load fails.
                ds.Districts.Clear();                
                // Unbinding the filter removes the previous country's provinces before any new
                // list is loaded.
                xCmbFilter.DataSource = null;

                if (xCmbCountries.Items.Count > 0) {
                    // "NA" is treated as no country: the filter is cleared and the province list
                    // stays empty.
                    if (!Convert.ToString(xCmbCountries.SelectedValue).Equals("NA")) {                       

                        // set Filter header for District and Provices
                        m_Filters = Convert.ToString(xCmbCountries.SelectedValue);		

                        // Same polling pattern as the country load; the country code becomes the
                        // province query key.
                        IAsyncResult result = xProvinces.xBeginGetProvincesListByCountryCode(true, xCmbCountries.SelectedValue.ToString(), null);
                        xPicBoxProcessing.Visible = true;
                        xSetStatus(String.Format(StandardMessages.TryLoadingRecords, "Provinces"));
                        while (!result.IsCompleted) {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        xPicBoxProcessing.Visible = false;

                        // Each province item exposes the Key and DisplayValue members bound just
                        // below.
                        ArrayList items = xProvinces.xEndGetProvincesListByCountryCode(result);

                        xCmbFilter.DataSource = items;
                        xCmbFilter.DisplayMember = "DisplayValue";
                        xCmbFilter.ValueMember = "Key";

                        xSetStatus(String.Format(StandardMessages.SucLoadingRecords, "Provinces"));
                    }
                    else {
                        // Clearing the filter here keeps m_Filters from still holding the previous
                        // country code.
                        m_Filters = String.Empty;
                    }
                }
            }
            catch (Exception err) {
                MessageBox.Show(String.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Provinces"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), String.Format(StandardMessages.FaildLoadingRecordsShortMsg,"Provinces"), err.Message));
            }
        }

        private void FrmDistricts_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without this removal the logout event would keep a reference to this form after it
            // closes.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
    }
}
