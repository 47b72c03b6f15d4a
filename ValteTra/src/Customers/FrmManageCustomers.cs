/*
 * Shows customers that match the typed search criteria in a grid, and works in two modes: a
 * manager that can add, edit, delete and report, or a selection dialog that raises OnSelection for
 * a double-clicked row. Every call to the customers service goes through the lazily created
 * channel in xCustomersProxy. Each call is started with a Begin method and polled with
 * Application.DoEvents until it completes, so the window keeps processing messages on the UI
 * thread while it waits. Adding, editing and a successful delete each post xFilter again through
 * BeginInvoke so the grid is reloaded. The channel is dropped when it faults and closed when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.Threading;

//application references
using TFCommonLibrary.Delegates;
using DaldaTra.CustomersManagement.Customers;
using TFControlsLibrary.Util;
using ValteTra.Forms;

//microsoft enterprise libraray
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ValteTra.Forms.Customers
{
    public partial class FrmManageCustomers : TFControlsLibrary.ParentForms.FrmManagerStyle1
    {
        #region Private Fields
        /// <summary>
        /// Set once in the constructor; it decides whether add, delete and report do anything and
        /// whether a double-click selects a row or opens the editor.
        /// </summary>
        private bool m_selectForm;
        /// <summary>
        /// Backing field for xCustomersProxy; it is null until first use and is reset to null after
        /// a fault or on closing, so the next access builds a fresh channel.
        /// </summary>
        private DaldaTra.CustomersManagement.Customers.ICustomersAsync m_CustomersProxy;
        /// <summary>
        /// Right name passed to Util.IsAuthorized by add, delete, edit, report and Load.
        /// </summary>
        private string m_rightTag = "customers";
        #endregion

        #region Constructors
        /// <summary>
        /// The caller picks the mode; with selectForm true the form becomes a compact selection
        /// dialog instead of a manager.
        /// </summary>
        public FrmManageCustomers(string lang,
            bool selectForm)
            : base(lang)
        {
            // Without a member profile the constructor throws before any control is created, so
            // the form cannot be built for an anonymous user.
            if (Util.MemberProfile != null)
            {
                InitializeComponent();

                m_selectForm = selectForm;

                // In selection mode the add and delete buttons are both disabled and hidden, so
                // they cannot be reached through the UI.
                if (m_selectForm == true)
                {
                    this.Text = "Customer Selection Form";
                    this.xLblFormTitle.Text = "Select Customer";
                    this.xBtnAdd.Enabled = false;
                    this.xBtnAdd.Visible = false;
                    this.xBtnDelete.Enabled = false;
                    this.xBtnDelete.Visible = false;
                    this.Width = 500;
                    this.MaximizeBox = false;

                    return;
                }
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Raised only from a double-click in selection mode, with the row's ID, NIC, first name
        /// and last name.
        /// </summary>
        public event dlg_OnSelect OnSelection;
        private void xFireSelectEvent(long customerID, string nic, string firstName, string lastName)
        {
            // Raising the event with no subscribers would throw, so it is skipped when no handler
            // is attached.
            if (this.OnSelection != null)
            {
                this.OnSelection(customerID, nic, firstName, lastName);
            }
        }
        #endregion

        #region Proxy access
        /// <summary>
        /// Creates the channel on first access and subscribes to its Faulted event at that moment,
        /// so each channel gets exactly one fault handler.
        /// </summary>
        private DaldaTra.CustomersManagement.Customers.ICustomersAsync xCustomersProxy
        {
            get
            {
                if (m_CustomersProxy == null)
                {
                    m_CustomersProxy = Util.CustomersFactory.CreateChannel();
                    ((ICommunicationObject)(m_CustomersProxy)).Faulted += new EventHandler(this.xCustomersProxy_Faulted);
                }

                return m_CustomersProxy;
            }
        }

        /// <summary>
        /// A faulted channel cannot be used again; this detaches the handler and aborts the
        /// channel, then clears the field so the next xCustomersProxy access creates a new one.
        /// </summary>
        private void xCustomersProxy_Faulted(object sender, System.EventArgs args)
        {
            ((ICommunicationObject)(this.m_CustomersProxy)).Faulted -= new EventHandler(this.xCustomersProxy_Faulted);
            ((ICommunicationObject)(this.m_CustomersProxy)).Abort();
            this.m_CustomersProxy = null;
        }
        #endregion

        #region Form Manipulation
        /// <summary>
        /// Runs the search, rebinds the grid and updates the record count. Errors are reported in a
        /// message box and written to the log instead of being rethrown.
        /// </summary>
        protected override void xFilter()
        {
            try
            {
                // When called from another thread, the search is posted to the UI thread and this
                // call returns at once.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(this.xFilter));
                }
                else
                {
                    // Unbinding first clears the grid, so a search that finds nothing leaves it
                    // empty rather than showing the previous results.
                    xGridView.DataSource = null;

                    // Each criterion becomes a contains-style LIKE pattern; for example "ali"
                    // becomes "%ali%", and a blank box becomes "%", which matches everything.
                    string xFirstName = (this.textBoxName.Text.Trim().Length > 0) ? "%" + this.textBoxName.Text.Trim() + "%" : "%";
                    string xCustomerID = (this.textBoxCustomerID.Text.Trim().Length > 0) ? "%" + this.textBoxCustomerID.Text.Trim() + "%" : "%";
                    string xAccountID = (this.textBoxAccountID.Text.Trim().Length > 0) ? "%" + this.textBoxAccountID.Text.Trim() + "%" : "%";
                    string xNIC = (this.textBoxNIC.Text.Trim().Length > 0) ? "%" + this.textBoxNIC.Text.Trim() + "%" : "%";
                    string xPhone = (this.textBoxContactNo.Text.Trim().Length > 0) ? "%" + this.textBoxContactNo.Text.Trim() + "%" : "%";

                    // Searches are limited to the member's own branch unless any of the member's
                    // roles equals "Administrator" in any letter case. In that case the branch
                    // pattern becomes "%" and all branches match.
                    string xBranchID = Util.MemberProfile.BranchID;
                    foreach (String role in Util.MemberProfile.Roles)
                    {
                        if (role.Equals("Administrator", StringComparison.OrdinalIgnoreCase))
                        {
                            xBranchID = "%";
                            break;
                        }
                    }

                    IAsyncResult asyncResult;

                    // The arguments are passed in the order the service expects: name, customer
                    // ID, NIC, account ID, phone, branch. This differs from the order in which the
                    // patterns were built above.
                    asyncResult = this.xCustomersProxy.BeginFindCustomer(
                        xFirstName,
                        xCustomerID,
                        xNIC,
                        xAccountID,
                        xPhone,
                        xBranchID,
                        null, null);

                    base.xSetStatus("Loading vehicles ...");

                    base.xShowProcessing();

                    // Pumps window messages every 5 ms until the call completes, so the form can
                    // repaint and show the processing indicator while it waits.
                    while (!asyncResult.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }

                    base.xHideProcessing();

                    // EndFindCustomer rethrows any service error, which the catch below turns into
                    // a message box and a log entry.
                    CustomerListItem[] customers = this.xCustomersProxy.EndFindCustomer(asyncResult);

                    base.xSetStatus("Ready");

                    // A null or empty result is treated as "no records" and the user is told so;
                    // only a non-empty array is bound to the grid.
                    if (customers != null
                        && customers.Length > 0)
                    {
                        this.xGridView.DataSource = customers;
                        this.xLblTotalRecords.Text = "Total = " + customers.Length;
                    }
                    else
                    {
                        this.xLblTotalRecords.Text = "Total = 0";
                        MessageBox.Show("No record found as per your criteria.",
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("{0} {1}",
                    StandardMessages.FailedLoading, ex.Message),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now,
                    StandardMessages.FaildLoadingRecords,
                    ex.Message));
            }
        }

        /// <summary>
        /// Add works only in manager mode and only for authorized members; after the modal add
        /// dialog closes, the search is posted again so a new customer can appear in the grid.
        /// </summary>
        protected override void xAdd()
        {
            if (m_selectForm == false)
            {
                if (Util.IsAuthorized(m_rightTag))
                {
                    base.xAdd();

                    using (FrmAddCustomer f = new FrmAddCustomer(m_LanguageCode))
                    {
                        f.ShowDialog(this);
                        GC.Collect();
                    }

                    this.BeginInvoke(new dlg_ZeroParamDelgate(this.xFilter));
                }
                else
                {
                    MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.",
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Deletes the current row's customer after a Yes confirmation, then reloads the grid if
        /// the service reports success.
        /// </summary>
        protected override void xDelete()
        {
            if (m_selectForm == false)
            {
                if (Util.IsAuthorized(m_rightTag))
                {
                    base.xDelete();

                    // Nothing happens when no row is current, for example when the grid is empty.
                    if (xGridView.CurrentRow != null
                        && xGridView.CurrentRow.Index >= 0)
                    {
                        try
                        {
                            if (MessageBox.Show(StandardMessages.AreYouSureToDeleted,
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Column 0 is the CustomerID column and the last column is TStamp
                                // in the grid's column order. The row's stamp is sent to the
                                // service together with the ID.
                                long customerID = Convert.ToInt64(this.xGridView[0, this.xGridView.CurrentRow.Index].Value);
                                string stamp = Convert.ToString(this.xGridView[this.xGridView.Columns.Count - 1, this.xGridView.CurrentRow.Index].Value);

                                IAsyncResult result = this.xCustomersProxy.BeginDeleteCustomer(Util.MemberProfile.MemberID, customerID, stamp, null, null);

                                base.xSetStatus(StandardMessages.TryDeleteing);
                                while (!result.IsCompleted)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(5);
                                }

                                // A false result from the service is shown as a warning, and the
                                // grid is not reloaded.
                                if (this.xCustomersProxy.EndDeleteCustomer(result))
                                {
                                    base.xSetStatus(StandardMessages.SucDeleted);

                                    MessageBox.Show(StandardMessages.SucDeleted,
                                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.None);

                                    this.BeginInvoke(new dlg_ZeroParamDelgate(this.xFilter));
                                }
                                else
                                {
                                    base.xSetStatus("Unable to delete customer record.");
                                    MessageBox.Show("Unable to delete customer record.",
                                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(String.Format("{0} {1}",
                                StandardMessages.UnableToDelete, ex.Message),
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                            Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now,
                                StandardMessages.UnableToSave,
                                ex.Message));
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.",
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        protected override void xEdit()
        {
            base.xEdit();
        }

        /// <summary>
        /// The base filter step runs first, then this form's search reloads the grid with the
        /// current criteria.
        /// </summary>
        protected override void xRefresh()
        {
            base.xFilter();
            this.xFilter();
        }
        #endregion

        #region Events Handling
        /// <summary>
        /// A double-click with no current row is ignored; otherwise the mode decides between
        /// selecting the row and editing it.
        /// </summary>
        private void xGridView_DoubleClick(object sender, EventArgs e)
        {
            if (xGridView.CurrentRow != null
                && xGridView.CurrentRow.Index >= 0)
            {
                if (m_selectForm == true)
                {
                    // Columns 0 to 3 are CustomerID, NIC, first name and last name, in the order
                    // they were added to the grid.
                    long customerID = Convert.ToInt64(this.xGridView[0, this.xGridView.CurrentRow.Index].Value);
                    string nic = Convert.ToString(this.xGridView[1, this.xGridView.CurrentRow.Index].Value);
                    string firstName = Convert.ToString(this.xGridView[2, this.xGridView.CurrentRow.Index].Value);
                    string lastName = Convert.ToString(this.xGridView[3, this.xGridView.CurrentRow.Index].Value);

                    this.xFireSelectEvent(customerID, nic, firstName, lastName);

                    return;
                }
                else
                {
                    try
                    {
                        // An unauthorized member gets no message here; the double-click simply
                        // does nothing.
                        if (Util.IsAuthorized(m_rightTag))
                        {
                            long customerID = Convert.ToInt64(xGridView[0, xGridView.CurrentRow.Index].Value);

                            using (FrmEditCustomer f = new FrmEditCustomer(m_LanguageCode, customerID))
                            {
                                f.ShowDialog(this);
                                GC.Collect();
                            }

                            // Posted after the modal edit dialog closes, so the grid shows the
                            // edited values.
                            this.BeginInvoke(new dlg_ZeroParamDelgate(this.xFilter));
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(StandardMessages.FaildLoadingRecordsShortMsg,
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now,
                            StandardMessages.FaildLoadingRecords,
                            ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// The fault handler is detached before closing, so closing the channel does not run it.
        /// Any exception from Close is swallowed so the form can still close.
        /// </summary>
        private void FrmManageCustomers_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_CustomersProxy != null)
            {
                try
                {
                    ((ICommunicationObject)(this.m_CustomersProxy)).Faulted -= new EventHandler(this.xCustomersProxy_Faulted);
                    ((ICommunicationObject)(this.m_CustomersProxy)).Close();
                    this.m_CustomersProxy = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs after the constructor, so its hiding of controls adds to what selection mode
        /// already did; unauthorized members lose the add and delete buttons in either mode.
        /// </summary>
        private void FrmManageCustomers_Load(object sender, System.EventArgs e)
        {
            if (m_selectForm == true)
            {
                buttonReport.Visible = false;
            }

            if (!Util.IsAuthorized(m_rightTag))
            {
                xBtnAdd.Visible = false;
                xBtnDelete.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Gathers the full records for every customer now in the grid, in row order, maps each
        /// one to a report object and shows them in the customers report.
        /// </summary>
        private void buttonReport_Click(object sender, EventArgs e)
        {
            if (m_selectForm == false)
            {
                if (Util.IsAuthorized(m_rightTag))
                {
                    // IDs are read from column 0 of every grid row, which keeps the grid's current
                    // row order in the request.
                    List<long> ids = new List<long>();

                    if (xGridView.Rows.Count > 0)
                    {
                        for (int i = 0; i < xGridView.Rows.Count; i++)
                        {
                            ids.Add(Convert.ToInt64(xGridView.Rows[i].Cells[0].Value));
                        }

                        IAsyncResult asyncResult;
                        Customer[] customers;
                        try
                        {
                            // A local copy keeps Begin and End on the same channel even if a fault
                            // handler clears the field during the wait.
                            DaldaTra.CustomersManagement.Customers.ICustomersAsync proxy = this.xCustomersProxy;
                            asyncResult = proxy.BeginGetCustomers(ids.ToArray(), null, null);

                            while (!asyncResult.IsCompleted)
                            {
                                Application.DoEvents();
                                Thread.Sleep(5);
                            }

                            customers = proxy.EndGetCustomers(asyncResult);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(String.Format("{0} {1}",
                                StandardMessages.FailedLoading, ex.Message),
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                            Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now,
                                StandardMessages.FaildLoadingRecords,
                                ex.Message));
                            // On failure the report is not opened.
                            return;
                        }
                        // Each service record maps to exactly one report object at the same index,
                        // so the report holds as many rows as the service returned.
                        ValteTra.Reports.DataObjects.Customer[] customs = new ValteTra.Reports.DataObjects.Customer[customers.Length];

                        for (int i = 0; i < customers.Length; i++)
                        {
                            customs[i] = new ValteTra.Reports.DataObjects.Customer(customers[i].CustomerID, customers[i].BranchID,
                                customers[i].AccountID, customers[i].NIC, customers[i].FirstName, customers[i].LastName,
                                customers[i].Sex, customers[i].FatherName, customers[i].DOB, customers[i].CityID,
                                customers[i].CountryID, customers[i].Address, customers[i].ContactNo1, customers[i].ContactNo2,
                                customers[i].CellNo, customers[i].Email, customers[i].IsCorporate, customers[i].CompanyName,
                                customers[i].BusinessTypeID, customers[i].CompanyAddress, customers[i].CompanyCountryID,
                                customers[i].CompanyCityID, customers[i].CompanyContact1, customers[i].CompanyContact2,
                                customers[i].CompanyEmail, customers[i].DesignationID, customers[i].DepartmentID,
                                customers[i].SalesPersonalID, customers[i].SalesNote, customers[i].Comments, customers[i].UID,
                                customers[i].TStamp);
                        }

                        // The data source name "dsCustomers" must match the dataset name used
                        // inside the report definition, or the report shows no data. The viewer is
                        // opened without blocking this form.
                        new ValteTra.Forms.Miscllaneous.FrmReportViewer(m_LanguageCode, "ValteTra.Reports.CustomersReport.rdlc",
                            new Microsoft.Reporting.WinForms.ReportDataSource("dsCustomers", customs)).Show(this);
                    }
                    else
                    {
                        MessageBox.Show("Please find some customer(s) to generate report.",
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.",
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
    }
}
