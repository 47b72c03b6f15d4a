/*
 * Loads sent-command and received-reply history into the form through two service proxies that are
 * used as WCF communication objects. Each loader moves itself onto the UI thread and checks the
 * "vehicle-commands" right. It then picks a query from the checkboxes: one selected vehicle or all
 * of the member's, over all time or over one calendar day. It starts the asynchronous call, pumps
 * messages until it completes, then closes the proxy and nulls its field. The count loaders store
 * m_CommandsRecordCount or m_RepliesRecordCount and queue the page generator, which turns that
 * count into 1-based page numbers for a navigator; LoadCommands binds one page of command rows.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;

using DaldaTra.CommandLogs;
using DaldaTra.VehiclesManagement.Vehicles;
using TFControlsLibrary.Util;
using TFCommonLibrary.Delegates;

namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : Form
    {
        /// <summary>
        /// Load pages of the navigator control for commands history info
        /// </summary>
        private void LoadCommandsPages()
        {
            // Every step below reads or writes controls, so a call from another thread re-posts
            // this method to the UI thread and returns at once. The caller does not wait for the
            // load to finish.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadCommandsPages));
                return;
            }

            // Without the right, the user sees only the warning at the end. The status, the busy
            // indicator and the count label are left untouched.
            if (Util.MemberProfile.HashRight("vehicle-commands"))
            {
                // The busy indicator is turned on here and turned off again at the end of this
                // branch, after whichever query ran.
                xSetStatus("Generating pages ...");
                xShowProcessing();

                // Cleared before the request so that a failed request leaves the label empty
                // instead of showing the previous query's total.
                labelCommandsCount.Text = "";

                // Checked means a query about the vehicle selected in the tree. Unchecked means a
                // member-wide query for the picked day, handled in the outer else.
                if (checkBoxCommands.Checked)
                {
                    TreeNode _treeNode = treeViewVehicles.SelectedNode;
                    // With no node selected this method shows no prompt: it only shows and hides
                    // the busy indicator and leaves the count unchanged.
                    if (_treeNode != null)
                    {
                        // Only nodes at depth 2 of the tree (the root level is 0) are taken as
                        // vehicles. Any other depth falls through to the selection prompt.
                        if (_treeNode.Level == 2)
                        {
                            if (_treeNode != null)
                            {
                                if (_treeNode.Tag != null)
                                {
                                    // All Vehicle Commands
                                    if (checkBoxAllCommands.Checked)
                                    {
                                        // Counts every command ever sent to the selected vehicle,
                                        // with no date filter.
                                        try
                                        {
                                            // The Tag is cast directly. A Tag of another type
                                            // throws InvalidCastException here, which the catch
                                            // below reports as a load failure.
                                            VehicleTag _tag = (VehicleTag)_treeNode.Tag;
                                            // No callback or state object is passed, so completion
                                            // is detected only by polling the returned
                                            // IAsyncResult.
                                            IAsyncResult _iftc = CommandsSentProxy.BeginGetAllSentCommandsToVehicleCount(_tag.VehicleID, null, null);

                                            // DoEvents keeps the form painting and processing
                                            // messages, including user input, while the call is
                                            // pending. Sleep(5) stops the loop from spinning a CPU
                                            // core between checks.
                                            while (!_iftc.IsCompleted)
                                            {
                                                System.Windows.Forms.Application.DoEvents();
                                                System.Threading.Thread.Sleep(5);
                                            }

                                            // The End call returns the count, or rethrows any
                                            // error from the service call so the catch below can
                                            // handle it.
                                            m_CommandsRecordCount = CommandsSentProxy.EndGetAllSentCommandsToVehicleCount(_iftc);
                                            labelCommandsCount.Text = string.Format("total records = {0}", m_CommandsRecordCount);

                                            // At this point the method is on the UI thread, so
                                            // GenerateCommandsPages is only queued. It runs once
                                            // the message loop regains control, after the busy
                                            // indicator has been hidden. This happens only on
                                            // success.
                                            this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateCommandsPages));
                                        }
                                        catch (Exception _x)
                                        {
                                            // On failure m_CommandsRecordCount keeps its previous
                                            // value and no page list is regenerated.
                                            xSetStatus(string.Format("{0} {1}", "Failed to load commands history.", _x.Message));
                                            Util.Log("Failed to load commands history. Server might be unreachable.", _x);
                                        }
                                        finally
                                        {
                                            // Runs on both success and failure. The Faulted
                                            // handler is detached before Close so it does not stay
                                            // attached to a closed proxy. The field is then
                                            // nulled, so the next request starts from an empty
                                            // field.
                                            if (m_CommandsSentProxy != null)
                                            {
                                                ((ICommunicationObject)m_CommandsSentProxy).Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
                                                ((ICommunicationObject)m_CommandsSentProxy).Close();
                                            }
                                            m_CommandsSentProxy = null;
                                        }
                                    }
                                    // Vehicle commands based on date
                                    else
                                    {
                                        try
                                        {
                                            VehicleTag _tag = (VehicleTag)_treeNode.Tag;
                                            // The picked day becomes a range from local 00:00:00
                                            // to 23:59:59. ToUniversalTime treats these
                                            // Unspecified-kind values as local time: at UTC+2, the
                                            // start becomes 22:00:00 UTC on the previous day.
                                            DateTime _dtStart = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 0, 0, 0);
                                            DateTime _dtEnd = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 23, 59, 59);
                                            // Same per-vehicle count as above, restricted to the
                                            // picked day's UTC range.
                                            IAsyncResult _iftc = CommandsSentProxy.BeginGetSentCommandsToVehicleCount(_tag.VehicleID, _dtStart.ToUniversalTime(), _dtEnd.ToUniversalTime(), null, null);

                                            while (!_iftc.IsCompleted)
                                            {
                                                System.Windows.Forms.Application.DoEvents();
                                                System.Threading.Thread.Sleep(5);
                                            }

                                            // The stored count is the value the page generator
                                            // later divides by the page size.
                                            m_CommandsRecordCount = CommandsSentProxy.EndGetSentCommandsToVehicleCount(_iftc);
                                            labelCommandsCount.Text = string.Format("total records = {0}", m_CommandsRecordCount);

                                            this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateCommandsPages));
                                        }
                                        catch (Exception _x)
                                        {
                                            xSetStatus(string.Format("{0} {1}", "Failed to load commands history.", _x.Message));
                                            Util.Log("Failed to load commands history. Server might be unreachable.", _x);
                                        }
                                        finally
                                        {
                                            ((ICommunicationObject)m_CommandsSentProxy).Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
                                            ((ICommunicationObject)m_CommandsSentProxy).Close();
                                            // Same proxy teardown as the all-time branch, done
                                            // whether or not the count succeeded.
                                            m_CommandsSentProxy = null;
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when the depth-2 node carries no Tag, so there is no
                                    // vehicle id to query.
                                    MessageBox.Show("Select vehicle from tree to load commands history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    xSetStatus("Select vehicle from tree to load commands history.");
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select vehicle from tree to load commands history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                xSetStatus("Select vehicle from tree to load commands history.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle from tree to load commands history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            xSetStatus("Select vehicle from tree to load commands history.");
                        }
                    }
                }
                else
                {
                    // All commands based on date
                    try
                    {
                        // Same local-day range as in the per-vehicle branch, taken from the
                        // commands date picker.
                        DateTime _dtStart = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 0, 0, 0);
                        DateTime _dtEnd = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 23, 59, 59);
                        // The member-wide query filters by the signed-in member's id instead of a
                        // vehicle id, for the picked day only.
                        IAsyncResult _iftc = CommandsSentProxy.BeginGetSentCommandsCount(_dtStart.ToUniversalTime(), _dtEnd.ToUniversalTime(), Util.MemberProfile.MemberID, null, null);

                        while (!_iftc.IsCompleted)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        m_CommandsRecordCount = CommandsSentProxy.EndGetSentCommandsCount(_iftc);
                        labelCommandsCount.Text = string.Format("total records = {0}", m_CommandsRecordCount);

                        // The page list is queued only after a successful count, as in the vehicle
                        // branches.
                        this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateCommandsPages));
                    }
                    catch (Exception _x)
                    {
                        xSetStatus(string.Format("{0} {1}", "Failed to load commands history.", _x.Message));
                        Util.Log("Failed to load commands history. Server might be unreachable.", _x);
                    }
                    finally
                    {
                        ((ICommunicationObject)m_CommandsSentProxy).Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
                        ((ICommunicationObject)m_CommandsSentProxy).Close();
                        // The proxy is closed and its field nulled here too, so each request works
                        // on its own proxy lifetime.
                        m_CommandsSentProxy = null;
                    }
                }

                // Turns off the busy indicator after any of the query paths has finished. It is
                // not called when the right check fails.
                xHideProcessing();
            }
            else
            {
                // Unauthorized users get only this warning; no request is sent.
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads command history information
        /// </summary>
        private void LoadCommands(int pagenum, int pagesize)
        {
            // The page number and size are boxed into an argument array so the re-posted call
            // receives the same values.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_PagingMethod(LoadCommands), new object[] { pagenum, pagesize });
                return;
            }

            // Same right as the count loader, so a user who can see the page counts can also load
            // the rows.
            if (Util.MemberProfile.HashRight("vehicle-commands"))
            {
                xSetStatus("Loading commands ...");
                xShowProcessing();
                // The grid is unbound before the request, so a failed or rejected load leaves it
                // empty rather than showing the previous page.
                bsCommands.DataSource = null;

                if (checkBoxCommands.Checked)
                {
                    TreeNode _treeNode = treeViewVehicles.SelectedNode;
                    // Null selection and depth are tested together here. Unlike LoadCommandsPages,
                    // having no selected node leads to the selection prompt.
                    if (_treeNode != null && _treeNode.Level == 2)
                    {
                        if (_treeNode != null)
                        {
                            if (_treeNode.Tag != null)
                            {
                                // All Vehicle Commands
                                if (checkBoxAllCommands.Checked)
                                {
                                    try
                                    {
                                        VehicleTag _tag = (VehicleTag)_treeNode.Tag;
                                        // The range label below treats pagenum as 1-based,
                                        // matching the NavItem numbers x + 1 used by the page
                                        // generators.
                                        IAsyncResult _iftc = CommandsSentProxy.BeginGetAllSentCommandsToVehicleByPage(_tag.VehicleID, pagenum, pagesize, null, null);
                                        while (!_iftc.IsCompleted)
                                        {
                                            System.Windows.Forms.Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }

                                        // The returned array becomes the grid's data source. Its
                                        // length drives the end of the displayed range.
                                        Command[] _commands = CommandsSentProxy.EndGetAllSentCommandsToVehicleByPage(_iftc);
                                        bsCommands.DataSource = _commands;
                                        // Start is (pagenum - 1) * pagesize. A short page ends at
                                        // start + Length, and a full page ends at pagenum *
                                        // pagesize. For example, page 3 of size 20 starts at 40
                                        // and ends at 47 with 7 rows, or at 60 with 20 rows.
                                        labelCommandsRecRange.Text = string.Format(
                                            "displaying {0} to {1}",
                                            (pagenum - 1) * pagesize,
                                            _commands.Length < pagesize ? ((pagenum - 1) * pagesize) + _commands.Length : (pagenum * pagesize));
                                        // Status is set only after the rows and the range label
                                        // are in place.
                                        xSetStatus("Commands loaded successfully.");
                                    }
                                    catch (Exception _x)
                                    {
                                        // On failure the grid stays unbound from step 188, and the
                                        // range label keeps its old text.
                                        xSetStatus(string.Format("{0} {1}", "Failed to load commands.", _x.Message));
                                        Util.Log("Failed to load commands. Server might be unreachable.", _x);
                                    }
                                    finally
                                    {
                                        ((ICommunicationObject)m_CommandsSentProxy).Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
                                        ((ICommunicationObject)m_CommandsSentProxy).Close();
                                        // The proxy is closed and its field nulled on every
                                        // outcome, as in the count loaders.
                                        m_CommandsSentProxy = null;
                                    }
                                }
                                // Vehicle commands based on date
                                else
                                {
                                    try
                                    {
                                        VehicleTag _tag = (VehicleTag)_treeNode.Tag;
                                        // The picked day is turned into a local 00:00:00 to
                                        // 23:59:59 range and sent in UTC, as in LoadCommandsPages.
                                        DateTime _dtStart = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 0, 0, 0);
                                        DateTime _dtEnd = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 23, 59, 59);
                                        // Per-vehicle, per-day page query. The page number and
                                        // size are passed through unchanged.
                                        IAsyncResult _iftc = CommandsSentProxy.BeginGetSentCommandsToVehicleByPage(_tag.VehicleID, _dtStart.ToUniversalTime(), _dtEnd.ToUniversalTime(), pagenum, pagesize, null, null);
                                        while (!_iftc.IsCompleted)
                                        {
                                            System.Windows.Forms.Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }

                                        Command[] _commands = CommandsSentProxy.EndGetSentCommandsToVehicleByPage(_iftc);
                                        bsCommands.DataSource = _commands;

                                        // Same range arithmetic as the all-time branch: page 1 of
                                        // size 50 with 12 rows shows "displaying 0 to 12".
                                        labelCommandsRecRange.Text = string.Format(
                                            "displaying {0} to {1}",
                                            (pagenum - 1) * pagesize,
                                            _commands.Length < pagesize ? ((pagenum - 1) * pagesize) + _commands.Length : (pagenum * pagesize));
                                        xSetStatus("Commands loaded successfully.");
                                    }
                                    catch (Exception _x)
                                    {
                                        xSetStatus(string.Format("{0} {1}", "Failed to load commands.", _x.Message));
                                        Util.Log("Failed to load commands. Server might be unreachable.", _x);
                                    }
                                    finally
                                    {
                                        ((ICommunicationObject)m_CommandsSentProxy).Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
                                        ((ICommunicationObject)m_CommandsSentProxy).Close();
                                        m_CommandsSentProxy = null;
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the depth-2 node has no Tag, so there is no vehicle
                                // id to page through.
                                MessageBox.Show("Select vehicle from tree to load commands.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                xSetStatus("Select vehicle from tree to load commands.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle from tree to load commands.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            xSetStatus("Select vehicle from tree to load commands.");
                        }
                    }
                    else
                    {
                        // Covers both a missing selection and a node at a depth other than 2.
                        MessageBox.Show("Select vehicle from tree to load commands.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        xSetStatus("Select vehicle from tree to load commands.");
                    }
                }
                else
                {
                    // All commands based on date
                    try
                    {
                        DateTime _dtStart = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 0, 0, 0);
                        DateTime _dtEnd = new DateTime(dateTimePickerCommands.Value.Year, dateTimePickerCommands.Value.Month, dateTimePickerCommands.Value.Day, 23, 59, 59);
                        // The member-wide page query uses MemberID and the picked day. Its
                        // arguments match the member-wide count query, so the page count and the
                        // pages agree.
                        IAsyncResult _iftc = CommandsSentProxy.BeginGetSentCommandsByPage(_dtStart.ToUniversalTime(), _dtEnd.ToUniversalTime(), Util.MemberProfile.MemberID, pagenum, pagesize, null, null);
                        while (!_iftc.IsCompleted)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        Command[] _commands = CommandsSentProxy.EndGetSentCommandsByPage(_iftc);
                        bsCommands.DataSource = _commands;

                        // The start value is a 0-based offset while page numbers are 1-based, so
                        // page 1 always shows a start of 0.
                        labelCommandsRecRange.Text = string.Format(
                            "displaying {0} to {1}",
                            (pagenum - 1) * pagesize,
                            _commands.Length < pagesize ? ((pagenum - 1) * pagesize) + _commands.Length : (pagenum * pagesize));
                        xSetStatus("Commands loaded successfully.");
                    }
                    catch (Exception _x)
                    {
                        xSetStatus(string.Format("{0} {1}", "Failed to load commands.", _x.Message));
                        Util.Log("Failed to load commands. Server might be unreachable.", _x);
                    }
                    finally
                    {
                        ((ICommunicationObject)m_CommandsSentProxy).Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
                        ((ICommunicationObject)m_CommandsSentProxy).Close();
                        // Same teardown as the other branches, so the next page load begins with a
                        // null field.
                        m_CommandsSentProxy = null;
                    }
                }

                // Reached after every path inside the authorized branch, including the selection
                // prompts.
                xHideProcessing();
            }
            else
            {
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Generate pages for command replies
        /// </summary>
        private void GenerateRepliesPages()
        {
            // Re-posted to the UI thread because it rebinds navigator controls. The count loaders
            // also invoke it through BeginInvoke.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateRepliesPages));
                return;
            }

            // clears navigator control
            bsReplies.DataSource = null;
            // The navigator is detached from its binding source before that source is emptied, so
            // it does not react to the old page list while it is being cleared.
            bnReplies.BindingSource = null;
            // Also clears bsReplies above, so reply rows from an earlier query do not stay visible
            // under a new page list.
            bsbnReplies.DataSource = null;

            // With no selection (index -1), the previously stored m_RepliesPageSize stays in use.
            if (toolStripComboBoxReplies.SelectedIndex >= 0)
            {
                // The selected item's text must parse as an int. There is no try here, so a
                // FormatException goes to the caller.
                m_RepliesPageSize = int.Parse(toolStripComboBoxReplies.SelectedItem.ToString());
            }

            // Ceiling division of the stored reply count by the page size: 45 records at 20 per
            // page gives 2 + 1 = 3 pages, and 40 gives exactly 2. The page size must be greater
            // than zero or the division throws.
            int _pages = this.m_RepliesRecordCount / m_RepliesPageSize + (m_RepliesRecordCount % m_RepliesPageSize > 0 ? 1 : 0);
            // With zero records no page list is built, so the navigator stays unbound after the
            // clearing above.
            if (_pages > 0)
            {
                List<NavItem> _pageNumbers = new List<NavItem>();
                for (int x = 0; x < _pages; x++)
                {
                    // Page numbers start at 1 to match the 1-based paging used when rows are
                    // loaded.
                    _pageNumbers.Add(new NavItem(x + 1));
                }

                bsbnReplies.DataSource = _pageNumbers;
                // The navigator is attached only after its source holds the full page list.
                bnReplies.BindingSource = bsbnReplies;
            }
        }

        /// <summary>
        /// Load pages of the navigator control for reply info history
        /// </summary>
        private void LoadRepliesPages()
        {
            // Like LoadCommandsPages, it forwards itself to the UI thread because it reads
            // checkboxes and the tree.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadRepliesPages));
                return;
            }

            // Replies use the same "vehicle-commands" right as commands.
            if (Util.MemberProfile.HashRight("vehicle-commands"))
            {
                xSetStatus("Generating pages ...");
                xShowProcessing();

                labelRepliesCount.Text = "";

                // checkBoxReplies chooses between the selected vehicle and a member-wide query
                // over the picked day.
                if (checkBoxReplies.Checked)
                {
                    TreeNode _treeNode = treeViewVehicles.SelectedNode;
                    // As in LoadCommandsPages, having no selected node gives no prompt and leaves
                    // the count unchanged.
                    if (_treeNode != null)
                    {
                        if (_treeNode.Level == 2)
                        {
                            if (_treeNode != null)
                            {
                                if (_treeNode.Tag != null)
                                {
                                    // All Vehicle Replies
                                    if (checkBoxAllCommandReplies.Checked)
                                    {
                                        // checkBoxAllCommandReplies chooses all-time replies for
                                        // the vehicle instead of one day's replies.
                                        try
                                        {
                                            VehicleTag _tag = (VehicleTag)_treeNode.Tag;
                                            // No callback is given; completion is found by the
                                            // polling loop below.
                                            IAsyncResult _iftc = CommandsRepliesProxy.BeginGetAllRecievedRepliesFromVehicleCount(_tag.VehicleID, null, null);

                                            // Pumps UI messages during the wait, so other handlers
                                            // on the form can run before the count arrives.
                                            while (!_iftc.IsCompleted)
                                            {
                                                System.Windows.Forms.Application.DoEvents();
                                                System.Threading.Thread.Sleep(5);
                                            }

                                            // GenerateRepliesPages reads this field, so it must be
                                            // set before that method is queued.
                                            m_RepliesRecordCount = CommandsRepliesProxy.EndGetAllRecievedRepliesFromVehicleCount(_iftc);
                                            labelRepliesCount.Text = string.Format("total records = {0}", m_RepliesRecordCount);

                                            // Queued, not called directly, so the navigator is
                                            // rebuilt after this method has finished and hidden
                                            // the busy indicator.
                                            this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateRepliesPages));
                                        }
                                        catch (Exception _x)
                                        {
                                            // The reply loaders reuse the commands-history wording
                                            // in the status bar and the log.
                                            xSetStatus(string.Format("{0} {1}", "Failed to load commands history.", _x.Message));
                                            Util.Log("Failed to load commands history. Server might be unreachable.", _x);
                                        }
                                        finally
                                        {
                                            ((ICommunicationObject)m_CommandsRepliesProxy).Faulted -= new EventHandler(m_CommandsRepliesProxy_Faulted);
                                            ((ICommunicationObject)m_CommandsRepliesProxy).Close();
                                            // The replies proxy gets the same teardown as the
                                            // commands proxy: the Faulted handler is detached,
                                            // then the proxy is closed, then the field is nulled.
                                            m_CommandsRepliesProxy = null;
                                        }
                                    }
                                    // Vehicle replies based on date
                                    else
                                    {
                                        try
                                        {
                                            VehicleTag _tag = (VehicleTag)_treeNode.Tag;
                                            // The reply queries take their day from their own date
                                            // picker, separate from the commands picker.
                                            DateTime _dtStart = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 0, 0, 0);
                                            DateTime _dtEnd = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 23, 59, 59);
                                            // Per-vehicle reply count bounded by the picked day's
                                            // local range converted to UTC.
                                            IAsyncResult _iftc = CommandsRepliesProxy.BeginGetRecievedRepliesFromVehicleCount(_tag.VehicleID, _dtStart.ToUniversalTime(), _dtEnd.ToUniversalTime(), null, null);

                                            while (!_iftc.IsCompleted)
                                            {
                                                System.Windows.Forms.Application.DoEvents();
                                                System.Threading.Thread.Sleep(5);
                                            }

                                            // On success the new count replaces the old one. On
                                            // failure the catch leaves the previous value in
                                            // place.
                                            m_RepliesRecordCount = CommandsRepliesProxy.EndGetRecievedRepliesFromVehicleCount(_iftc);
                                            labelRepliesCount.Text = string.Format("total records = {0}", m_RepliesRecordCount);

                                            this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateRepliesPages));
                                        }
                                        catch (Exception _x)
                                        {
                                            xSetStatus(string.Format("{0} {1}", "Failed to load commands history.", _x.Message));
                                            Util.Log("Failed to load commands history. Server might be unreachable.", _x);
                                        }
                                        finally
                                        {
                                            ((ICommunicationObject)m_CommandsRepliesProxy).Faulted -= new EventHandler(m_CommandsRepliesProxy_Faulted);
                                            ((ICommunicationObject)m_CommandsRepliesProxy).Close();
                                            // Teardown runs whether or not the count call threw.
                                            m_CommandsRepliesProxy = null;
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when the depth-2 node has no Tag.
                                    MessageBox.Show("Select vehicle from tree to load commands history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    xSetStatus("Select vehicle from tree to load commands history.");
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select vehicle from tree to load commands history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                xSetStatus("Select vehicle from tree to load commands history.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle from tree to load commands history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            xSetStatus("Select vehicle from tree to load commands history.");
                        }
                    }
                }
                else
                {
                    // All replies based on date
                    try
                    {
                        // Member-wide replies use the same local-day range built from the replies
                        // picker.
                        DateTime _dtStart = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 0, 0, 0);
                        DateTime _dtEnd = new DateTime(dateTimePickerCommandReplies.Value.Year, dateTimePickerCommandReplies.Value.Month, dateTimePickerCommandReplies.Value.Day, 23, 59, 59);
                        // Filters by the signed-in member's id rather than a vehicle.
                        IAsyncResult _iftc = CommandsRepliesProxy.BeginGetRecievedRepliesCount(_dtStart.ToUniversalTime(), _dtEnd.ToUniversalTime(), Util.MemberProfile.MemberID, null, null);

                        while (!_iftc.IsCompleted)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        // Stores the member-wide reply count that the page generator divides into
                        // pages.
                        m_RepliesRecordCount = CommandsRepliesProxy.EndGetRecievedRepliesCount(_iftc);
                        labelRepliesCount.Text = string.Format("total records = {0}", m_RepliesRecordCount);

                        // Page generation is queued only on success, so a failed count leaves the
                        // earlier navigator pages in place.
                        this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateRepliesPages));
                    }
                    catch (Exception _x)
                    {
                        xSetStatus(string.Format("{0} {1}", "Failed to load commands history.", _x.Message));
                        Util.Log("Failed to load commands history. Server might be unreachable.", _x);
                    }
                    finally
                    {
                        ((ICommunicationObject)m_CommandsRepliesProxy).Faulted -= new EventHandler(m_CommandsRepliesProxy_Faulted);
                        ((ICommunicationObject)m_CommandsRepliesProxy).Close();
                        // The field is nulled after Close, like the other paths.
                        m_CommandsRepliesProxy = null;
                    }
                }

                // Hides the busy indicator that was shown at the start of the authorized branch.
                xHideProcessing();
            }
            else
            {
                // Shows only the warning; none of the reply controls are touched.
                MessageBox.Show(StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
