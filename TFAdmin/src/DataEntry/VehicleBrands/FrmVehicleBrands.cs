/*
 * Code-behind for a vehicle brand data-entry form built on FrmStyle2. It hands the base form the
 * DsVehicleBrands dataset, its VehicleBrands table, the grid and the DxVehicleBrands data-access
 * object through overridden properties. On load it fetches the manufacturer list asynchronously,
 * pumping UI messages while it waits, and binds that list to the filter combo box. New grid rows
 * then take the selected manufacturer as their hidden ManufacturerID. The grid handlers block
 * empty values in columns 0 and 2 and report data errors. The form subscribes to the logout event
 * on load and unsubscribes when closing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra.Interfaces;
using BrariZa.VehiclesManagement.VehicleBrands;
using BrariZa.VehiclesManagement.VehicleManufacturers;


namespace TFAdmin.Forms.DataEntry.VehicleBrands
{
    public partial class FrmVehicleBrands : FrmStyle2
    {
        private DxVehicleManufacturers m_DxVehicleManufacturers;
        private DxVehicleBrands m_DxVehicleBrands;
        private string m_EntityName = "Brands";

        public FrmVehicleBrands()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created on first access and then reused for the life of the form.
        /// </summary>
        private DxVehicleManufacturers xVehicleManufacturers
        {
            get
            {
                if (m_DxVehicleManufacturers == null)
                {
                    m_DxVehicleManufacturers = new DxVehicleManufacturers();
                }

                return m_DxVehicleManufacturers;
            }
        }

        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        protected override string xDataSetTableName
        {
            get { return this.ds.VehicleBrands.TableName; }
        }

        protected override DataSet xDs
        {
            get { return this.ds; }
        }

        protected override DataSet xGridDs
        {
            get { return this.ds; }
        }

        protected override string xGridDataSetTableName
        {
            get { return this.ds.VehicleBrands.TableName; }
        }

        private DxVehicleBrands xVehicleBrands
        {
            get
            {
                if (m_DxVehicleBrands == null)
                {
                    m_DxVehicleBrands = new DxVehicleBrands();
                }

                return m_DxVehicleBrands;
            }
        }

        /// <summary>
        /// The base form reaches brand data access through this interface; each call returns the
        /// same lazily created DxVehicleBrands instance.
        /// </summary>
        protected override IEntityDataAccessByString xEntityInterface
        {
            get
            {
                return xVehicleBrands;
            }
        }

        protected override DataGridView xDataGridView
        {
            get { return this.xGridView; }
        }

        /// <summary>
        /// Only columns 0 (Brand ID) and 2 (Name) are checked, and a null or whitespace-only value
        /// only shows a message without cancelling the edit. A formatted value that is not a string
        /// makes the cast throw, which lands in the catch.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                if (column == 0 || column == 2)
                {
                    string formatedValue = (string)formatedValueObject;

                    if (formatedValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (formatedValue.Trim().Length == 0)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// The message comes from xValidateCells, but the cancel happens here. Convert.ToString
        /// turns null into an empty string, so both null and "   " keep the user in the cell.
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
        /// Shows the grid's exception message and logs it with a timestamp instead of letting the
        /// grid raise its default error dialog.
        /// </summary>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// Brand ID is read-only in the designer, so entering an empty Brand ID cell unlocks only
        /// that cell for typing an ID. Cells that already hold an ID stay locked.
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

        private void FrmVehicleBrands_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(this.FrmApplication_EvtLogout);

            try
            {
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "Manufacturers"));

                // The call starts with a null callback. The loop below polls IsCompleted every 5
                // ms, while Application.DoEvents keeps the form painting and responsive.
                IAsyncResult p_asyncRst = this.xVehicleManufacturers.xBeginGetVehicleManufacturersList(true, null);

                this.xPicBoxProcessing.Visible = true;
                while (!p_asyncRst.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                this.xPicBoxProcessing.Visible = false;
                ArrayList p_List = this.xVehicleManufacturers.xEndGetVehicleManufacturersList(p_asyncRst);

                // Items are shown by DisplayValue, and Key becomes SelectedValue, which
                // xGridView_DefaultValuesNeeded later copies into new rows.
                xCmbFilter.DataSource = p_List;
                xCmbFilter.DisplayMember = "DisplayValue";
                xCmbFilter.ValueMember = "Key";

                xSetStatus(string.Format(StandardMessages.SucLoadingRecords, "Manufacturers"));
            }
            catch (Exception ex)
            {
                // A failed load is reported and logged, but the form stays open with the filter
                // unbound.
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Manufacturers"), 
                                Util.DefaultMsgBoxCaption, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);

                Logger.Write(string.Format("{0} - {1} - {2}", 
                                            DateTime.Now.ToLocalTime(), 
                                            string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Manufacturers"), 
                                            ex.Message));
            }
        }

        /// <summary>
        /// Closing is queued with BeginInvoke rather than done inline, so it runs on the form's
        /// thread after this handler returns.
        /// </summary>
        private void FrmApplication_EvtLogout()
        {
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
        }

        /// <summary>
        /// When called from another thread, the method re-posts itself to the UI thread and
        /// returns, so Close only runs on the form's own thread.
        /// </summary>
        protected override void CloseForm()
        {
            if (this.InvokeRequired == true)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
                return;
            }

            Close();
        }

        private void xGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                // Cell 1 is the hidden ManufacturerID column. It is filled only when the combo has
                // items and the selection is not "NA"; for example, with manufacturer key 7
                // selected, each new row starts with ManufacturerID 7.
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
        /// Unsubscribing stops the logout event from holding a reference to this closed form. The
        /// new delegate for the same method matches the one added in FrmVehicleBrands_Load.
        /// </summary>
        private void FrmVehicleBrands_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmApplication.EvtLogout -= new dlg_LoggedOut(this.FrmApplication_EvtLogout);
        }
    }
}
