namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1
    {
        private void InitializeComponentPart2()
        {


            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLayout1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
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
            //
            // tabPageOptionalMap
            //
            this.tabPageOptionalMap.Controls.Add(this.panelStreetViewOptions);
            resources.ApplyResources(this.tabPageOptionalMap, "tabPageOptionalMap");
            this.tabPageOptionalMap.Name = "tabPageOptionalMap";
            this.tabPageOptionalMap.UseVisualStyleBackColor = true;
            this.webViewStreetMap.CreationProperties = null;
            this.webViewStreetMap.DefaultBackgroundColor = System.Drawing.Color.White;
            resources.ApplyResources(this.webViewStreetMap, "webViewStreetMap");
            this.webViewStreetMap.Name = "webViewStreetMap";
            this.webViewStreetMap.ZoomFactor = 1D;
            this.webViewStreetMap.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.webViewStreetMap_NavigationCompleted);
            //
            // panelStreetViewOptions
            //
            this.panelStreetViewOptions.Controls.Add(this.buttonLoadStreet);
            this.panelStreetViewOptions.Controls.Add(this.buttonClearStreeView);
            this.panelStreetViewOptions.Controls.Add(this.checkBoxOpenStreetInNewWindow);
            resources.ApplyResources(this.panelStreetViewOptions, "panelStreetViewOptions");
            this.panelStreetViewOptions.Name = "panelStreetViewOptions";
            //
            // buttonLoadStreet
            //
            resources.ApplyResources(this.buttonLoadStreet, "buttonLoadStreet");
            this.buttonLoadStreet.Name = "buttonLoadStreet";
            this.toolTipParentForm.SetToolTip(this.buttonLoadStreet, resources.GetString("buttonLoadStreet.ToolTip"));
            this.buttonLoadStreet.UseVisualStyleBackColor = true;
            this.buttonLoadStreet.Click += new System.EventHandler(this.buttonLoadStreet_Click);
            //
            // buttonClearStreeView
            //
            resources.ApplyResources(this.buttonClearStreeView, "buttonClearStreeView");
            this.buttonClearStreeView.Name = "buttonClearStreeView";
            this.toolTipParentForm.SetToolTip(this.buttonClearStreeView, resources.GetString("buttonClearStreeView.ToolTip"));
            this.buttonClearStreeView.UseVisualStyleBackColor = true;
            this.buttonClearStreeView.Click += new System.EventHandler(this.buttonClearStreeView_Click);
            //
            // checkBoxOpenStreetInNewWindow
            //
            resources.ApplyResources(this.checkBoxOpenStreetInNewWindow, "checkBoxOpenStreetInNewWindow");
            this.checkBoxOpenStreetInNewWindow.Name = "checkBoxOpenStreetInNewWindow";
            this.toolTipParentForm.SetToolTip(this.checkBoxOpenStreetInNewWindow, resources.GetString("checkBoxOpenStreetInNewWindow.ToolTip"));
            this.checkBoxOpenStreetInNewWindow.UseVisualStyleBackColor = true;
            //
            // tabPageAlarms
            //
            this.tabPageAlarms.Controls.Add(this.gvAlarms);
            this.tabPageAlarms.Controls.Add(this.pnlAlarmsActions);
            resources.ApplyResources(this.tabPageAlarms, "tabPageAlarms");
            this.tabPageAlarms.Name = "tabPageAlarms";
            this.tabPageAlarms.UseVisualStyleBackColor = true;
            //
            // gvAlarms
            //
            this.gvAlarms.AllowUserToAddRows = false;
            this.gvAlarms.AllowUserToDeleteRows = false;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            this.gvAlarms.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle14;
            this.gvAlarms.AutoGenerateColumns = false;
            this.gvAlarms.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gvAlarms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvAlarms.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvAlarms.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.gvAlarms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.alarmUIDDataGridViewTextBoxColumn,
            this.vehicleIDDataGridViewTextBoxColumn,
            this.groupIDDataGridViewTextBoxColumn,
            this.alarmTimeDataGridViewTextBoxColumn,
            this.gPSTimeDataGridViewTextBoxColumn,
            this.regNoDataGridViewTextBoxColumn,
            this.alarmDetailDataGridViewTextBoxColumn,
            this.pickingTimeDataGridViewTextBoxColumn,
            this.pickedByDataGridViewTextBoxColumn,
            this.alarmTypeDataGridViewTextBoxColumn,
            this.tStampDataGridViewTextBoxColumn});
            this.gvAlarms.DataSource = this.bindingSourceAlarms;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvAlarms.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.gvAlarms, "gvAlarms");
            this.gvAlarms.EnableHeadersVisualStyles = false;
            this.gvAlarms.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.gvAlarms.MultiSelect = false;
            this.gvAlarms.Name = "gvAlarms";
            this.gvAlarms.ReadOnly = true;
            this.gvAlarms.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvAlarms.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.gvAlarms.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvAlarms_RowHeaderMouseDoubleClick);
            //
            // alarmUIDDataGridViewTextBoxColumn
            //
            this.alarmUIDDataGridViewTextBoxColumn.DataPropertyName = "AlarmUID";
            resources.ApplyResources(this.alarmUIDDataGridViewTextBoxColumn, "alarmUIDDataGridViewTextBoxColumn");
            this.alarmUIDDataGridViewTextBoxColumn.Name = "alarmUIDDataGridViewTextBoxColumn";
            this.alarmUIDDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // vehicleIDDataGridViewTextBoxColumn
            //
            this.vehicleIDDataGridViewTextBoxColumn.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn, "vehicleIDDataGridViewTextBoxColumn");
            this.vehicleIDDataGridViewTextBoxColumn.Name = "vehicleIDDataGridViewTextBoxColumn";
            this.vehicleIDDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // groupIDDataGridViewTextBoxColumn
            //
            this.groupIDDataGridViewTextBoxColumn.DataPropertyName = "GroupID";
            resources.ApplyResources(this.groupIDDataGridViewTextBoxColumn, "groupIDDataGridViewTextBoxColumn");
            this.groupIDDataGridViewTextBoxColumn.Name = "groupIDDataGridViewTextBoxColumn";
            this.groupIDDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // alarmTimeDataGridViewTextBoxColumn
            //
            this.alarmTimeDataGridViewTextBoxColumn.DataPropertyName = "LocalAlarmTime";
            dataGridViewCellStyle18.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.alarmTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.alarmTimeDataGridViewTextBoxColumn, "alarmTimeDataGridViewTextBoxColumn");
            this.alarmTimeDataGridViewTextBoxColumn.Name = "alarmTimeDataGridViewTextBoxColumn";
            this.alarmTimeDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // gPSTimeDataGridViewTextBoxColumn
            //
            this.gPSTimeDataGridViewTextBoxColumn.DataPropertyName = "LocalGPSTime";
            dataGridViewCellStyle19.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.gPSTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.gPSTimeDataGridViewTextBoxColumn, "gPSTimeDataGridViewTextBoxColumn");
            this.gPSTimeDataGridViewTextBoxColumn.Name = "gPSTimeDataGridViewTextBoxColumn";
            this.gPSTimeDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // regNoDataGridViewTextBoxColumn
            //
            this.regNoDataGridViewTextBoxColumn.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn, "regNoDataGridViewTextBoxColumn");
            this.regNoDataGridViewTextBoxColumn.Name = "regNoDataGridViewTextBoxColumn";
            this.regNoDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // alarmDetailDataGridViewTextBoxColumn
            //
            this.alarmDetailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.alarmDetailDataGridViewTextBoxColumn.DataPropertyName = "AlarmDetail";
            resources.ApplyResources(this.alarmDetailDataGridViewTextBoxColumn, "alarmDetailDataGridViewTextBoxColumn");
            this.alarmDetailDataGridViewTextBoxColumn.Name = "alarmDetailDataGridViewTextBoxColumn";
            this.alarmDetailDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // pickingTimeDataGridViewTextBoxColumn
            //
            this.pickingTimeDataGridViewTextBoxColumn.DataPropertyName = "LocalPickingTime";
            dataGridViewCellStyle20.Format = "dd-MMM-yyyy HH:mm:ss";
            this.pickingTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.pickingTimeDataGridViewTextBoxColumn, "pickingTimeDataGridViewTextBoxColumn");
            this.pickingTimeDataGridViewTextBoxColumn.Name = "pickingTimeDataGridViewTextBoxColumn";
            this.pickingTimeDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // pickedByDataGridViewTextBoxColumn
            //
            this.pickedByDataGridViewTextBoxColumn.DataPropertyName = "PickedBy";
            resources.ApplyResources(this.pickedByDataGridViewTextBoxColumn, "pickedByDataGridViewTextBoxColumn");
            this.pickedByDataGridViewTextBoxColumn.Name = "pickedByDataGridViewTextBoxColumn";
            this.pickedByDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // alarmTypeDataGridViewTextBoxColumn
            //
            this.alarmTypeDataGridViewTextBoxColumn.DataPropertyName = "AlarmType";
            resources.ApplyResources(this.alarmTypeDataGridViewTextBoxColumn, "alarmTypeDataGridViewTextBoxColumn");
            this.alarmTypeDataGridViewTextBoxColumn.Name = "alarmTypeDataGridViewTextBoxColumn";
            this.alarmTypeDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // tStampDataGridViewTextBoxColumn
            //
            this.tStampDataGridViewTextBoxColumn.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn, "tStampDataGridViewTextBoxColumn");
            this.tStampDataGridViewTextBoxColumn.Name = "tStampDataGridViewTextBoxColumn";
            this.tStampDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // bindingSourceAlarms
            //
            this.bindingSourceAlarms.DataSource = typeof(DaldaTra.AlarmsManagement.Alarm);
            //
            // pnlAlarmsActions
            //
            this.pnlAlarmsActions.Controls.Add(this.panel22);
            this.pnlAlarmsActions.Controls.Add(this.panel21);
            this.pnlAlarmsActions.Controls.Add(this.labelAlarmsCount);
            resources.ApplyResources(this.pnlAlarmsActions, "pnlAlarmsActions");
            this.pnlAlarmsActions.Name = "pnlAlarmsActions";
            //
            // panel22
            //
            this.panel22.Controls.Add(this.buttonReloadAlarms);
            this.panel22.Controls.Add(this.buttonPickAlarm);
            this.panel22.Controls.Add(this.checkBoxSound);
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            //
            // buttonReloadAlarms
            //
            resources.ApplyResources(this.buttonReloadAlarms, "buttonReloadAlarms");
            this.buttonReloadAlarms.Name = "buttonReloadAlarms";
            this.toolTipParentForm.SetToolTip(this.buttonReloadAlarms, resources.GetString("buttonReloadAlarms.ToolTip"));
            this.buttonReloadAlarms.UseVisualStyleBackColor = true;
            this.buttonReloadAlarms.Click += new System.EventHandler(this.buttonReloadAlarms_Click);
            //
            // buttonPickAlarm
            //
            resources.ApplyResources(this.buttonPickAlarm, "buttonPickAlarm");
            this.buttonPickAlarm.Name = "buttonPickAlarm";
            this.toolTipParentForm.SetToolTip(this.buttonPickAlarm, resources.GetString("buttonPickAlarm.ToolTip"));
            this.buttonPickAlarm.UseVisualStyleBackColor = true;
            this.buttonPickAlarm.Click += new System.EventHandler(this.buttonPickAlarm_Click);
            //
            // checkBoxSound
            //
            resources.ApplyResources(this.checkBoxSound, "checkBoxSound");
            this.checkBoxSound.Checked = true;
            this.checkBoxSound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSound.Name = "checkBoxSound";
            this.toolTipParentForm.SetToolTip(this.checkBoxSound, resources.GetString("checkBoxSound.ToolTip"));
            this.checkBoxSound.UseVisualStyleBackColor = true;
            //
            // panel21
            //
            this.panel21.Controls.Add(this.checkBoxSimilarAlarms);
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            //
            // checkBoxSimilarAlarms
            //
            resources.ApplyResources(this.checkBoxSimilarAlarms, "checkBoxSimilarAlarms");
            this.checkBoxSimilarAlarms.Name = "checkBoxSimilarAlarms";
            this.toolTipParentForm.SetToolTip(this.checkBoxSimilarAlarms, resources.GetString("checkBoxSimilarAlarms.ToolTip"));
            this.checkBoxSimilarAlarms.UseVisualStyleBackColor = true;
            //
            // labelAlarmsCount
            //
            resources.ApplyResources(this.labelAlarmsCount, "labelAlarmsCount");
            this.labelAlarmsCount.Name = "labelAlarmsCount";
            //
            // tabPageAlerts
            //
            this.tabPageAlerts.Controls.Add(this.gridviewAlertsHistory);
            this.tabPageAlerts.Controls.Add(this.panelAlertsHistory);
            resources.ApplyResources(this.tabPageAlerts, "tabPageAlerts");
            this.tabPageAlerts.Name = "tabPageAlerts";
            this.tabPageAlerts.UseVisualStyleBackColor = true;
            //
            // gridviewAlertsHistory
            //
            this.gridviewAlertsHistory.AllowUserToAddRows = false;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            this.gridviewAlertsHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.gridviewAlertsHistory.AutoGenerateColumns = false;
            this.gridviewAlertsHistory.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridviewAlertsHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridviewAlertsHistory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridviewAlertsHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.gridviewAlertsHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AlarmUID,
            this.localAlarmTimeDataGridViewTextBoxColumn,
            this.localGPSTimeDataGridViewTextBoxColumn,
            this.vehicleIDDataGridViewTextBoxColumn6,
            this.groupIDDataGridViewTextBoxColumn1,
            this.regNoDataGridViewTextBoxColumn6,
            this.alarmDetailDataGridViewTextBoxColumn1,
            this.pickingTimeDataGridViewTextBoxColumn1,
            this.pickedByDataGridViewTextBoxColumn1,
            this.processedOnDataGridViewTextBoxColumn,
            this.processedByDataGridViewTextBoxColumn,
            this.LogUID,
            this.TStamp});
            this.gridviewAlertsHistory.DataSource = this.bsAlertsHistory;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridviewAlertsHistory.DefaultCellStyle = dataGridViewCellStyle23;
            resources.ApplyResources(this.gridviewAlertsHistory, "gridviewAlertsHistory");
            this.gridviewAlertsHistory.EnableHeadersVisualStyles = false;
            this.gridviewAlertsHistory.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.gridviewAlertsHistory.MultiSelect = false;
            this.gridviewAlertsHistory.Name = "gridviewAlertsHistory";
            this.gridviewAlertsHistory.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridviewAlertsHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.gridviewAlertsHistory.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridviewAlertsHistory_RowHeaderMouseDoubleClick);
            //
            // AlarmUID
            //
            this.AlarmUID.DataPropertyName = "AlarmUID";
            resources.ApplyResources(this.AlarmUID, "AlarmUID");
            this.AlarmUID.Name = "AlarmUID";
            //
            // localAlarmTimeDataGridViewTextBoxColumn
            //
            this.localAlarmTimeDataGridViewTextBoxColumn.DataPropertyName = "LocalAlarmTime";
            dataGridViewCellStyle25.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.localAlarmTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle25;
            resources.ApplyResources(this.localAlarmTimeDataGridViewTextBoxColumn, "localAlarmTimeDataGridViewTextBoxColumn");
            this.localAlarmTimeDataGridViewTextBoxColumn.Name = "localAlarmTimeDataGridViewTextBoxColumn";
            this.localAlarmTimeDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // localGPSTimeDataGridViewTextBoxColumn
            //
            this.localGPSTimeDataGridViewTextBoxColumn.DataPropertyName = "LocalGPSTime";
            dataGridViewCellStyle26.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.localGPSTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle26;
            resources.ApplyResources(this.localGPSTimeDataGridViewTextBoxColumn, "localGPSTimeDataGridViewTextBoxColumn");
            this.localGPSTimeDataGridViewTextBoxColumn.Name = "localGPSTimeDataGridViewTextBoxColumn";
            this.localGPSTimeDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // vehicleIDDataGridViewTextBoxColumn6
            //
            this.vehicleIDDataGridViewTextBoxColumn6.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn6, "vehicleIDDataGridViewTextBoxColumn6");
            this.vehicleIDDataGridViewTextBoxColumn6.Name = "vehicleIDDataGridViewTextBoxColumn6";
            //
            // groupIDDataGridViewTextBoxColumn1
            //
            this.groupIDDataGridViewTextBoxColumn1.DataPropertyName = "GroupID";
            resources.ApplyResources(this.groupIDDataGridViewTextBoxColumn1, "groupIDDataGridViewTextBoxColumn1");
            this.groupIDDataGridViewTextBoxColumn1.Name = "groupIDDataGridViewTextBoxColumn1";
            //
            // regNoDataGridViewTextBoxColumn6
            //
            this.regNoDataGridViewTextBoxColumn6.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn6, "regNoDataGridViewTextBoxColumn6");
            this.regNoDataGridViewTextBoxColumn6.Name = "regNoDataGridViewTextBoxColumn6";
            //
            // alarmDetailDataGridViewTextBoxColumn1
            //
            this.alarmDetailDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.alarmDetailDataGridViewTextBoxColumn1.DataPropertyName = "AlarmDetail";
            resources.ApplyResources(this.alarmDetailDataGridViewTextBoxColumn1, "alarmDetailDataGridViewTextBoxColumn1");
            this.alarmDetailDataGridViewTextBoxColumn1.Name = "alarmDetailDataGridViewTextBoxColumn1";
            //
            // pickingTimeDataGridViewTextBoxColumn1
            //
            this.pickingTimeDataGridViewTextBoxColumn1.DataPropertyName = "LocalPickingTime";
            dataGridViewCellStyle27.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.pickingTimeDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle27;
            resources.ApplyResources(this.pickingTimeDataGridViewTextBoxColumn1, "pickingTimeDataGridViewTextBoxColumn1");
            this.pickingTimeDataGridViewTextBoxColumn1.Name = "pickingTimeDataGridViewTextBoxColumn1";
            this.pickingTimeDataGridViewTextBoxColumn1.ReadOnly = true;
            //
            // pickedByDataGridViewTextBoxColumn1
            //
            this.pickedByDataGridViewTextBoxColumn1.DataPropertyName = "PickedBy";
            resources.ApplyResources(this.pickedByDataGridViewTextBoxColumn1, "pickedByDataGridViewTextBoxColumn1");
            this.pickedByDataGridViewTextBoxColumn1.Name = "pickedByDataGridViewTextBoxColumn1";
            //
            // processedOnDataGridViewTextBoxColumn
            //
            this.processedOnDataGridViewTextBoxColumn.DataPropertyName = "LocalProcessedOn";
            dataGridViewCellStyle28.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.processedOnDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle28;
            resources.ApplyResources(this.processedOnDataGridViewTextBoxColumn, "processedOnDataGridViewTextBoxColumn");
            this.processedOnDataGridViewTextBoxColumn.Name = "processedOnDataGridViewTextBoxColumn";
            this.processedOnDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // processedByDataGridViewTextBoxColumn
            //
            this.processedByDataGridViewTextBoxColumn.DataPropertyName = "ProcessedBy";
            resources.ApplyResources(this.processedByDataGridViewTextBoxColumn, "processedByDataGridViewTextBoxColumn");
            this.processedByDataGridViewTextBoxColumn.Name = "processedByDataGridViewTextBoxColumn";
            //
            // LogUID
            //
            this.LogUID.DataPropertyName = "LogUID";
            resources.ApplyResources(this.LogUID, "LogUID");
            this.LogUID.Name = "LogUID";
            //
            // TStamp
            //
            this.TStamp.DataPropertyName = "TStamp";
            resources.ApplyResources(this.TStamp, "TStamp");
            this.TStamp.Name = "TStamp";
            //
            // bsAlertsHistory
            //
            this.bsAlertsHistory.DataSource = typeof(DaldaTra.AlarmsManagement.Alarm);
            //
            // panelAlertsHistory
            //
            this.panelAlertsHistory.Controls.Add(this.bnAlertsHistory);
            this.panelAlertsHistory.Controls.Add(this.panel11);
            this.panelAlertsHistory.Controls.Add(this.panel10);
            resources.ApplyResources(this.panelAlertsHistory, "panelAlertsHistory");
            this.panelAlertsHistory.Name = "panelAlertsHistory";
            //
            // bnAlertsHistory
            //
            this.bnAlertsHistory.AddNewItem = null;
            this.bnAlertsHistory.CountItem = this.bindingNavigatorCountItem;
            this.bnAlertsHistory.DeleteItem = null;
            resources.ApplyResources(this.bnAlertsHistory, "bnAlertsHistory");
            this.bnAlertsHistory.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.bnAlertsHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.toolStripSeparator15,
            this.toolStripLabel5,
            this.toolStripComboBoxAlertHistory,
            this.labelAlertsCount,
            this.labelAlertsRecRange});
            this.bnAlertsHistory.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bnAlertsHistory.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bnAlertsHistory.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bnAlertsHistory.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bnAlertsHistory.Name = "bnAlertsHistory";
            this.bnAlertsHistory.PositionItem = this.bindingNavigatorPositionItem;
            //
            // bindingNavigatorCountItem
            //
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            //
            // bindingNavigatorMoveFirstItem
            //
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            //
            // bindingNavigatorMovePreviousItem
            //
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            //
            // bindingNavigatorSeparator
            //
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            //
            // bindingNavigatorPositionItem
            //
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            //
            // bindingNavigatorSeparator1
            //
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            //
            // bindingNavigatorMoveNextItem
            //
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            //
            // bindingNavigatorMoveLastItem
            //
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            //
            // toolStripSeparator15
            //
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            //
            // toolStripLabel5
            //
            this.toolStripLabel5.Name = "toolStripLabel5";
            resources.ApplyResources(this.toolStripLabel5, "toolStripLabel5");
            //
            // toolStripComboBoxAlertHistory
            //
            this.toolStripComboBoxAlertHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxAlertHistory.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxAlertHistory.Items"),
            resources.GetString("toolStripComboBoxAlertHistory.Items1"),
            resources.GetString("toolStripComboBoxAlertHistory.Items2"),
            resources.GetString("toolStripComboBoxAlertHistory.Items3"),
            resources.GetString("toolStripComboBoxAlertHistory.Items4")});
            this.toolStripComboBoxAlertHistory.Name = "toolStripComboBoxAlertHistory";
            resources.ApplyResources(this.toolStripComboBoxAlertHistory, "toolStripComboBoxAlertHistory");
            //
            // labelAlertsCount
            //
            this.labelAlertsCount.Name = "labelAlertsCount";
            resources.ApplyResources(this.labelAlertsCount, "labelAlertsCount");
            //
            // labelAlertsRecRange
            //
            this.labelAlertsRecRange.Name = "labelAlertsRecRange";
            resources.ApplyResources(this.labelAlertsRecRange, "labelAlertsRecRange");
            //
            // panel11
            //
            this.panel11.Controls.Add(this.dateTimePickerAlerts);
            this.panel11.Controls.Add(this.buttonLoadAlerts);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            //
            // dateTimePickerAlerts
            //
            resources.ApplyResources(this.dateTimePickerAlerts, "dateTimePickerAlerts");
            this.dateTimePickerAlerts.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAlerts.Name = "dateTimePickerAlerts";
            this.toolTipParentForm.SetToolTip(this.dateTimePickerAlerts, resources.GetString("dateTimePickerAlerts.ToolTip"));
            //
            // buttonLoadAlerts
            //
            resources.ApplyResources(this.buttonLoadAlerts, "buttonLoadAlerts");
            this.buttonLoadAlerts.Name = "buttonLoadAlerts";
            this.toolTipParentForm.SetToolTip(this.buttonLoadAlerts, resources.GetString("buttonLoadAlerts.ToolTip"));
            this.buttonLoadAlerts.UseVisualStyleBackColor = true;
            this.buttonLoadAlerts.Click += new System.EventHandler(this.buttonLoadAlerts_Click);
            //
            // panel10
            //
            this.panel10.Controls.Add(this.checkBoxAlertsVehicleFilter);
            this.panel10.Controls.Add(this.checkBoxShowAllAlerts);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            //
            // checkBoxAlertsVehicleFilter
            //
            resources.ApplyResources(this.checkBoxAlertsVehicleFilter, "checkBoxAlertsVehicleFilter");
            this.checkBoxAlertsVehicleFilter.Name = "checkBoxAlertsVehicleFilter";
            this.toolTipParentForm.SetToolTip(this.checkBoxAlertsVehicleFilter, resources.GetString("checkBoxAlertsVehicleFilter.ToolTip"));
            this.checkBoxAlertsVehicleFilter.UseVisualStyleBackColor = true;
            this.checkBoxAlertsVehicleFilter.CheckedChanged += new System.EventHandler(this.checkBoxAlertsVehicleFilter_CheckedChanged);
            //
            // checkBoxShowAllAlerts
            //
            resources.ApplyResources(this.checkBoxShowAllAlerts, "checkBoxShowAllAlerts");
            this.checkBoxShowAllAlerts.Name = "checkBoxShowAllAlerts";
            this.toolTipParentForm.SetToolTip(this.checkBoxShowAllAlerts, resources.GetString("checkBoxShowAllAlerts.ToolTip"));
            this.checkBoxShowAllAlerts.UseVisualStyleBackColor = true;
            this.checkBoxShowAllAlerts.CheckedChanged += new System.EventHandler(this.checkBoxShowAllAlerts_CheckedChanged);
            //
            // tabPageCommands
            //
            this.tabPageCommands.Controls.Add(this.gvCommands);
            this.tabPageCommands.Controls.Add(this.panelCommands);
            resources.ApplyResources(this.tabPageCommands, "tabPageCommands");
            this.tabPageCommands.Name = "tabPageCommands";
            this.tabPageCommands.UseVisualStyleBackColor = true;
            //
            // gvCommands
            //
            this.gvCommands.AllowUserToAddRows = false;
            this.gvCommands.AllowUserToDeleteRows = false;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.Black;
            this.gvCommands.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle29;
            this.gvCommands.AutoGenerateColumns = false;
            this.gvCommands.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gvCommands.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvCommands.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvCommands.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.gvCommands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vehicleIDDataGridViewTextBoxColumn1,
            this.LocalCommandTime,
            this.regNoDataGridViewTextBoxColumn1,
            this.cellNoDataGridViewTextBoxColumn,
            this.messageDataGridViewTextBoxColumn,
            this.Gateway,
            this.Medium,
            this.priorityDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.uIDDataGridViewTextBoxColumn,
            this.tStampDataGridViewTextBoxColumn1});
            this.gvCommands.DataSource = this.bsCommands;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle31.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvCommands.DefaultCellStyle = dataGridViewCellStyle31;
            resources.ApplyResources(this.gvCommands, "gvCommands");
            this.gvCommands.EnableHeadersVisualStyles = false;
            this.gvCommands.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.gvCommands.MultiSelect = false;
            this.gvCommands.Name = "gvCommands";
            this.gvCommands.ReadOnly = true;
            this.gvCommands.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvCommands.RowHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.gvCommands.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvCommands_RowHeaderMouseDoubleClick);
            //
            // vehicleIDDataGridViewTextBoxColumn1
            //
            this.vehicleIDDataGridViewTextBoxColumn1.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn1, "vehicleIDDataGridViewTextBoxColumn1");
            this.vehicleIDDataGridViewTextBoxColumn1.Name = "vehicleIDDataGridViewTextBoxColumn1";
            this.vehicleIDDataGridViewTextBoxColumn1.ReadOnly = true;
            //
            // LocalCommandTime
            //
            this.LocalCommandTime.DataPropertyName = "LocalCommandTime";
            dataGridViewCellStyle33.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.LocalCommandTime.DefaultCellStyle = dataGridViewCellStyle33;
            resources.ApplyResources(this.LocalCommandTime, "LocalCommandTime");
            this.LocalCommandTime.Name = "LocalCommandTime";
            this.LocalCommandTime.ReadOnly = true;
            //
            // regNoDataGridViewTextBoxColumn1
            //
            this.regNoDataGridViewTextBoxColumn1.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn1, "regNoDataGridViewTextBoxColumn1");
            this.regNoDataGridViewTextBoxColumn1.Name = "regNoDataGridViewTextBoxColumn1";
            this.regNoDataGridViewTextBoxColumn1.ReadOnly = true;
            //
            // cellNoDataGridViewTextBoxColumn
            //
            this.cellNoDataGridViewTextBoxColumn.DataPropertyName = "CellNo";
            resources.ApplyResources(this.cellNoDataGridViewTextBoxColumn, "cellNoDataGridViewTextBoxColumn");
            this.cellNoDataGridViewTextBoxColumn.Name = "cellNoDataGridViewTextBoxColumn";
            this.cellNoDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // messageDataGridViewTextBoxColumn
            //
            this.messageDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.messageDataGridViewTextBoxColumn.DataPropertyName = "Message";
            resources.ApplyResources(this.messageDataGridViewTextBoxColumn, "messageDataGridViewTextBoxColumn");
            this.messageDataGridViewTextBoxColumn.Name = "messageDataGridViewTextBoxColumn";
            this.messageDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // Gateway
            //
            this.Gateway.DataPropertyName = "Gateway";
            resources.ApplyResources(this.Gateway, "Gateway");
            this.Gateway.Name = "Gateway";
            this.Gateway.ReadOnly = true;
            //
            // Medium
            //
            this.Medium.DataPropertyName = "Medium";
            resources.ApplyResources(this.Medium, "Medium");
            this.Medium.Name = "Medium";
            this.Medium.ReadOnly = true;
            //
            // priorityDataGridViewTextBoxColumn
            //
            this.priorityDataGridViewTextBoxColumn.DataPropertyName = "Priority";
            resources.ApplyResources(this.priorityDataGridViewTextBoxColumn, "priorityDataGridViewTextBoxColumn");
            this.priorityDataGridViewTextBoxColumn.Name = "priorityDataGridViewTextBoxColumn";
            this.priorityDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // statusDataGridViewTextBoxColumn
            //
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            resources.ApplyResources(this.statusDataGridViewTextBoxColumn, "statusDataGridViewTextBoxColumn");
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // userIDDataGridViewTextBoxColumn
            //
            this.userIDDataGridViewTextBoxColumn.DataPropertyName = "UserID";
            resources.ApplyResources(this.userIDDataGridViewTextBoxColumn, "userIDDataGridViewTextBoxColumn");
            this.userIDDataGridViewTextBoxColumn.Name = "userIDDataGridViewTextBoxColumn";
            this.userIDDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // uIDDataGridViewTextBoxColumn
            //
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            resources.ApplyResources(this.uIDDataGridViewTextBoxColumn, "uIDDataGridViewTextBoxColumn");
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // tStampDataGridViewTextBoxColumn1
            //
            this.tStampDataGridViewTextBoxColumn1.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn1, "tStampDataGridViewTextBoxColumn1");
            this.tStampDataGridViewTextBoxColumn1.Name = "tStampDataGridViewTextBoxColumn1";
            this.tStampDataGridViewTextBoxColumn1.ReadOnly = true;
            //
            // bsCommands
            //
            this.bsCommands.DataSource = typeof(DaldaTra.CommandLogs.Command);
            //
            // panelCommands
            //
            this.panelCommands.Controls.Add(this.bnCommands);
            this.panelCommands.Controls.Add(this.panel13);
            this.panelCommands.Controls.Add(this.panel12);
            resources.ApplyResources(this.panelCommands, "panelCommands");
            this.panelCommands.Name = "panelCommands";
            //
            // bnCommands
            //
            this.bnCommands.AddNewItem = null;
            this.bnCommands.CountItem = this.toolStripLabel1;
            this.bnCommands.DeleteItem = null;
            resources.ApplyResources(this.bnCommands, "bnCommands");
            this.bnCommands.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.bnCommands.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator7,
            this.toolStripTextBox1,
            this.toolStripLabel1,
            this.toolStripSeparator8,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripSeparator16,
            this.toolStripLabel6,
            this.toolStripComboBoxCommands,
            this.labelCommandsCount,
            this.labelCommandsRecRange});
            this.bnCommands.MoveFirstItem = this.toolStripButton1;
            this.bnCommands.MoveLastItem = this.toolStripButton4;
            this.bnCommands.MoveNextItem = this.toolStripButton3;
            this.bnCommands.MovePreviousItem = this.toolStripButton2;
            this.bnCommands.Name = "bnCommands";
            this.bnCommands.PositionItem = this.toolStripTextBox1;
            //
            // toolStripLabel1
            //
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            //
            // toolStripButton1
            //
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            //
            // toolStripButton2
            //
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            //
            // toolStripTextBox1
            //
            resources.ApplyResources(this.toolStripTextBox1, "toolStripTextBox1");
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            //
            // toolStripButton3
            //
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            //
            // toolStripButton4
            //
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Name = "toolStripButton4";
            //
            // toolStripSeparator16
            //
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            //
            // toolStripLabel6
            //
            this.toolStripLabel6.Name = "toolStripLabel6";
            resources.ApplyResources(this.toolStripLabel6, "toolStripLabel6");
            //
            // toolStripComboBoxCommands
            //
            this.toolStripComboBoxCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxCommands.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxCommands.Items"),
            resources.GetString("toolStripComboBoxCommands.Items1"),
            resources.GetString("toolStripComboBoxCommands.Items2"),
            resources.GetString("toolStripComboBoxCommands.Items3"),
            resources.GetString("toolStripComboBoxCommands.Items4")});
            this.toolStripComboBoxCommands.Name = "toolStripComboBoxCommands";
            resources.ApplyResources(this.toolStripComboBoxCommands, "toolStripComboBoxCommands");
            //
            // labelCommandsCount
            //
            this.labelCommandsCount.Name = "labelCommandsCount";
            resources.ApplyResources(this.labelCommandsCount, "labelCommandsCount");
            //
            // labelCommandsRecRange
            //
            this.labelCommandsRecRange.Name = "labelCommandsRecRange";
            resources.ApplyResources(this.labelCommandsRecRange, "labelCommandsRecRange");
            //
            // panel13
            //
            this.panel13.Controls.Add(this.buttonCommands);
            this.panel13.Controls.Add(this.dateTimePickerCommands);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            //
            // buttonCommands
            //
            resources.ApplyResources(this.buttonCommands, "buttonCommands");
            this.buttonCommands.Name = "buttonCommands";
            this.toolTipParentForm.SetToolTip(this.buttonCommands, resources.GetString("buttonCommands.ToolTip"));
            this.buttonCommands.UseVisualStyleBackColor = true;
            this.buttonCommands.Click += new System.EventHandler(this.buttonCommands_Click);
            //
            // dateTimePickerCommands
            //
            resources.ApplyResources(this.dateTimePickerCommands, "dateTimePickerCommands");
            this.dateTimePickerCommands.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerCommands.Name = "dateTimePickerCommands";
            this.toolTipParentForm.SetToolTip(this.dateTimePickerCommands, resources.GetString("dateTimePickerCommands.ToolTip"));
            //
            // panel12
            //
            this.panel12.Controls.Add(this.checkBoxCommands);
            this.panel12.Controls.Add(this.checkBoxAllCommands);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            //
            // checkBoxCommands
            //
            resources.ApplyResources(this.checkBoxCommands, "checkBoxCommands");
            this.checkBoxCommands.Name = "checkBoxCommands";
            this.toolTipParentForm.SetToolTip(this.checkBoxCommands, resources.GetString("checkBoxCommands.ToolTip"));
            this.checkBoxCommands.UseVisualStyleBackColor = true;
            this.checkBoxCommands.CheckedChanged += new System.EventHandler(this.checkBoxCommands_CheckedChanged);
            //
            // checkBoxAllCommands
            //
            resources.ApplyResources(this.checkBoxAllCommands, "checkBoxAllCommands");
            this.checkBoxAllCommands.Name = "checkBoxAllCommands";
            this.toolTipParentForm.SetToolTip(this.checkBoxAllCommands, resources.GetString("checkBoxAllCommands.ToolTip"));
            this.checkBoxAllCommands.UseVisualStyleBackColor = true;
            this.checkBoxAllCommands.CheckedChanged += new System.EventHandler(this.checkBoxShowAllCommands_CheckedChanged);
            //
            // tabPageCommandReplies
            //
            this.tabPageCommandReplies.Controls.Add(this.gvCommandReplies);
            this.tabPageCommandReplies.Controls.Add(this.panelCommandReplies);
            resources.ApplyResources(this.tabPageCommandReplies, "tabPageCommandReplies");
            this.tabPageCommandReplies.Name = "tabPageCommandReplies";
            this.tabPageCommandReplies.UseVisualStyleBackColor = true;
            //
            // gvCommandReplies
            //
            this.gvCommandReplies.AllowUserToAddRows = false;
            this.gvCommandReplies.AllowUserToDeleteRows = false;
            dataGridViewCellStyle34.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.Color.Black;
            this.gvCommandReplies.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle34;
            this.gvCommandReplies.AutoGenerateColumns = false;
            this.gvCommandReplies.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gvCommandReplies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvCommandReplies.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle35.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvCommandReplies.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle35;
            this.gvCommandReplies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vehicleIDgvReplies,
            this.replyTimegvReplies,
            this.regNogvReplies,
            this.cellNogvReplies,
            this.messagegvReplies,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.uidgvReplies,
            this.tStampgvReplies});
            this.gvCommandReplies.DataSource = this.bsReplies;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle36.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvCommandReplies.DefaultCellStyle = dataGridViewCellStyle36;
            resources.ApplyResources(this.gvCommandReplies, "gvCommandReplies");
            this.gvCommandReplies.EnableHeadersVisualStyles = false;
            this.gvCommandReplies.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.gvCommandReplies.MultiSelect = false;
            this.gvCommandReplies.Name = "gvCommandReplies";
            this.gvCommandReplies.ReadOnly = true;
            this.gvCommandReplies.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle37.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvCommandReplies.RowHeadersDefaultCellStyle = dataGridViewCellStyle37;
            //
            // vehicleIDgvReplies
            //
            this.vehicleIDgvReplies.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDgvReplies, "vehicleIDgvReplies");
            this.vehicleIDgvReplies.Name = "vehicleIDgvReplies";
            this.vehicleIDgvReplies.ReadOnly = true;
            //
            // replyTimegvReplies
            //
            this.replyTimegvReplies.DataPropertyName = "LocalCommandTime";
            dataGridViewCellStyle38.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.replyTimegvReplies.DefaultCellStyle = dataGridViewCellStyle38;
            resources.ApplyResources(this.replyTimegvReplies, "replyTimegvReplies");
            this.replyTimegvReplies.Name = "replyTimegvReplies";
            this.replyTimegvReplies.ReadOnly = true;
            //
            // regNogvReplies
            //
            this.regNogvReplies.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNogvReplies, "regNogvReplies");
            this.regNogvReplies.Name = "regNogvReplies";
            this.regNogvReplies.ReadOnly = true;
            //
            // cellNogvReplies
            //
            this.cellNogvReplies.DataPropertyName = "CellNo";
            resources.ApplyResources(this.cellNogvReplies, "cellNogvReplies");
            this.cellNogvReplies.Name = "cellNogvReplies";
            this.cellNogvReplies.ReadOnly = true;
            //
            // messagegvReplies
            //
            this.messagegvReplies.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.messagegvReplies.DataPropertyName = "Message";
            resources.ApplyResources(this.messagegvReplies, "messagegvReplies");
            this.messagegvReplies.Name = "messagegvReplies";
            this.messagegvReplies.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Gateway";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Medium";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            //
            // uidgvReplies
            //
            this.uidgvReplies.DataPropertyName = "UID";
            resources.ApplyResources(this.uidgvReplies, "uidgvReplies");
            this.uidgvReplies.Name = "uidgvReplies";
            this.uidgvReplies.ReadOnly = true;
            //
            // tStampgvReplies
            //
            this.tStampgvReplies.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampgvReplies, "tStampgvReplies");
            this.tStampgvReplies.Name = "tStampgvReplies";
            this.tStampgvReplies.ReadOnly = true;
            //
            // bsReplies
            //
            this.bsReplies.DataSource = typeof(DaldaTra.CommandLogs.Command);
            //
            // panelCommandReplies
            //
            this.panelCommandReplies.Controls.Add(this.bnReplies);
            this.panelCommandReplies.Controls.Add(this.panel15);
            this.panelCommandReplies.Controls.Add(this.panel14);
            resources.ApplyResources(this.panelCommandReplies, "panelCommandReplies");
            this.panelCommandReplies.Name = "panelCommandReplies";
            //
            // bnReplies
            //
            this.bnReplies.AddNewItem = null;
            this.bnReplies.CountItem = this.toolStripLabel2;
            this.bnReplies.DeleteItem = null;
            resources.ApplyResources(this.bnReplies, "bnReplies");
            this.bnReplies.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.bnReplies.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripSeparator9,
            this.toolStripTextBox2,
            this.toolStripLabel2,
            this.toolStripSeparator10,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripSeparator17,
            this.toolStripLabel9,
            this.toolStripComboBoxReplies,
            this.labelRepliesCount,
            this.labelRepliesRecRange});
            this.bnReplies.MoveFirstItem = this.toolStripButton5;
            this.bnReplies.MoveLastItem = this.toolStripButton8;
            this.bnReplies.MoveNextItem = this.toolStripButton7;
            this.bnReplies.MovePreviousItem = this.toolStripButton6;
            this.bnReplies.Name = "bnReplies";
            this.bnReplies.PositionItem = this.toolStripTextBox2;
            //
            // toolStripLabel2
            //
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            //
            // toolStripButton5
            //
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Name = "toolStripButton5";
            //
            // toolStripButton6
            //
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.Name = "toolStripButton6";
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            //
            // toolStripTextBox2
            //
            resources.ApplyResources(this.toolStripTextBox2, "toolStripTextBox2");
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            //
            // toolStripButton7
            //
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
            this.toolStripButton7.Name = "toolStripButton7";
            //
            // toolStripButton8
            //
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton8, "toolStripButton8");
            this.toolStripButton8.Name = "toolStripButton8";
            //
            // toolStripSeparator17
            //
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            //
            // toolStripLabel9
            //
            this.toolStripLabel9.Name = "toolStripLabel9";
            resources.ApplyResources(this.toolStripLabel9, "toolStripLabel9");
            //
            // toolStripComboBoxReplies
            //
            this.toolStripComboBoxReplies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxReplies.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxReplies.Items"),
            resources.GetString("toolStripComboBoxReplies.Items1"),
            resources.GetString("toolStripComboBoxReplies.Items2"),
            resources.GetString("toolStripComboBoxReplies.Items3"),
            resources.GetString("toolStripComboBoxReplies.Items4")});
            this.toolStripComboBoxReplies.Name = "toolStripComboBoxReplies";
            resources.ApplyResources(this.toolStripComboBoxReplies, "toolStripComboBoxReplies");
            //
            // labelRepliesCount
            //
            this.labelRepliesCount.Name = "labelRepliesCount";
            resources.ApplyResources(this.labelRepliesCount, "labelRepliesCount");
            //
            // labelRepliesRecRange
            //
            this.labelRepliesRecRange.Name = "labelRepliesRecRange";
            resources.ApplyResources(this.labelRepliesRecRange, "labelRepliesRecRange");
            //
            // panel15
            //
            this.panel15.Controls.Add(this.buttonReplies);
            this.panel15.Controls.Add(this.dateTimePickerCommandReplies);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            //
            // buttonReplies
            //
            resources.ApplyResources(this.buttonReplies, "buttonReplies");
            this.buttonReplies.Name = "buttonReplies";
            this.toolTipParentForm.SetToolTip(this.buttonReplies, resources.GetString("buttonReplies.ToolTip"));
            this.buttonReplies.UseVisualStyleBackColor = true;
            this.buttonReplies.Click += new System.EventHandler(this.buttonReplies_Click);
            //
            // dateTimePickerCommandReplies
            //
            resources.ApplyResources(this.dateTimePickerCommandReplies, "dateTimePickerCommandReplies");
            this.dateTimePickerCommandReplies.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerCommandReplies.Name = "dateTimePickerCommandReplies";
            this.toolTipParentForm.SetToolTip(this.dateTimePickerCommandReplies, resources.GetString("dateTimePickerCommandReplies.ToolTip"));
            //
            // panel14
            //
            this.panel14.Controls.Add(this.checkBoxReplies);
            this.panel14.Controls.Add(this.checkBoxAllCommandReplies);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            //
            // checkBoxReplies
            //
            resources.ApplyResources(this.checkBoxReplies, "checkBoxReplies");
            this.checkBoxReplies.Name = "checkBoxReplies";
            this.toolTipParentForm.SetToolTip(this.checkBoxReplies, resources.GetString("checkBoxReplies.ToolTip"));
            this.checkBoxReplies.UseVisualStyleBackColor = true;
            this.checkBoxReplies.CheckedChanged += new System.EventHandler(this.checkBoxReplies_CheckedChanged);
            //
            // checkBoxAllCommandReplies
            //
            resources.ApplyResources(this.checkBoxAllCommandReplies, "checkBoxAllCommandReplies");
            this.checkBoxAllCommandReplies.Name = "checkBoxAllCommandReplies";
            this.toolTipParentForm.SetToolTip(this.checkBoxAllCommandReplies, resources.GetString("checkBoxAllCommandReplies.ToolTip"));
            this.checkBoxAllCommandReplies.UseVisualStyleBackColor = true;
            this.checkBoxAllCommandReplies.CheckedChanged += new System.EventHandler(this.checkBoxAllCommandReplies_CheckedChanged);
            //
            // tabPageSMSSent
            //
            this.tabPageSMSSent.Controls.Add(this.gvSMS);
            this.tabPageSMSSent.Controls.Add(this.panelSms);
            resources.ApplyResources(this.tabPageSMSSent, "tabPageSMSSent");
            this.tabPageSMSSent.Name = "tabPageSMSSent";
            this.tabPageSMSSent.UseVisualStyleBackColor = true;
            //
            // gvSMS
            //
            this.gvSMS.AllowUserToAddRows = false;
            this.gvSMS.AllowUserToDeleteRows = false;
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.Color.Black;
            this.gvSMS.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle39;
            this.gvSMS.AutoGenerateColumns = false;
            this.gvSMS.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gvSMS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvSMS.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle40.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSMS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle40;
            this.gvSMS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vehicleIDgvSMSSent,
            this.gvSMSSentSmsTime,
            this.gvSMSSentregNo,
            this.gvSMSSentcellNo,
            this.gvSMSSentMessage,
            this.dataGridViewTextBoxColumn3,
            this.gvSMSSentPriority,
            this.gvSMSSentstatus,
            this.gvSMSSentuserID,
            this.gvSMSSentUID,
            this.gvSMSSenttStamp});
            this.gvSMS.DataSource = this.bindingSourceSmsSent;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle41.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvSMS.DefaultCellStyle = dataGridViewCellStyle41;
            resources.ApplyResources(this.gvSMS, "gvSMS");
            this.gvSMS.EnableHeadersVisualStyles = false;
            this.gvSMS.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.gvSMS.MultiSelect = false;
            this.gvSMS.Name = "gvSMS";
            this.gvSMS.ReadOnly = true;
            this.gvSMS.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        }
    }
}
