/*
 * Loads paged data from remote services into the form's grids and page navigators for command
 * replies, sent SMS, received SMS and the logs page list. Each list follows the same two-step
 * shape: a Load*Pages method asks a service for a total record count and stores it in an
 * m_*RecordCount field, then queues a Generate*Pages method that divides that count by the page
 * size chosen in a toolbar combo box and binds one NavItem per page to a binding navigator. A
 * separate loader taking (pagenum, pagesize) fetches a single page, binds the returned array to
 * the grid's binding source and writes a "displaying X to Y" label. Every service call is a
 * Begin/End pair polled on the UI thread with Application.DoEvents, after which the proxy's
 * Faulted handler is removed, the proxy is closed and its field is set to null. Every entry point
 * re-posts itself to the UI thread when called from another thread, so the methods can be started
 * from worker threads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TFControlsLibrary.Util;
using System.ServiceModel;
using System.Threading;

namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fetches one page of command replies and binds it to bsReplies. pagenum is 1-based: the
        /// range label puts the first row of a page at (pagenum - 1) * pagesize. With the replies
        /// checkbox on, the query is limited to the vehicle selected in the tree. Otherwise it
        /// covers every reply on the picked day for the current member.
        /// </summary>
        private void LoadCommandReplies(int pagenum, int pagesize)
        {
            // When called off the UI thread, the call is re-posted through BeginInvoke with the
            // same arguments, and this invocation returns at once. The caller does not wait for
            // the load to finish.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_PagingMethod(LoadCommandReplies), new object[] { pagenum, pagesize });
                return;
            }

            // Loading needs the "vehicle-commands" right on the member profile. Without it, only
            // the not-authorized message box appears, and the grid, status text and processing
            // indicator are left untouched.
            if (Util.MemberProfile.HashRight("vehicle-commands"))
            {
                xSetStatus("Loading replies ...");
                // The processing indicator is hidden again after the branch below has run. Each
                // service call sits in a try/catch that swallows errors, so a failed load still
                // reaches the hide call.
                xShowProcessing();

                // The grid is emptied before querying, so a failed or rejected load leaves no rows
                // from an earlier query on screen.
                this.bsReplies.DataSource = null;

                if (this.checkBoxReplies.Checked)
                {
                    TreeNode tn = treeViewVehicles.SelectedNode;
                    // Only level-2 tree nodes are treated as vehicles. Their Tag is expected to
                    // hold a VehicleTag whose VehicleID filters the query.
                    if (tn != null && tn.Level == 2)
                    {
                        if (tn != null)
                        {
                            if (tn.Tag != null)
                            {
                                // With the "all" checkbox on, the vehicle's replies from every
                                // date are paged. Otherwise the query is limited to the single day
                                // in dateTimePickerCommandReplies.
                                if (checkBoxAllCommandReplies.Checked)
                                {
                                    try
                                    {
                                        // The cast is inside the try, so a Tag of another type
                                        // raises an InvalidCastException that is reported as a
                                        // load failure rather than escaping the method.
                                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag t
                                            = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tn.Tag;

                                        // The asynchronous call is started with no callback and no
                                        // state object. Completion is detected only by polling
                                        // IsCompleted below.
                                        IAsyncResult iar1 = this.CommandsRepliesProxy.BeginGetAllRecievedRepliesFromVehicleByPage(t.VehicleID, pagenum, pagesize, null, null);
                                        // DoEvents keeps the form painting and responding while
                                        // the request is in flight, and the 5 ms sleep stops the
                                        // loop from spinning a core. Because messages are pumped
                                        // here, other handlers of this form can run before the
                                        // loop ends.
                                        while (!iar1.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }

                                        // End must be called on the same proxy instance that began
                                        // the call. It returns the page of commands or rethrows
                                        // any error from the service, which the catch below then
                                        // handles.
                                        DaldaTra.CommandLogs.Command[] comms = this.CommandsRepliesProxy.EndGetAllRecievedRepliesFromVehicleByPage(iar1);

                                        this.bsReplies.DataSource = comms;
                                        // Example: pagenum 3 and pagesize 20 give a start of 40. A
                                        // full page of 20 shows "displaying 40 to 60". A short
                                        // last page of 7 rows shows "displaying 40 to 47".
                                        labelRepliesRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, comms.Length < pagesize ? ((pagenum - 1) * pagesize) + comms.Length : pagenum * pagesize);
                                        xSetStatus("Replies loaded successfully.");
                                    }
                                    catch (Exception er)
                                    {
                                        // The exception text is added to the status bar, and the
                                        // error is logged with a fixed message. No exception
                                        // leaves the method.
                                        xSetStatus(string.Format("{0} {1}", "Failed to load replies.", er.Message));
                                        Util.Log("Failed to load replies. Server might be unreachable.", er);
                                    }
                                    finally
                                    {
                                        // The handler is removed with a newly created delegate.
                                        // This works because delegate equality compares the target
                                        // object and the method, not the delegate instance.
                                        if (this.m_CommandsRepliesProxy != null)
                                        {
                                            ((ICommunicationObject)this.m_CommandsRepliesProxy).Faulted -= new EventHandler(this.m_CommandsRepliesProxy_Faulted);
                                            ((ICommunicationObject)this.m_CommandsRepliesProxy).Close();
                                        }
                                        // Clearing the field means nothing later in this form
                                        // reaches this closed channel through
                                        // m_CommandsRepliesProxy.
                                        this.m_CommandsRepliesProxy = null;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag t = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tn.Tag;
                                        // The day is taken from the picker's date part. It runs
                                        // from 00:00:00 to 23:59:59, so replies in the last second
                                        // before midnight are inside the range.
                                        DateTime sdt = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 0, 0, 0);
                                        DateTime edt = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 23, 59, 59);

                                        // The bounds are built with DateTimeKind.Unspecified, and
                                        // ToUniversalTime treats that kind as local time. Example:
                                        // in a UTC+2 zone, local midnight becomes 22:00 UTC of the
                                        // previous day.
                                        IAsyncResult iar1 = this.CommandsRepliesProxy.BeginGetRecievedRepliesFromVehicleByPage(t.VehicleID, sdt.ToUniversalTime(), edt.ToUniversalTime(), pagenum, pagesize, null, null);
                                        while (!iar1.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }

                                        DaldaTra.CommandLogs.Command[] comms = this.CommandsRepliesProxy.EndGetRecievedRepliesFromVehicleByPage(iar1);

                                        this.bsReplies.DataSource = comms;
                                        labelRepliesRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, comms.Length < pagesize ? ((pagenum - 1) * pagesize) + comms.Length : pagenum * pagesize);
                                        xSetStatus("Replies loaded successfully.");
                                    }
                                    catch (Exception er)
                                    {
                                        xSetStatus(string.Format("{0} {1}", "Failed to load replies.", er.Message));
                                        Util.Log("Failed to load replies. Server might be unreachable.", er);
                                    }
                                    finally
                                    {
                                        ((ICommunicationObject)this.m_CommandsRepliesProxy).Faulted -= new EventHandler(this.m_CommandsRepliesProxy_Faulted);
                                        ((ICommunicationObject)this.m_CommandsRepliesProxy).Close();
                                        this.m_CommandsRepliesProxy = null;
                                    }
                                }
                            }
                            else
                            {
                                // Reached when a level-2 node carries no Tag. The user gets both a
                                // message box and the same text in the status bar.
                                MessageBox.Show("Select vehicle from tree to load replies.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                xSetStatus("Select vehicle from tree to load replies.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle from tree to load replies.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            xSetStatus("Select vehicle from tree to load replies.");
                        }
                    }
                    else
                    {
                        // Reached when nothing is selected or the selected node is not at level 2.
                        // The prompt text is the same as for the missing-tag case.
                        MessageBox.Show("Select vehicle from tree to load replies.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        xSetStatus("Select vehicle from tree to load replies.");
                    }
                }
                else
                {
                    // With the vehicle filter off, replies from every vehicle are requested for
                    // the picked day, limited by the member id of the logged-in profile.
                    try
                    {
                        DateTime sdt = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 0, 0, 0);
                        DateTime edt = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 23, 59, 59);

                        IAsyncResult iar1 = this.CommandsRepliesProxy.BeginGetRecievedRepliesByPage(sdt.ToUniversalTime(), edt.ToUniversalTime(), Util.MemberProfile.MemberID, pagenum, pagesize, null, null);
                        while (!iar1.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        DaldaTra.CommandLogs.Command[] comms = this.CommandsRepliesProxy.EndGetRecievedRepliesByPage(iar1);

                        this.bsReplies.DataSource = comms;
                        labelRepliesRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, comms.Length < pagesize ? ((pagenum - 1) * pagesize) + comms.Length : pagenum * pagesize);
                        xSetStatus("Replies loaded successfully.");
                    }
                    catch (Exception er)
                    {
                        xSetStatus(string.Format("{0} {1}", "Failed to load replies.", er.Message));
                        Util.Log("Failed to load replies. Server might be unreachable.", er);
                    }
                    finally
                    {
                        ((ICommunicationObject)this.m_CommandsRepliesProxy).Faulted -= new EventHandler(this.m_CommandsRepliesProxy_Faulted);
                        ((ICommunicationObject)this.m_CommandsRepliesProxy).Close();
                        this.m_CommandsRepliesProxy = null;
                    }
                }

                // Runs after every branch inside the permission check, including the ones that
                // only show a selection prompt.
                xHideProcessing();
            }
            else
            {
                // The denied path never showed the processing indicator, so there is nothing to
                // hide here.
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds the sent-SMS page navigator from m_SentSMSRecordCount. It must run after
        /// LoadSentSMSPages has stored a fresh count. Otherwise the pages reflect the previous
        /// query.
        /// </summary>
        private void GenerateSentSMSPages()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.GenerateSentSMSPages));
                return;
            }

            // The grid rows, the navigator's binding and the page list are all cleared first. This
            // keeps the navigator from pointing at a stale page list while it is being rebuilt.
            this.bindingSourceSmsSent.DataSource = null;
            bnSmsSent.BindingSource = null;
            bsbnSmsSent.DataSource = null;

            // When no item is selected in the combo box, the previous m_SentSMSPageSize is kept.
            // The selected item's text must parse as an integer.
            if (this.toolStripComboBoxSmsSent.SelectedIndex >= 0)
            {
                this.m_SentSMSPageSize = int.Parse(this.toolStripComboBoxSmsSent.SelectedItem.ToString());
            }

            // Ceiling division. Example: 45 records at 20 per page give 45 / 20 = 2, plus 1 for
            // the remainder of 5, so 3 pages. Exactly 40 records give 2 pages.
            int pagecount = (this.m_SentSMSRecordCount / this.m_SentSMSPageSize) + (this.m_SentSMSRecordCount % this.m_SentSMSPageSize > 0 ? 1 : 0);

            // Zero records give zero pages. In that case the navigator stays unbound and the grid
            // stays empty.
            if (pagecount > 0)
            {
                List<NavItem> lpages = new List<NavItem>();
                for (int p = 0; p < pagecount; p++)
                {
                    // Page numbers in the NavItem list start at 1, matching the 1-based pagenum
                    // the loaders expect.
                    lpages.Add(new NavItem(p + 1));
                }

                this.bsbnSmsSent.DataSource = lpages;

                // The navigator is attached only after its source holds the full page list.
                this.bnSmsSent.BindingSource = this.bsbnSmsSent;
            }
        }

        /// <summary>
        /// Asks the sent-SMS service for the number of matching messages, then queues
        /// GenerateSentSMSPages to build the page list. It loads no rows itself. The filter choices
        /// mirror LoadSentSMS, so the count and the pages describe the same query.
        /// </summary>
        private void LoadSentSMSPages()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadSentSMSPages));
                return;
            }

            // Counting sent SMS is gated by the "texting" right. All three SMS loaders in this
            // file use it.
            if (Util.MemberProfile.HashRight("texting"))
            {
                xSetStatus("Generating pages ...");
                xShowProcessing();

                // labelAlertsCount is blanked each time the sent-SMS page count is regenerated.
                this.labelAlertsCount.Text = "";

                if (this.checkBoxSmsSent.Checked)
                {
                    TreeNode tn = treeViewVehicles.SelectedNode;

                    if (tn != null && tn.Level == 2)
                    {
                        if (tn != null)
                        {
                            if (tn.Tag != null)
                            {
                                // With checkBoxAllSMSSent on, the vehicle's messages are counted
                                // across every date. Otherwise only the picked day is counted.
                                if (this.checkBoxAllSMSSent.Checked)
                                {
                                    try
                                    {
                                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag t
                                        = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tn.Tag;

                                        // The count call follows the same Begin, poll, End pattern
                                        // as the page loaders. Its result becomes the record total
                                        // that page generation divides.
                                        IAsyncResult iar = this.SmsSentProxy.BeginGetAllSentSMSToCustomerCount(t.VehicleID, null, null);
                                        while (!iar.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        // The count is stored in the form field before page
                                        // generation is queued, because GenerateSentSMSPages reads
                                        // the field rather than taking an argument.
                                        this.m_SentSMSRecordCount = this.SmsSentProxy.EndGetAllSentSMSToCustomerCount(iar);
                                        labelSMSSentCount.Text = string.Format("total records = {0}", this.m_SentSMSRecordCount);

                                        // Because this method is already on the UI thread,
                                        // BeginInvoke only posts the call. GenerateSentSMSPages
                                        // runs once the message loop next processes it, after this
                                        // method has closed the proxy and hidden the indicator.
                                        this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.GenerateSentSMSPages));
                                    }
                                    catch (Exception er)
                                    {
                                        xSetStatus(string.Format("{0} {1}", "Failed to load sms sent.", er.Message));
                                        Util.Log("Failed to load sms sent. Server might be unreachable.", er);
                                    }
                                    finally
                                    {
                                        // This finally checks for a null field before detaching
                                        // and closing. The field is set to null whether or not the
                                        // check passes.
                                        if (this.m_SmsSentProxy != null)
                                        {
                                            ((ICommunicationObject)this.m_SmsSentProxy).Faulted -= new EventHandler(this.m_SmsSentProxy_Faulted);
                                            ((ICommunicationObject)this.m_SmsSentProxy).Close();
                                        }
                                        this.m_SmsSentProxy = null;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag t
                                        = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tn.Tag;

                                        DateTime sdt = new DateTime(this.dateTimePickerSmsSent.Value.Year, this.dateTimePickerSmsSent.Value.Month, this.dateTimePickerSmsSent.Value.Day, 0, 0, 0);
                                        // Same whole-day local range as the other date filters,
                                        // ending at 23:59:59 before conversion to UTC.
                                        DateTime edt = new DateTime(this.dateTimePickerSmsSent.Value.Year, this.dateTimePickerSmsSent.Value.Month, this.dateTimePickerSmsSent.Value.Day, 23, 59, 59);

                                        IAsyncResult iar = this.SmsSentProxy.BeginGetSentSMSToCustomerCount(t.VehicleID, sdt.ToUniversalTime(), edt.ToUniversalTime(), null, null);
                                        while (!iar.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        m_SentSMSRecordCount = this.SmsSentProxy.EndGetSentSMSToCustomerCount(iar);
                                        labelSMSSentCount.Text = string.Format("total records = {0}", m_SentSMSRecordCount);

                                        this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.GenerateSentSMSPages));
                                    }
                                    catch (Exception er)
                                    {
                                        xSetStatus(string.Format("{0} {1}", "Failed to load sms sent.", er.Message));
                                        Util.Log("Failed to load sms sent. Server might be unreachable.", er);
                                    }
                                    finally
                                    {
                                        ((ICommunicationObject)this.m_SmsSentProxy).Faulted -= new EventHandler(this.m_SmsSentProxy_Faulted);
                                        ((ICommunicationObject)this.m_SmsSentProxy).Close();
                                        this.m_SmsSentProxy = null;
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select vehicle from tree to load sms sent.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                xSetStatus("Select vehicle from tree to load sms sent.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle from tree to load sms sent.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            xSetStatus("Select vehicle from tree to load sms sent.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select vehicle from tree to load sms sent.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        xSetStatus("Select vehicle from tree to load sms sent.");
                    }
                }
                else
                {
                    try
                    {
                        DateTime sdt = new DateTime(this.dateTimePickerSmsSent.Value.Year, this.dateTimePickerSmsSent.Value.Month, this.dateTimePickerSmsSent.Value.Day, 0, 0, 0);
                        DateTime edt = new DateTime(this.dateTimePickerSmsSent.Value.Year, this.dateTimePickerSmsSent.Value.Month, this.dateTimePickerSmsSent.Value.Day, 23, 59, 59);

                        // Without the vehicle filter, the count covers every sent SMS in the day's
                        // range. No member id is passed.
                        IAsyncResult iar = this.SmsSentProxy.BeginGetSentSMSCount(sdt.ToUniversalTime(), edt.ToUniversalTime(), null, null);
                        while (!iar.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        // If the call fails, the catch leaves m_SentSMSRecordCount at its previous
                        // value and page generation is not queued.
                        m_SentSMSRecordCount = this.SmsSentProxy.EndGetSentSMSCount(iar);
                        labelSMSSentCount.Text = string.Format("total records = {0}", m_SentSMSRecordCount);

                        this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.GenerateSentSMSPages));
                    }
                    catch (Exception er)
                    {
                        xSetStatus(string.Format("{0} {1}", "Failed to load sms sent.", er.Message));
                        Util.Log("Failed to load sms sent. Server might be unreachable.", er);
                    }
                    finally
                    {
                        ((ICommunicationObject)this.m_SmsSentProxy).Faulted -= new EventHandler(this.m_SmsSentProxy_Faulted);
                        ((ICommunicationObject)this.m_SmsSentProxy).Close();
                        this.m_SmsSentProxy = null;
                    }
                }

                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fetches one page of sent SMS into bindingSourceSmsSent, using the same filters that
        /// LoadSentSMSPages counted. pagenum is 1-based, so pages from the navigator can be passed
        /// through unchanged.
        /// </summary>
        private void LoadSentSMS(int pagenum, int pagesize)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_PagingMethod(LoadSentSMS), new object[] { pagenum, pagesize });
                return;
            }

            if (Util.MemberProfile.HashRight("texting"))
            {
                xSetStatus("Loading SMS sent ...");
                xShowProcessing();

                // Emptied before the query so that an error or a rejected selection leaves the
                // grid blank.
                this.bindingSourceSmsSent.DataSource = null;

                if (this.checkBoxSmsSent.Checked)
                {
                    TreeNode tn = treeViewVehicles.SelectedNode;

                    // A node that is not at level 2 skips loading here with no prompt. The grid is
                    // left cleared and the indicator is still hidden at the end.
                    if (tn != null && tn.Level == 2)
                    {
                        if (tn != null)
                        {
                            if (tn.Tag != null)
                            {
                                if (this.checkBoxAllSMSSent.Checked)
                                {
                                    try
                                    {
                                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag t
                                        = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tn.Tag;

                                        // The all-dates page query takes only the vehicle id and
                                        // paging values, with no date bounds.
                                        IAsyncResult iar = this.SmsSentProxy.BeginGetAllSentSMSToCustomerByPage(t.VehicleID, pagenum, pagesize, null, null);
                                        while (!iar.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }

                                        DaldaTra.SmsLogs.SMS[] smss = this.SmsSentProxy.EndGetAllSentSMSToCustomerByPage(iar);

                                        // The array returned by the service becomes the grid's
                                        // data source directly.
                                        this.bindingSourceSmsSent.DataSource = smss;
                                        // Same range arithmetic as the replies label. Example:
                                        // pagenum 1 and pagesize 50 with 12 rows show "displaying
                                        // 0 to 12".
                                        labelSMSRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, smss.Length < pagesize ? ((pagenum - 1) * pagesize) + smss.Length : pagenum * pagesize);

                                        xSetStatus("SMS loaded successfully.");
                                    }
                                    catch (Exception er)
                                    {
                                        xSetStatus(string.Format("{0} {1}", "Failed to load SMS.", er.Message));
                                        Util.Log("Failed to load SMS. Server might be unreachable.", er);
                                    }
                                    finally
                                    {
                                        ((ICommunicationObject)this.m_SmsSentProxy).Faulted -= new EventHandler(this.m_SmsSentProxy_Faulted);
                                        ((ICommunicationObject)this.m_SmsSentProxy).Close();
                                        this.m_SmsSentProxy = null;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag t
                                        = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tn.Tag;

                                        DateTime sdt = new DateTime(this.dateTimePickerSmsSent.Value.Year, this.dateTimePickerSmsSent.Value.Month, this.dateTimePickerSmsSent.Value.Day, 0, 0, 0);
                                        DateTime edt = new DateTime(this.dateTimePickerSmsSent.Value.Year, this.dateTimePickerSmsSent.Value.Month, this.dateTimePickerSmsSent.Value.Day, 23, 59, 59);

                                        // The day-limited variant passes both UTC bounds before
                                        // the paging arguments.
                                        IAsyncResult iar1 = this.SmsSentProxy.BeginGetSentSMSToCustomerByPage(t.VehicleID, sdt.ToUniversalTime(), edt.ToUniversalTime(), pagenum, pagesize, null, null);
                                        while (!iar1.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        DaldaTra.SmsLogs.SMS[] smss = this.SmsSentProxy.EndGetSentSMSToCustomerByPage(iar1);

                                        this.bindingSourceSmsSent.DataSource = smss;
                                        labelSMSRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, smss.Length < pagesize ? ((pagenum - 1) * pagesize) + smss.Length : pagenum * pagesize);

                                        xSetStatus("SMS loaded successfully.");
                                    }
                                    catch (Exception er)
                                    {
                                        xSetStatus(string.Format("{0} {1}", "Failed to load SMS.", er.Message));
                                        Util.Log("Failed to load SMS. Server might be unreachable.", er);
                                    }
                                    finally
                                    {
                                        ((ICommunicationObject)this.m_SmsSentProxy).Faulted -= new EventHandler(this.m_SmsSentProxy_Faulted);
                                        ((ICommunicationObject)this.m_SmsSentProxy).Close();
                                        this.m_SmsSentProxy = null;
                                    }
                                }
                            }
                            else
                            {
                                // Shown when the selected level-2 node has no Tag to read a
                                // vehicle id from.
                                MessageBox.Show("Select vehicle from tree to load SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                xSetStatus("Select vehicle from tree to load SMS.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle from tree to load SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            xSetStatus("Select vehicle from tree to load SMS.");
                        }
                    }
                }
                else
                {
                    try
                    {
                        DateTime sdt = new DateTime(this.dateTimePickerSmsSent.Value.Year, this.dateTimePickerSmsSent.Value.Month, this.dateTimePickerSmsSent.Value.Day, 0, 0, 0);
                        DateTime edt = new DateTime(this.dateTimePickerSmsSent.Value.Year, this.dateTimePickerSmsSent.Value.Month, this.dateTimePickerSmsSent.Value.Day, 23, 59, 59);

                        // With no vehicle filter, the page covers every sent SMS in the picked
                        // day.
                        IAsyncResult iar1 = this.SmsSentProxy.BeginGetSentSMSByPage(sdt.ToUniversalTime(), edt.ToUniversalTime(), pagenum, pagesize, null, null);
                        while (!iar1.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        DaldaTra.SmsLogs.SMS[] smss = this.SmsSentProxy.EndGetSentSMSByPage(iar1);

                        this.bindingSourceSmsSent.DataSource = smss;
                        labelSMSRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, smss.Length < pagesize ? ((pagenum - 1) * pagesize) + smss.Length : pagenum * pagesize);

                        xSetStatus("SMS loaded successfully.");
                    }
                    catch (Exception er)
                    {
                        xSetStatus(string.Format("{0} {1}", "Failed to load SMS.", er.Message));
                        Util.Log("Failed to load SMS. Server might be unreachable.", er);
                    }
                    finally
                    {
                        ((ICommunicationObject)this.m_SmsSentProxy).Faulted -= new EventHandler(this.m_SmsSentProxy_Faulted);
                        ((ICommunicationObject)this.m_SmsSentProxy).Close();
                        this.m_SmsSentProxy = null;
                    }
                }

                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds the received-SMS page navigator from m_SMSRCVRecordCount and the page size in
        /// toolStripComboBoxMsgRecieved. It follows the same steps as the sent-SMS version.
        /// </summary>
        private void GenerateRCVSMSPages()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.GenerateRCVSMSPages));
                return;
            }

            this.bindingSourceSMSRecieved.DataSource = null;
            bnSmsRecieved.BindingSource = null;
            bsbnSmsRecieved.DataSource = null;

            if (this.toolStripComboBoxMsgRecieved.SelectedIndex >= 0)
            {
                this.m_SMSRCVPageSize = int.Parse(this.toolStripComboBoxMsgRecieved.SelectedItem.ToString());
            }

            // Example: 101 records at 25 per page give 4 full pages plus 1 for the single leftover
            // record, so 5 pages.
            int pagecount = (this.m_SMSRCVRecordCount / this.m_SMSRCVPageSize) + (this.m_SMSRCVRecordCount % this.m_SMSRCVPageSize > 0 ? 1 : 0);

            if (pagecount > 0)
            {
                List<NavItem> lpages = new List<NavItem>();
                for (int p = 0; p < pagecount; p++)
                {
                    lpages.Add(new NavItem(p + 1));
                }


                this.bsbnSmsRecieved.DataSource = lpages;

                this.bnSmsRecieved.BindingSource = this.bsbnSmsRecieved;
            }
        }
        /// <summary>
        /// Counts received SMS for the day in dateTimePickerSmsRecieved and then queues
        /// GenerateRCVSMSPages. Unlike the sent-SMS list, this list has no vehicle filter.
        /// </summary>
        private void LoadRCVSMSPages()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadRCVSMSPages));
                return;
            }

            if (Util.MemberProfile.HashRight("texting"))
            {
                xSetStatus("Generating pages ...");
                xShowProcessing();

                try
                {
                    DateTime sdt = new DateTime(this.dateTimePickerSmsRecieved.Value.Year, this.dateTimePickerSmsRecieved.Value.Month, this.dateTimePickerSmsRecieved.Value.Day, 0, 0, 0);
                    DateTime edt = new DateTime(this.dateTimePickerSmsRecieved.Value.Year, this.dateTimePickerSmsRecieved.Value.Month, this.dateTimePickerSmsRecieved.Value.Day, 23, 59, 59);

                    // Both the Begin and the End go through xSmsRecievedProxy, so both halves of
                    // the call use the same accessor.
                    IAsyncResult iar = this.xSmsRecievedProxy.BeginGetRecievedSMSCount(sdt.ToUniversalTime(), edt.ToUniversalTime(), null, null);
                    while (!iar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    // The total is stored before the page build is queued, because
                    // GenerateRCVSMSPages reads it from this field.
                    this.m_SMSRCVRecordCount = this.xSmsRecievedProxy.EndGetRecievedSMSCount(iar);
                    labelSMSRcvCount.Text = string.Format("total records = {0}", m_SMSRCVRecordCount);

                    // Posted rather than called directly, so the page list is rebuilt after this
                    // method finishes and the proxy is closed.
                    this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.GenerateRCVSMSPages));
                }
                catch (Exception er)
                {
                    xSetStatus(string.Format("{0} {1}", "Failed to load sms recieved.", er.Message));
                    Util.Log("Failed to load sms recieved. Server might be unreachable.", er);
                }
                finally
                {
                    ((ICommunicationObject)this.m_SmsRecievedProxy).Faulted -= new EventHandler(this.m_SmsRecievedProxy_Faulted);
                    ((ICommunicationObject)this.m_SmsRecievedProxy).Close();
                    this.m_SmsRecievedProxy = null;
                }

                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fetches one 1-based page of received SMS for the picked day into
        /// bindingSourceSMSRecieved and updates the range label.
        /// </summary>
        private void LoadSMSRecieved(int pagenum, int pagesize)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_PagingMethod(LoadSMSRecieved), new object[] { pagenum, pagesize });
                return;
            }

            if (Util.MemberProfile.HashRight("texting"))
            {
                xSetStatus("Loading SMS recieved ...");
                xShowProcessing();

                this.bindingSourceSMSRecieved.DataSource = null;

                // labelSMSRcvCount holds the total set by LoadRCVSMSPages, and loading a page
                // blanks it.
                labelSMSRcvCount.Text = "";

                try
                {
                    DateTime sdt = new DateTime(this.dateTimePickerSmsRecieved.Value.Year, this.dateTimePickerSmsRecieved.Value.Month, this.dateTimePickerSmsRecieved.Value.Day, 0, 0, 0);
                    DateTime edt = new DateTime(this.dateTimePickerSmsRecieved.Value.Year, this.dateTimePickerSmsRecieved.Value.Month, this.dateTimePickerSmsRecieved.Value.Day, 23, 59, 59);

                    // The page query uses the same whole-day UTC bounds as the count query, so the
                    // pages line up with the generated page list.
                    IAsyncResult iar1 = this.xSmsRecievedProxy.BeginGetRecievedSMSByPage(sdt.ToUniversalTime(), edt.ToUniversalTime(), pagenum, pagesize, null, null);
                    while (!iar1.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    DaldaTra.SmsLogs.SMS[] smss = this.xSmsRecievedProxy.EndGetRecievedSMSByPage(iar1);

                    this.bindingSourceSMSRecieved.DataSource = smss;
                    // Example: pagenum 2 and pagesize 25 with a full page show "displaying 25 to
                    // 50".
                    labelSMSRcvRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize, smss.Length < pagesize ? ((pagenum - 1) * pagesize) + smss.Length : pagenum * pagesize);

                    xSetStatus("SMS loaded successfully.");

                }
                catch (Exception er)
                {
                    // The status text and the log entry are set, and the grid stays empty because
                    // it was cleared before the query.
                    xSetStatus(string.Format("{0} {1}", "Failed to load SMS recieved.", er.Message));
                    Util.Log("Failed to load SMS recieved. Server might be unreachable.", er);
                }
                finally
                {
                    ((ICommunicationObject)this.m_SmsRecievedProxy).Faulted -= new EventHandler(this.m_SmsRecievedProxy_Faulted);
                    ((ICommunicationObject)this.m_SmsRecievedProxy).Close();
                    this.m_SmsRecievedProxy = null;
                }



                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds the logs page navigator from m_LogsRecordCount and the page size chosen in
        /// toolStripComboBoxLogs. It also empties bindingSourceUserLogs.
        /// </summary>
        private void GenerateLogsPages()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.GenerateLogsPages));
                return;
            }

            this.bindingSourceUserLogs.DataSource = null;
            bnLogs.BindingSource = null;
            bsbnLogs.DataSource = null;

            // An unselected combo box keeps the earlier m_LogsPageSize. The chosen item must parse
            // as an integer.
            if (this.toolStripComboBoxLogs.SelectedIndex >= 0)
            {
                this.m_LogsPageSize = int.Parse(this.toolStripComboBoxLogs.SelectedItem.ToString());
            }

            // Example: 7 records at 10 per page give 0 full pages plus 1 for the remainder, so 1
            // page. 0 records give no pages, and the navigator stays unbound.
            int pagecount = (this.m_LogsRecordCount / this.m_LogsPageSize) + (this.m_LogsRecordCount % this.m_LogsPageSize > 0 ? 1 : 0);

            if (pagecount > 0)
            {
                List<NavItem> lpages = new List<NavItem>();
                for (int p = 0; p < pagecount; p++)
                {
                    // Each NavItem carries a 1-based page number for the navigator to show.
                    lpages.Add(new NavItem(p + 1));
                }

                this.bsbnLogs.DataSource = lpages;

                this.bnLogs.BindingSource = this.bsbnLogs;
            }
        }
    }
}
