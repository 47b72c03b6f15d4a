using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;
using DaldaTra;
using DaldaTra.Interfaces;
using BrariZa.CustomersManagement.Cities;
using BrariZa.CustomersManagement.Countries;
using BrariZa.CustomersManagement.Districts;
using BrariZa.CustomersManagement.Provinces;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFAdmin.Forms;

namespace PririRia.Forms.DataEntry.Cities {
    public partial class FrmCities : TFControlsLibrary.ParentForms.FrmStyle2 {

        private String m_EntityName = "Cities";
        private DxCountries m_DxCountries;
        private DxProvinces m_DxProvinces;
        private DxDistricts m_DxDistricts;
        private DxCities m_DxCities;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmCities"/> class.
        /// </summary>
        public FrmCities() {
            InitializeComponent();
        }

        /// <summary>
        /// DatabaseAccess object for Countries
        /// </summary>
        private DxCountries xCountries {
            // Each data access object is created on first use and then reused for the life of the
            // form.
            get {
                if (m_DxCountries == null) {
                    m_DxCountries = new DxCountries();
                }
                return m_DxCountries;
            }
        }
        /// <summary>
        /// DatabaseAccess object for Provinces
        /// </summary>
        private DxProvinces xProvinces {
            get {
                if (m_DxProvinces == null) {
                    m_DxProvinces = new DxProvinces();
                }
                return m_DxProvinces;
            }
        }
        /// <summary>
        /// DatabaseAccess object for Districts
        /// </summary>
        private DxDistricts xDistricts {
            get {
                if (m_DxDistricts == null) {
                    m_DxDistricts = new DxDistricts();
                }
                return m_DxDistricts;
            }
        }
        
        
        /// <summary>
        /// DatabaseAccess object for Cities
        /// </summary>
        private DxCities xCities {
            get {
                if (m_DxCities == null) {
                    m_DxCities = new DxCities();
                }
                return m_DxCities;
            }
        }

        /// <summary>
        /// Gets the name of the entity.
        /// </summary>
        /// <value>The name of the entity.</value>
        protected override string xEntityName {
            get { return m_EntityName; }
        }

        /// <summary>
        /// Gets the name of the DataSet Table name.
        /// </summary>
        /// <value>The name of the DataSet Table.</value>
        protected override string xDataSetTableName {
            // The grid and the base form both use the Cities table of the same DataSet, so rows
            // edited in the grid are the rows the base form works with.
            get { return ds.Cities.TableName; }
        }

        /// <summary>
        /// Gets the DataSet for the form.
        /// </summary>
        /// <value>The DataSet.</value>
        protected override DataSet xDs {
            get { return ds; }
        }

        /// <summary>
        /// Gets the DataSet use to display data in the GridView.
        /// </summary>
        /// <value>The grid DataSet.</value>
        protected override DataSet xGridDs {
            get { return ds; }
        }

        /// <summary>
        /// Gets the DataSet Table name use to display data in the GridView.
        /// </summary>
        /// <value>The name of the grid data set table.</value>
        protected override string xGridDataSetTableName {
            get { return ds.Cities.TableName; }
        }

        /// <summary>
        /// Gets the interface for the object that interact with the SQL.
        /// </summary>
        /// <value>The interface of the data interaction class.</value>
        protected override IEntityDataAccessByString xEntityInterface {
            // The base form performs its data operations through this object, which is the cities
            // data access object.
            get { return xCities; }
        }

        /// <summary>
        /// Gets the GridView to use to display data.
        /// </summary>
        /// <value>The data grid view.</value>
        protected override DataGridView xDataGridView {
            get { return xGridView; }
        }

        /// <summary>
        /// Method to validate individual cells for invalid data.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="row">The row.</param>
        /// <param name="formatedValueObject">The formated value object.</param>
        private void xValidateCells(Int32 column, Int32 row, Object formatedValueObject) {
            try {
                // Only the cells at column indexes 0 and 2, in the grid's column order, are
                // checked. Every other column passes without a check.
                if (column == 0 || column == 2) {
                    // The cast throws if the formatted value is not a string. That exception ends
                    // up in the catch below, which shows a validation failure message.
                    String v = (string)formatedValueObject;
                    // A null value and an all-blank value get the same message; the validating
                    // handler cancels the edit for both.
                    if (v == null) {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (v.Trim().Length == 0) {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }

        /// <summary>
        /// Handles the CellValidating event of the xGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellValidatingEventArgs"/> instance containing the event data.</param>
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 2) && Convert.ToString(e.FormattedValue).Trim().Length == 0) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles the DataError event of the xGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewDataErrorEventArgs"/> instance containing the event data.</param>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            // Handling DataError stops the grid from showing its own default error dialog. The
            // exception message is shown to the user and written to the log.
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// Handles the CellEnter event of the xGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex == 0) {
                // Set the code cell to editable only if no value is entered - Effective only in add mode till the refresh is called.
                if (xGridView.CurrentCell.Value == null) {
                    xGridView.CurrentCell.ReadOnly = false;
                    return;
                }
                // An ID made only of spaces counts as empty and is also unlocked.
                if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0) {
                    xGridView.CurrentCell.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Handles the DefaultValuesNeeded event of the xGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowEventArgs"/> instance containing the event data.</param>
        private void xGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e) {
            try {
                // New rows get their district, province and country only when a real district is
                // chosen. With an empty list or the "NA" placeholder, these cells stay unset.
                if (xCmbFilter.Items.Count > 0 && !Convert.ToString(xCmbFilter.SelectedValue).Equals("NA")) {
                    // The cells are found by column name rather than position, so reordering the
                    // grid columns does not change which cells are filled.
                    e.Row.Cells[xGridView.Columns["districtIDDataGridViewTextBoxColumn"].Index].Value = xCmbFilter.SelectedValue;
                    e.Row.Cells[xGridView.Columns["ProvinceID"].Index].Value = xCmbProvinces.SelectedValue;
                    e.Row.Cells[xGridView.Columns["CountryCode"].Index].Value = xCmbCountries.SelectedValue;
                }
            } catch (Exception ex) {
                MessageBox.Show(StandardMessages.ErrorOccured, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.ErrorOccured, ex.Message));
            }
        }

