using System;
using System.Windows.Forms;

namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : Form
    {
        protected void LoadStreet()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadStreet));
                return;
            }

            try
            {
                TreeNode tnSelectedNode = treeViewVehicles.SelectedNode;
                if (tnSelectedNode != null)
                {
                    if (tnSelectedNode.Tag == null)
                    {
                        MessageBox.Show("Select a vehicle to follow in streets.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (tnSelectedNode.Level == 2)
                    {
                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag vTag = ((DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tnSelectedNode.Tag);

                        string streetURL = string.Format(string.Format("{0}/secure/streetview.aspx?vehicleid={1}&polltime={2}", Util.ClientSettings.MapsURL, vTag.VehicleID, Util.ClientSettings.PollTime));
                        string winCaption = string.Format("FOLLOW {0} IN STREETS", vTag.RegNo);

                        if (checkBoxOpenStreetInNewWindow.Checked)
                        {
                            ValteTra.Forms.Miscllaneous.FrmIBrowser frmIBrowser = new ValteTra.Forms.Miscllaneous.FrmIBrowser(winCaption, 450, 350, streetURL);
                            frmIBrowser.TopMost = true;
                            frmIBrowser.Show();
                        }
                        else
                        {
                            webViewStreetMap.Source = new Uri(streetURL);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select a vehicle to follow in street view.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Select a vehicle to follow in street view.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to load street view.");
                Util.Log("Failed to load street view.", ex);
            }
        }

        /// <summary>
        /// Sets the selected index of the dropdown.
        /// </summary>
        protected void ResetNavigatorDropDowns()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ResetNavigatorDropDowns));
                return;
            }

            if (toolStripComboBoxAlertHistory.SelectedIndex < 0)
            {
                toolStripComboBoxAlertHistory.SelectedIndex = 0;
            }
        }

        protected virtual void FrmLayout1_Load(object sender, EventArgs e)
        {
        }

        protected virtual void labelShowHideLeft_Click(object sender, EventArgs e)
        {
            showHideLeftPanel();
        }

        protected virtual void panelFillContentHd_DoubleClick(object sender, EventArgs e)
        {
            showHideLeftPanel();
        }

        protected virtual void labelShowHideBot_Click(object sender, EventArgs e)
        {
            showHideBottomPanel();
        }

        protected virtual void panelBottomHead_DoubleClick(object sender, EventArgs e)
        {
            showHideBottomPanel();
        }

        protected virtual void treeViewVehicles_DoubleClick(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadStatistics));
        }

        protected virtual void treeViewVehicles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xResetStatistics));
        }

        protected virtual void tabControlStatistics_DoubleClick(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadStatistics));
        }

        private void tabControlContent_DoubleClick(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadActions));
        }

        private void treeViewVehicles_MouseClick(object sender, MouseEventArgs e)
        {
            //Right Click Select node
            if (e.Button == MouseButtons.Right)
            {
                TreeNode tnClickedNode = treeViewVehicles.GetNodeAt(e.X, e.Y);
                if (tnClickedNode != null)
                {
                    treeViewVehicles.SelectedNode = tnClickedNode;
                }
            }
        }

        private void comboBoxMemberGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadVehicles));
        }

        private void reloadVehiclesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadVehicles));
        }

        private void buttonReloadAlarms_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadAlarms));
        }

        private void buttonPickAlarm_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ProcessAllAlerts));
        }

        private void gvAlarms_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(PickAndProcessAlarm));
        }

        private void gridviewAlertsHistory_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(PickAndProcessAlarmFromHistory));
        }

        private void buttonLoadAlerts_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadAlarmsPages));
        }

        private void buttonCommands_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadCommandsPages));
        }

        private void buttonReplies_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadRepliesPages));
        }

        private void buttonSmsSent_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadSentSMSPages));
        }

        private void buttonSmsRecieved_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadRCVSMSPages));
        }

        private void FrmLayout1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_MemberLogsProxy != null)
                {
                    m_MemberLogsProxy.Faulted -= m_MemberLogsProxy_Faulted;
                    m_MemberLogsProxy.Close();
                }
            }
            catch (Exception ex)
            {
                Util.Log("Failed to close logs proxy.", ex);
            }
            finally
            {
                m_MemberLogsProxy = null;
            }

            try
            {
                if (m_VehicleAlarmsProxy != null)
                {
                    m_VehicleAlarmsProxy.Faulted -= m_VehicleAlarmsProxy_Faulted;
                    m_VehicleAlarmsProxy.Close();
                }
            }
            catch (Exception ex)
            {
                Util.Log("Failed to close alarms proxy.", ex);
            }
            finally
            {
                m_VehicleAlarmsProxy = null;
            }
        }

        private void checkBoxAlertsVehicleFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAlertsVehicleFilter.Checked)
            {
                checkBoxShowAllAlerts.Enabled = true;
            }
            else
            {
                checkBoxShowAllAlerts.Enabled = false;
            }

            if (checkBoxShowAllAlerts.Enabled)
            {
                dateTimePickerAlerts.Enabled = checkBoxShowAllAlerts.Checked ? false : true;
            }
            else
            {
                dateTimePickerAlerts.Enabled = true;
            }
        }

        private void checkBoxShowAllAlerts_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowAllAlerts.Checked)
            {
                dateTimePickerAlerts.Enabled = false;
            }
            else
            {
                dateTimePickerAlerts.Enabled = true;
            }
        }

        private void checkBoxCommands_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCommands.Checked)
            {
                checkBoxAllCommands.Enabled = true;
            }
            else
            {
                checkBoxAllCommands.Enabled = false;
            }

            if (checkBoxAllCommands.Enabled)
            {
                dateTimePickerCommands.Enabled = checkBoxAllCommands.Checked ? false : true;
            }
            else
            {
                dateTimePickerCommands.Enabled = true;
            }
        }

        private void checkBoxShowAllCommands_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllCommands.Checked)
            {
                dateTimePickerCommands.Enabled = false;
            }
            else
            {
                dateTimePickerCommands.Enabled = true;
            }
        }

        private void checkBoxReplies_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxReplies.Checked)
            {
                checkBoxAllCommandReplies.Enabled = true;
            }
            else
            {
                checkBoxAllCommandReplies.Enabled = false;
            }

            if (checkBoxAllCommandReplies.Enabled)
            {
                dateTimePickerCommandReplies.Enabled = checkBoxAllCommandReplies.Checked ? false : true;
            }
            else
            {
                dateTimePickerCommandReplies.Enabled = true;
            }
        }

        private void checkBoxAllCommandReplies_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllCommandReplies.Checked)
            {
                dateTimePickerCommandReplies.Enabled = false;
            }
            else
            {
                dateTimePickerCommandReplies.Enabled = true;
            }
        }

        private void checkBoxLogsVehicle_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLogsVehicle.Checked)
            {
                checkBoxLogsVehicleAll.Enabled = true;
            }
            else
            {
                checkBoxLogsVehicleAll.Enabled = false;
            }

            if (checkBoxLogsVehicleAll.Enabled)
            {
                dateTimePickerLogs.Enabled = checkBoxLogsVehicleAll.Checked ? false : true;
            }
            else
            {
                dateTimePickerLogs.Enabled = true;
            }
        }

        private void checkBoxLogsVehicleAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLogsVehicleAll.Checked)
            {
                dateTimePickerLogs.Enabled = false;
            }
            else
            {
                dateTimePickerLogs.Enabled = true;
            }
        }

        private void checkBoxSmsSent_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSmsSent.Checked)
            {
                checkBoxAllSMSSent.Enabled = true;
            }
            else
            {
                checkBoxAllSMSSent.Enabled = false;
            }

            if (checkBoxAllSMSSent.Enabled)
            {
                dateTimePickerSmsSent.Enabled = checkBoxAllSMSSent.Checked ? false : true;
            }
            else
            {
                dateTimePickerSmsSent.Enabled = true;
            }
        }

        private void checkBoxAllSMSSent_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllSMSSent.Checked)
            {
                dateTimePickerSmsSent.Enabled = false;
            }
            else
            {
                dateTimePickerSmsSent.Enabled = true;
            }
        }

        private void sendSMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tnSelectedNode = treeViewVehicles.SelectedNode;
                if (tnSelectedNode != null)
                {
                    if (tnSelectedNode.Tag == null)
                    {
                        MessageBox.Show("Select a vehicle to send SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (tnSelectedNode.Level == 2)
                    {
                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag vTag = ((DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tnSelectedNode.Tag);

                        xShowProcessing();

                        //Show Dialog
                        ValteTra.Forms.Miscllaneous.FrmSMS frmSMS = new ValteTra.Forms.Miscllaneous.FrmSMS(m_LanguageCode, vTag.VehicleID, vTag.RegNo);
                        frmSMS.Show(this);
                    }
                    else
                    {
                        MessageBox.Show("Select a vehicle to send SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Select a vehicle to send SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to send SMS. Make sure server is reachable.");
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to send SMS. Make sure server is reachable.", ex.StackTrace));
            }

            xHideProcessing();
        }

        private void sendCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tnSelectedNode = treeViewVehicles.SelectedNode;
                if (tnSelectedNode != null)
                {
                    if (tnSelectedNode.Tag == null || tnSelectedNode.Level != 2)
                    {
                        MessageBox.Show("Select a vehicle to send command.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag vTag = ((DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tnSelectedNode.Tag);

                        xShowProcessing();

                        //Show Dialog
                        ValteTra.Forms.Miscllaneous.FrmCommand frmCommand = new ValteTra.Forms.Miscllaneous.FrmCommand(m_LanguageCode, vTag.VehicleID, vTag.RegNo, null);
                        frmCommand.Show(this);
                    }
                }
                else
                {
                    MessageBox.Show("Select a vehicle to send command.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to load commands. Make sure server is reachable.");
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to load commands. Make sure server is reachable.", ex.StackTrace));
            }

            xHideProcessing();
        }

        private void gvSMS_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvSMS.Rows.Count > 0 && gvSMS.CurrentRow.Index >= 0)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to resend selected SMS?", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        try
                        {
                            xShowProcessing();

                            long smsID = Convert.ToInt64(gvSMS[0, gvSMS.CurrentRow.Index].Value);
                            string SMSNo = Convert.ToString(gvSMS[2, gvSMS.CurrentRow.Index].Value);
                            string SMStext = Convert.ToString(gvSMS[4, gvSMS.CurrentRow.Index].Value);
                            string SMSGateway = Convert.ToString(gvSMS[6, gvSMS.CurrentRow.Index].Value);

                            IAsyncResult result = SmsSentProxy.BeginSendSMS(smsID, SMSNo, SMStext, SMSGateway, Util.MemberProfile.MemberID, null, null, null);
                            while (!result.IsCompleted)
                            {
                                System.Threading.Thread.Sleep(5);
                            }
                            bool outcome = SmsSentProxy.EndSendSMS(result);

                            if (outcome)
                            {
                                MessageBox.Show("SMS queued successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                                xSetStatus("SMS queued successfully.");
                            }
                            else
                            {
                                MessageBox.Show("Failed to send SMS.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                xSetStatus("Failed to send SMS.");
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Failed to send SMS. Make sure server is reachable.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            xSetStatus("Failed to send SMS. Make sure server is reachable.");
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to send SMS. Make sure server is reachable.", ex.StackTrace));
                        }
                        finally
                        {
                            xHideProcessing();

                            try
                            {
                                m_SmsSentProxy.Faulted -= m_SmsSentProxy_Faulted;
                                m_SmsSentProxy.Close();
                            }
                            catch { }

                            m_SmsSentProxy = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to send SMS. Make sure server is reachable.");
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Failed to send SMS. Make sure server is reachable.", ex.StackTrace));
            }
        }

        private void gvCommands_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Re-send command.
            DialogResult dr = MessageBox.Show("Are you sure to resend selected Command?", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    xShowProcessing();

                    long commandId = Convert.ToInt64(gvCommands[0, gvCommands.CurrentRow.Index].Value);
                    string gateway = Convert.ToString(gvCommands[2, gvCommands.CurrentRow.Index].Value);
                    string longitude = Convert.ToString(gvCommands[3, gvCommands.CurrentRow.Index].Value);
                    string latitude = Convert.ToString(gvCommands[4, gvCommands.CurrentRow.Index].Value);
                    string smsno = Convert.ToString(gvCommands[6, gvCommands.CurrentRow.Index].Value);
                    string smstext = Convert.ToString(gvCommands[7, gvCommands.CurrentRow.Index].Value);
                    
                    IAsyncResult result = CommandsSentProxy.BeginQueueCommand(longitude, latitude, commandId, gateway, smstext, smsno, Util.MemberProfile.MemberID, null, null, null);
                    while (!result.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    CommandsSentProxy.EndQueueCommand(result);

                    MessageBox.Show("Command queued successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                    xSetStatus("Command queued successfully.");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to send command. Make sure server is reachable.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    xSetStatus("Failed to send command. Make sure server is reachable.");
                    Util.Log("Failed to send command.", ex);
                }
                finally
                {
                    try
                    {
                        m_CommandsSentProxy.Faulted -= m_CommandsSentProxy_Faulted;
                        m_CommandsSentProxy.Close();
                    }
                    catch (Exception ex)
                    {
                        Util.Log("Failed to close commands proxy.", ex);
                    }

                    m_CommandsSentProxy = null;

                    xHideProcessing();
                }
            }
        }

        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null)
                {
                    if (Util.MemberProfile.Rights != null)
                    {
                        if (Util.MemberProfile.HashRight("device-settings"))
                        {
                            TreeNode tnSelectedNode = treeViewVehicles.SelectedNode;
                            if (tnSelectedNode != null)
                            {
                                if (tnSelectedNode.Tag == null || tnSelectedNode.Level != 2)
                                {
                                    MessageBox.Show("Select a vehicle to configure.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    DaldaTra.VehiclesManagement.Vehicles.VehicleTag vTag = ((DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tnSelectedNode.Tag);

                                    xShowProcessing();

                                    //Show Dialog
                                    ValteTra.Forms.Vehicles.FrmConfigureVehicle frmConfigureVehicle = new ValteTra.Forms.Vehicles.FrmConfigureVehicle(m_LanguageCode, vTag.VehicleID, vTag.RegNo);
                                    frmConfigureVehicle.Show(this);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select a vehicle to configure.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to load configuration. Make sure server is reachable.");
                Util.Log("Failed to load configuration. Make sure server is reachable.", ex);
            }
            xHideProcessing();
        }

        private void addMaintenanceNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tnSelectedNode = treeViewVehicles.SelectedNode;
                if (tnSelectedNode != null)
                {
                    if (tnSelectedNode.Tag == null || tnSelectedNode.Level != 2)
                    {
                        MessageBox.Show("Select a vehicle to add note.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag vTag = ((DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tnSelectedNode.Tag);

                        xShowProcessing();

                        ValteTra.Forms.Maintenance.FrmAddMaintenance frmAddMaintenance = new ValteTra.Forms.Maintenance.FrmAddMaintenance(m_LanguageCode, vTag.VehicleID, vTag.RegNo, null);
                        frmAddMaintenance.Show(this);
                    }
                }
                else
                {
                    MessageBox.Show("Select a vehicle to add note.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to add note. Make sure server is reachable.");
                Util.Log("Failed to add note. Make sure server is reachable.", ex);
            }
            xHideProcessing();
        }

        private void configureGeoFenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null)
                {
                    if (Util.MemberProfile.Rights != null)
                    {
                        if (Util.MemberProfile.HashRight("v-zones"))
                        {
                            TreeNode tnSelectedNode = treeViewVehicles.SelectedNode;
                            if (tnSelectedNode != null)
                            {
                                if (tnSelectedNode.Tag == null || tnSelectedNode.Level != 2)
                                {
                                    MessageBox.Show("Select vehicle to configure geo-zones.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    DaldaTra.VehiclesManagement.Vehicles.VehicleTag vTag = ((DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tnSelectedNode.Tag);

                                    xShowProcessing();

                                    //Show Dialog
                                    ValteTra.Forms.VehicleZones.FrmManageVehicleZones frmManageVehicleZones = new ValteTra.Forms.VehicleZones.FrmManageVehicleZones(m_LanguageCode, vTag.VehicleID, vTag.RegNo);
                                    frmManageVehicleZones.Show(this);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select vehicle to configure geo-zones.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to configure zone. Make sure server is reachable.");
                Util.Log("Failed to configure zone. Make sure server is reachable.", ex);
            }
            xHideProcessing();
        }

        private void dataGridViewComplaints_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The current cell is cleared before the rows when a new list is bound.
                if (dataGridViewComplaints.Rows.Count > 0 && dataGridViewComplaints.CurrentRow?.Index >= 0)
                {
                    textBoxComplaintDetail.Text = Convert.ToString(dataGridViewComplaints.CurrentRow.Cells[5].Value);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to get complaint detail.");
                Util.Log("Failed to get complaint detail.", ex);
            }
        }

        private void newComplaintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tnSelectedNode = treeViewVehicles.SelectedNode;
                if (tnSelectedNode != null)
                {
                    if (tnSelectedNode.Tag == null || tnSelectedNode.Level != 2)
                    {
                        MessageBox.Show("Select vehicle to launch complaint.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag vTag = ((DaldaTra.VehiclesManagement.Vehicles.VehicleTag)tnSelectedNode.Tag);

                        xShowProcessing();

                        //Show Dialog.
                        ValteTra.Forms.Customers.Complaints.FrmNewComplaint frmLaunchVehicleComplaint = new Customers.Complaints.FrmNewComplaint(m_LanguageCode, vTag.CustomerID, vTag.VehicleID);
                        frmLaunchVehicleComplaint.Show(this);
                    }
                }
                else
                {
                    MessageBox.Show("Select vehicle to launch complaint.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to launch complaint. Make sure server is reachable.");
                Util.Log("Failed to launch complaint. Make sure server is reachable.", ex);
            }
            xHideProcessing();
        }

        private void showComplaintsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ComplaintTypesMode = 2;
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadComplaintsPages));
        }
    }
}
