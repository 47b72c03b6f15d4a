/*
 * Lets the user edit provinces in a grid bound to the typed DsProvinces dataset. The overridden
 * x-properties hand the FrmStyle2 base form its entity name, table names, dataset, grid and a
 * DxProvinces data-access object. On load it fetches the country list, pumping window messages
 * while it waits, and binds the list to the filter combo. Grid handlers reject blank Province ID
 * or Name cells, unlock an ID cell only while it is empty, and copy the selected country key into
 * each new row's hidden country column. A logout event closes the form, and that subscription is
 * removed when the form closes.
 */
using System;
using TFControlsLibrary;
using TFControlsLibrary.ParentForms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Windows.Forms;
using TFControlsLibrary.Util;
using TFCommonLibrary.Delegates;
using DaldaTra;
using DaldaTra.Interfaces;
using BrariZa.CustomersManagement.Countries;
using BrariZa.CustomersManagement.Provinces;
using System.Threading;

namespace TFAdmin.Forms.DataEntry.Provinces
{
    public partial class FrmProvinces : FrmStyle2
    {
        string m_EntityName = "Provinces";
        DxCountries m_DxCountries;
        DxProvinces m_DxProvinces;

        #region Constructors
        public FrmProvinces()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Created on first access and then reused, so the begin and end calls in FrmProvinces_Load
        /// run against the same DxCountries instance.
        /// </summary>
        DxCountries xCountries
        {
            get
            {
                if (m_DxCountries == null) m_DxCountries = new DxCountries();
                return m_DxCountries;
            }
        }

        protected override string xEntityName
        {
            get
            {
                return m_EntityName;
            }
        }

        /// <summary>
        /// The edited table and the grid's table are both the Provinces table of the single dataset
        /// ds, so xDs and xGridDs return the same object.
        /// </summary>
        protected override string xDataSetTableName
        {
            get
            {
                return ds.Provinces.TableName;
            }
        }

        protected override System.Data.DataSet xDs
        {
            get
            {
                return ds;
            }
        }

        protected override System.Data.DataSet xGridDs
        {
            get
            {
                return ds;
            }
        }

        protected override string xGridDataSetTableName
        {
            get
            {
                return ds.Provinces.TableName;
            }
        }

        DxProvinces xProvinces
        {
            get
            {
                if (m_DxProvinces == null) m_DxProvinces = new DxProvinces();
                return m_DxProvinces;
            }
        }

        /// <summary>
        /// Hands the base form the lazily created DxProvinces through the interface type it
        /// expects.
        /// </summary>
        protected override IEntityDataAccessByString xEntityInterface
        {
            get
            {
                return xProvinces;
            }
        }

        protected override DataGridView xDataGridView
        {
            get
            {
                return xGridView;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Only shows an error box when a Province ID (column 0) or Name (column 2) value is null
        /// or whitespace; cancelling the edit is left to the caller. If the value is not a string,
        /// the cast throws, and the failure is shown and logged instead of being rethrown.
        /// </summary>
        void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                if (column == 0 ||
                    column == 2)
                {
                    string valueString = (string)formatedValueObject;
                    // A blank value shows a message; the validating handler cancels the edit.
                    if (valueString == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // For example, "   " trims to length 0 and is reported, while " Ontario "
                        // passes.
                        if (valueString.Trim().Length == 0)
                        {
                            MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }
        #endregion
        #region Events Handlers
        /// <summary>
        /// Convert.ToString turns a null value into an empty string, so null and whitespace-only
        /// values both set Cancel and keep the user in the cell.
        /// </summary>
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 2) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the grid's conversion or commit exception text in a message box and logs it.
        /// </summary>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// The Province ID column is ReadOnly in the designer. Entering an ID cell whose value is
        /// null or blank unlocks just that cell, so a new row can be given an ID while filled IDs
        /// stay locked.
        /// </summary>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
                if(e.ColumnIndex == 0)
                {
                    if(xGridView.CurrentCell.Value == null)
                    {
                        xGridView.CurrentCell.ReadOnly = false;
                    }
                    else
                    {
                        if(xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                        {
                            xGridView.CurrentCell.ReadOnly = false;
                        }
                    }                    
                }
        }



        private void FrmProvinces_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            try
            {
                // Starts the country fetch asynchronously. The loop below pumps messages every 5
                // ms until it completes, so the processing picture and status text can repaint.
                // The end call runs only after IsCompleted is true.
                IAsyncResult Result = xCountries.xBeginGetCountriesList(true, null);
                xPicBoxProcessing.Visible = true;
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "Countries"));
                while (!Result.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(5);
                }
                xPicBoxProcessing.Visible = false;
                ClsListObject[] arr = xCountries.xEndGetCountriesList(Result);
                // Each item displays its DisplayValue and exposes its Key as SelectedValue, which
                // xGridView_DefaultValuesNeeded copies into new rows.
                xCmbFilter.DataSource = arr;
                xCmbFilter.DisplayMember = "DisplayValue";
                xCmbFilter.ValueMember = "Key";
                xSetStatus(string.Format(StandardMessages.SucLoadingRecords, "Countries"));
            }
            catch (Exception ex)
            {
               
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Countries"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}",DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Countries"), ex.Message));
            }   
        }


        /// <summary>
        /// Closing is queued with BeginInvoke so that it runs through the form's message loop
        /// rather than inside the event's caller.
        /// </summary>
        void FrmApplication_EvtLogout()
        {
            BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
        }

        /// <summary>
        /// When called from another thread, the method re-queues itself on the UI thread and
        /// returns before closing.
        /// </summary>
        protected override void CloseForm()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
                return;
            }
            this.Close();
        }


        /// <summary>
        /// Puts the selected country key into the hidden CountryCode cell (index 1) of a new row.
        /// Nothing is set when the combo has no items or its selected value is "NA".
        /// </summary>
        private void xGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                if (xCmbFilter.Items.Count > 0 && !Convert.ToString(xCmbFilter.SelectedValue).Equals("NA"))
                {
                    e.Row.Cells[1].Value = xCmbFilter.SelectedValue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.ErrorOccured, ex.Message));
            } 
        }

        /// <summary>
        /// Removing a freshly built delegate works because delegate equality compares target and
        /// method. The form is then no longer referenced by, or closed through, later logout
        /// events.
        /// </summary>
        private void FrmProvinces_FormClosing(object sender, FormClosingEventArgs e)
        {
             FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
        #endregion


    }
}
