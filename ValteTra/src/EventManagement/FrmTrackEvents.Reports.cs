/*
 * Loads six grids for the event-tracking form from service proxies: sent commands, command
 * replies, sent SMS, received SMS, notes for an event, and vehicle reach rows for an event. Each
 * loader first re-posts itself to the UI thread when needed and checks a member right. It then
 * reads the selected node in treeViewVehicles, its tab's checkboxes and its date picker to choose
 * one service call. Calls use Begin/End pairs that are waited on in a loop that pumps UI messages.
 * The result array is bound to a binding source and its length shown in a count label, with
 * outcome text sent to xSetStatus. The first five loaders detach the proxy's Faulted handler,
 * close it and clear its field in a finally block.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using TFCommonLibrary;

using DaldaTra;
using DaldaTra.CommandLogs;
using DaldaTra.SmsLogs;
using TFControlsLibrary;
using DaldaTra.EventManagement;

namespace ValteTra.Forms.EventManagement
{
    public partial class FrmTrackEvents : Form
    {
        /// <summary>
        /// Fills bsCommands with sent commands. With checkBoxCommands ticked, the query is scoped
        /// to the vehicle selected in treeViewVehicles: either all of its commands
        /// (checkBoxAllCommands) or one day's. With it unticked, the query asks for one day's
        /// commands for the current member. Errors are shown in the status bar and logged, never
        /// rethrown to the caller.
        /// </summary>
        private void LoadCommands()
        {
            // Called off the UI thread, the method queues itself on the form's thread with
            // BeginInvoke and returns at once. The caller therefore does not wait for the load,
            // and every control access below runs on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadCommands));
                return;
            }
            // Without the "vehicle-commands" right only a message box appears. The grid, count
            // label and status keep whatever they showed before.
            if (Util.MemberProfile.HashRight("vehicle-commands"))
            {
                // The status text and processing indicator are set before any branch is chosen, so
                // even the "select vehicle" prompts below appear with the indicator shown until
                // xHideProcessing runs.
                xSetStatus("Loading commands ...");
                xShowProcessing();

                // Clearing the source and label first means a failed or refused load leaves an
                // empty grid rather than rows from an earlier selection.
                bsCommands.DataSource = null;
                labelCommandsCount.Text = "";
                if (checkBoxCommands.Checked == true)
                {
                    TreeNode xTreeNode = treeViewVehicles.SelectedNode;
                    if (xTreeNode != null)
                    {
                        if (xTreeNode.Tag != null)
                        {
                            // Only level-2 nodes are accepted as vehicles here, while the notes
                            // and reach loaders below treat level-1 nodes as events. A node at any
                            // other level, a null tag and no selection all end in the same prompt.
                            if (xTreeNode.Level == 2)
                            {
                                if (checkBoxAllCommands.Checked == true)
                                {
                                    //load all sent commands
                                    try
                                    {
                                        // The cast is inside the try. A tag of another type
                                        // therefore surfaces as an InvalidCastException, reported
                                        // through the failure status and log like a server error.
                                        var xAcct = (EventVehicleNodeTag)xTreeNode.Tag;
                                        // No callback or state object is passed. Completion is
                                        // detected by polling the returned IAsyncResult instead.
                                        System.IAsyncResult ar = CommandsSentProxy.BeginGetAllSentCommandsToVehicle(xAcct.VehicleID, null, null);
                                        // DoEvents keeps the form painting and responding while
                                        // the call runs, and the 5 ms sleep stops the loop from
                                        // spinning a core. Because queued input is processed here,
                                        // other handlers on this form, including another load, can
                                        // run before this call completes.
                                        while (!ar.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        // End returns the result or rethrows the exception the
                                        // service call raised, which lands in the catch below. If
                                        // it returned null, reading LongLength would throw there
                                        // too, after the grid has already been cleared.
                                        Command[] xCommands = CommandsSentProxy.EndGetAllSentCommandsToVehicle(ar);
                                        bsCommands.DataSource = xCommands;
                                        // The array length is formatted directly; for example, 42
                                        // rows give "Total Commands = 42".
                                        labelCommandsCount.Text = string.Format("Total Commands = {0}", xCommands.LongLength);
                                        xSetStatus("Commands loaded successfully.");
                                    }
                                    catch (Exception ex)
                                    {
                                        // The user sees only the exception message in the status
                                        // bar, while Util.Log receives the whole exception.
                                        xSetStatus(string.Format("{0} {1}", "Failed to load commands.", ex.Message));
                                        Util.Log("Failed to load commands. Server might be unreachable.", ex);
                                    }
                                    finally
                                    {
                                        ((ICommunicationObject)m_CommandsSentProxy).Faulted -= m_CommandsSentProxy_Faulted;
                                        ((ICommunicationObject)m_CommandsSentProxy).Close();
                                        // This runs on success and failure alike. The Faulted
                                        // handler is removed before Close, so the closed channel
                                        // keeps no reference back to this form, and the field is
                                        // cleared afterwards.
                                        m_CommandsSentProxy = null;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        var xAcct = (EventVehicleNodeTag)xTreeNode.Tag;
                                        // Keeps the picker's date and drops its time to get one
                                        // whole local day. A value of 14:22 yields bounds of
                                        // 00:00:00 and 23:59:59 on that same day, with zero
                                        // milliseconds on the upper bound.
                                        DateTime xFromDateTime = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 0, 0, 0);
                                        DateTime xToDateTime = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 23, 59, 59);
                                        // The bounds have DateTimeKind.Unspecified, so
                                        // ToUniversalTime treats them as local time. In a zone at
                                        // UTC+5, 00:00:00 becomes 19:00:00 UTC on the previous day
                                        // and 23:59:59 becomes 18:59:59 UTC.
                                        System.IAsyncResult ar = CommandsSentProxy.BeginGetSentCommandsToVehicle(xAcct.VehicleID, xFromDateTime.ToUniversalTime(), xToDateTime.ToUniversalTime(), null, null);
                                        while (!ar.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        Command[] xCommands = CommandsSentProxy.EndGetSentCommandsToVehicle(ar);

                                        // The array is bound as returned, in the order the service
                                        // sent it.
                                        bsCommands.DataSource = xCommands;
                                        labelCommandsCount.Text = string.Format("Total Commands = {0}", xCommands.LongLength);
                                        xSetStatus("Commands loaded successfully.");
                                    }
                                    catch (Exception ex)
                                    {
                                        xSetStatus(string.Format("{0} {1}", "Failed to load commands.", ex.Message));
                                        Util.Log("Failed to load commands. Server might be unreachable.", ex);
                                    }
                                    finally
                                    {
                                        ((ICommunicationObject)m_CommandsSentProxy).Faulted -= m_CommandsSentProxy_Faulted;
                                        ((ICommunicationObject)m_CommandsSentProxy).Close();
                                        m_CommandsSentProxy = null;
                                    }
                                }
                            }
                            else
                            {
                                // Reached for a selected node at a level other than 2, such as the
                                // root at level 0 or an event node at level 1.
                                MessageBox.Show("Select vehicle from tree to load commands.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                xSetStatus("Select vehicle from tree to load commands.");
                            }

                        }
                        else
                        {
                            MessageBox.Show("Select vehicle from tree to load commands.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            xSetStatus("Select vehicle from tree to load commands.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select vehicle from tree to load commands.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        xSetStatus("Select vehicle from tree to load commands.");
                    }
                }
                else
                {
                    //load all sent commands


                    try
                    {

                        // The unscoped path ignores the tree selection entirely. Only the picker's
                        // day and the member matter.
                        DateTime xFromDateTime = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 0, 0, 0);
                        DateTime xToDateTime = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 23, 59, 59);
                        // The member's ID is sent alongside the day's UTC range, so the rows are
                        // not limited to one vehicle.
                        System.IAsyncResult ar = CommandsSentProxy.BeginGetSentCommands(xFromDateTime.ToUniversalTime(), xToDateTime.ToUniversalTime(), Util.MemberProfile.MemberID, null, null);
                        while (!ar.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        Command[] xCommands = CommandsSentProxy.EndGetSentCommands(ar);

                        bsCommands.DataSource = xCommands;
                        labelCommandsCount.Text = string.Format("Total Commands = {0}", xCommands.LongLength);
                        xSetStatus("Commands loaded successfully.");
                    }
                    catch (Exception ex)
                    {
                        xSetStatus(string.Format("{0} {1}", "Failed to load commands.", ex.Message));
                        Util.Log("Failed to load commands. Server might be unreachable.", ex);
                    }
                    finally
                    {
                        ((ICommunicationObject)m_CommandsSentProxy).Faulted -= m_CommandsSentProxy_Faulted;
                        ((ICommunicationObject)m_CommandsSentProxy).Close();
                        m_CommandsSentProxy = null;
                    }

                }
                // Runs after every branch inside the right check, including the prompt branches,
                // so it always pairs with the xShowProcessing call above.
                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Follows the same flow as LoadCommands for replies bound to bsReplies, using
        /// checkBoxReplies, checkBoxAllCommandReplies and dateTimePickerCommandReplies. Unlike
        /// LoadCommands it does not test the tree level: any selected node with a non-null tag goes
        /// down the vehicle branch.
        /// </summary>
        private void LoadCommandReplies()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadCommandReplies));
                return;
            }
            // Shares the "vehicle-commands" right with LoadCommands, so one right grants or denies
            // both tabs.
            if (Util.MemberProfile.HashRight("vehicle-commands"))
            {
                xSetStatus("Loading replies ...");
                xShowProcessing();

                bsReplies.DataSource = null;
                labelRepliesCount.Text = "";
                if (checkBoxReplies.Checked == true)
                {
                    TreeNode xTreeNode = treeViewVehicles.SelectedNode;
                    if (xTreeNode != null)
                    {
                        if (xTreeNode.Tag != null)
                        {
                            // Ticking checkBoxAllCommandReplies ignores the replies picker and
                            // requests every reply from the vehicle.
                            if (checkBoxAllCommandReplies.Checked == true)
                            {
                                try
                                {
                                    // A node whose tag is not an EventVehicleNodeTag, such as an
                                    // event node, makes this cast throw. The load is then reported
                                    // as failed.
                                    var xAcct = (EventVehicleNodeTag)xTreeNode.Tag;
                                    System.IAsyncResult ar = CommandsRepliesProxy.BeginGetAllRecievedRepliesFromVehicle(xAcct.VehicleID, null, null);
                                    while (!ar.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    // Replies are returned and bound as Command objects, the same
                                    // element type as sent commands.
                                    Command[] xCommands = CommandsRepliesProxy.EndGetAllRecievedRepliesFromVehicle(ar);
                                    bsReplies.DataSource = xCommands;
                                    labelRepliesCount.Text = string.Format("Total Replies = {0}", xCommands.LongLength);
                                    xSetStatus("Replies loaded successfully.");
                                }
                                catch (Exception ex)
                                {
                                    xSetStatus(string.Format("{0} {1}", "Failed to load replies.", ex.Message));
                                    Util.Log("Failed to load replies. Server might be unreachable.", ex);
                                }
                                finally
                                {
                                    ((ICommunicationObject)m_CommandsRepliesProxy).Faulted -= m_CommandsRepliesProxy_Faulted;
                                    ((ICommunicationObject)m_CommandsRepliesProxy).Close();
                                    m_CommandsRepliesProxy = null;
                                }
                            }
                            else
                            {
                                try
                                {
                                    var xAcct = (EventVehicleNodeTag)xTreeNode.Tag;
                                    // Uses its own picker, so the replies tab can show a different
                                    // day from the commands tab.
                                    DateTime xFromDateTime = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 0, 0, 0);
                                    DateTime xToDateTime = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 23, 59, 59);
                                    // The same whole-day window converted to UTC as in
                                    // LoadCommands, here limited to the selected vehicle.
                                    System.IAsyncResult ar = CommandsRepliesProxy.BeginGetRecievedRepliesFromVehicle(xAcct.VehicleID, xFromDateTime.ToUniversalTime(), xToDateTime.ToUniversalTime(), null, null);
                                    while (!ar.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    Command[] xReplies = CommandsRepliesProxy.EndGetRecievedRepliesFromVehicle(ar);

                                    bsReplies.DataSource = xReplies;
                                    labelRepliesCount.Text = string.Format("Total Replies = {0}", xReplies.LongLength);
                                    xSetStatus("Replies loaded successfully.");
                                }
                                catch (Exception ex)
                                {
                                    xSetStatus(string.Format("{0} {1}", "Failed to load replies.", ex.Message));
                                    Util.Log("Failed to load replies. Server might be unreachable.", ex);
                                }
                                finally
                                {
                                    ((ICommunicationObject)m_CommandsRepliesProxy).Faulted -= m_CommandsRepliesProxy_Faulted;
                                    ((ICommunicationObject)m_CommandsRepliesProxy).Close();
                                    m_CommandsRepliesProxy = null;
                                }
                            }
                        }
                        else
                        {
                            // Reached when a node is selected but its Tag is null.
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
                    try
                    {
                        DateTime xFromDateTime = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 0, 0, 0);
                        DateTime xToDateTime = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 23, 59, 59);
                        // Without vehicle scoping, the day's UTC range is sent with the current
                        // member's ID, as in the unscoped commands query.
                        System.IAsyncResult ar = CommandsRepliesProxy.BeginGetRecievedReplies(xFromDateTime.ToUniversalTime(), xToDateTime.ToUniversalTime(), Util.MemberProfile.MemberID, null, null);
                        while (!ar.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        // A null result would make the LongLength read below throw. That lands in
                        // the catch and reports "Failed to load replies."
                        Command[] xReplies = CommandsRepliesProxy.EndGetRecievedReplies(ar);

                        bsReplies.DataSource = xReplies;
                        labelRepliesCount.Text = string.Format("Total Replies = {0}", xReplies.LongLength);
                        xSetStatus("Replies loaded successfully.");
                    }
                    catch (Exception ex)
                    {
                        xSetStatus(string.Format("{0} {1}", "Failed to load replies.", ex.Message));
                        Util.Log("Failed to load replies. Server might be unreachable.", ex);
                    }
                    finally
                    {
                        ((ICommunicationObject)m_CommandsRepliesProxy).Faulted -= m_CommandsRepliesProxy_Faulted;
                        ((ICommunicationObject)m_CommandsRepliesProxy).Close();
                        m_CommandsRepliesProxy = null;
                    }

                }
                // Paired with xShowProcessing above and reached from every branch that showed the
                // indicator.
                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads sent SMS into bindingSourceSmsSent, gated by the "texting" right rather than
        /// "vehicle-commands". checkBoxSmsSent scopes the query to the selected vehicle, and
        /// checkBoxAllSMSSent drops the day limit. As with replies, the tree level is not tested,
        /// only that the selected node has a tag.
        /// </summary>
        private void LoadSentSMS()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadSentSMS));
                return;
            }
            if (Util.MemberProfile.HashRight("texting"))
            {
                xSetStatus("Loading SMS sent ...");
                xShowProcessing();

                // Cleared up front so that a refused or failed load shows an empty grid and count.
                bindingSourceSmsSent.DataSource = null;
                labelSMSCount.Text = "";
                if (checkBoxSmsSent.Checked == true)
                {
                    TreeNode xTreeNode = treeViewVehicles.SelectedNode;
                    if (xTreeNode != null)
                    {
                        if (xTreeNode.Tag != null)
                        {
                            if (checkBoxAllSMSSent.Checked == true)
                            {
                                //load all sent sms
                                try
                                {
                                    var xAcct = (EventVehicleNodeTag)xTreeNode.Tag;
                                    // The customer-named call receives the VehicleID taken from
                                    // the node's tag.
                                    System.IAsyncResult ar = SmsSentProxy.BeginGetAllSentSMSToCustomer(xAcct.VehicleID, null, null);
                                    while (!ar.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    SMS[] xSMS = SmsSentProxy.EndGetAllSentSMSToCustomer(ar);
                                    bindingSourceSmsSent.DataSource = xSMS;
                                    labelSMSCount.Text = string.Format("Total SMS = {0}", xSMS.LongLength);
                                    xSetStatus("SMS loaded successfully.");
                                }
                                catch (Exception ex)
                                {
                                    xSetStatus(string.Format("{0} {1}", "Failed to load SMS.", ex.Message));
                                    Util.Log("Failed to load SMS. Server might be unreachable.", ex);
                                }
                                finally
                                {
                                    ((ICommunicationObject)m_SmsSentProxy).Faulted -= m_SmsSentProxy_Faulted;
                                    ((ICommunicationObject)m_SmsSentProxy).Close();
                                    m_SmsSentProxy = null;
                                }
                            }
                            else
                            {
                                try
                                {
                                    var xAcct = (EventVehicleNodeTag)xTreeNode.Tag;
                                    DateTime xFromDateTime = new DateTime(dateTimePickerSmsSent.Value.Year, dateTimePickerSmsSent.Value.Month, dateTimePickerSmsSent.Value.Day, 0, 0, 0);
                                    DateTime xToDateTime = new DateTime(dateTimePickerSmsSent.Value.Year, dateTimePickerSmsSent.Value.Month, dateTimePickerSmsSent.Value.Day, 23, 59, 59);
                                    // Same day-window construction as the other tabs, taken from
                                    // dateTimePickerSmsSent.
                                    System.IAsyncResult ar = SmsSentProxy.BeginGetSentSMSToCustomer(xAcct.VehicleID, xFromDateTime.ToUniversalTime(), xToDateTime.ToUniversalTime(), null, null);
                                    while (!ar.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    SMS[] xSMS = SmsSentProxy.EndGetSentSMSToCustomer(ar);
                                    bindingSourceSmsSent.DataSource = xSMS;
                                    labelSMSCount.Text = string.Format("Total SMS = {0}", xSMS.LongLength);
                                    xSetStatus("SMS loaded successfully.");
                                }
                                catch (Exception ex)
                                {
                                    xSetStatus(string.Format("{0} {1}", "Failed to load SMS.", ex.Message));
                                    Util.Log("Failed to load SMS. Server might be unreachable.", ex);
                                }
                                finally
                                {
                                    ((ICommunicationObject)m_SmsSentProxy).Faulted -= m_SmsSentProxy_Faulted;
                                    ((ICommunicationObject)m_SmsSentProxy).Close();
                                    m_SmsSentProxy = null;
                                }
                            }
                        }
                        else
                        {
                            // Reached when a node is selected but has no tag.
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
                else
                {
                    //load all sent sms

                    try
                    {
                        // The picker's date at midnight and at 23:59:59, local time, converted
                        // below to UTC.
                        DateTime xFromDateTime = new DateTime(dateTimePickerSmsSent.Value.Year, dateTimePickerSmsSent.Value.Month, dateTimePickerSmsSent.Value.Day, 0, 0, 0);
                        DateTime xToDateTime = new DateTime(dateTimePickerSmsSent.Value.Year, dateTimePickerSmsSent.Value.Month, dateTimePickerSmsSent.Value.Day, 23, 59, 59);
                        // Unlike the unscoped commands and replies queries, this call takes only
                        // the UTC range and no member ID.
                        System.IAsyncResult ar = SmsSentProxy.BeginGetSentSMS(xFromDateTime.ToUniversalTime(), xToDateTime.ToUniversalTime(), null, null);
                        while (!ar.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        SMS[] xSMS = SmsSentProxy.EndGetSentSMS(ar);

                        bindingSourceSmsSent.DataSource = xSMS;
                        // For example, an array of 7 SMS shows "Total SMS = 7".
                        labelSMSCount.Text = string.Format("Total SMS = {0}", xSMS.LongLength);
                        xSetStatus("SMS loaded successfully.");
                    }
                    catch (Exception ex)
                    {
                        // The exception message is appended after a space to the fixed failure
                        // text.
                        xSetStatus(string.Format("{0} {1}", "Failed to load SMS.", ex.Message));
                        Util.Log("Failed to load SMS. Server might be unreachable.", ex);
                    }
                    finally
                    {
                        ((ICommunicationObject)m_SmsSentProxy).Faulted -= m_SmsSentProxy_Faulted;
                        ((ICommunicationObject)m_SmsSentProxy).Close();
                        m_SmsSentProxy = null;
                    }

                }
                // Ends the processing state started above, whatever branch ran.
                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads received SMS for one day into bindingSourceSMSRecieved. It uses no tree selection
        /// or checkbox, only dateTimePickerSmsRecieved, and is gated by the "texting" right.
        /// </summary>
        private void LoadSMSRecieved()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadSMSRecieved));
                return;
            }
            if (Util.MemberProfile.HashRight("texting"))
            {
                xSetStatus("Loading SMS recieved ...");
                xShowProcessing();

                // Reset before the call so the grid is empty if the call fails.
                bindingSourceSMSRecieved.DataSource = null;
                labelSmsRecievedCount.Text = "";
                try
                {
                    // The whole local day of the picked date, from 00:00:00 to 23:59:59, is
                    // converted to UTC for the call below.
                    DateTime xFromDateTime = new DateTime(dateTimePickerSmsRecieved.Value.Year, dateTimePickerSmsRecieved.Value.Month, dateTimePickerSmsRecieved.Value.Day, 0, 0, 0);
                    DateTime xToDateTime = new DateTime(dateTimePickerSmsRecieved.Value.Year, dateTimePickerSmsRecieved.Value.Month, dateTimePickerSmsRecieved.Value.Day, 23, 59, 59);
                    // The call takes only the UTC range; nothing limits it to a vehicle or member.
                    System.IAsyncResult ar = xSmsRecievedProxy.BeginGetRecievedSMS(xFromDateTime.ToUniversalTime(), xToDateTime.ToUniversalTime(), null, null);
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    SMS[] xSMS = xSmsRecievedProxy.EndGetRecievedSMS(ar);

                    bindingSourceSMSRecieved.DataSource = xSMS;
                    // The count label uses the same "Total SMS" wording as the sent SMS tab.
                    labelSmsRecievedCount.Text = string.Format("Total SMS = {0}", xSMS.LongLength);
                    xSetStatus("SMS loaded successfully.");
                }
                catch (Exception ex)
                {
                    // On failure the status carries the exception message and the log gets the
                    // whole exception. The grid stays cleared.
                    xSetStatus(string.Format("{0} {1}", "Failed to load SMS.", ex.Message));
                    Util.Log("Failed to load SMS. Server might be unreachable.", ex);
                }
                finally
                {
                    ((ICommunicationObject)m_SmsRecievedProxy).Faulted -= m_SmsRecievedProxy_Faulted;
                    ((ICommunicationObject)m_SmsRecievedProxy).Close();
                    m_SmsRecievedProxy = null;
                }

                // Runs after the try/finally, so it follows both success and failure.
                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads the notes of the event selected in treeViewVehicles into bsEventNotes. Only a
        /// level-1 node is accepted; its EventNodeTag's UID selects the notes.
        /// </summary>
        private void LoadEventNotes()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadEventNotes));
                return;
            }
            // Gated by the "track-events" right, which is separate from the command and texting
            // rights.
            if (Util.MemberProfile.HashRight("track-events"))
            {
                TreeNode xTreeNode = treeViewVehicles.SelectedNode;
                if (xTreeNode != null)
                {
                    // The level test comes before the status and processing calls, so the prompts
                    // for a wrong selection leave the status bar and indicator untouched.
                    if (xTreeNode.Level == 1)
                    {
                        // The cast is outside the try, so a level-1 tag of another type throws out
                        // of this method. A null tag gives a null xEventTag, and reading its UID
                        // then throws inside the try and is reported as a failure.
                        EventNodeTag xEventTag = (EventNodeTag)xTreeNode.Tag;

                        xSetStatus("Loading event notes ...");
                        xShowProcessing();

                        bsEventNotes.DataSource = null;
                        labelNotesCount.Text = "";

                        try
                        {
                            // Notes are fetched by the event's UID alone; no date range applies.
                            System.IAsyncResult ar = xEventNotesProxy.BeginGetEventNotes(xEventTag.UID,
                                null, null);
                            while (!ar.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }
                            EventNote[] xNotes = xEventNotesProxy.EndGetEventNotes(ar);

                            bsEventNotes.DataSource = xNotes;
                            // For example, an event with 3 notes shows "Total Notes = 3".
                            labelNotesCount.Text = string.Format("Total Notes = {0}", xNotes.LongLength);
                            xSetStatus("Notes loaded successfully.");
                        }
                        catch (Exception ex)
                        {
                            xSetStatus(string.Format("{0} {1}", "Failed to load event notes.", ex.Message));
                            Util.Log("Failed to load event notes. Server might be unreachable.", ex);
                        }
                        finally
                        {
                            ((ICommunicationObject)m_EventNotesProxy).Faulted -= m_EventNotesProxy_Faulted;
                            ((ICommunicationObject)m_EventNotesProxy).Close();
                            // Cleanup mirrors the other loaders: unhook Faulted, close, clear the
                            // field, on every path through the try.
                            m_EventNotesProxy = null;
                        }

                        // Only reached inside the level-1 branch, matching the xShowProcessing
                        // call there.
                        xHideProcessing();
                    }
                    else
                    {
                        MessageBox.Show("Select event to see notes.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("Select event to see notes.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads vehicle reach rows for the event selected in the tree into bsVehicleReachReport.
        /// It has the same right and level-1 selection rules as LoadEventNotes, and looks up rows
        /// by the event's UID.
        /// </summary>
        private void LoadEventReachReport()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadEventReachReport));
                return;
            }
            if (Util.MemberProfile.HashRight("track-events"))
            {
                TreeNode xTreeNode = treeViewVehicles.SelectedNode;
                if (xTreeNode != null)
                {
                    if (xTreeNode.Level == 1)
                    {
                        // As in LoadEventNotes, this cast sits outside the try, so only a null tag
                        // reaches the catch, via the UID read below.
                        EventNodeTag xEventTag = (EventNodeTag)xTreeNode.Tag;

                        xSetStatus("Loading vehicle reach reports ...");
                        xShowProcessing();

                        bsVehicleReachReport.DataSource = null;
                        labelNotesCount.Text = "";

                        try
                        {
                            // The report is requested by the event's UID, with no date range.
                            System.IAsyncResult ar = EventReachProxy.BeginGetEventReportByID(xEventTag.UID,
                                null, null);
                            while (!ar.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }
                            // Each element is a VehicleReachReport, and the array length is shown
                            // as the vehicle count.
                            VehicleReachReport[] xReports = EventReachProxy.EndGetEventReportByID(ar);

                            bsVehicleReachReport.DataSource = xReports;
                            labelNotesCount.Text = string.Format("Total Vehicles = {0}", xReports.LongLength);
                            xSetStatus("Vehicle reach report loaded successfully.");
                            
                        }
                        catch (Exception ex)
                        {
                            // Failures are reported in the status bar and logged. The grid stays
                            // cleared because its source was reset before the call.
                            xSetStatus(string.Format("{0} {1}", "Failed to load vehicle reach report.", ex.Message));
                            Util.Log("Failed to load vehicle reach report. Server might be unreachable.", ex);
                        }
                        
                        // Both the success path and the catch fall through to here, so the
                        // indicator is always hidden after a level-1 load.
                        xHideProcessing();
                    }
                    else
                    {
                        // Shown when the selected node is not at level 1. No processing indicator
                        // was shown in this case.
                        MessageBox.Show("Select event to load reach report.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("Select event to load reach report.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
