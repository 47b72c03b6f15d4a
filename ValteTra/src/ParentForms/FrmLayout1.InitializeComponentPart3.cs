namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLayout1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSMS.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.gvSMS.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSMS_RowHeaderMouseDoubleClick);
            // 
            // vehicleIDgvSMSSent
            // 
            this.vehicleIDgvSMSSent.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDgvSMSSent, "vehicleIDgvSMSSent");
            this.vehicleIDgvSMSSent.Name = "vehicleIDgvSMSSent";
            this.vehicleIDgvSMSSent.ReadOnly = true;
            // 
            // gvSMSSentSmsTime
            // 
            this.gvSMSSentSmsTime.DataPropertyName = "LocalSmsTime";
            dataGridViewCellStyle26.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.gvSMSSentSmsTime.DefaultCellStyle = dataGridViewCellStyle26;
            resources.ApplyResources(this.gvSMSSentSmsTime, "gvSMSSentSmsTime");
            this.gvSMSSentSmsTime.Name = "gvSMSSentSmsTime";
            this.gvSMSSentSmsTime.ReadOnly = true;
            // 
            // gvSMSSentregNo
            // 
            this.gvSMSSentregNo.DataPropertyName = "RegNo";
            resources.ApplyResources(this.gvSMSSentregNo, "gvSMSSentregNo");
            this.gvSMSSentregNo.Name = "gvSMSSentregNo";
            this.gvSMSSentregNo.ReadOnly = true;
            // 
            // gvSMSSentcellNo
            // 
            this.gvSMSSentcellNo.DataPropertyName = "CellNo";
            resources.ApplyResources(this.gvSMSSentcellNo, "gvSMSSentcellNo");
            this.gvSMSSentcellNo.Name = "gvSMSSentcellNo";
            this.gvSMSSentcellNo.ReadOnly = true;
            // 
            // gvSMSSentMessage
            // 
            this.gvSMSSentMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.gvSMSSentMessage.DataPropertyName = "Message";
            resources.ApplyResources(this.gvSMSSentMessage, "gvSMSSentMessage");
            this.gvSMSSentMessage.Name = "gvSMSSentMessage";
            this.gvSMSSentMessage.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Gateway";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // gvSMSSentPriority
            // 
            this.gvSMSSentPriority.DataPropertyName = "Priority";
            resources.ApplyResources(this.gvSMSSentPriority, "gvSMSSentPriority");
            this.gvSMSSentPriority.Name = "gvSMSSentPriority";
            this.gvSMSSentPriority.ReadOnly = true;
            // 
            // gvSMSSentstatus
            // 
            this.gvSMSSentstatus.DataPropertyName = "Status";
            resources.ApplyResources(this.gvSMSSentstatus, "gvSMSSentstatus");
            this.gvSMSSentstatus.Name = "gvSMSSentstatus";
            this.gvSMSSentstatus.ReadOnly = true;
            // 
            // gvSMSSentuserID
            // 
            this.gvSMSSentuserID.DataPropertyName = "UserID";
            resources.ApplyResources(this.gvSMSSentuserID, "gvSMSSentuserID");
            this.gvSMSSentuserID.Name = "gvSMSSentuserID";
            this.gvSMSSentuserID.ReadOnly = true;
            // 
            // gvSMSSentUID
            // 
            this.gvSMSSentUID.DataPropertyName = "UID";
            resources.ApplyResources(this.gvSMSSentUID, "gvSMSSentUID");
            this.gvSMSSentUID.Name = "gvSMSSentUID";
            this.gvSMSSentUID.ReadOnly = true;
            // 
            // gvSMSSenttStamp
            // 
            this.gvSMSSenttStamp.DataPropertyName = "TStamp";
            resources.ApplyResources(this.gvSMSSenttStamp, "gvSMSSenttStamp");
            this.gvSMSSenttStamp.Name = "gvSMSSenttStamp";
            this.gvSMSSenttStamp.ReadOnly = true;
            // 
            // bindingSourceSmsSent
            // 
            this.bindingSourceSmsSent.DataSource = typeof(DaldaTra.SmsLogs.SMS);
            // 
            // panelSms
            // 
            this.panelSms.Controls.Add(this.bnSmsSent);
            this.panelSms.Controls.Add(this.panel17);
            this.panelSms.Controls.Add(this.panel16);
            resources.ApplyResources(this.panelSms, "panelSms");
            this.panelSms.Name = "panelSms";
            // 
            // bnSmsSent
            // 
            this.bnSmsSent.AddNewItem = null;
            this.bnSmsSent.CountItem = this.toolStripLabel3;
            this.bnSmsSent.DeleteItem = null;
            resources.ApplyResources(this.bnSmsSent, "bnSmsSent");
            this.bnSmsSent.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.bnSmsSent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton9,
            this.toolStripButton10,
            this.toolStripSeparator11,
            this.toolStripTextBox3,
            this.toolStripLabel3,
            this.toolStripSeparator12,
            this.toolStripButton11,
            this.toolStripButton12,
            this.toolStripSeparator18,
            this.toolStripLabel12,
            this.toolStripComboBoxSmsSent,
            this.labelSMSSentCount,
            this.labelSMSRecRange});
            this.bnSmsSent.MoveFirstItem = this.toolStripButton9;
            this.bnSmsSent.MoveLastItem = this.toolStripButton12;
            this.bnSmsSent.MoveNextItem = this.toolStripButton11;
            this.bnSmsSent.MovePreviousItem = this.toolStripButton10;
            this.bnSmsSent.Name = "bnSmsSent";
            this.bnSmsSent.PositionItem = this.toolStripTextBox3;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton9, "toolStripButton9");
            this.toolStripButton9.Name = "toolStripButton9";
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton10, "toolStripButton10");
            this.toolStripButton10.Name = "toolStripButton10";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // toolStripTextBox3
            // 
            resources.ApplyResources(this.toolStripTextBox3, "toolStripTextBox3");
            this.toolStripTextBox3.Name = "toolStripTextBox3";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton11, "toolStripButton11");
            this.toolStripButton11.Name = "toolStripButton11";
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton12, "toolStripButton12");
            this.toolStripButton12.Name = "toolStripButton12";
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.Name = "toolStripLabel12";
            resources.ApplyResources(this.toolStripLabel12, "toolStripLabel12");
            // 
            // toolStripComboBoxSmsSent
            // 
            this.toolStripComboBoxSmsSent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxSmsSent.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxSmsSent.Items"),
            resources.GetString("toolStripComboBoxSmsSent.Items1"),
            resources.GetString("toolStripComboBoxSmsSent.Items2"),
            resources.GetString("toolStripComboBoxSmsSent.Items3"),
            resources.GetString("toolStripComboBoxSmsSent.Items4")});
            this.toolStripComboBoxSmsSent.Name = "toolStripComboBoxSmsSent";
            resources.ApplyResources(this.toolStripComboBoxSmsSent, "toolStripComboBoxSmsSent");
            // 
            // labelSMSSentCount
            // 
            this.labelSMSSentCount.Name = "labelSMSSentCount";
            resources.ApplyResources(this.labelSMSSentCount, "labelSMSSentCount");
            // 
            // labelSMSRecRange
            // 
            this.labelSMSRecRange.Name = "labelSMSRecRange";
            resources.ApplyResources(this.labelSMSRecRange, "labelSMSRecRange");
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.buttonSmsSent);
            this.panel17.Controls.Add(this.dateTimePickerSmsSent);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // buttonSmsSent
            // 
            resources.ApplyResources(this.buttonSmsSent, "buttonSmsSent");
            this.buttonSmsSent.Name = "buttonSmsSent";
            this.toolTipParentForm.SetToolTip(this.buttonSmsSent, resources.GetString("buttonSmsSent.ToolTip"));
            this.buttonSmsSent.UseVisualStyleBackColor = true;
            this.buttonSmsSent.Click += new System.EventHandler(this.buttonSmsSent_Click);
            // 
            // dateTimePickerSmsSent
            // 
            resources.ApplyResources(this.dateTimePickerSmsSent, "dateTimePickerSmsSent");
            this.dateTimePickerSmsSent.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSmsSent.Name = "dateTimePickerSmsSent";
            this.toolTipParentForm.SetToolTip(this.dateTimePickerSmsSent, resources.GetString("dateTimePickerSmsSent.ToolTip"));
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.checkBoxSmsSent);
            this.panel16.Controls.Add(this.checkBoxAllSMSSent);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // checkBoxSmsSent
            // 
            resources.ApplyResources(this.checkBoxSmsSent, "checkBoxSmsSent");
            this.checkBoxSmsSent.Name = "checkBoxSmsSent";
            this.toolTipParentForm.SetToolTip(this.checkBoxSmsSent, resources.GetString("checkBoxSmsSent.ToolTip"));
            this.checkBoxSmsSent.UseVisualStyleBackColor = true;
            this.checkBoxSmsSent.CheckedChanged += new System.EventHandler(this.checkBoxSmsSent_CheckedChanged);
            // 
            // checkBoxAllSMSSent
            // 
            resources.ApplyResources(this.checkBoxAllSMSSent, "checkBoxAllSMSSent");
            this.checkBoxAllSMSSent.Name = "checkBoxAllSMSSent";
            this.toolTipParentForm.SetToolTip(this.checkBoxAllSMSSent, resources.GetString("checkBoxAllSMSSent.ToolTip"));
            this.checkBoxAllSMSSent.UseVisualStyleBackColor = true;
            this.checkBoxAllSMSSent.CheckedChanged += new System.EventHandler(this.checkBoxAllSMSSent_CheckedChanged);
            // 
            // tabPageSMSRecieved
            // 
            this.tabPageSMSRecieved.Controls.Add(this.gvSMSRecieved);
            this.tabPageSMSRecieved.Controls.Add(this.panelSmsRecieved);
            resources.ApplyResources(this.tabPageSMSRecieved, "tabPageSMSRecieved");
            this.tabPageSMSRecieved.Name = "tabPageSMSRecieved";
            this.tabPageSMSRecieved.UseVisualStyleBackColor = true;
            // 
            // gvSMSRecieved
            // 
            this.gvSMSRecieved.AllowUserToAddRows = false;
            this.gvSMSRecieved.AllowUserToDeleteRows = false;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.Black;
            this.gvSMSRecieved.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle27;
            this.gvSMSRecieved.AutoGenerateColumns = false;
            this.gvSMSRecieved.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gvSMSRecieved.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvSMSRecieved.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSMSRecieved.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.gvSMSRecieved.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gvSMSReplySmsTime,
            this.CellNo,
            this.gvSMSReplyMessage,
            this.gvSMSReplyUID,
            this.gvSMSReplytStamp});
            this.gvSMSRecieved.DataSource = this.bindingSourceSMSRecieved;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvSMSRecieved.DefaultCellStyle = dataGridViewCellStyle29;
            resources.ApplyResources(this.gvSMSRecieved, "gvSMSRecieved");
            this.gvSMSRecieved.EnableHeadersVisualStyles = false;
            this.gvSMSRecieved.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.gvSMSRecieved.MultiSelect = false;
            this.gvSMSRecieved.Name = "gvSMSRecieved";
            this.gvSMSRecieved.ReadOnly = true;
            this.gvSMSRecieved.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSMSRecieved.RowHeadersDefaultCellStyle = dataGridViewCellStyle30;
            // 
            // gvSMSReplySmsTime
            // 
            this.gvSMSReplySmsTime.DataPropertyName = "LocalSmsTime";
            dataGridViewCellStyle31.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.gvSMSReplySmsTime.DefaultCellStyle = dataGridViewCellStyle31;
            resources.ApplyResources(this.gvSMSReplySmsTime, "gvSMSReplySmsTime");
            this.gvSMSReplySmsTime.Name = "gvSMSReplySmsTime";
            this.gvSMSReplySmsTime.ReadOnly = true;
            // 
            // CellNo
            // 
            this.CellNo.DataPropertyName = "CellNo";
            resources.ApplyResources(this.CellNo, "CellNo");
            this.CellNo.Name = "CellNo";
            this.CellNo.ReadOnly = true;
            // 
            // gvSMSReplyMessage
            // 
            this.gvSMSReplyMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.gvSMSReplyMessage.DataPropertyName = "Message";
            resources.ApplyResources(this.gvSMSReplyMessage, "gvSMSReplyMessage");
            this.gvSMSReplyMessage.Name = "gvSMSReplyMessage";
            this.gvSMSReplyMessage.ReadOnly = true;
            // 
            // gvSMSReplyUID
            // 
            this.gvSMSReplyUID.DataPropertyName = "UID";
            resources.ApplyResources(this.gvSMSReplyUID, "gvSMSReplyUID");
            this.gvSMSReplyUID.Name = "gvSMSReplyUID";
            this.gvSMSReplyUID.ReadOnly = true;
            // 
            // gvSMSReplytStamp
            // 
            this.gvSMSReplytStamp.DataPropertyName = "TStamp";
            resources.ApplyResources(this.gvSMSReplytStamp, "gvSMSReplytStamp");
            this.gvSMSReplytStamp.Name = "gvSMSReplytStamp";
            this.gvSMSReplytStamp.ReadOnly = true;
            // 
            // bindingSourceSMSRecieved
            // 
            this.bindingSourceSMSRecieved.DataSource = typeof(DaldaTra.SmsLogs.SMS);
            // 
            // panelSmsRecieved
            // 
            this.panelSmsRecieved.Controls.Add(this.bnSmsRecieved);
            this.panelSmsRecieved.Controls.Add(this.panel18);
            resources.ApplyResources(this.panelSmsRecieved, "panelSmsRecieved");
            this.panelSmsRecieved.Name = "panelSmsRecieved";
            // 
            // bnSmsRecieved
            // 
            this.bnSmsRecieved.AddNewItem = null;
            this.bnSmsRecieved.CountItem = this.toolStripLabel4;
            this.bnSmsRecieved.DeleteItem = null;
            resources.ApplyResources(this.bnSmsRecieved, "bnSmsRecieved");
            this.bnSmsRecieved.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.bnSmsRecieved.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton13,
            this.toolStripButton14,
            this.toolStripSeparator13,
            this.toolStripTextBox4,
            this.toolStripLabel4,
            this.toolStripSeparator14,
            this.toolStripButton15,
            this.toolStripButton16,
            this.toolStripSeparator19,
            this.toolStripLabel15,
            this.toolStripComboBoxMsgRecieved,
            this.labelSMSRcvCount,
            this.labelSMSRcvRecRange});
            this.bnSmsRecieved.MoveFirstItem = this.toolStripButton13;
            this.bnSmsRecieved.MoveLastItem = this.toolStripButton16;
            this.bnSmsRecieved.MoveNextItem = this.toolStripButton15;
            this.bnSmsRecieved.MovePreviousItem = this.toolStripButton14;
            this.bnSmsRecieved.Name = "bnSmsRecieved";
            this.bnSmsRecieved.PositionItem = this.toolStripTextBox4;
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            resources.ApplyResources(this.toolStripLabel4, "toolStripLabel4");
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton13, "toolStripButton13");
            this.toolStripButton13.Name = "toolStripButton13";
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton14, "toolStripButton14");
            this.toolStripButton14.Name = "toolStripButton14";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // toolStripTextBox4
            // 
            resources.ApplyResources(this.toolStripTextBox4, "toolStripTextBox4");
            this.toolStripTextBox4.Name = "toolStripTextBox4";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton15, "toolStripButton15");
            this.toolStripButton15.Name = "toolStripButton15";
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton16, "toolStripButton16");
            this.toolStripButton16.Name = "toolStripButton16";
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // toolStripLabel15
            // 
            this.toolStripLabel15.Name = "toolStripLabel15";
            resources.ApplyResources(this.toolStripLabel15, "toolStripLabel15");
            // 
            // toolStripComboBoxMsgRecieved
            // 
            this.toolStripComboBoxMsgRecieved.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxMsgRecieved.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxMsgRecieved.Items"),
            resources.GetString("toolStripComboBoxMsgRecieved.Items1"),
            resources.GetString("toolStripComboBoxMsgRecieved.Items2"),
            resources.GetString("toolStripComboBoxMsgRecieved.Items3"),
            resources.GetString("toolStripComboBoxMsgRecieved.Items4")});
            this.toolStripComboBoxMsgRecieved.Name = "toolStripComboBoxMsgRecieved";
            resources.ApplyResources(this.toolStripComboBoxMsgRecieved, "toolStripComboBoxMsgRecieved");
            // 
            // labelSMSRcvCount
            // 
            this.labelSMSRcvCount.Name = "labelSMSRcvCount";
            resources.ApplyResources(this.labelSMSRcvCount, "labelSMSRcvCount");
            // 
            // labelSMSRcvRecRange
            // 
            this.labelSMSRcvRecRange.Name = "labelSMSRcvRecRange";
            resources.ApplyResources(this.labelSMSRcvRecRange, "labelSMSRcvRecRange");
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.buttonSmsRecieved);
            this.panel18.Controls.Add(this.dateTimePickerSmsRecieved);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // buttonSmsRecieved
            // 
            resources.ApplyResources(this.buttonSmsRecieved, "buttonSmsRecieved");
            this.buttonSmsRecieved.Name = "buttonSmsRecieved";
            this.toolTipParentForm.SetToolTip(this.buttonSmsRecieved, resources.GetString("buttonSmsRecieved.ToolTip"));
            this.buttonSmsRecieved.UseVisualStyleBackColor = true;
            this.buttonSmsRecieved.Click += new System.EventHandler(this.buttonSmsRecieved_Click);
            // 
            // dateTimePickerSmsRecieved
            // 
            resources.ApplyResources(this.dateTimePickerSmsRecieved, "dateTimePickerSmsRecieved");
            this.dateTimePickerSmsRecieved.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSmsRecieved.Name = "dateTimePickerSmsRecieved";
            this.toolTipParentForm.SetToolTip(this.dateTimePickerSmsRecieved, resources.GetString("dateTimePickerSmsRecieved.ToolTip"));
            // 
            // tabPageComplaints
            // 
            this.tabPageComplaints.Controls.Add(this.dataGridViewComplaints);
            this.tabPageComplaints.Controls.Add(this.splitterComplaintAndHistory);
            this.tabPageComplaints.Controls.Add(this.panelComplaintSummary);
            this.tabPageComplaints.Controls.Add(this.panelComplaintsActions);
            resources.ApplyResources(this.tabPageComplaints, "tabPageComplaints");
            this.tabPageComplaints.Name = "tabPageComplaints";
            this.tabPageComplaints.UseVisualStyleBackColor = true;
            // 
            // dataGridViewComplaints
            // 
            this.dataGridViewComplaints.AllowUserToAddRows = false;
            this.dataGridViewComplaints.AllowUserToDeleteRows = false;
            dataGridViewCellStyle32.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewComplaints.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle32;
            this.dataGridViewComplaints.AutoGenerateColumns = false;
            this.dataGridViewComplaints.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewComplaints.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewComplaints.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle33.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComplaints.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle33;
            this.dataGridViewComplaints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.customerIDDataGridViewTextBoxColumn,
            this.complaintTimeDataGridViewTextBoxColumn,
            this.ticketNoDataGridViewTextBoxColumn,
            this.CustomerName,
            this.subjectDataGridViewTextBoxColumn,
            this.detailDataGridViewTextBoxColumn,
            this.contactNoDataGridViewTextBoxColumn,
            this.emailDataGridViewTextBoxColumn,
            this.complaintTypeIDDataGridViewTextBoxColumn,
            this.ComplaintTypeTitle,
            this.webIDDataGridViewTextBoxColumn,
            this.fleetAccountIDDataGridViewTextBoxColumn,
            this.memberIDDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn1,
            this.StatusTitle,
            this.completionTimeDataGridViewTextBoxColumn,
            this.emailedDataGridViewCheckBoxColumn,
            this.uIDDataGridViewTextBoxColumn1,
            this.tStampDataGridViewTextBoxColumn2});
            this.dataGridViewComplaints.ContextMenuStrip = this.contextMenuStripComplaints;
            this.dataGridViewComplaints.DataSource = this.bindingSourceComplaints;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle34.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewComplaints.DefaultCellStyle = dataGridViewCellStyle34;
            resources.ApplyResources(this.dataGridViewComplaints, "dataGridViewComplaints");
            this.dataGridViewComplaints.EnableHeadersVisualStyles = false;
            this.dataGridViewComplaints.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.dataGridViewComplaints.MultiSelect = false;
            this.dataGridViewComplaints.Name = "dataGridViewComplaints";
            this.dataGridViewComplaints.ReadOnly = true;
            this.dataGridViewComplaints.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle35.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComplaints.RowHeadersDefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewComplaints.CurrentCellChanged += new System.EventHandler(this.dataGridViewComplaints_CurrentCellChanged);
            // 
            // customerIDDataGridViewTextBoxColumn
            // 
            this.customerIDDataGridViewTextBoxColumn.DataPropertyName = "CustomerID";
            resources.ApplyResources(this.customerIDDataGridViewTextBoxColumn, "customerIDDataGridViewTextBoxColumn");
            this.customerIDDataGridViewTextBoxColumn.Name = "customerIDDataGridViewTextBoxColumn";
            this.customerIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // complaintTimeDataGridViewTextBoxColumn
            // 
            this.complaintTimeDataGridViewTextBoxColumn.DataPropertyName = "ComplaintLocalTime";
            dataGridViewCellStyle36.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.complaintTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle36;
            resources.ApplyResources(this.complaintTimeDataGridViewTextBoxColumn, "complaintTimeDataGridViewTextBoxColumn");
            this.complaintTimeDataGridViewTextBoxColumn.Name = "complaintTimeDataGridViewTextBoxColumn";
            this.complaintTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ticketNoDataGridViewTextBoxColumn
            // 
            this.ticketNoDataGridViewTextBoxColumn.DataPropertyName = "TicketNo";
            resources.ApplyResources(this.ticketNoDataGridViewTextBoxColumn, "ticketNoDataGridViewTextBoxColumn");
            this.ticketNoDataGridViewTextBoxColumn.Name = "ticketNoDataGridViewTextBoxColumn";
            this.ticketNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // CustomerName
            // 
            this.CustomerName.DataPropertyName = "CustomerName";
            resources.ApplyResources(this.CustomerName, "CustomerName");
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.ReadOnly = true;
            // 
            // subjectDataGridViewTextBoxColumn
            // 
            this.subjectDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.subjectDataGridViewTextBoxColumn.DataPropertyName = "Subject";
            resources.ApplyResources(this.subjectDataGridViewTextBoxColumn, "subjectDataGridViewTextBoxColumn");
            this.subjectDataGridViewTextBoxColumn.Name = "subjectDataGridViewTextBoxColumn";
            this.subjectDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // detailDataGridViewTextBoxColumn
            // 
            this.detailDataGridViewTextBoxColumn.DataPropertyName = "Detail";
            resources.ApplyResources(this.detailDataGridViewTextBoxColumn, "detailDataGridViewTextBoxColumn");
            this.detailDataGridViewTextBoxColumn.Name = "detailDataGridViewTextBoxColumn";
            this.detailDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contactNoDataGridViewTextBoxColumn
            // 
            this.contactNoDataGridViewTextBoxColumn.DataPropertyName = "ContactNo";
            resources.ApplyResources(this.contactNoDataGridViewTextBoxColumn, "contactNoDataGridViewTextBoxColumn");
            this.contactNoDataGridViewTextBoxColumn.Name = "contactNoDataGridViewTextBoxColumn";
            this.contactNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // emailDataGridViewTextBoxColumn
            // 
            this.emailDataGridViewTextBoxColumn.DataPropertyName = "Email";
            resources.ApplyResources(this.emailDataGridViewTextBoxColumn, "emailDataGridViewTextBoxColumn");
            this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
            this.emailDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // complaintTypeIDDataGridViewTextBoxColumn
            // 
            this.complaintTypeIDDataGridViewTextBoxColumn.DataPropertyName = "ComplaintTypeID";
            resources.ApplyResources(this.complaintTypeIDDataGridViewTextBoxColumn, "complaintTypeIDDataGridViewTextBoxColumn");
            this.complaintTypeIDDataGridViewTextBoxColumn.Name = "complaintTypeIDDataGridViewTextBoxColumn";
            this.complaintTypeIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ComplaintTypeTitle
            // 
            this.ComplaintTypeTitle.DataPropertyName = "ComplaintTypeTitle";
            resources.ApplyResources(this.ComplaintTypeTitle, "ComplaintTypeTitle");
            this.ComplaintTypeTitle.Name = "ComplaintTypeTitle";
            this.ComplaintTypeTitle.ReadOnly = true;
            // 
            // webIDDataGridViewTextBoxColumn
            // 
            this.webIDDataGridViewTextBoxColumn.DataPropertyName = "WebID";
            resources.ApplyResources(this.webIDDataGridViewTextBoxColumn, "webIDDataGridViewTextBoxColumn");
            this.webIDDataGridViewTextBoxColumn.Name = "webIDDataGridViewTextBoxColumn";
            this.webIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fleetAccountIDDataGridViewTextBoxColumn
            // 
            this.fleetAccountIDDataGridViewTextBoxColumn.DataPropertyName = "FleetAccountID";
            resources.ApplyResources(this.fleetAccountIDDataGridViewTextBoxColumn, "fleetAccountIDDataGridViewTextBoxColumn");
            this.fleetAccountIDDataGridViewTextBoxColumn.Name = "fleetAccountIDDataGridViewTextBoxColumn";
            this.fleetAccountIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // memberIDDataGridViewTextBoxColumn
            // 
            this.memberIDDataGridViewTextBoxColumn.DataPropertyName = "MemberID";
            resources.ApplyResources(this.memberIDDataGridViewTextBoxColumn, "memberIDDataGridViewTextBoxColumn");
            this.memberIDDataGridViewTextBoxColumn.Name = "memberIDDataGridViewTextBoxColumn";
            this.memberIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // statusDataGridViewTextBoxColumn1
            // 
            this.statusDataGridViewTextBoxColumn1.DataPropertyName = "Status";
            resources.ApplyResources(this.statusDataGridViewTextBoxColumn1, "statusDataGridViewTextBoxColumn1");
            this.statusDataGridViewTextBoxColumn1.Name = "statusDataGridViewTextBoxColumn1";
            this.statusDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // StatusTitle
            // 
            this.StatusTitle.DataPropertyName = "StatusTitle";
            resources.ApplyResources(this.StatusTitle, "StatusTitle");
            this.StatusTitle.Name = "StatusTitle";
            this.StatusTitle.ReadOnly = true;
            // 
            // completionTimeDataGridViewTextBoxColumn
            // 
            this.completionTimeDataGridViewTextBoxColumn.DataPropertyName = "CompletionLocalTime";
            dataGridViewCellStyle37.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.completionTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle37;
            resources.ApplyResources(this.completionTimeDataGridViewTextBoxColumn, "completionTimeDataGridViewTextBoxColumn");
            this.completionTimeDataGridViewTextBoxColumn.Name = "completionTimeDataGridViewTextBoxColumn";
            this.completionTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // emailedDataGridViewCheckBoxColumn
            // 
            this.emailedDataGridViewCheckBoxColumn.DataPropertyName = "Emailed";
            resources.ApplyResources(this.emailedDataGridViewCheckBoxColumn, "emailedDataGridViewCheckBoxColumn");
            this.emailedDataGridViewCheckBoxColumn.Name = "emailedDataGridViewCheckBoxColumn";
            this.emailedDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // uIDDataGridViewTextBoxColumn1
            // 
            this.uIDDataGridViewTextBoxColumn1.DataPropertyName = "UID";
            resources.ApplyResources(this.uIDDataGridViewTextBoxColumn1, "uIDDataGridViewTextBoxColumn1");
            this.uIDDataGridViewTextBoxColumn1.Name = "uIDDataGridViewTextBoxColumn1";
            this.uIDDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // tStampDataGridViewTextBoxColumn2
            // 
            this.tStampDataGridViewTextBoxColumn2.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn2, "tStampDataGridViewTextBoxColumn2");
            this.tStampDataGridViewTextBoxColumn2.Name = "tStampDataGridViewTextBoxColumn2";
            this.tStampDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // contextMenuStripComplaints
            // 
            this.contextMenuStripComplaints.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editComplaintsToolStripMenuItem,
            this.toolStripSeparator30,
            this.sendAppMessageToolStripMenuItem,
            this.toolStripSeparator31,
            this.sendSMSToolStripMenuItem1});
            this.contextMenuStripComplaints.Name = "contextMenuStripComplaints";
            resources.ApplyResources(this.contextMenuStripComplaints, "contextMenuStripComplaints");
            // 
            // editComplaintsToolStripMenuItem
            // 
            this.editComplaintsToolStripMenuItem.Name = "editComplaintsToolStripMenuItem";
            resources.ApplyResources(this.editComplaintsToolStripMenuItem, "editComplaintsToolStripMenuItem");
            this.editComplaintsToolStripMenuItem.Click += new System.EventHandler(this.editComplaintsToolStripMenuItem_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            // 
            // sendAppMessageToolStripMenuItem
            // 
            this.sendAppMessageToolStripMenuItem.Name = "sendAppMessageToolStripMenuItem";
            resources.ApplyResources(this.sendAppMessageToolStripMenuItem, "sendAppMessageToolStripMenuItem");
            this.sendAppMessageToolStripMenuItem.Click += new System.EventHandler(this.sendAppMessageToolStripMenuItem_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            resources.ApplyResources(this.toolStripSeparator31, "toolStripSeparator31");
            // 
            // sendSMSToolStripMenuItem1
            // 
            this.sendSMSToolStripMenuItem1.Name = "sendSMSToolStripMenuItem1";
            resources.ApplyResources(this.sendSMSToolStripMenuItem1, "sendSMSToolStripMenuItem1");
            this.sendSMSToolStripMenuItem1.Click += new System.EventHandler(this.sendSMSToolStripMenuItem1_Click);
            // 
            // bindingSourceComplaints
            // 
            this.bindingSourceComplaints.DataSource = typeof(DaldaTra.CustomersManagement.CustomerComplaints.CustomerComplaint);
            // 
            // splitterComplaintAndHistory
            // 
            resources.ApplyResources(this.splitterComplaintAndHistory, "splitterComplaintAndHistory");
            this.splitterComplaintAndHistory.Name = "splitterComplaintAndHistory";
            this.splitterComplaintAndHistory.TabStop = false;
            // 
            // panelComplaintSummary
            // 
            this.panelComplaintSummary.BackColor = System.Drawing.SystemColors.Control;
            this.panelComplaintSummary.Controls.Add(this.textBoxComplaintDetail);
            resources.ApplyResources(this.panelComplaintSummary, "panelComplaintSummary");
            this.panelComplaintSummary.Name = "panelComplaintSummary";
            // 
            // textBoxComplaintDetail
            // 
            resources.ApplyResources(this.textBoxComplaintDetail, "textBoxComplaintDetail");
            this.textBoxComplaintDetail.Name = "textBoxComplaintDetail";
            this.textBoxComplaintDetail.ReadOnly = true;
            // 
            // panelComplaintsActions
            // 
            this.panelComplaintsActions.Controls.Add(this.bnComplaints);
            this.panelComplaintsActions.Controls.Add(this.panel20);
            resources.ApplyResources(this.panelComplaintsActions, "panelComplaintsActions");
            this.panelComplaintsActions.Name = "panelComplaintsActions";
            // 
            // bnComplaints
            // 
            this.bnComplaints.AddNewItem = null;
            this.bnComplaints.CountItem = this.toolStripLabel22;
            this.bnComplaints.DeleteItem = null;
            resources.ApplyResources(this.bnComplaints, "bnComplaints");
            this.bnComplaints.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.bnComplaints.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton21,
            this.toolStripButton22,
            this.toolStripSeparator23,
            this.toolStripTextBox6,
            this.toolStripLabel22,
            this.toolStripSeparator24,
            this.toolStripButton23,
            this.toolStripButton24,
            this.toolStripSeparator25,
            this.toolStripLabel23,
            this.toolStripComboBoxComplaints,
            this.labelComplaintsCount,
            this.labelComplaintsRecRange});
            this.bnComplaints.MoveFirstItem = this.toolStripButton21;
            this.bnComplaints.MoveLastItem = this.toolStripButton24;
            this.bnComplaints.MoveNextItem = this.toolStripButton23;
            this.bnComplaints.MovePreviousItem = this.toolStripButton22;
            this.bnComplaints.Name = "bnComplaints";
            this.bnComplaints.PositionItem = this.toolStripTextBox6;
            // 
            // toolStripLabel22
            // 
            this.toolStripLabel22.Name = "toolStripLabel22";
            resources.ApplyResources(this.toolStripLabel22, "toolStripLabel22");
            // 
            // toolStripButton21
            // 
            this.toolStripButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton21, "toolStripButton21");
            this.toolStripButton21.Name = "toolStripButton21";
            // 
            // toolStripButton22
            // 
            this.toolStripButton22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton22, "toolStripButton22");
            this.toolStripButton22.Name = "toolStripButton22";
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // toolStripTextBox6
            // 
            resources.ApplyResources(this.toolStripTextBox6, "toolStripTextBox6");
            this.toolStripTextBox6.Name = "toolStripTextBox6";
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // toolStripButton23
            // 
            this.toolStripButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton23, "toolStripButton23");
            this.toolStripButton23.Name = "toolStripButton23";
            // 
            // toolStripButton24
            // 
            this.toolStripButton24.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton24, "toolStripButton24");
            this.toolStripButton24.Name = "toolStripButton24";
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // toolStripLabel23
            // 
            this.toolStripLabel23.Name = "toolStripLabel23";
            resources.ApplyResources(this.toolStripLabel23, "toolStripLabel23");
            // 
            // toolStripComboBoxComplaints
            // 
            this.toolStripComboBoxComplaints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxComplaints.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxComplaints.Items"),
            resources.GetString("toolStripComboBoxComplaints.Items1"),
            resources.GetString("toolStripComboBoxComplaints.Items2"),
            resources.GetString("toolStripComboBoxComplaints.Items3"),
            resources.GetString("toolStripComboBoxComplaints.Items4")});
            this.toolStripComboBoxComplaints.Name = "toolStripComboBoxComplaints";
            resources.ApplyResources(this.toolStripComboBoxComplaints, "toolStripComboBoxComplaints");
            // 
            // labelComplaintsCount
            // 
            this.labelComplaintsCount.Name = "labelComplaintsCount";
            resources.ApplyResources(this.labelComplaintsCount, "labelComplaintsCount");
            // 
            // labelComplaintsRecRange
            // 
            this.labelComplaintsRecRange.Name = "labelComplaintsRecRange";
            resources.ApplyResources(this.labelComplaintsRecRange, "labelComplaintsRecRange");
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.label11);
            this.panel20.Controls.Add(this.label13);
            this.panel20.Controls.Add(this.buttonLoadComplaintsByTime);
            this.panel20.Controls.Add(this.dtpComplaintETime);
            this.panel20.Controls.Add(this.dtpComplaintSTime);
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // buttonLoadComplaintsByTime
            // 
            resources.ApplyResources(this.buttonLoadComplaintsByTime, "buttonLoadComplaintsByTime");
            this.buttonLoadComplaintsByTime.Name = "buttonLoadComplaintsByTime";
            this.toolTipParentForm.SetToolTip(this.buttonLoadComplaintsByTime, resources.GetString("buttonLoadComplaintsByTime.ToolTip"));
            this.buttonLoadComplaintsByTime.UseVisualStyleBackColor = true;
            this.buttonLoadComplaintsByTime.Click += new System.EventHandler(this.buttonLoadComplaintsByTime_Click);
            // 
            // dtpComplaintETime
            // 
            resources.ApplyResources(this.dtpComplaintETime, "dtpComplaintETime");
            this.dtpComplaintETime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpComplaintETime.Name = "dtpComplaintETime";
            this.toolTipParentForm.SetToolTip(this.dtpComplaintETime, resources.GetString("dtpComplaintETime.ToolTip"));
            // 
            // dtpComplaintSTime
            // 
            resources.ApplyResources(this.dtpComplaintSTime, "dtpComplaintSTime");
            this.dtpComplaintSTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpComplaintSTime.Name = "dtpComplaintSTime";
            this.toolTipParentForm.SetToolTip(this.dtpComplaintSTime, resources.GetString("dtpComplaintSTime.ToolTip"));
            // 
            // tabPageLogs
            // 
            this.tabPageLogs.Controls.Add(this.dataGridViewLogs);
            this.tabPageLogs.Controls.Add(this.panelLogActions);
            resources.ApplyResources(this.tabPageLogs, "tabPageLogs");
            this.tabPageLogs.Name = "tabPageLogs";
            this.tabPageLogs.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLogs
            // 
            this.dataGridViewLogs.AllowUserToAddRows = false;
            this.dataGridViewLogs.AllowUserToDeleteRows = false;
            dataGridViewCellStyle38.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewLogs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle38;
            this.dataGridViewLogs.AutoGenerateColumns = false;
            this.dataGridViewLogs.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewLogs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle39.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLogs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewLogs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.vehicleIDDataGridViewTextBoxColumn3,
            this.regNoDataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.alarmUIDDataGridViewTextBoxColumn2,
            this.tStampDataGridViewTextBoxColumn4,
            this.uIDDataGridViewTextBoxColumn3});
            this.dataGridViewLogs.DataSource = this.bindingSourceUserLogs;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle40.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLogs.DefaultCellStyle = dataGridViewCellStyle40;
            resources.ApplyResources(this.dataGridViewLogs, "dataGridViewLogs");
            this.dataGridViewLogs.EnableHeadersVisualStyles = false;
            this.dataGridViewLogs.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.dataGridViewLogs.MultiSelect = false;
            this.dataGridViewLogs.Name = "dataGridViewLogs";
            this.dataGridViewLogs.ReadOnly = true;
            this.dataGridViewLogs.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle41.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLogs.RowHeadersDefaultCellStyle = dataGridViewCellStyle41;
            this.dataGridViewLogs.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewLogs_RowHeaderMouseDoubleClick);
            // 
            // vehicleIDDataGridViewTextBoxColumn3
            // 
            this.vehicleIDDataGridViewTextBoxColumn3.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn3, "vehicleIDDataGridViewTextBoxColumn3");
            this.vehicleIDDataGridViewTextBoxColumn3.Name = "vehicleIDDataGridViewTextBoxColumn3";
            this.vehicleIDDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // regNoDataGridViewTextBoxColumn3
            // 
            this.regNoDataGridViewTextBoxColumn3.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn3, "regNoDataGridViewTextBoxColumn3");
            this.regNoDataGridViewTextBoxColumn3.Name = "regNoDataGridViewTextBoxColumn3";
            this.regNoDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // alarmUIDDataGridViewTextBoxColumn2
            // 
            this.alarmUIDDataGridViewTextBoxColumn2.DataPropertyName = "AlarmUID";
            resources.ApplyResources(this.alarmUIDDataGridViewTextBoxColumn2, "alarmUIDDataGridViewTextBoxColumn2");
            this.alarmUIDDataGridViewTextBoxColumn2.Name = "alarmUIDDataGridViewTextBoxColumn2";
            this.alarmUIDDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // tStampDataGridViewTextBoxColumn4
            // 
            this.tStampDataGridViewTextBoxColumn4.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn4, "tStampDataGridViewTextBoxColumn4");
            this.tStampDataGridViewTextBoxColumn4.Name = "tStampDataGridViewTextBoxColumn4";
            this.tStampDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "LogTimeLocal";
            dataGridViewCellStyle42.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle42;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn9.DataPropertyName = "LogDetail";
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "LogCategoryType";
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "LogStatusType";
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "ComActionType";
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "ReasonType";
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "ReasonDetail";
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "LoggedBy";
            resources.ApplyResources(this.dataGridViewTextBoxColumn13, "dataGridViewTextBoxColumn13");
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // uIDDataGridViewTextBoxColumn3
            // 
            this.uIDDataGridViewTextBoxColumn3.DataPropertyName = "UID";
            resources.ApplyResources(this.uIDDataGridViewTextBoxColumn3, "uIDDataGridViewTextBoxColumn3");
            this.uIDDataGridViewTextBoxColumn3.Name = "uIDDataGridViewTextBoxColumn3";
            this.uIDDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // bindingSourceUserLogs
            // 
            this.bindingSourceUserLogs.AllowNew = false;
            this.bindingSourceUserLogs.DataSource = typeof(DaldaTra.LogsManagement.MemberLog);
            // 
            // panelLogActions
            // 
            this.panelLogActions.Controls.Add(this.bnLogs);
            this.panelLogActions.Controls.Add(this.panel23);
            this.panelLogActions.Controls.Add(this.panel19);
            this.panelLogActions.Controls.Add(this.labelTotalLogs);
            resources.ApplyResources(this.panelLogActions, "panelLogActions");
            this.panelLogActions.Name = "panelLogActions";
            // 
            // bnLogs
            // 
            this.bnLogs.AddNewItem = null;
            this.bnLogs.CountItem = this.toolStripLabel18;
            this.bnLogs.DeleteItem = null;
            resources.ApplyResources(this.bnLogs, "bnLogs");
            this.bnLogs.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.bnLogs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton17,
            this.toolStripButton18,
            this.toolStripSeparator20,
            this.toolStripTextBox5,
            this.toolStripLabel18,
            this.toolStripSeparator21,
            this.toolStripButton19,
            this.toolStripButton20,
            this.toolStripSeparator22,
            this.toolStripLabel19,
            this.toolStripComboBoxLogs,
            this.labelLogsCount,
            this.labelLogsRecRange});
            this.bnLogs.MoveFirstItem = this.toolStripButton17;
            this.bnLogs.MoveLastItem = this.toolStripButton20;
            this.bnLogs.MoveNextItem = this.toolStripButton19;
            this.bnLogs.MovePreviousItem = this.toolStripButton18;
            this.bnLogs.Name = "bnLogs";
            this.bnLogs.PositionItem = this.toolStripTextBox5;
            // 
            // toolStripLabel18
            // 
            this.toolStripLabel18.Name = "toolStripLabel18";
            resources.ApplyResources(this.toolStripLabel18, "toolStripLabel18");
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton17, "toolStripButton17");
            this.toolStripButton17.Name = "toolStripButton17";
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton18, "toolStripButton18");
            this.toolStripButton18.Name = "toolStripButton18";
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // toolStripTextBox5
            // 
            resources.ApplyResources(this.toolStripTextBox5, "toolStripTextBox5");
            this.toolStripTextBox5.Name = "toolStripTextBox5";
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // toolStripButton19
            // 
            this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton19, "toolStripButton19");
            this.toolStripButton19.Name = "toolStripButton19";
            // 
            // toolStripButton20
            // 
            this.toolStripButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton20, "toolStripButton20");
            this.toolStripButton20.Name = "toolStripButton20";
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // toolStripLabel19
            // 
            this.toolStripLabel19.Name = "toolStripLabel19";
            resources.ApplyResources(this.toolStripLabel19, "toolStripLabel19");
            // 
            // toolStripComboBoxLogs
            // 
            this.toolStripComboBoxLogs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxLogs.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxLogs.Items"),
            resources.GetString("toolStripComboBoxLogs.Items1"),
            resources.GetString("toolStripComboBoxLogs.Items2"),
            resources.GetString("toolStripComboBoxLogs.Items3"),
            resources.GetString("toolStripComboBoxLogs.Items4")});
            this.toolStripComboBoxLogs.Name = "toolStripComboBoxLogs";
            resources.ApplyResources(this.toolStripComboBoxLogs, "toolStripComboBoxLogs");
            // 
            // labelLogsCount
            // 
            this.labelLogsCount.Name = "labelLogsCount";
            resources.ApplyResources(this.labelLogsCount, "labelLogsCount");
            // 
            // labelLogsRecRange
            // 
            this.labelLogsRecRange.Name = "labelLogsRecRange";
            resources.ApplyResources(this.labelLogsRecRange, "labelLogsRecRange");
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.checkBoxLogsVehicle);
            this.panel23.Controls.Add(this.checkBoxLogsVehicleAll);
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.Name = "panel23";
            // 
            // checkBoxLogsVehicle
            // 
            resources.ApplyResources(this.checkBoxLogsVehicle, "checkBoxLogsVehicle");
            this.checkBoxLogsVehicle.Name = "checkBoxLogsVehicle";
            this.checkBoxLogsVehicle.UseVisualStyleBackColor = true;
            this.checkBoxLogsVehicle.CheckedChanged += new System.EventHandler(this.checkBoxLogsVehicle_CheckedChanged);
            // 
            // checkBoxLogsVehicleAll
            // 
            resources.ApplyResources(this.checkBoxLogsVehicleAll, "checkBoxLogsVehicleAll");
            this.checkBoxLogsVehicleAll.Name = "checkBoxLogsVehicleAll";
            this.checkBoxLogsVehicleAll.UseVisualStyleBackColor = true;
            this.checkBoxLogsVehicleAll.CheckedChanged += new System.EventHandler(this.checkBoxLogsVehicleAll_CheckedChanged);
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.buttonLoadLogs);
            this.panel19.Controls.Add(this.dateTimePickerLogs);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // buttonLoadLogs
            // 
            resources.ApplyResources(this.buttonLoadLogs, "buttonLoadLogs");
            this.buttonLoadLogs.Name = "buttonLoadLogs";
            this.toolTipParentForm.SetToolTip(this.buttonLoadLogs, resources.GetString("buttonLoadLogs.ToolTip"));
            this.buttonLoadLogs.UseVisualStyleBackColor = true;
            this.buttonLoadLogs.Click += new System.EventHandler(this.buttonLoadLogs_Click);
            // 
            // dateTimePickerLogs
            // 
            resources.ApplyResources(this.dateTimePickerLogs, "dateTimePickerLogs");
            this.dateTimePickerLogs.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerLogs.Name = "dateTimePickerLogs";
            this.toolTipParentForm.SetToolTip(this.dateTimePickerLogs, resources.GetString("dateTimePickerLogs.ToolTip"));
            // 
            // labelTotalLogs
            // 
            resources.ApplyResources(this.labelTotalLogs, "labelTotalLogs");
            this.labelTotalLogs.Name = "labelTotalLogs";
            // 
            // tabPageSummary
            // 
            this.tabPageSummary.Controls.Add(this.dataGridViewSummary);
            this.tabPageSummary.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPageSummary, "tabPageSummary");
            this.tabPageSummary.Name = "tabPageSummary";
            this.tabPageSummary.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSummary
            // 
            this.dataGridViewSummary.AllowUserToAddRows = false;
            this.dataGridViewSummary.AllowUserToDeleteRows = false;
            dataGridViewCellStyle43.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewSummary.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle43;
            this.dataGridViewSummary.AutoGenerateColumns = false;
            this.dataGridViewSummary.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSummary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle44.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSummary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle44;
            this.dataGridViewSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.keyDataGridViewTextBoxColumn,
            this.displayValueDataGridViewTextBoxColumn});
            this.dataGridViewSummary.DataSource = this.bsSummary;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle45.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle45.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle45.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSummary.DefaultCellStyle = dataGridViewCellStyle45;
            resources.ApplyResources(this.dataGridViewSummary, "dataGridViewSummary");
            this.dataGridViewSummary.EnableHeadersVisualStyles = false;
            this.dataGridViewSummary.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.dataGridViewSummary.MultiSelect = false;
            this.dataGridViewSummary.Name = "dataGridViewSummary";
            this.dataGridViewSummary.ReadOnly = true;
            this.dataGridViewSummary.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle46.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle46.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle46.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle46.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle46.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSummary.RowHeadersDefaultCellStyle = dataGridViewCellStyle46;
            // 
            // keyDataGridViewTextBoxColumn
            // 
            this.keyDataGridViewTextBoxColumn.DataPropertyName = "Key";
            resources.ApplyResources(this.keyDataGridViewTextBoxColumn, "keyDataGridViewTextBoxColumn");
            this.keyDataGridViewTextBoxColumn.Name = "keyDataGridViewTextBoxColumn";
            this.keyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // displayValueDataGridViewTextBoxColumn
            // 
            this.displayValueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.displayValueDataGridViewTextBoxColumn.DataPropertyName = "DisplayValue";
            resources.ApplyResources(this.displayValueDataGridViewTextBoxColumn, "displayValueDataGridViewTextBoxColumn");
            this.displayValueDataGridViewTextBoxColumn.Name = "displayValueDataGridViewTextBoxColumn";
            this.displayValueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsSummary
            // 
            this.bsSummary.AllowNew = false;
            this.bsSummary.DataSource = typeof(DaldaTra.ClsListObject);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label10);
        }
    }
}