        /// <summary>
        /// Handles the Load event of the FrmCities control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FrmCities_Load(object sender, EventArgs e) {
            // This subscribes to the application's logout event. The FormClosing handler removes
            // the handler again, so a closed form is not kept alive or called by the event.
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);

            try {

                // Now get Countries
                IAsyncResult ar = xCountries.xBeginGetCountriesList(true, null);
                xPicBoxProcessing.Visible = true;
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "Countries"));

                // This waits for the asynchronous call while pumping the message loop, so the form
                // keeps repainting and the processing picture stays visible. The short sleep keeps
                // the loop from spinning the CPU. Because DoEvents runs other handlers, the user
                // can fire other events on this form before the call completes.
                while (!ar.IsCompleted) {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xPicBoxProcessing.Visible = false;

                // The End call runs only after IsCompleted is true. Any error from the database
                // call is rethrown here and reported by the catch.
                ClsListObject[] xRoleObjs = xCountries.xEndGetCountriesList(ar);
                xCmbCountries.DataSource = xRoleObjs;
                xCmbCountries.DisplayMember = "DisplayValue";
                xCmbCountries.ValueMember = "Key";
                xSetStatus(string.Format(StandardMessages.SucLoadingRecords, "Countries"));
            } catch (Exception ex) {
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Countries"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Countries"), ex.Message));
            }
        }

        /// <summary>
        /// Handles the EvtLogout event of the FrmApplication control.
        /// </summary>
        private void FrmApplication_EvtLogout() {
            // The logout event may be raised off the UI thread, so closing is queued through
            // BeginInvoke rather than done directly.
            this.BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        protected override void CloseForm() {
            // When called from another thread, this re-queues itself on the UI thread, because
            // Close must run on the thread that owns the form.
            if (this.InvokeRequired) {
                this.BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
            } else {
                this.Close();
            }
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the xCmbCountries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void xCmbCountries_SelectionChangeCommitted(object sender, EventArgs e) {
            try {
                // The towns are cleared before the provinces reload. Otherwise the grid would
                // still show towns from the previously selected country.
                ds.Cities.Clear();
                xCmbFilter.DataSource = null;
                // "NA" is the key of the placeholder entry. Selecting it, or an empty list, leaves
                // the provinces list unchanged and the grid empty.
                if (xCmbCountries.Items.Count > 0 && !Convert.ToString(xCmbCountries.SelectedValue).Equals("NA")) {
                    IAsyncResult ar = xProvinces.xBeginGetProvincesListByCountryCode(true, xCmbCountries.SelectedValue.ToString(), null);
                    xPicBoxProcessing.Visible = true;
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "Provinces"));

                    // This uses the same message-pumping wait as the countries load.
                    while (!ar.IsCompleted) {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xPicBoxProcessing.Visible = false;

                    ArrayList ProvinceList = xProvinces.xEndGetProvincesListByCountryCode(ar);
                    xCmbProvinces.DataSource = ProvinceList;
                    xCmbProvinces.DisplayMember = "DisplayValue";
                    xCmbProvinces.ValueMember = "Key";
                    xSetStatus(string.Format(StandardMessages.SucLoadingRecords, "Provinces"));                 
                }
            }
            catch (Exception ex) {
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Provinces"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Provinces"), ex.Message));
            }
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the xCmbProvinces control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void xCmbProvinces_SelectionChangeCommitted(object sender, EventArgs e) {
            try {
                // The towns are cleared here too. Otherwise rows from another province would stay
                // in the grid while the districts reload.
                ds.Cities.Clear();
                if (xCmbProvinces.Items.Count > 0 && !Convert.ToString(xCmbProvinces.SelectedValue).Equals("NA")) {
                    // The filter joins the province key and the country key with a comma, province
                    // first. For example, province "12" in country "AB" gives "12,AB".
                    m_Filters = Convert.ToString(xCmbProvinces.SelectedValue) + "," + Convert.ToString(xCmbCountries.SelectedValue);
                    IAsyncResult ar = xDistricts.xBeginGetDistrictsListByProvinceID(true, Convert.ToString(xCmbProvinces.SelectedValue), Convert.ToString(xCmbCountries.SelectedValue) , null);
                    xPicBoxProcessing.Visible = true;
                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "Districts"));

                    while (!ar.IsCompleted) {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xPicBoxProcessing.Visible = false;

                    ArrayList DistrictList = xDistricts.xEndGetDistrictsListByProvinceID(ar);
                    // The districts become the items of the inherited filter combo. Its selected
                    // key is the district that new rows take in DefaultValuesNeeded.
                    xCmbFilter.DataSource = DistrictList;
                    xCmbFilter.DisplayMember = "DisplayValue";
                    xCmbFilter.ValueMember = "Key";
                    xSetStatus(string.Format(StandardMessages.SucLoadingRecords, "Districts"));
                 }
            }
            catch (Exception ex) {
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Districts"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Districts"), ex.Message));
            }

        }

        /// <summary>
        /// Handles the FormClosing event of the FrmCities control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void FrmCities_FormClosing(object sender, FormClosingEventArgs e) {
            // This must match the subscription made in Load. Without it, the event would keep a
            // reference to this form after it closes.
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }
    }
}
