namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : System.Windows.Forms.Form
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLayout1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            this.AINP2Unit.ReadOnly = true;
            // 
            // AINP3Tag
            // 
            this.AINP3Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP3Tag.DataPropertyName = "AINP3Tag";
            resources.ApplyResources(this.AINP3Tag, "AINP3Tag");
            this.AINP3Tag.Name = "AINP3Tag";
            this.AINP3Tag.ReadOnly = true;
            // 
            // AINP3VAL
            // 
            this.AINP3VAL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.AINP3VAL.DataPropertyName = "AINP3VAL";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.Format = "0.00";
            this.AINP3VAL.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.AINP3VAL, "AINP3VAL");
            this.AINP3VAL.Name = "AINP3VAL";
            this.AINP3VAL.ReadOnly = true;
            // 
            // AINP3Unit
            // 
            this.AINP3Unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP3Unit.DataPropertyName = "AINP3Unit";
            resources.ApplyResources(this.AINP3Unit, "AINP3Unit");
            this.AINP3Unit.Name = "AINP3Unit";
            this.AINP3Unit.ReadOnly = true;
            // 
            // AINP4Tag
            // 
            this.AINP4Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP4Tag.DataPropertyName = "AINP4Tag";
            resources.ApplyResources(this.AINP4Tag, "AINP4Tag");
            this.AINP4Tag.Name = "AINP4Tag";
            this.AINP4Tag.ReadOnly = true;
            // 
            // AINP4VAL
            // 
            this.AINP4VAL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.AINP4VAL.DataPropertyName = "AINP4VAL";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.Format = "0.00";
            this.AINP4VAL.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(this.AINP4VAL, "AINP4VAL");
            this.AINP4VAL.Name = "AINP4VAL";
            this.AINP4VAL.ReadOnly = true;
            // 
            // AINP4Unit
            // 
            this.AINP4Unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AINP4Unit.DataPropertyName = "AINP4Unit";
            resources.ApplyResources(this.AINP4Unit, "AINP4Unit");
            this.AINP4Unit.Name = "AINP4Unit";
            this.AINP4Unit.ReadOnly = true;
            // 
            // SettingsTag
            // 
            this.SettingsTag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SettingsTag.DataPropertyName = "SettingsTag";
            resources.ApplyResources(this.SettingsTag, "SettingsTag");
            this.SettingsTag.Name = "SettingsTag";
            this.SettingsTag.ReadOnly = true;
            // 
            // sRCDataGridViewTextBoxColumn
            // 
            this.sRCDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sRCDataGridViewTextBoxColumn.DataPropertyName = "SRC";
            resources.ApplyResources(this.sRCDataGridViewTextBoxColumn, "sRCDataGridViewTextBoxColumn");
            this.sRCDataGridViewTextBoxColumn.Name = "sRCDataGridViewTextBoxColumn";
            this.sRCDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsHistoryLocations
            // 
            this.bsHistoryLocations.AllowNew = false;
            this.bsHistoryLocations.DataSource = typeof(DaldaTra.HistoryManagement.History);
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Tag";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Tag";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // bsbnAlertsHistory
            // 
            this.bsbnAlertsHistory.PositionChanged += new System.EventHandler(this.bsbnAlertsHistory_PositionChanged);
            // 
            // bsbnComplaints
            // 
            this.bsbnComplaints.PositionChanged += new System.EventHandler(this.bsbnComplaints_PositionChanged);
            // 
            // bsbnSmsSent
            // 
            this.bsbnSmsSent.PositionChanged += new System.EventHandler(this.bsbnSmsSent_PositionChanged);
            // 
            // bsbnSmsRecieved
            // 
            this.bsbnSmsRecieved.PositionChanged += new System.EventHandler(this.bsbnSmsRecieved_PositionChanged);
            // 
            // bsbnCommands
            // 
            this.bsbnCommands.PositionChanged += new System.EventHandler(this.bsbnCommands_PositionChanged);
            // 
            // bsbnReplies
            // 
            this.bsbnReplies.PositionChanged += new System.EventHandler(this.bsbnReplies_PositionChanged);
            // 
            // bsbnLogs
            // 
            this.bsbnLogs.PositionChanged += new System.EventHandler(this.bsbnLogs_PositionChanged);
            // 
            // FrmLayout1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitterDetail);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.toolStripPanelStatus);
            this.Name = "FrmLayout1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLayout1_FormClosing);
            this.Load += new System.EventHandler(this.FrmLayout1_Load);
            this.SizeChanged += new System.EventHandler(this.FrmLayout1_SizeChanged);
            this.panelFill.ResumeLayout(false);
            this.panelFillContent.ResumeLayout(false);
            this.panelFillContentBody.ResumeLayout(false);
            this.tabControlContent.ResumeLayout(false);
            this.tabPageMainMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webViewMapServer)).EndInit();
            this.panelMapOptions.ResumeLayout(false);
            this.panelMapOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNearbyDistance)).EndInit();
            this.tabPageOptionalMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webViewStreetMap)).EndInit();
            this.panelStreetViewOptions.ResumeLayout(false);
            this.panelStreetViewOptions.PerformLayout();
            this.tabPageAlarms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvAlarms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlarms)).EndInit();
            this.pnlAlarmsActions.ResumeLayout(false);
            this.pnlAlarmsActions.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.tabPageAlerts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridviewAlertsHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAlertsHistory)).EndInit();
            this.panelAlertsHistory.ResumeLayout(false);
            this.panelAlertsHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnAlertsHistory)).EndInit();
            this.bnAlertsHistory.ResumeLayout(false);
            this.bnAlertsHistory.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabPageCommands.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCommands)).EndInit();
            this.panelCommands.ResumeLayout(false);
            this.panelCommands.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnCommands)).EndInit();
            this.bnCommands.ResumeLayout(false);
            this.bnCommands.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tabPageCommandReplies.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvCommandReplies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReplies)).EndInit();
            this.panelCommandReplies.ResumeLayout(false);
            this.panelCommandReplies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnReplies)).EndInit();
            this.bnReplies.ResumeLayout(false);
            this.bnReplies.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.tabPageSMSSent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSmsSent)).EndInit();
            this.panelSms.ResumeLayout(false);
            this.panelSms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnSmsSent)).EndInit();
            this.bnSmsSent.ResumeLayout(false);
            this.bnSmsSent.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.tabPageSMSRecieved.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSMSRecieved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSMSRecieved)).EndInit();
            this.panelSmsRecieved.ResumeLayout(false);
            this.panelSmsRecieved.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnSmsRecieved)).EndInit();
            this.bnSmsRecieved.ResumeLayout(false);
            this.bnSmsRecieved.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.tabPageComplaints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComplaints)).EndInit();
            this.contextMenuStripComplaints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceComplaints)).EndInit();
            this.panelComplaintSummary.ResumeLayout(false);
            this.panelComplaintSummary.PerformLayout();
            this.panelComplaintsActions.ResumeLayout(false);
            this.panelComplaintsActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnComplaints)).EndInit();
            this.bnComplaints.ResumeLayout(false);
            this.bnComplaints.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.tabPageLogs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUserLogs)).EndInit();
            this.panelLogActions.ResumeLayout(false);
            this.panelLogActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnLogs)).EndInit();
            this.bnLogs.ResumeLayout(false);
            this.bnLogs.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.tabPageSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSummary)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPageSMSAlerts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSMSAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSMSAlerts)).EndInit();
            this.tabPageGPRSAlerts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGPRSAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGPRSAlerts)).EndInit();
            this.panelFillContentHd.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.panelLeftFill.ResumeLayout(false);
            this.tabControlVehicles.ResumeLayout(false);
            this.tabPageVehicles.ResumeLayout(false);
            this.contextMenuVehicles.ResumeLayout(false);
            this.panelLeftBottom.ResumeLayout(false);
            this.panelLeftBottom.PerformLayout();
            this.tabPageApp.ResumeLayout(false);
            this.panelAppUsers.ResumeLayout(false);
            this.contextMenuStripAppUsers.ResumeLayout(false);
            this.panelAPPStats.ResumeLayout(false);
            this.panelAPPStats.PerformLayout();
            this.panelLeftHd.ResumeLayout(false);
            this.tableLayoutPanelVehicleSelector.ResumeLayout(false);
            this.tableLayoutPanelVehicleSelector.PerformLayout();
            this.panelBottomHead.ResumeLayout(false);
            this.toolStripPanelStatus.ResumeLayout(false);
            this.toolStripPanelStatus.PerformLayout();
            this.xStatusStrip.ResumeLayout(false);
            this.xStatusStrip.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBotContent.ResumeLayout(false);
            this.tabControlStatistics.ResumeLayout(false);
            this.tabPageDashboad.ResumeLayout(false);
            this.panelDashboardActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDashboard)).EndInit();
            this.panelOdometer.ResumeLayout(false);
            this.panelOdometer.PerformLayout();
            this.panelFuelGauge.ResumeLayout(false);
            this.panelTemGauge.ResumeLayout(false);
            this.panelFuel.ResumeLayout(false);
            this.panelDashboardSpeed.ResumeLayout(false);
            this.tabPageRecentLocation.ResumeLayout(false);
            this.panelValidLocation.ResumeLayout(false);
            this.panelLocation.ResumeLayout(false);
            this.panelLocation.PerformLayout();
            this.panelValidLocationHD.ResumeLayout(false);
            this.panelValidLocationHD.PerformLayout();
            this.panelInvalidLocation.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPageLocationSources.ResumeLayout(false);
            this.panelSMSLocation.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelGPRSLocation.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tabPageNearestLocations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNearestLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNearestLocations)).EndInit();
            this.tabPageHistoryLocations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistoryLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistoryLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsbnAlertsHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsbnComplaints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsbnSmsSent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsbnSmsRecieved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsbnCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsbnReplies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsbnLogs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
