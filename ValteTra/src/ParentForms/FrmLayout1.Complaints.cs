/*
 * Loads customer complaints and a vehicle summary from remote services into this form's grids.
 * Each loader first hops onto the UI thread if needed, checks the member's right, and starts an
 * asynchronous service call. It then pumps window messages until the call completes, reads the
 * result, binds it, and closes the proxy in a finally block. m_ComplaintTypesMode selects one of
 * four queries: opened complaints, a date range, the selected vehicle's customer, or the selected
 * vehicle. LoadComplaintsPages stores the total in m_ComplaintsRecordCount before queuing
 * GenerateComplaintsPages, and the ByPage methods fill bindingSourceComplaints one page at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using static ValteTra.Util;
using TFCommonLibrary;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;
using DaldaTra;
using DaldaTra.CustomersManagement.CustomerComplaints;
using DaldaTra.VehiclesManagement.Vehicles;

namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : Form
    {
        #region Complaints

        /// <summary>
        /// Counts the complaints that match the current mode and then queues page generation. It
        /// does not load any rows itself; the ByPage methods below fetch the rows for each page.
        /// Every branch follows the same sequence: begin the count call, wait, end it, show the
        /// total, queue GenerateComplaintsPages, then close the proxy.
        /// </summary>
        private void LoadComplaintsPages()
        {
            // When called from a worker thread, the method re-queues itself on the UI thread and
            // returns at once. The caller does not wait for the count to load.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadComplaintsPages));
            }
            else
            {
                // Without the "complaints" right, no service call is made and the warning in the
                // else branch is shown instead.
                if (MemberProfile.HashRight("complaints"))
                {
                    this.xSetStatus("Generating complaints pages ...");
                    this.xShowProcessing();
                    // The label is cleared first, so a failed or skipped load leaves it empty
                    // rather than showing an old total.
                    this.labelComplaintsCount.Text = "";
                    // Modes 0 to 3 each have their own count query. Any other value matches no
                    // branch, so only the status text and processing indicator are set.
                    if (m_ComplaintTypesMode == 0)
                    {
                        try
                        {
                            // Mode 0 counts complaints with status "opened" for the logged-in
                            // member.
                            System.IAsyncResult result = CustomerComplaintsProxy.BeginGetComplaintsByStatusCount(MemberProfile.MemberID, "opened", null, null);
                            this.xShowProcessing();
                            // Polls the async result on the UI thread. Application.DoEvents keeps
                            // the window painting and handling input while the call runs, and the
                            // 5 ms sleep stops the loop from spinning a core. Because input is
                            // processed here, other handlers on this form can run before the call
                            // finishes.
                            while (!result.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }
                            // A service error raised by the call surfaces at this End call and
                            // goes to the catch below. In that case m_ComplaintsRecordCount keeps
                            // whatever value it had before.
                            m_ComplaintsRecordCount = CustomerComplaintsProxy.EndGetComplaintsByStatusCount(result);

                            this.labelComplaintsCount.Text = string.Format("total records = {0}", m_ComplaintsRecordCount);

                            // BeginInvoke only queues GenerateComplaintsPages, so it runs after
                            // this method returns. By then the finally block has closed the proxy
                            // and m_ComplaintsRecordCount holds the new total. On failure this
                            // line is skipped, so no pages are generated.
                            this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateComplaintsPages));
                        }
                        catch (Exception ex)
                        {
                            // The same message goes to the status bar, an error dialog and the
                            // log. The exception itself appears only in the log.
                            this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"));
                            MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"), ex);
                        }
                        finally
                        {
                            // The Faulted handler is detached before Close so the closed channel
                            // no longer points back at this form. The field is then nulled, so the
                            // next call through CustomerComplaintsProxy does not reuse this closed
                            // instance.
                            this.xHideProcessing();
                            if (m_CustomerComplaintsProxy != null)
                            {
                                (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                                (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Close();
                                m_CustomerComplaintsProxy = null;
                            }
                        }
                    }
                    else if (m_ComplaintTypesMode == 1)
                    {
                        try
                        {
                            // Mode 1 counts by the two date pickers. Value.Date drops the time of
                            // day, giving local midnight, and ToUniversalTime then shifts it. For
                            // example, local midnight in a UTC+5 zone becomes 19:00 UTC on the
                            // previous day. Both ends of the range are taken at midnight.
                            System.IAsyncResult result = CustomerComplaintsProxy.BeginGetComplaintsByTimeCount(MemberProfile.MemberID, dtpComplaintSTime.Value.Date.ToUniversalTime(), dtpComplaintETime.Value.Date.ToUniversalTime(), null, null);
                            this.xShowProcessing();
                            while (!result.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }
                            m_ComplaintsRecordCount = CustomerComplaintsProxy.EndGetComplaintsByTimeCount(result);

                            this.labelComplaintsCount.Text = string.Format("total records = {0}", m_ComplaintsRecordCount);

                            this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateComplaintsPages));
                        }
                        catch (Exception ex)
                        {
                            this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"));
                            MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"), ex);
                        }
                        finally
                        {
                            this.xHideProcessing();
                            if (m_CustomerComplaintsProxy != null)
                            {
                                (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                                (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Close();
                                m_CustomerComplaintsProxy = null;
                            }
                        }
                    }
                    else if (m_ComplaintTypesMode == 2)
                    {
                        // Modes 2 and 3 need a vehicle selected in the tree. If nothing is
                        // selected, the branch does nothing and shows no message.
                        TreeNode node = this.treeViewVehicles.SelectedNode;
                        if (node != null)
                        {
                            // Only level-2 nodes (two steps below a root) with a Tag are accepted,
                            // because the Tag is cast to VehicleTag below.
                            if ((node.Tag == null) || (node.Level != 2))
                            {
                                MessageBox.Show("Please select vehicle to load complaints.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // This return comes before the try, so no service call is made and
                                // the finally block does not run for this path.
                                return;
                            }

                            VehicleTag vt = (VehicleTag)node.Tag;

                            try
                            {
                                // Mode 2 counts complaints for the customer that owns the selected
                                // vehicle. The same "%" argument is passed to
                                // BeginGetComplaintsByPage, so the total matches the pages. A
                                // CustomerID that Convert.ToInt64 cannot convert ends in the catch
                                // below.
                                System.IAsyncResult result = CustomerComplaintsProxy.BeginGetComplaintsCount(Convert.ToInt64(vt.CustomerID), "%", null, null);
                                this.xShowProcessing();
                                while (!result.IsCompleted)
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(5);
                                }
                                m_ComplaintsRecordCount = CustomerComplaintsProxy.EndGetComplaintsCount(result);

                                this.labelComplaintsCount.Text = string.Format("total records = {0}", m_ComplaintsRecordCount);

                                this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateComplaintsPages));
                            }
                            catch (Exception ex)
                            {
                                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"));
                                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"), ex);
                            }
                            finally
                            {
                                this.xHideProcessing();
                                if (m_CustomerComplaintsProxy != null)
                                {
                                    (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                                    (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Close();
                                    m_CustomerComplaintsProxy = null;
                                }
                            }
                        }
                    }
                    else if (m_ComplaintTypesMode == 3)
                    {
                        // Mode 3 applies the same selection checks as mode 2 before counting by
                        // vehicle.
                        TreeNode node = this.treeViewVehicles.SelectedNode;
                        if (node != null)
                        {
                            if ((node.Tag == null) || (node.Level != 2))
                            {
                                MessageBox.Show("Please select vehicle to load complaints.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            VehicleTag vt = (VehicleTag)node.Tag;

                            try
                            {
                                // Counts by the selected vehicle's VehicleID, with the same "%"
                                // value that LoadComplaintsByVehicleByPage uses for its rows.
                                System.IAsyncResult result = CustomerComplaintsProxy.BeginGetComplaintsByVehicleCount(Convert.ToInt64(vt.VehicleID), "%", null, null);
                                this.xShowProcessing();
                                while (!result.IsCompleted)
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(5);
                                }
                                m_ComplaintsRecordCount = CustomerComplaintsProxy.EndGetComplaintsByVehicleCount(result);

                                this.labelComplaintsCount.Text = string.Format("total records = {0}", m_ComplaintsRecordCount);

                                this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateComplaintsPages));
                            }
                            catch (Exception ex)
                            {
                                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"));
                                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint count"), ex);
                            }
                            finally
                            {
                                this.xHideProcessing();
                                if (m_CustomerComplaintsProxy != null)
                                {
                                    (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                                    (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Close();
                                    m_CustomerComplaintsProxy = null;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Shown when the member lacks the "complaints" right. The count label has not
                    // been touched on this path.
                    MessageBox.Show(StandardMessages.YouAreNotAuthorized, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Loads one page of the member's "opened" complaints into bindingSourceComplaints. It
        /// pairs with the mode-0 count. The range formula treats pagenum as 1-based, so page 1
        /// starts at record 0.
        /// </summary>
        private void LoadOpenedComplaintsByPage(int pagenum, int pagesize)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // The page number and size are passed through BeginInvoke, so the UI-thread
                    // call receives the same arguments.
                    this.BeginInvoke(new dlg_PagingMethod(LoadOpenedComplaintsByPage), pagenum, pagesize);
                }
                else
                {
                    try
                    {
                        // The grid and the detail box are cleared before the wait, so rows from
                        // the previous page are not shown while the new page loads or if it fails.
                        this.bindingSourceComplaints.DataSource = null;
                        this.textBoxComplaintDetail.Text = "";
                        this.xSetStatus("Loading complaints ...");
                        System.IAsyncResult result = CustomerComplaintsProxy.BeginGetComplaintsByStatusByPage(MemberProfile.MemberID, "opened", pagenum, pagesize, null, null);
                        this.xShowProcessing();
                        while (!result.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        // The returned array becomes the grid's data source directly. Its length
                        // drives the range label below.
                        CustomerComplaint[] records = CustomerComplaintsProxy.EndGetComplaintsByStatusByPage(result);
                        this.bindingSourceComplaints.DataSource = records;

                        // The range label shows the first and last record of this page. For
                        // example, page 3 of size 20 with 7 rows shows "displaying 40 to 47",
                        // while a full page shows "displaying 40 to 60".
                        this.labelComplaintsRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, (records.Length < pagesize) ? ((pagenum - 1) * pagesize) + records.Length : pagenum * pagesize);

                        this.xSetStatus("Ready");
                    }
                    catch (Exception ex)
                    {
                        // A failure leaves the grid empty, because the data source was cleared
                        // before the call.
                        this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaints"));
                        MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaints"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaints"), ex);
                    }
                    finally
                    {
                        // The proxy is closed after every page load, just as after the count
                        // query.
                        this.xHideProcessing();
                        if (m_CustomerComplaintsProxy != null)
                        {
                            (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                            (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Close();
                            m_CustomerComplaintsProxy = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch rethrows whatever escapes the inner handlers to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Loads one page of complaints for the customer of the vehicle selected in the tree. It
        /// pairs with the mode-2 count.
        /// </summary>
        private void LoadComplaintsByCustomerByPage(int pagenum, int pagesize)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new dlg_PagingMethod(LoadComplaintsByCustomerByPage), pagenum, pagesize);
                }
                else
                {
                    try
                    {
                        this.bindingSourceComplaints.DataSource = null;
                        this.textBoxComplaintDetail.Text = "";
                        // Switches to the complaints tab first, so the result is visible even when
                        // the load is triggered from elsewhere.
                        this.tabControlContent.SelectedTab = this.tabPageComplaints;
                        TreeNode node = this.treeViewVehicles.SelectedNode;
                        // With no tree selection, the grid stays cleared and no message or status
                        // change follows.
                        if (node != null)
                        {
                            if ((node.Tag == null) || (node.Level != 2))
                            {
                                MessageBox.Show("Please select vehicle to load complaints.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // This return is inside the try, so the finally block still runs
                                // and closes any proxy the field holds.
                                return;
                            }

                            VehicleTag vt = (VehicleTag)node.Tag;

                            this.xSetStatus("Loading complaints ...");
                            // Uses CustomerID, not VehicleID, so complaints for all of that
                            // customer's vehicles are included. "%" matches the mode-2 count call.
                            System.IAsyncResult result = CustomerComplaintsProxy.BeginGetComplaintsByPage(Convert.ToInt64(vt.CustomerID), "%", pagenum, pagesize, null, null);
                            this.xShowProcessing();
                            while (!result.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }
                            CustomerComplaint[] records = CustomerComplaintsProxy.EndGetComplaintsByPage(result);
                            this.bindingSourceComplaints.DataSource = records;

                            // The range label uses the same formula as LoadOpenedComplaintsByPage.
                            this.labelComplaintsRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, (records.Length < pagesize) ? ((pagenum - 1) * pagesize) + records.Length : pagenum * pagesize);

                            this.xSetStatus("Ready");
                        }
                    }
                    catch (Exception ex)
                    {
                        this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaints"));
                        MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaints"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaints"), ex);
                    }
                    finally
                    {
                        this.xHideProcessing();
                        if (m_CustomerComplaintsProxy != null)
                        {
                            (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                            (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Close();
                            m_CustomerComplaintsProxy = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads one page of complaints for the selected vehicle itself. It pairs with the mode-3
        /// count and uses the same selection checks as the customer variant.
        /// </summary>
        private void LoadComplaintsByVehicleByPage(int pagenum, int pagesize)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new dlg_PagingMethod(LoadComplaintsByVehicleByPage), pagenum, pagesize);
                }
                else
                {
                    try
                    {
                        this.bindingSourceComplaints.DataSource = null;
                        this.textBoxComplaintDetail.Text = "";
                        this.tabControlContent.SelectedTab = this.tabPageComplaints;
                        TreeNode node = this.treeViewVehicles.SelectedNode;
                        if (node != null)
                        {
                            if ((node.Tag == null) || (node.Level != 2))
                            {
                                MessageBox.Show("Please select vehicle to load complaints.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            VehicleTag vt = (VehicleTag)node.Tag;

                            this.xSetStatus("Loading complaints ...");
                            // Passes the VehicleID converted to Int64, with the same "%" value the
                            // mode-3 count uses.
                            System.IAsyncResult result = CustomerComplaintsProxy.BeginGetComplaintsByVehicleByPage(Convert.ToInt64(vt.VehicleID), "%", pagenum, pagesize, null, null);
                            this.xShowProcessing();
                            while (!result.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }
                            CustomerComplaint[] records = CustomerComplaintsProxy.EndGetComplaintsByVehicleByPage(result);
                            this.bindingSourceComplaints.DataSource = records;

                            // The range label uses the same formula as the other page loaders, so
                            // a short last page ends at its real last record.
                            this.labelComplaintsRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, (records.Length < pagesize) ? ((pagenum - 1) * pagesize) + records.Length : pagenum * pagesize);

                            this.xSetStatus("Ready");
                        }
                    }
                    catch (Exception ex)
                    {
                        this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaints"));
                        MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaints"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaints"), ex);
                    }
                    finally
                    {
                        this.xHideProcessing();
                        if (m_CustomerComplaintsProxy != null)
                        {
                            (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                            (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Close();
                            m_CustomerComplaintsProxy = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads one page of complaints between the two date pickers for the logged-in member. It
        /// pairs with the mode-1 count.
        /// </summary>
        private void LoadComplaintsByTimeByPage(int pagenum, int pagesize)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new dlg_PagingMethod(LoadComplaintsByTimeByPage), pagenum, pagesize);
                }
                else
                {
                    try
                    {
                        this.bindingSourceComplaints.DataSource = null;
                        this.textBoxComplaintDetail.Text = "";
                        this.tabControlContent.SelectedTab = this.tabPageComplaints;

                        this.xSetStatus("Loading complaints ...");
                        // The dates are converted exactly as in the mode-1 count, midnight local
                        // time shifted to UTC, so the pages line up with the reported total.
                        System.IAsyncResult result = CustomerComplaintsProxy.BeginGetComplaintsByTimeByPage(MemberProfile.MemberID, dtpComplaintSTime.Value.Date.ToUniversalTime(), dtpComplaintETime.Value.Date.ToUniversalTime(), pagenum, pagesize, null, null);
                        this.xShowProcessing();
                        while (!result.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        CustomerComplaint[] records = CustomerComplaintsProxy.EndGetComplaintsByTimeByPage(result);
                        this.bindingSourceComplaints.DataSource = records;

                        this.labelComplaintsRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, (records.Length < pagesize) ? ((pagenum - 1) * pagesize) + records.Length : pagenum * pagesize);

                        this.xSetStatus("Ready");
                    }
                    catch (Exception ex)
                    {
                        // This loader's failure messages name "complaint statuses", unlike the
                        // other page loaders.
                        this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint statuses"));
                        MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint statuses"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "complaint statuses"), ex);
                    }
                    finally
                    {
                        // Hides the indicator, then detaches, closes and clears the complaints
                        // proxy as the other loaders do.
                        this.xHideProcessing();
                        (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
                        (m_CustomerComplaintsProxy as System.ServiceModel.ICommunicationObject).Close();
                        m_CustomerComplaintsProxy = null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region summary

        /// <summary>
        /// Turns a VehicleSummary into label/value rows for the summary grid. The order of the Add
        /// calls is the order in which rows are displayed.
        /// </summary>
        private ClsListObject[] PrepareSummaryList(VehicleSummary summary)
        {
            List<ClsListObject> lst = new List<ClsListObject>();
            // A null summary yields an empty array, which leaves the summary grid with no rows.
            if (summary != null)
            {
                lst.Add(new ClsListObject("Vehicle ID:", summary.VehicleID.ToString()));
                lst.Add(new ClsListObject("Customer ID:", summary.CustomerID.ToString()));
                lst.Add(new ClsListObject("Account ID:", summary.VehicleAccountID));
                lst.Add(new ClsListObject("Registration #:", summary.RegNo));
                lst.Add(new ClsListObject("Package:", summary.PackageName));
                lst.Add(new ClsListObject("Group:", summary.GroupName));
                lst.Add(new ClsListObject("Branch:", summary.BranchName));
                // The installation date uses a day-month-year format with 24-hour time, e.g.
                // "05-Jan-2020 14:30:00" for 2:30 PM.
                lst.Add(new ClsListObject("Installation Date:", summary.InstallationDate.ToString("dd-MMM-yyyy HH:mm:ss")));
                lst.Add(new ClsListObject("Engine No:", summary.EngineNo));
                lst.Add(new ClsListObject("Chasis No:", summary.ChasisNo));
                lst.Add(new ClsListObject("Brand:", summary.BrandID));
                lst.Add(new ClsListObject("Color:", summary.ColorID));
                lst.Add(new ClsListObject("Model Year:", summary.ModelYear.ToString()));
                lst.Add(new ClsListObject("Financer:", summary.FinancerName));
                lst.Add(new ClsListObject("Driver:", summary.DriverName));
                lst.Add(new ClsListObject("Cell No 1 (Emg):", summary.EmgCellNo1));
                lst.Add(new ClsListObject("Cell No 2 (Emg):", summary.EmgCellNo2));
                lst.Add(new ClsListObject("Contact No 1 (Emg):", summary.EmgContactNo1));
                lst.Add(new ClsListObject("Contact No 2 (Emg):", summary.EmgContactNo2));
                lst.Add(new ClsListObject("Status (Location):", summary.LocationStatus));
                lst.Add(new ClsListObject("Status (Service):", summary.ServiceStatusID));
                lst.Add(new ClsListObject("Auto SMS:", summary.AutoSMS.ToString()));
                lst.Add(new ClsListObject("NIC:", summary.NIC));
                lst.Add(new ClsListObject("Business Type:", summary.BusinessTypeID));
                // The title is "Mr." only when Sex equals the lowercase string "m"; any other
                // value, including "M", gives "Ms.".
                lst.Add(new ClsListObject("Name:", string.Format("{0} {1} {2}",
                        (summary.Sex.Equals("m"))? "Mr." : "Ms.",
                        summary.FirstName,
                        summary.LastName)));
                lst.Add(new ClsListObject("Address:", summary.Address));
                lst.Add(new ClsListObject("City:", summary.CityID));
                lst.Add(new ClsListObject("Country:", summary.CountryID));
                lst.Add(new ClsListObject("Contact No 1:", summary.ContactNo1));
                lst.Add(new ClsListObject("Contact No 2:", summary.ContactNo2));
                lst.Add(new ClsListObject("Cell No:", summary.CellNo));
                lst.Add(new ClsListObject("Email:", summary.Email));
                lst.Add(new ClsListObject("Corporate:", summary.IsCorporate.ToString()));
                lst.Add(new ClsListObject("Company Name:", summary.CompanyName));
                lst.Add(new ClsListObject("Contact No1 (Company):", summary.CompanyContact1));
                lst.Add(new ClsListObject("Contact No2 (Company):", summary.CompanyContact2));
                lst.Add(new ClsListObject("Email (Company):", summary.CompanyEmail));
            }
            // Returns an array rather than the list, so the binding source receives a fixed
            // snapshot of the rows.
            return lst.ToArray();
        }

        /// <summary>
        /// Fetches the summary of the vehicle selected in the tree and binds it as rows to
        /// bsSummary. It uses the same marshal, begin, poll, end and close pattern as the complaint
        /// loaders, but against the vehicles service.
        /// </summary>
        private void LoadSummary()
        {
            if (this.InvokeRequired)
            {
                // Like the complaint loaders, a call from another thread is re-queued on the UI
                // thread and the caller does not wait.
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadSummary));
            }
            else
            {
                // The "vehicle-summary" right is checked separately from the "complaints" right.
                if (MemberProfile.HashRight("vehicle-summary"))
                {
                    // The summary grid is cleared before any checks, so a rejected selection also
                    // leaves it empty.
                    this.bsSummary.DataSource = null;
                    TreeNode node = this.treeViewVehicles.SelectedNode;
                    if (node != null)
                    {
                        if (node.Level == 2)
                        {
                            // Casting a null Tag gives null rather than throwing, so a level-2
                            // node without a tag reaches the warning in the else branch below.
                            VehicleTag vt = (VehicleTag)node.Tag;
                            if (vt != null)
                            {
                                try
                                {
                                    this.xSetStatus("Loading vehicle summary ...");
                                    // The call is made through xVehiclesProxy, passing the
                                    // VehicleID without conversion.
                                    System.IAsyncResult result = xVehiclesProxy.BeginGetVehicleSummaryByID(vt.VehicleID, null, null);
                                    this.xShowProcessing();
                                    while (!result.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    VehicleSummary summary = xVehiclesProxy.EndGetVehicleSummaryByID(result);
                                    // PrepareSummaryList turns the summary into rows, and an empty
                                    // result shows as an empty grid.
                                    this.bsSummary.DataSource = PrepareSummaryList(summary);
                                    this.xSetStatus("Summary loaded successfully.");
                                }
                                catch (Exception ex)
                                {
                                    this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "vehicle summary"));
                                    // Unlike the complaint loaders, this dialog appends the
                                    // exception message to the fixed text.
                                    MessageBox.Show(string.Format("{0} {1}", "Failed to load vehicle summary.", ex.Message), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "vehicle summary"), ex);
                                }
                                finally
                                {
                                    // The finally block detaches the handler, closes
                                    // m_VehiclesProxy and sets it to null.
                                    this.xHideProcessing();
                                    (m_VehiclesProxy as System.ServiceModel.ICommunicationObject).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
                                    (m_VehiclesProxy as System.ServiceModel.ICommunicationObject).Close();
                                    m_VehiclesProxy = null;
                                }
                            }
                            else
                            {
                                // The same warning covers a null tag, a node at another level and
                                // no selection at all.
                                MessageBox.Show("Select vehicle to load summary.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle to load summary.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select vehicle to load summary.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Shown when the member lacks the "vehicle-summary" right; the summary grid is
                    // not cleared on this path.
                    MessageBox.Show(StandardMessages.YouAreNotAuthorized, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
      
        #endregion
    }
}
