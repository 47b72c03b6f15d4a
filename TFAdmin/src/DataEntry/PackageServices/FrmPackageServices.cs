/*
 * Edits which services each package allows by keeping two datasets in step: dsGrid holds the rows
 * shown in the grid, one per package and service pair with an IsAllowed checkbox, and ds holds one
 * link row per allowed pair, exposed to the base form through the overridden properties. When data
 * loads, ds is rebuilt from the ticked grid rows and marked unchanged. xSyncData then turns later
 * checkbox edits into added or deleted ds rows. On load the form fills the package filter combo
 * while pumping messages, and it listens for logout to close itself, unsubscribing when it closes.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Threading;

using DaldaTra.Interfaces;
using BrariZa.VehiclesManagement.PackageServices;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;

using BrariZa.VehiclesManagement.Packages;
using System.Data.SqlClient;

namespace TFAdmin.Forms.DataEntry.PackageServices
{
    public partial class FrmPackageServices : FrmStyle2
    {
        /// <summary>
        /// Created on first use by xPackageServices, then reused for the life of the form.
        /// </summary>
        private DxPackageServices m_DxPackageServices;
        private DxPackages m_DxPackages;

        /// <summary>
        /// Returned by xEntityName to the base form.
        /// </summary>
        private string m_EntityName = "Services";

        public FrmPackageServices()
        {
            InitializeComponent();
        }

        protected override string xEntityName
        {
            get { return this.m_EntityName; }
        }

        protected override string xGridDataSetTableName
        {
            get { return this.dsGrid.PackageServices.TableName; }
        }
        protected override System.Data.DataSet xGridDs
        {
            get { return this.dsGrid; }
        }

        protected override string xDataSetTableName
        {
            get { return this.ds.PackageServices.TableName; }
        }
        protected override DataSet xDs
        {
            get { return this.ds; }
        }

        /// <summary>
        /// Lazily creates the data access object on first access; xEntityInterface hands this same
        /// instance to the base form.
        /// </summary>
        private DxPackageServices xPackageServices
        {
            get
            {
                if (m_DxPackageServices == null)
                {
                    m_DxPackageServices = new DxPackageServices();
                }

                return m_DxPackageServices;
            }
        }

        protected override IEntityDataAccessByString xEntityInterface
        {
            get { return xPackageServices; }
        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        /// <summary>
        /// Maps grid edits onto ds: a ticked pair with no link row gets a new row, an unticked pair
        /// with a link row loses it, and any other combination leaves ds untouched.
        /// </summary>
        protected override void xSyncData()
        {
            try
            {
                // GetChanges returns only rows changed since the last AcceptChanges, so unedited
                // grid rows are not visited.
                DataTable dt = ((DsPackageServicesReport)this.dsGrid.GetChanges()).PackageServices;
                DataRow[] dr;

                string packageid = string.Empty;
                string serviceid = string.Empty;
                
                bool allowed = false;
                string expression = string.Empty;

                foreach (DataRow row in dt.Rows)
                {
                    packageid = Convert.ToString(row[((DsPackageServicesReport.PackageServicesDataTable)dt).PackageIDColumn]);
                    serviceid = Convert.ToString(row[((DsPackageServicesReport.PackageServicesDataTable)dt).ServiceIDColumn]);
                    allowed = Convert.ToBoolean(row[((DsPackageServicesReport.PackageServicesDataTable)dt).IsAllowedColumn]);

                    // Single quotes are doubled so the values stay valid DataTable filter
                    // literals, e.g. package P1 and service O'X give PackageID='P1' AND
                    // ServiceID='O''X'.
                    expression = string.Format("{0}='{1}' AND {2}='{3}'", 
                        ((DsPackageServices.PackageServicesDataTable)ds.PackageServices).PackageIDColumn.ColumnName, packageid.Replace("'", "''"), 
                        ((DsPackageServices.PackageServicesDataTable)ds.PackageServices).ServiceIDColumn.ColumnName, serviceid.Replace("'", "''"));

                    dr = ds.PackageServices.Select(expression);

                    if (dr.Length > 0)
                    {
                        // Only the first match is deleted; the filter on both IDs is expected to
                        // match at most one row.
                        if (!allowed)
                        {
                            dr[0].Delete();
                        }
                    }
                    else
                    {
                        if (allowed)
                        {
                            // Only the two IDs are filled here, whereas the load path also sets
                            // UID and TStamp.
                            DataRow drow = ds.PackageServices.NewPackageServicesRow();

                            drow[((DsPackageServices.PackageServicesDataTable)ds.PackageServices).PackageIDColumn.ColumnName] = packageid;
                            drow[((DsPackageServices.PackageServicesDataTable)ds.PackageServices).ServiceIDColumn.ColumnName] = serviceid;

                            ds.PackageServices.Rows.Add(drow);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        private DxPackages xPackages
        {
            get
            {
                if (m_DxPackages == null)
                {
                    m_DxPackages = new DxPackages();
                }

                return m_DxPackages;
            }
        }

        /// <summary>
        /// Runs on the UI thread, re-queuing itself there if called from elsewhere, because it
        /// binds xCmbFilter.
        /// </summary>
        private void xLoadFilters()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadFilters));
                return;
            }

            try
            {
                IAsyncResult ar = xPackages.xBeginGetPackagesList(true, null);
                // Polls the async call while DoEvents keeps the window repainting and responsive;
                // Sleep(5) stops the loop spinning at full CPU.
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }

                ArrayList arlist = xPackages.xEndGetPackagesList(ar);

                // Each list item must expose Key and DisplayValue properties for the combo
                // bindings below.
                this.xCmbFilter.DataSource = arlist;
                this.xCmbFilter.ValueMember = "Key";
                this.xCmbFilter.DisplayMember = "DisplayValue";
            }
            catch (Exception x)
            {
                // Failure is reported and logged but not rethrown, so the form stays open with an
                // empty filter.
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Packages"),
                            Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                            string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Packages"), x.Message));
            }
        }

        /// <summary>
        /// Handling DataError shows and logs the grid's binding or formatting exception itself.
        /// </summary>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                                "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// Rebuilds ds from the grid after each data load. For example, three grid rows with two
        /// ticked give two ds rows, each with a fresh Guid UID and the grid row's TStamp.
        /// </summary>
        private void FrmManagePackageServices_OnDataLoaded()
        {
            try
            {
                if (this.ds != null && this.ds.PackageServices.Rows.Count > 0) { this.ds.PackageServices.Rows.Clear(); }

                if (this.dsGrid != null)
                {
                    if (this.dsGrid.PackageServices.Rows.Count > 0)
                    {
                        DataRow[] drows = this.dsGrid.PackageServices.Select("IsAllowed=true");
                        foreach (DataRow drow in drows)
                        {
                            DataRow newrow = this.ds.PackageServices.NewPackageServicesRow();

                            newrow[ds.PackageServices.PackageIDColumn.ColumnName] = drow[dsGrid.PackageServices.PackageIDColumn.ColumnName];
                            newrow[ds.PackageServices.ServiceIDColumn.ColumnName] = drow[dsGrid.PackageServices.ServiceIDColumn.ColumnName];
                            newrow[ds.PackageServices.UIDColumn.ColumnName] = Guid.NewGuid();
                            newrow[ds.PackageServices.TStampColumn.ColumnName] = drow[dsGrid.PackageServices.TStampColumn.ColumnName];

                            this.ds.PackageServices.Rows.Add(newrow);
                        }

                        // AcceptChanges marks the rebuilt rows unchanged, so only adds and deletes
                        // made later by xSyncData show up as changes.
                        this.ds.PackageServices.AcceptChanges();
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), x.Message, x.Message));
            }
        }

        private void FrmPackageServices_Load(object sender, EventArgs e)
        {
            // The logout subscription is removed in FrmPackageServices_FormClosing.
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            OnDataLoaded += new dlg_ZeroParamDelgate(FrmManagePackageServices_OnDataLoaded);

            xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "Packages"));

            // xLoadFilters is queued on this thread's message loop; the loop below pumps messages
            // so the queued call actually runs while the busy picture is shown.
            IAsyncResult ar = this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadFilters));
            xPicBoxProcessing.Visible = true;
            while (!ar.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }

            xPicBoxProcessing.Visible = false;

            // EndInvoke completes the queued call once IsCompleted is true.
            EndInvoke(ar);

            xSetStatus(string.Format(StandardMessages.SucLoadingRecords, "Packages"));
        }

        /// <summary>
        /// May be raised off the UI thread, so closing is posted to the form's thread.
        /// </summary>
        private void FrmApplication_EvtLogout()
        {
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
        }

        /// <summary>
        /// Marshals to the UI thread when needed, because Close must run on the thread that owns
        /// the form.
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

        private void FrmPackageServices_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in Load.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
    }
}
