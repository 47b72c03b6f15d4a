namespace ValteTra.Forms.EventManagement
{
    public partial class FrmTrackEvents
    {
        /// <summary>
        /// The controls FrmTrackEvents has and FrmLayout1 has not.
        /// </summary>
        private void InitializeComponentEvents()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTrackEvents));
            this.labelAlertsCount = new System.Windows.Forms.Label();
            this.labelCommandsCount = new System.Windows.Forms.Label();
            this.labelRepliesCount = new System.Windows.Forms.Label();
            this.labelSMSCount = new System.Windows.Forms.Label();
            this.labelSmsRecievedCount = new System.Windows.Forms.Label();
            this.radioButtonFollowSingle = new System.Windows.Forms.RadioButton();
            this.radioButtonFollowAll = new System.Windows.Forms.RadioButton();
            this.checkBoxToggleWindow = new System.Windows.Forms.CheckBox();
            this.panelLeftTop = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxSearh = new System.Windows.Forms.TextBox();
            this.buttonLoadEvents = new System.Windows.Forms.Button();
            this.tabPageEventNotes = new System.Windows.Forms.TabPage();
            this.gvEventNotes = new System.Windows.Forms.DataGridView();
            this.panelNotesBottom = new System.Windows.Forms.Panel();
            this.labelNotesCount = new System.Windows.Forms.Label();
            this.eventUIDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoteTimeLocal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageEventActivity = new System.Windows.Forms.TabPage();
            this.gvEventActivity = new System.Windows.Forms.DataGridView();
            this.panelEventActivityBottom = new System.Windows.Forms.Panel();
            this.buttonGenEventActivityReport = new System.Windows.Forms.Button();
            this.eventUIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTimeLocal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnteringTimeLocal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeTookInSecondsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeTookInMinutesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventAttendedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStripMenuItemRegisterNewEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCloseEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReplayEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemScanVehicles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddNote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveVehicle = new System.Windows.Forms.ToolStripMenuItem();
            this.bsEventNotes = new System.Windows.Forms.BindingSource(this.components);
            this.bsVehicleReachReport = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuVehicles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRegisterNewEvent,
            this.toolStripMenuItemEditEvent,
            this.toolStripMenuItemCloseEvent,
            this.toolStripMenuItemReplayEvent,
            this.toolStripMenuItemScanVehicles,
            this.toolStripMenuItemAddNote,
            this.toolStripMenuItemRemoveVehicle});
            this.panelAlertsHistory.Controls.Add(this.labelAlertsCount);
            this.panelCommands.Controls.Add(this.labelCommandsCount);
            this.panelCommandReplies.Controls.Add(this.labelRepliesCount);
            this.panelSms.Controls.Add(this.labelSMSCount);
            this.panelSms.Controls.Add(this.checkBoxAllSMSSent);
            this.panelSms.Controls.Add(this.checkBoxSmsSent);
            this.panelSms.Controls.Add(this.buttonSmsSent);
            this.panelSms.Controls.Add(this.dateTimePickerSmsSent);
            this.panelSmsRecieved.Controls.Add(this.labelSmsRecievedCount);
            this.panelSmsRecieved.Controls.Add(this.buttonSmsRecieved);
            this.panelSmsRecieved.Controls.Add(this.dateTimePickerSmsRecieved);
            this.pnlAlarmsActions.Controls.Add(this.checkBoxSimilarAlarms);
            this.pnlAlarmsActions.Controls.Add(this.buttonPickAlarm);
            this.pnlAlarmsActions.Controls.Add(this.buttonReloadAlarms);
            this.panelMapOptions.Controls.Add(this.checkBoxToggleWindow);
            this.panelMapOptions.Controls.Add(this.radioButtonFollowAll);
            this.panelMapOptions.Controls.Add(this.radioButtonFollowSingle);
            this.panelLeftHd.Controls.Add(this.panelLeftTop);
            this.panelLeftTop.Controls.Add(this.label7);
            this.panelLeftTop.Controls.Add(this.dateTimePickerStartTime);
            this.panelLeftTop.Controls.Add(this.label8);
            this.panelLeftTop.Controls.Add(this.dateTimePickerEndTime);
            this.panelLeftTop.Controls.Add(this.label9);
            this.panelLeftTop.Controls.Add(this.textBoxSearh);
            this.panelLeftTop.Controls.Add(this.buttonLoadEvents);
            this.panelLeftTop.Controls.Add(this.textBoxVehileID);
            this.tabControlContent.Controls.Add(this.tabPageEventNotes);
            this.tabControlContent.Controls.Add(this.tabPageEventActivity);
            this.tabPageEventNotes.Controls.Add(this.gvEventNotes);
            this.tabPageEventNotes.Controls.Add(this.panelNotesBottom);
            this.panelNotesBottom.Controls.Add(this.labelNotesCount);
            this.tabPageEventActivity.Controls.Add(this.gvEventActivity);
            this.tabPageEventActivity.Controls.Add(this.panelEventActivityBottom);
            this.panelEventActivityBottom.Controls.Add(this.buttonGenEventActivityReport);
            // 
            // labelAlertsCount
            // 
            resources.ApplyResources(this.labelAlertsCount, "labelAlertsCount");
            this.labelAlertsCount.Name = "labelAlertsCount";
            // 
            // labelCommandsCount
            // 
            resources.ApplyResources(this.labelCommandsCount, "labelCommandsCount");
            this.labelCommandsCount.Name = "labelCommandsCount";
            // 
            // labelRepliesCount
            // 
            resources.ApplyResources(this.labelRepliesCount, "labelRepliesCount");
            this.labelRepliesCount.Name = "labelRepliesCount";
            // 
            // labelSMSCount
            // 
            resources.ApplyResources(this.labelSMSCount, "labelSMSCount");
            this.labelSMSCount.Name = "labelSMSCount";
            // 
            // labelSmsRecievedCount
            // 
            resources.ApplyResources(this.labelSmsRecievedCount, "labelSmsRecievedCount");
            this.labelSmsRecievedCount.Name = "labelSmsRecievedCount";
            // 
            // radioButtonFollowSingle
            // 
            resources.ApplyResources(this.radioButtonFollowSingle, "radioButtonFollowSingle");
            this.radioButtonFollowSingle.Name = "radioButtonFollowSingle";
            // 
            // radioButtonFollowAll
            // 
            resources.ApplyResources(this.radioButtonFollowAll, "radioButtonFollowAll");
            this.radioButtonFollowAll.Name = "radioButtonFollowAll";
            // 
            // checkBoxToggleWindow
            // 
            resources.ApplyResources(this.checkBoxToggleWindow, "checkBoxToggleWindow");
            this.checkBoxToggleWindow.Name = "checkBoxToggleWindow";
            this.checkBoxToggleWindow.CheckStateChanged += new System.EventHandler(this.checkBoxToggleWindow_CheckStateChanged);
            // 
            // panelLeftTop
            // 
            resources.ApplyResources(this.panelLeftTop, "panelLeftTop");
            this.panelLeftTop.Name = "panelLeftTop";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartTime.CustomFormat = "dd-MMM-yyyy HH:mm";
            resources.ApplyResources(this.dateTimePickerStartTime, "dateTimePickerStartTime");
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            this.dateTimePickerStartTime.ValueChanged += new System.EventHandler(this.dateTimePickerStartTime_ValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // dateTimePickerEndTime
            // 
            this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndTime.CustomFormat = "dd-MMM-yyyy HH:mm";
            resources.ApplyResources(this.dateTimePickerEndTime, "dateTimePickerEndTime");
            this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxSearh
            // 
            resources.ApplyResources(this.textBoxSearh, "textBoxSearh");
            this.textBoxSearh.Name = "textBoxSearh";
            // 
            // buttonLoadEvents
            // 
            resources.ApplyResources(this.buttonLoadEvents, "buttonLoadEvents");
            this.buttonLoadEvents.Name = "buttonLoadEvents";
            this.buttonLoadEvents.Click += new System.EventHandler(this.buttonLoadEvents_Click);
            // 
            // tabPageEventNotes
            // 
            this.tabPageEventNotes.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tabPageEventNotes, "tabPageEventNotes");
            this.tabPageEventNotes.Name = "tabPageEventNotes";
            // 
            // gvEventNotes
            // 
            this.gvEventNotes.AllowUserToAddRows = false;
            this.gvEventNotes.AllowUserToDeleteRows = false;
            this.gvEventNotes.AutoGenerateColumns = false;
            this.gvEventNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventUIDDataGridViewTextBoxColumn1,
            this.NoteTimeLocal,
            this.noteDataGridViewTextBoxColumn,
            this.notedByDataGridViewTextBoxColumn});
            this.gvEventNotes.DataSource = this.bsEventNotes;
            this.gvEventNotes.ReadOnly = true;
            resources.ApplyResources(this.gvEventNotes, "gvEventNotes");
            this.gvEventNotes.Name = "gvEventNotes";
            // 
            // panelNotesBottom
            // 
            resources.ApplyResources(this.panelNotesBottom, "panelNotesBottom");
            this.panelNotesBottom.Name = "panelNotesBottom";
            // 
            // labelNotesCount
            // 
            resources.ApplyResources(this.labelNotesCount, "labelNotesCount");
            this.labelNotesCount.Name = "labelNotesCount";
            // 
            // eventUIDDataGridViewTextBoxColumn1
            // 
            this.eventUIDDataGridViewTextBoxColumn1.DataPropertyName = "EventUID";
            this.eventUIDDataGridViewTextBoxColumn1.ReadOnly = true;
            resources.ApplyResources(this.eventUIDDataGridViewTextBoxColumn1, "eventUIDDataGridViewTextBoxColumn1");
            this.eventUIDDataGridViewTextBoxColumn1.Name = "eventUIDDataGridViewTextBoxColumn1";
            // 
            // NoteTimeLocal
            // 
            this.NoteTimeLocal.DataPropertyName = "NoteTimeLocal";
            this.NoteTimeLocal.ReadOnly = true;
            resources.ApplyResources(this.NoteTimeLocal, "NoteTimeLocal");
            this.NoteTimeLocal.Name = "NoteTimeLocal";
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            resources.ApplyResources(this.noteDataGridViewTextBoxColumn, "noteDataGridViewTextBoxColumn");
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            // 
            // notedByDataGridViewTextBoxColumn
            // 
            this.notedByDataGridViewTextBoxColumn.DataPropertyName = "NotedBy";
            this.notedByDataGridViewTextBoxColumn.ReadOnly = true;
            resources.ApplyResources(this.notedByDataGridViewTextBoxColumn, "notedByDataGridViewTextBoxColumn");
            this.notedByDataGridViewTextBoxColumn.Name = "notedByDataGridViewTextBoxColumn";
            // 
            // tabPageEventActivity
            // 
            this.tabPageEventActivity.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tabPageEventActivity, "tabPageEventActivity");
            this.tabPageEventActivity.Name = "tabPageEventActivity";
            // 
            // gvEventActivity
            // 
            this.gvEventActivity.AllowUserToAddRows = false;
            this.gvEventActivity.AllowUserToDeleteRows = false;
            this.gvEventActivity.AutoGenerateColumns = false;
            this.gvEventActivity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventUIDDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn,
            this.StartTimeLocal,
            this.EnteringTimeLocal,
            this.timeTookInSecondsDataGridViewTextBoxColumn,
            this.timeTookInMinutesDataGridViewTextBoxColumn,
            this.eventAttendedDataGridViewCheckBoxColumn});
            this.gvEventActivity.DataSource = this.bsVehicleReachReport;
            this.gvEventActivity.ReadOnly = true;
            resources.ApplyResources(this.gvEventActivity, "gvEventActivity");
            this.gvEventActivity.Name = "gvEventActivity";
            // 
            // panelEventActivityBottom
            // 
            resources.ApplyResources(this.panelEventActivityBottom, "panelEventActivityBottom");
            this.panelEventActivityBottom.Name = "panelEventActivityBottom";
            // 
            // buttonGenEventActivityReport
            // 
            resources.ApplyResources(this.buttonGenEventActivityReport, "buttonGenEventActivityReport");
            this.buttonGenEventActivityReport.Name = "buttonGenEventActivityReport";
            this.buttonGenEventActivityReport.Click += new System.EventHandler(this.buttonGenEventActivityReport_Click);
            // 
            // eventUIDDataGridViewTextBoxColumn
            // 
            this.eventUIDDataGridViewTextBoxColumn.DataPropertyName = "EventUID";
            this.eventUIDDataGridViewTextBoxColumn.ReadOnly = true;
            resources.ApplyResources(this.eventUIDDataGridViewTextBoxColumn, "eventUIDDataGridViewTextBoxColumn");
            this.eventUIDDataGridViewTextBoxColumn.Name = "eventUIDDataGridViewTextBoxColumn";
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.ReadOnly = true;
            resources.ApplyResources(this.titleDataGridViewTextBoxColumn, "titleDataGridViewTextBoxColumn");
            this.titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            // 
            // StartTimeLocal
            // 
            this.StartTimeLocal.DataPropertyName = "StartTimeLocal";
            this.StartTimeLocal.ReadOnly = true;
            resources.ApplyResources(this.StartTimeLocal, "StartTimeLocal");
            this.StartTimeLocal.Name = "StartTimeLocal";
            // 
            // EnteringTimeLocal
            // 
            this.EnteringTimeLocal.DataPropertyName = "EnteringTimeLocal";
            this.EnteringTimeLocal.ReadOnly = true;
            resources.ApplyResources(this.EnteringTimeLocal, "EnteringTimeLocal");
            this.EnteringTimeLocal.Name = "EnteringTimeLocal";
            // 
            // timeTookInSecondsDataGridViewTextBoxColumn
            // 
            this.timeTookInSecondsDataGridViewTextBoxColumn.DataPropertyName = "TimeTookInSeconds";
            this.timeTookInSecondsDataGridViewTextBoxColumn.ReadOnly = true;
            resources.ApplyResources(this.timeTookInSecondsDataGridViewTextBoxColumn, "timeTookInSecondsDataGridViewTextBoxColumn");
            this.timeTookInSecondsDataGridViewTextBoxColumn.Name = "timeTookInSecondsDataGridViewTextBoxColumn";
            // 
            // timeTookInMinutesDataGridViewTextBoxColumn
            // 
            this.timeTookInMinutesDataGridViewTextBoxColumn.DataPropertyName = "TimeTookInMinutes";
            this.timeTookInMinutesDataGridViewTextBoxColumn.ReadOnly = true;
            resources.ApplyResources(this.timeTookInMinutesDataGridViewTextBoxColumn, "timeTookInMinutesDataGridViewTextBoxColumn");
            this.timeTookInMinutesDataGridViewTextBoxColumn.Name = "timeTookInMinutesDataGridViewTextBoxColumn";
            // 
            // eventAttendedDataGridViewCheckBoxColumn
            // 
            this.eventAttendedDataGridViewCheckBoxColumn.DataPropertyName = "EventAttended";
            this.eventAttendedDataGridViewCheckBoxColumn.ReadOnly = true;
            resources.ApplyResources(this.eventAttendedDataGridViewCheckBoxColumn, "eventAttendedDataGridViewCheckBoxColumn");
            this.eventAttendedDataGridViewCheckBoxColumn.Name = "eventAttendedDataGridViewCheckBoxColumn";
            // 
            // toolStripMenuItemRegisterNewEvent
            // 
            resources.ApplyResources(this.toolStripMenuItemRegisterNewEvent, "toolStripMenuItemRegisterNewEvent");
            this.toolStripMenuItemRegisterNewEvent.Name = "toolStripMenuItemRegisterNewEvent";
            this.toolStripMenuItemRegisterNewEvent.Click += new System.EventHandler(this.toolStripMenuItemRegisterNewEvent_Click);
            // 
            // toolStripMenuItemEditEvent
            // 
            resources.ApplyResources(this.toolStripMenuItemEditEvent, "toolStripMenuItemEditEvent");
            this.toolStripMenuItemEditEvent.Name = "toolStripMenuItemEditEvent";
            this.toolStripMenuItemEditEvent.Click += new System.EventHandler(this.toolStripMenuItemEditEvent_Click);
            // 
            // toolStripMenuItemCloseEvent
            // 
            resources.ApplyResources(this.toolStripMenuItemCloseEvent, "toolStripMenuItemCloseEvent");
            this.toolStripMenuItemCloseEvent.Name = "toolStripMenuItemCloseEvent";
            this.toolStripMenuItemCloseEvent.Click += new System.EventHandler(this.toolStripMenuItemCloseEvent_Click);
            // 
            // toolStripMenuItemReplayEvent
            // 
            resources.ApplyResources(this.toolStripMenuItemReplayEvent, "toolStripMenuItemReplayEvent");
            this.toolStripMenuItemReplayEvent.Name = "toolStripMenuItemReplayEvent";
            // 
            // toolStripMenuItemScanVehicles
            // 
            resources.ApplyResources(this.toolStripMenuItemScanVehicles, "toolStripMenuItemScanVehicles");
            this.toolStripMenuItemScanVehicles.Name = "toolStripMenuItemScanVehicles";
            this.toolStripMenuItemScanVehicles.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItemAddNote
            // 
            resources.ApplyResources(this.toolStripMenuItemAddNote, "toolStripMenuItemAddNote");
            this.toolStripMenuItemAddNote.Name = "toolStripMenuItemAddNote";
            this.toolStripMenuItemAddNote.Click += new System.EventHandler(this.toolStripMenuItemAddNote_Click);
            // 
            // toolStripMenuItemRemoveVehicle
            // 
            resources.ApplyResources(this.toolStripMenuItemRemoveVehicle, "toolStripMenuItemRemoveVehicle");
            this.toolStripMenuItemRemoveVehicle.Name = "toolStripMenuItemRemoveVehicle";
            this.toolStripMenuItemRemoveVehicle.Click += new System.EventHandler(this.toolStripMenuItemRemoveVehicle_Click);
            this.dateTimePickerStartTime.Value = System.DateTime.Today;
            this.dateTimePickerEndTime.Value = System.DateTime.Today.Add(new System.TimeSpan(23, 59, 59));
            this.bsEventNotes.DataSource = typeof(DaldaTra.EventManagement.EventNote);
            this.bsVehicleReachReport.DataSource = typeof(DaldaTra.EventManagement.VehicleReachReport);
            this.labelShowHideBot.Click += new System.EventHandler(this.labelShowHideBot_Click);
        }
    }
}
