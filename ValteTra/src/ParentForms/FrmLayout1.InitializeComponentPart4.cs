/*
 * Sets up the alert grids, vehicle tree, context menus and dashboard gauges.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : Form
    {
/// <summary>
/// ApplyResources loads each control's stored properties from the form's resources by name.
/// </summary>
private void InitializeComponentPart4()
{
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLayout1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle78 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle79 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle80 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle81 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle82 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle83 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle84 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle85 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle86 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle87 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle88 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle89 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3.Controls.Add(this.buttonLoadSummary);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            resources.ApplyResources(this.buttonLoadSummary, "buttonLoadSummary");
            this.buttonLoadSummary.Name = "buttonLoadSummary";
            this.toolTipParentForm.SetToolTip(this.buttonLoadSummary, resources.GetString("buttonLoadSummary.ToolTip"));
            this.buttonLoadSummary.UseVisualStyleBackColor = true;
            this.buttonLoadSummary.Click += new System.EventHandler(this.buttonLoadSummary_Click);
            // 
            // tabPageSMSAlerts
            // 
            this.tabPageSMSAlerts.Controls.Add(this.dataGridViewSMSAlerts);
            resources.ApplyResources(this.tabPageSMSAlerts, "tabPageSMSAlerts");
            this.tabPageSMSAlerts.Name = "tabPageSMSAlerts";
            this.tabPageSMSAlerts.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSMSAlerts
            // 
            this.dataGridViewSMSAlerts.AllowUserToAddRows = false;
            this.dataGridViewSMSAlerts.AllowUserToDeleteRows = false;
            dataGridViewCellStyle78.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle78.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle78.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle78.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewSMSAlerts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle78;
            this.dataGridViewSMSAlerts.AutoGenerateColumns = false;
            this.dataGridViewSMSAlerts.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewSMSAlerts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSMSAlerts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle79.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle79.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle79.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle79.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle79.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle79.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle79.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSMSAlerts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle79;
            this.dataGridViewSMSAlerts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellNoDataGridViewTextBoxColumn1,
            this.vehicleIDDataGridViewTextBoxColumn4,
            this.regNoDataGridViewTextBoxColumn4,
            this.sMSCountDataGridViewTextBoxColumn});
            this.dataGridViewSMSAlerts.DataSource = this.bsSMSAlerts;
            dataGridViewCellStyle80.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle80.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle80.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle80.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle80.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle80.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle80.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSMSAlerts.DefaultCellStyle = dataGridViewCellStyle80;
            resources.ApplyResources(this.dataGridViewSMSAlerts, "dataGridViewSMSAlerts");
            this.dataGridViewSMSAlerts.EnableHeadersVisualStyles = false;
            this.dataGridViewSMSAlerts.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.dataGridViewSMSAlerts.MultiSelect = false;
            this.dataGridViewSMSAlerts.Name = "dataGridViewSMSAlerts";
            this.dataGridViewSMSAlerts.ReadOnly = true;
            this.dataGridViewSMSAlerts.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle81.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle81.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle81.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle81.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle81.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle81.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle81.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSMSAlerts.RowHeadersDefaultCellStyle = dataGridViewCellStyle81;
            // 
            // cellNoDataGridViewTextBoxColumn1
            // 
            this.cellNoDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cellNoDataGridViewTextBoxColumn1.DataPropertyName = "CellNo";
            resources.ApplyResources(this.cellNoDataGridViewTextBoxColumn1, "cellNoDataGridViewTextBoxColumn1");
            this.cellNoDataGridViewTextBoxColumn1.Name = "cellNoDataGridViewTextBoxColumn1";
            this.cellNoDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // vehicleIDDataGridViewTextBoxColumn4
            // 
            this.vehicleIDDataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.vehicleIDDataGridViewTextBoxColumn4.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn4, "vehicleIDDataGridViewTextBoxColumn4");
            this.vehicleIDDataGridViewTextBoxColumn4.Name = "vehicleIDDataGridViewTextBoxColumn4";
            this.vehicleIDDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // regNoDataGridViewTextBoxColumn4
            // 
            this.regNoDataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.regNoDataGridViewTextBoxColumn4.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn4, "regNoDataGridViewTextBoxColumn4");
            this.regNoDataGridViewTextBoxColumn4.Name = "regNoDataGridViewTextBoxColumn4";
            this.regNoDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // sMSCountDataGridViewTextBoxColumn
            // 
            this.sMSCountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sMSCountDataGridViewTextBoxColumn.DataPropertyName = "SMSCount";
            resources.ApplyResources(this.sMSCountDataGridViewTextBoxColumn, "sMSCountDataGridViewTextBoxColumn");
            this.sMSCountDataGridViewTextBoxColumn.Name = "sMSCountDataGridViewTextBoxColumn";
            this.sMSCountDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsSMSAlerts
            // 
            this.bsSMSAlerts.AllowNew = false;
            this.bsSMSAlerts.DataSource = typeof(DaldaTra.BillMonitors.SMSTrafficReport);
            // 
            // tabPageGPRSAlerts
            // 
            this.tabPageGPRSAlerts.Controls.Add(this.dataGridViewGPRSAlerts);
            resources.ApplyResources(this.tabPageGPRSAlerts, "tabPageGPRSAlerts");
            this.tabPageGPRSAlerts.Name = "tabPageGPRSAlerts";
            this.tabPageGPRSAlerts.UseVisualStyleBackColor = true;
            // 
            // dataGridViewGPRSAlerts
            // 
            this.dataGridViewGPRSAlerts.AllowUserToAddRows = false;
            this.dataGridViewGPRSAlerts.AllowUserToDeleteRows = false;
            dataGridViewCellStyle82.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle82.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle82.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle82.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewGPRSAlerts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle82;
            this.dataGridViewGPRSAlerts.AutoGenerateColumns = false;
            this.dataGridViewGPRSAlerts.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewGPRSAlerts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewGPRSAlerts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle83.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle83.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle83.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle83.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle83.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle83.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle83.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGPRSAlerts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle83;
            this.dataGridViewGPRSAlerts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gprsTagDataGridViewTextBoxColumn,
            this.vehicleIDDataGridViewTextBoxColumn5,
            this.regNoDataGridViewTextBoxColumn5,
            this.bytesDataGridViewTextBoxColumn,
            this.kBytesDataGridViewTextBoxColumn,
            this.mBytesDataGridViewTextBoxColumn});
            this.dataGridViewGPRSAlerts.DataSource = this.bsGPRSAlerts;
            dataGridViewCellStyle84.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle84.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle84.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle84.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle84.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle84.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle84.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewGPRSAlerts.DefaultCellStyle = dataGridViewCellStyle84;
            resources.ApplyResources(this.dataGridViewGPRSAlerts, "dataGridViewGPRSAlerts");
            this.dataGridViewGPRSAlerts.EnableHeadersVisualStyles = false;
            this.dataGridViewGPRSAlerts.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.dataGridViewGPRSAlerts.MultiSelect = false;
            this.dataGridViewGPRSAlerts.Name = "dataGridViewGPRSAlerts";
            this.dataGridViewGPRSAlerts.ReadOnly = true;
            this.dataGridViewGPRSAlerts.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle85.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle85.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle85.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle85.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle85.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle85.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle85.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGPRSAlerts.RowHeadersDefaultCellStyle = dataGridViewCellStyle85;
            // 
            // gprsTagDataGridViewTextBoxColumn
            // 
            this.gprsTagDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.gprsTagDataGridViewTextBoxColumn.DataPropertyName = "GprsTag";
            resources.ApplyResources(this.gprsTagDataGridViewTextBoxColumn, "gprsTagDataGridViewTextBoxColumn");
            this.gprsTagDataGridViewTextBoxColumn.Name = "gprsTagDataGridViewTextBoxColumn";
            this.gprsTagDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // vehicleIDDataGridViewTextBoxColumn5
            // 
            this.vehicleIDDataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.vehicleIDDataGridViewTextBoxColumn5.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn5, "vehicleIDDataGridViewTextBoxColumn5");
            this.vehicleIDDataGridViewTextBoxColumn5.Name = "vehicleIDDataGridViewTextBoxColumn5";
            this.vehicleIDDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // regNoDataGridViewTextBoxColumn5
            // 
            this.regNoDataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.regNoDataGridViewTextBoxColumn5.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn5, "regNoDataGridViewTextBoxColumn5");
            this.regNoDataGridViewTextBoxColumn5.Name = "regNoDataGridViewTextBoxColumn5";
            this.regNoDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // bytesDataGridViewTextBoxColumn
            // 
            this.bytesDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.bytesDataGridViewTextBoxColumn.DataPropertyName = "Bytes";
            resources.ApplyResources(this.bytesDataGridViewTextBoxColumn, "bytesDataGridViewTextBoxColumn");
            this.bytesDataGridViewTextBoxColumn.Name = "bytesDataGridViewTextBoxColumn";
            this.bytesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // kBytesDataGridViewTextBoxColumn
            // 
            this.kBytesDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.kBytesDataGridViewTextBoxColumn.DataPropertyName = "KBytes";
            resources.ApplyResources(this.kBytesDataGridViewTextBoxColumn, "kBytesDataGridViewTextBoxColumn");
            this.kBytesDataGridViewTextBoxColumn.Name = "kBytesDataGridViewTextBoxColumn";
            this.kBytesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mBytesDataGridViewTextBoxColumn
            // 
            this.mBytesDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.mBytesDataGridViewTextBoxColumn.DataPropertyName = "MBytes";
            resources.ApplyResources(this.mBytesDataGridViewTextBoxColumn, "mBytesDataGridViewTextBoxColumn");
            this.mBytesDataGridViewTextBoxColumn.Name = "mBytesDataGridViewTextBoxColumn";
            this.mBytesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsGPRSAlerts
            // 
            this.bsGPRSAlerts.AllowNew = false;
            this.bsGPRSAlerts.DataSource = typeof(DaldaTra.BillMonitors.GPRSTrafficReport);
            // 
            // panelFillContentHd
            // 
            this.panelFillContentHd.Controls.Add(this.panel9);
            this.panelFillContentHd.Controls.Add(this.panel6);
            resources.ApplyResources(this.panelFillContentHd, "panelFillContentHd");
            this.panelFillContentHd.Name = "panelFillContentHd";
            this.panelFillContentHd.DoubleClick += new System.EventHandler(this.panelFillContentHd_DoubleClick);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.labelShowHideLeft);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // labelShowHideLeft
            // 
            resources.ApplyResources(this.labelShowHideLeft, "labelShowHideLeft");
            this.labelShowHideLeft.ImageList = this.imageListArrows;
            this.labelShowHideLeft.Name = "labelShowHideLeft";
            this.labelShowHideLeft.Click += new System.EventHandler(this.labelShowHideLeft_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pictureBoxLogo);
            this.panel6.Controls.Add(this.xPicBoxProcessing);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::ValteTra.Properties.Resources.DrateRelLogo3;
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // xPicBoxProcessing
            // 
            this.xPicBoxProcessing.BackColor = System.Drawing.Color.Transparent;
            this.xPicBoxProcessing.Image = global::ValteTra.Properties.Resources.working3;
            resources.ApplyResources(this.xPicBoxProcessing, "xPicBoxProcessing");
            this.xPicBoxProcessing.Name = "xPicBoxProcessing";
            this.xPicBoxProcessing.TabStop = false;
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelLeftFill);
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Name = "panelLeft";
            // 
            // panelLeftFill
            // 
            this.panelLeftFill.Controls.Add(this.tabControlVehicles);
            this.panelLeftFill.Controls.Add(this.panelLeftHd);
            resources.ApplyResources(this.panelLeftFill, "panelLeftFill");
            this.panelLeftFill.Name = "panelLeftFill";
            // 
            // tabControlVehicles
            // 
            this.tabControlVehicles.Controls.Add(this.tabPageVehicles);
            this.tabControlVehicles.Controls.Add(this.tabPageApp);
            resources.ApplyResources(this.tabControlVehicles, "tabControlVehicles");
            this.tabControlVehicles.Name = "tabControlVehicles";
            this.tabControlVehicles.SelectedIndex = 0;
            // 
            // tabPageVehicles
            // 
            this.tabPageVehicles.Controls.Add(this.treeViewVehicles);
            this.tabPageVehicles.Controls.Add(this.panelLeftBottom);
            resources.ApplyResources(this.tabPageVehicles, "tabPageVehicles");
            this.tabPageVehicles.Name = "tabPageVehicles";
            this.tabPageVehicles.UseVisualStyleBackColor = true;
            // 
            // treeViewVehicles
            // 
            this.treeViewVehicles.ContextMenuStrip = this.contextMenuVehicles;
            resources.ApplyResources(this.treeViewVehicles, "treeViewVehicles");
            this.treeViewVehicles.HideSelection = false;
            this.treeViewVehicles.HotTracking = true;
            this.treeViewVehicles.ImageList = this.imageListVehicles;
            this.treeViewVehicles.Name = "treeViewVehicles";
            this.treeViewVehicles.ShowNodeToolTips = true;
            this.treeViewVehicles.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewVehicles_AfterExpand);
            this.treeViewVehicles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewVehicles_AfterSelect);
            this.treeViewVehicles.DoubleClick += new System.EventHandler(this.treeViewVehicles_DoubleClick);
            this.treeViewVehicles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeViewVehicles_MouseClick);
            // 
            // contextMenuVehicles
            // 
            this.contextMenuVehicles.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuVehicles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reloadVehiclesToolStripMenuItem,
            this.toolStripSeparator5,
            this.sendSMSToolStripMenuItem,
            this.sendCommandToolStripMenuItem,
            this.toolStripSeparator2,
            this.logActionToolStripMenuItem,
            this.verifyPincodeToolStripMenuItem,
            this.toolStripSeparator1,
            this.newComplaintToolStripMenuItem,
            this.showComplaintsToolStripMenuItem,
            this.showVehicleComplaintsToolStripMenuItem,
            this.toolStripSeparator3,
            this.searchVehicleMenuItem,
            this.toolStripSeparator26,
            this.toolStripMenuItemRegisterVehicle,
            this.toolStripMenuItemEditVehicle,
            this.toolStripSeparator6,
            this.configureToolStripMenuItem,
            this.configureIOToolStripMenuItem,
            this.configureGeoFenceToolStripMenuItem,
            this.configureRoutesToolStripMenuItem,
            this.toolStripSeparator27,
            this.addMaintenanceNoteToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItemCheckVisit,
            this.toolStripMenuItemReports});
            this.contextMenuVehicles.Name = "contextMenuVehicles";
            resources.ApplyResources(this.contextMenuVehicles, "contextMenuVehicles");
            // 
            // reloadVehiclesToolStripMenuItem
            // 
            this.reloadVehiclesToolStripMenuItem.Name = "reloadVehiclesToolStripMenuItem";
            resources.ApplyResources(this.reloadVehiclesToolStripMenuItem, "reloadVehiclesToolStripMenuItem");
            this.reloadVehiclesToolStripMenuItem.Click += new System.EventHandler(this.reloadVehiclesToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // sendSMSToolStripMenuItem
            // 
            this.sendSMSToolStripMenuItem.Name = "sendSMSToolStripMenuItem";
            resources.ApplyResources(this.sendSMSToolStripMenuItem, "sendSMSToolStripMenuItem");
            this.sendSMSToolStripMenuItem.Click += new System.EventHandler(this.sendSMSToolStripMenuItem_Click);
            // 
            // sendCommandToolStripMenuItem
            // 
            this.sendCommandToolStripMenuItem.Name = "sendCommandToolStripMenuItem";
            resources.ApplyResources(this.sendCommandToolStripMenuItem, "sendCommandToolStripMenuItem");
            this.sendCommandToolStripMenuItem.Click += new System.EventHandler(this.sendCommandToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // logActionToolStripMenuItem
            // 
            this.logActionToolStripMenuItem.Name = "logActionToolStripMenuItem";
            resources.ApplyResources(this.logActionToolStripMenuItem, "logActionToolStripMenuItem");
            this.logActionToolStripMenuItem.Click += new System.EventHandler(this.logActionToolStripMenuItem_Click);
            // 
            // verifyPincodeToolStripMenuItem
            // 
            this.verifyPincodeToolStripMenuItem.Name = "verifyPincodeToolStripMenuItem";
            resources.ApplyResources(this.verifyPincodeToolStripMenuItem, "verifyPincodeToolStripMenuItem");
            this.verifyPincodeToolStripMenuItem.Click += new System.EventHandler(this.verifyPincodeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // newComplaintToolStripMenuItem
            // 
            this.newComplaintToolStripMenuItem.Name = "newComplaintToolStripMenuItem";
            resources.ApplyResources(this.newComplaintToolStripMenuItem, "newComplaintToolStripMenuItem");
            this.newComplaintToolStripMenuItem.Click += new System.EventHandler(this.newComplaintToolStripMenuItem_Click);
            // 
            // showComplaintsToolStripMenuItem
            // 
            this.showComplaintsToolStripMenuItem.Name = "showComplaintsToolStripMenuItem";
            resources.ApplyResources(this.showComplaintsToolStripMenuItem, "showComplaintsToolStripMenuItem");
            this.showComplaintsToolStripMenuItem.Click += new System.EventHandler(this.showComplaintsToolStripMenuItem_Click);
            // 
            // showVehicleComplaintsToolStripMenuItem
            // 
            this.showVehicleComplaintsToolStripMenuItem.Name = "showVehicleComplaintsToolStripMenuItem";
            resources.ApplyResources(this.showVehicleComplaintsToolStripMenuItem, "showVehicleComplaintsToolStripMenuItem");
            this.showVehicleComplaintsToolStripMenuItem.Click += new System.EventHandler(this.showVehicleComplaintsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // searchVehicleMenuItem
            // 
            this.searchVehicleMenuItem.Name = "searchVehicleMenuItem";
            resources.ApplyResources(this.searchVehicleMenuItem, "searchVehicleMenuItem");
            this.searchVehicleMenuItem.Click += new System.EventHandler(this.searchVehicleMenuItem_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            // 
            // toolStripMenuItemRegisterVehicle
            // 
            this.toolStripMenuItemRegisterVehicle.Name = "toolStripMenuItemRegisterVehicle";
            resources.ApplyResources(this.toolStripMenuItemRegisterVehicle, "toolStripMenuItemRegisterVehicle");
            this.toolStripMenuItemRegisterVehicle.Click += new System.EventHandler(this.toolStripMenuItemRegisterVehicle_Click);
            // 
            // toolStripMenuItemEditVehicle
            // 
            this.toolStripMenuItemEditVehicle.Name = "toolStripMenuItemEditVehicle";
            resources.ApplyResources(this.toolStripMenuItemEditVehicle, "toolStripMenuItemEditVehicle");
            this.toolStripMenuItemEditVehicle.Click += new System.EventHandler(this.toolStripMenuItemEditVehicle_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            resources.ApplyResources(this.configureToolStripMenuItem, "configureToolStripMenuItem");
            this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
            // 
            // configureIOToolStripMenuItem
            // 
            this.configureIOToolStripMenuItem.Name = "configureIOToolStripMenuItem";
            resources.ApplyResources(this.configureIOToolStripMenuItem, "configureIOToolStripMenuItem");
            this.configureIOToolStripMenuItem.Click += new System.EventHandler(this.configureIOToolStripMenuItem_Click);
            // 
            // configureGeoFenceToolStripMenuItem
            // 
            this.configureGeoFenceToolStripMenuItem.Name = "configureGeoFenceToolStripMenuItem";
            resources.ApplyResources(this.configureGeoFenceToolStripMenuItem, "configureGeoFenceToolStripMenuItem");
            this.configureGeoFenceToolStripMenuItem.Click += new System.EventHandler(this.configureGeoFenceToolStripMenuItem_Click);
            // 
            // configureRoutesToolStripMenuItem
            // 
            this.configureRoutesToolStripMenuItem.Name = "configureRoutesToolStripMenuItem";
            resources.ApplyResources(this.configureRoutesToolStripMenuItem, "configureRoutesToolStripMenuItem");
            this.configureRoutesToolStripMenuItem.Click += new System.EventHandler(this.configureRoutesToolStripMenuItem_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // addMaintenanceNoteToolStripMenuItem
            // 
            this.addMaintenanceNoteToolStripMenuItem.Name = "addMaintenanceNoteToolStripMenuItem";
            resources.ApplyResources(this.addMaintenanceNoteToolStripMenuItem, "addMaintenanceNoteToolStripMenuItem");
            this.addMaintenanceNoteToolStripMenuItem.Click += new System.EventHandler(this.addMaintenanceNoteToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripMenuItemCheckVisit
            // 
            this.toolStripMenuItemCheckVisit.Name = "toolStripMenuItemCheckVisit";
            resources.ApplyResources(this.toolStripMenuItemCheckVisit, "toolStripMenuItemCheckVisit");
            this.toolStripMenuItemCheckVisit.Click += new System.EventHandler(this.toolStripMenuItemCheckVisit_Click);
            // 
            // toolStripMenuItemReports
            // 
            this.toolStripMenuItemReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historyReportToolStripMenuItem,
            this.maintenanceReportToolStripMenuItem});
            this.toolStripMenuItemReports.Name = "toolStripMenuItemReports";
            resources.ApplyResources(this.toolStripMenuItemReports, "toolStripMenuItemReports");
            // 
            // historyReportToolStripMenuItem
            // 
            this.historyReportToolStripMenuItem.Name = "historyReportToolStripMenuItem";
            resources.ApplyResources(this.historyReportToolStripMenuItem, "historyReportToolStripMenuItem");
            this.historyReportToolStripMenuItem.Click += new System.EventHandler(this.historyReportToolStripMenuItem_Click);
            // 
            // maintenanceReportToolStripMenuItem
            // 
            this.maintenanceReportToolStripMenuItem.Name = "maintenanceReportToolStripMenuItem";
            resources.ApplyResources(this.maintenanceReportToolStripMenuItem, "maintenanceReportToolStripMenuItem");
            this.maintenanceReportToolStripMenuItem.Click += new System.EventHandler(this.maintenanceReportToolStripMenuItem_Click);
            // 
            // imageListVehicles
            // 
            this.imageListVehicles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListVehicles.ImageStream")));
            this.imageListVehicles.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListVehicles.Images.SetKeyName(0, "group.png");
            this.imageListVehicles.Images.SetKeyName(1, "group_selected.png");
            this.imageListVehicles.Images.SetKeyName(2, "selected.png");
            this.imageListVehicles.Images.SetKeyName(3, "running.png");
            this.imageListVehicles.Images.SetKeyName(4, "undershed.png");
            this.imageListVehicles.Images.SetKeyName(5, "stolen.png");
            this.imageListVehicles.Images.SetKeyName(6, "nr.png");
            this.imageListVehicles.Images.SetKeyName(7, "bnp.png");
            this.imageListVehicles.Images.SetKeyName(8, "uninstalled.png");
            this.imageListVehicles.Images.SetKeyName(9, "idle.png");
            this.imageListVehicles.Images.SetKeyName(10, "off.png");
            this.imageListVehicles.Images.SetKeyName(11, "alert.png");
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.Controls.Add(this.checkBoxAutorefresh);
            this.panelLeftBottom.Controls.Add(this.labelVehicleCount);
            resources.ApplyResources(this.panelLeftBottom, "panelLeftBottom");
            this.panelLeftBottom.Name = "panelLeftBottom";
            // 
            // checkBoxAutorefresh
            // 
            resources.ApplyResources(this.checkBoxAutorefresh, "checkBoxAutorefresh");
            this.checkBoxAutorefresh.Name = "checkBoxAutorefresh";
            this.toolTipParentForm.SetToolTip(this.checkBoxAutorefresh, resources.GetString("checkBoxAutorefresh.ToolTip"));
            this.checkBoxAutorefresh.UseVisualStyleBackColor = true;
            // 
            // labelVehicleCount
            // 
            resources.ApplyResources(this.labelVehicleCount, "labelVehicleCount");
            this.labelVehicleCount.Name = "labelVehicleCount";
            // 
            // tabPageApp
            // 
            this.tabPageApp.Controls.Add(this.panelAppUsers);
            this.tabPageApp.Controls.Add(this.panelAPPStats);
            resources.ApplyResources(this.tabPageApp, "tabPageApp");
            this.tabPageApp.Name = "tabPageApp";
            this.tabPageApp.UseVisualStyleBackColor = true;
            // 
            // panelAppUsers
            // 
            this.panelAppUsers.Controls.Add(this.treeViewAppUsers);
            resources.ApplyResources(this.panelAppUsers, "panelAppUsers");
            this.panelAppUsers.Name = "panelAppUsers";
            // 
            // treeViewAppUsers
            // 
            this.treeViewAppUsers.ContextMenuStrip = this.contextMenuStripAppUsers;
            resources.ApplyResources(this.treeViewAppUsers, "treeViewAppUsers");
            this.treeViewAppUsers.ImageList = this.imageListAppUsers;
            this.treeViewAppUsers.Name = "treeViewAppUsers";
            // 
            // contextMenuStripAppUsers
            // 
            this.contextMenuStripAppUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.toolStripSeparator28,
            this.sendMessageToolStripMenuItem,
            this.toolStripSeparator29,
            this.synchronizeStatusToolStripMenuItem,
            this.applyStatusToolStripMenuItem});
            this.contextMenuStripAppUsers.Name = "contextMenuStripAppUsers";
            resources.ApplyResources(this.contextMenuStripAppUsers, "contextMenuStripAppUsers");
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // sendMessageToolStripMenuItem
            // 
            this.sendMessageToolStripMenuItem.Name = "sendMessageToolStripMenuItem";
            resources.ApplyResources(this.sendMessageToolStripMenuItem, "sendMessageToolStripMenuItem");
            this.sendMessageToolStripMenuItem.Click += new System.EventHandler(this.sendMessageToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // synchronizeStatusToolStripMenuItem
            // 
            this.synchronizeStatusToolStripMenuItem.Name = "synchronizeStatusToolStripMenuItem";
            resources.ApplyResources(this.synchronizeStatusToolStripMenuItem, "synchronizeStatusToolStripMenuItem");
            this.synchronizeStatusToolStripMenuItem.Click += new System.EventHandler(this.synchronizeStatusToolStripMenuItem_Click);
            // 
            // applyStatusToolStripMenuItem
            // 
            this.applyStatusToolStripMenuItem.Name = "applyStatusToolStripMenuItem";
            resources.ApplyResources(this.applyStatusToolStripMenuItem, "applyStatusToolStripMenuItem");
            this.applyStatusToolStripMenuItem.Click += new System.EventHandler(this.applyStatusToolStripMenuItem_Click);
            // 
            // imageListAppUsers
            // 
            this.imageListAppUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAppUsers.ImageStream")));
            this.imageListAppUsers.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAppUsers.Images.SetKeyName(0, "closed.png");
            this.imageListAppUsers.Images.SetKeyName(1, "open.png");
            this.imageListAppUsers.Images.SetKeyName(2, "appuser_online.png");
            this.imageListAppUsers.Images.SetKeyName(3, "appuser_offline.png");
            this.imageListAppUsers.Images.SetKeyName(4, "appuser_selected.png");
            // 
            // panelAPPStats
            // 
            this.panelAPPStats.Controls.Add(this.labelTotalAppUsers);
            this.panelAPPStats.Controls.Add(this.labelOfflineAppUsers);
            this.panelAPPStats.Controls.Add(this.labelOnlineAppUsers);
            resources.ApplyResources(this.panelAPPStats, "panelAPPStats");
            this.panelAPPStats.Name = "panelAPPStats";
            // 
            // labelTotalAppUsers
            // 
            resources.ApplyResources(this.labelTotalAppUsers, "labelTotalAppUsers");
            this.labelTotalAppUsers.Name = "labelTotalAppUsers";
            // 
            // labelOfflineAppUsers
            // 
            resources.ApplyResources(this.labelOfflineAppUsers, "labelOfflineAppUsers");
            this.labelOfflineAppUsers.Name = "labelOfflineAppUsers";
            // 
            // labelOnlineAppUsers
            // 
            resources.ApplyResources(this.labelOnlineAppUsers, "labelOnlineAppUsers");
            this.labelOnlineAppUsers.Name = "labelOnlineAppUsers";
            // 
            // panelLeftHd
            // 
            this.panelLeftHd.Controls.Add(this.tableLayoutPanelVehicleSelector);
            resources.ApplyResources(this.panelLeftHd, "panelLeftHd");
            this.panelLeftHd.Name = "panelLeftHd";
            // 
            // tableLayoutPanelVehicleSelector
            // 
            resources.ApplyResources(this.tableLayoutPanelVehicleSelector, "tableLayoutPanelVehicleSelector");
            this.tableLayoutPanelVehicleSelector.Controls.Add(this.textBoxVehileID, 0, 0);
            this.tableLayoutPanelVehicleSelector.Controls.Add(this.comboBoxMemberGroups, 0, 1);
            this.tableLayoutPanelVehicleSelector.Name = "tableLayoutPanelVehicleSelector";
            // 
            // textBoxVehileID
            // 
            resources.ApplyResources(this.textBoxVehileID, "textBoxVehileID");
            this.textBoxVehileID.Name = "textBoxVehileID";
            this.toolTipParentForm.SetToolTip(this.textBoxVehileID, resources.GetString("textBoxVehileID.ToolTip"));
            this.textBoxVehileID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxVehileID_KeyUp);
            // 
            // comboBoxMemberGroups
            // 
            resources.ApplyResources(this.comboBoxMemberGroups, "comboBoxMemberGroups");
            this.comboBoxMemberGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMemberGroups.FormattingEnabled = true;
            this.comboBoxMemberGroups.Name = "comboBoxMemberGroups";
            this.toolTipParentForm.SetToolTip(this.comboBoxMemberGroups, resources.GetString("comboBoxMemberGroups.ToolTip"));
            this.comboBoxMemberGroups.SelectedIndexChanged += new System.EventHandler(this.comboBoxMemberGroups_SelectedIndexChanged);
            // 
            // panelBottomHead
            // 
            this.panelBottomHead.Controls.Add(this.label2);
            this.panelBottomHead.Controls.Add(this.labelShowHideBot);
            this.panelBottomHead.Controls.Add(this.label1);
            resources.ApplyResources(this.panelBottomHead, "panelBottomHead");
            this.panelBottomHead.Name = "panelBottomHead";
            this.panelBottomHead.DoubleClick += new System.EventHandler(this.panelBottomHead_DoubleClick);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelShowHideBot
            // 
            resources.ApplyResources(this.labelShowHideBot, "labelShowHideBot");
            this.labelShowHideBot.ImageList = this.imageListArrows;
            this.labelShowHideBot.Name = "labelShowHideBot";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // imageListMapActions
            // 
            this.imageListMapActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMapActions.ImageStream")));
            this.imageListMapActions.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMapActions.Images.SetKeyName(0, "pan16x16.png");
            this.imageListMapActions.Images.SetKeyName(1, "zoomin16x16.png");
            this.imageListMapActions.Images.SetKeyName(2, "zoomout16x16.png");
            this.imageListMapActions.Images.SetKeyName(3, "Pointer-12x12.png");
            // 
            // toolStripPanelStatus
            // 
            this.toolStripPanelStatus.Controls.Add(this.xStatusStrip);
            resources.ApplyResources(this.toolStripPanelStatus, "toolStripPanelStatus");
            this.toolStripPanelStatus.Name = "toolStripPanelStatus";
            this.toolStripPanelStatus.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanelStatus.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // xStatusStrip
            // 
            resources.ApplyResources(this.xStatusStrip, "xStatusStrip");
            this.xStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.xStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xStatusBarText});
            this.xStatusStrip.Name = "xStatusStrip";
            // 
            // xStatusBarText
            // 
            this.xStatusBarText.Name = "xStatusBarText";
            resources.ApplyResources(this.xStatusBarText, "xStatusBarText");
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.panelBotContent);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // panelBotContent
            // 
            this.panelBotContent.Controls.Add(this.tabControlStatistics);
            resources.ApplyResources(this.panelBotContent, "panelBotContent");
            this.panelBotContent.Name = "panelBotContent";
            // 
            // tabControlStatistics
            // 
            this.tabControlStatistics.Controls.Add(this.tabPageDashboad);
            this.tabControlStatistics.Controls.Add(this.tabPageRecentLocation);
            this.tabControlStatistics.Controls.Add(this.tabPageLocationSources);
            this.tabControlStatistics.Controls.Add(this.tabPageNearestLocations);
            this.tabControlStatistics.Controls.Add(this.tabPageHistoryLocations);
            resources.ApplyResources(this.tabControlStatistics, "tabControlStatistics");
            this.tabControlStatistics.Name = "tabControlStatistics";
            this.tabControlStatistics.SelectedIndex = 0;
            this.tabControlStatistics.DoubleClick += new System.EventHandler(this.tabControlStatistics_DoubleClick);
            // 
            // tabPageDashboad
            // 
            this.tabPageDashboad.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDashboad.Controls.Add(this.panelDashboardActions);
            this.tabPageDashboad.Controls.Add(this.dataGridDashboard);
            this.tabPageDashboad.Controls.Add(this.panelOdometer);
            this.tabPageDashboad.Controls.Add(this.panelFuelGauge);
            this.tabPageDashboad.Controls.Add(this.panelTemGauge);
            this.tabPageDashboad.Controls.Add(this.panelFuel);
            this.tabPageDashboad.Controls.Add(this.panelDashboardSpeed);
            this.tabPageDashboad.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tabPageDashboad, "tabPageDashboad");
            this.tabPageDashboad.Name = "tabPageDashboad";
            // 
            // panelDashboardActions
            // 
            resources.ApplyResources(this.panelDashboardActions, "panelDashboardActions");
            this.panelDashboardActions.BackColor = System.Drawing.SystemColors.Control;
            this.panelDashboardActions.Controls.Add(this.labelLatestLocation);
            this.panelDashboardActions.Name = "panelDashboardActions";
            // 
            // labelLatestLocation
            // 
            resources.ApplyResources(this.labelLatestLocation, "labelLatestLocation");
            this.labelLatestLocation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLatestLocation.Name = "labelLatestLocation";
            // 
            // dataGridDashboard
            // 
            this.dataGridDashboard.AllowUserToAddRows = false;
            this.dataGridDashboard.AllowUserToDeleteRows = false;
            dataGridViewCellStyle86.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle86.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle86.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle86.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridDashboard.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle86;
            this.dataGridDashboard.AutoGenerateColumns = false;
            this.dataGridDashboard.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridDashboard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridDashboard.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle87.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle87.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle87.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle87.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle87.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle87.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle87.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridDashboard.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle87;
            this.dataGridDashboard.ColumnHeadersVisible = false;
            this.dataGridDashboard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.keyDataGridViewTextBoxColumn1,
            this.displayValueDataGridViewTextBoxColumn1});
            this.dataGridDashboard.DataSource = this.bsDashboard;
            dataGridViewCellStyle88.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle88.BackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle88.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle88.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle88.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle88.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle88.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridDashboard.DefaultCellStyle = dataGridViewCellStyle88;
            resources.ApplyResources(this.dataGridDashboard, "dataGridDashboard");
            this.dataGridDashboard.EnableHeadersVisualStyles = false;
            this.dataGridDashboard.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.dataGridDashboard.MultiSelect = false;
            this.dataGridDashboard.Name = "dataGridDashboard";
            this.dataGridDashboard.ReadOnly = true;
            this.dataGridDashboard.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle89.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle89.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle89.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            dataGridViewCellStyle89.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle89.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle89.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle89.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridDashboard.RowHeadersDefaultCellStyle = dataGridViewCellStyle89;
            this.dataGridDashboard.RowHeadersVisible = false;
            // 
            // keyDataGridViewTextBoxColumn1
            // 
            this.keyDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.keyDataGridViewTextBoxColumn1.DataPropertyName = "Key";
            resources.ApplyResources(this.keyDataGridViewTextBoxColumn1, "keyDataGridViewTextBoxColumn1");
            this.keyDataGridViewTextBoxColumn1.Name = "keyDataGridViewTextBoxColumn1";
            this.keyDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // displayValueDataGridViewTextBoxColumn1
            // 
            this.displayValueDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.displayValueDataGridViewTextBoxColumn1.DataPropertyName = "DisplayValue";
            resources.ApplyResources(this.displayValueDataGridViewTextBoxColumn1, "displayValueDataGridViewTextBoxColumn1");
            this.displayValueDataGridViewTextBoxColumn1.Name = "displayValueDataGridViewTextBoxColumn1";
            this.displayValueDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bsDashboard
            // 
            this.bsDashboard.AllowNew = false;
            this.bsDashboard.DataSource = typeof(DaldaTra.ClsListObject);
            // 
            // panelOdometer
            // 
            this.panelOdometer.BackColor = System.Drawing.SystemColors.Control;
            this.panelOdometer.Controls.Add(this.checkBoxUpdateDashboard);
            this.panelOdometer.Controls.Add(this.label14);
            this.panelOdometer.Controls.Add(this.labelOdometer);
            this.panelOdometer.Controls.Add(this.labelTripmeterCaption);
            this.panelOdometer.Controls.Add(this.labelTripmeter);
            resources.ApplyResources(this.panelOdometer, "panelOdometer");
            this.panelOdometer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelOdometer.Name = "panelOdometer";
            // 
            // checkBoxUpdateDashboard
            // 
            resources.ApplyResources(this.checkBoxUpdateDashboard, "checkBoxUpdateDashboard");
            this.checkBoxUpdateDashboard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUpdateDashboard.Name = "checkBoxUpdateDashboard";
            this.toolTipParentForm.SetToolTip(this.checkBoxUpdateDashboard, resources.GetString("checkBoxUpdateDashboard.ToolTip"));
            this.checkBoxUpdateDashboard.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Name = "label14";
            // 
            // labelOdometer
            // 
            this.labelOdometer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelOdometer, "labelOdometer");
            this.labelOdometer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOdometer.Name = "labelOdometer";
            // 
            // labelTripmeterCaption
            // 
            this.labelTripmeterCaption.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelTripmeterCaption, "labelTripmeterCaption");
            this.labelTripmeterCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTripmeterCaption.Name = "labelTripmeterCaption";
            // 
            // labelTripmeter
            // 
            this.labelTripmeter.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelTripmeter, "labelTripmeter");
            this.labelTripmeter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTripmeter.Name = "labelTripmeter";
            // 
            // panelFuelGauge
            // 
            this.panelFuelGauge.Controls.Add(this.aGaugeFuel);
            resources.ApplyResources(this.panelFuelGauge, "panelFuelGauge");
            this.panelFuelGauge.Name = "panelFuelGauge";
            // 
            // aGaugeFuel
            // 
            this.aGaugeFuel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.aGaugeFuel, "aGaugeFuel");
            this.aGaugeFuel.BaseArcColor = System.Drawing.Color.LightGray;
            this.aGaugeFuel.BaseArcRadius = 50;
            this.aGaugeFuel.BaseArcStart = 180;
            this.aGaugeFuel.BaseArcSweep = 180;
            this.aGaugeFuel.BaseArcWidth = 2;
            this.aGaugeFuel.Cap_Idx = ((byte)(0));
            this.aGaugeFuel.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White};
            this.aGaugeFuel.CapPosition = new System.Drawing.Point(64, 100);
            this.aGaugeFuel.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(64, 100),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
            this.aGaugeFuel.CapsText = new string[] {
        "% FUEL",
        "",
        "",
        "",
        ""};
            this.aGaugeFuel.CapText = "% FUEL";
            this.aGaugeFuel.Center = new System.Drawing.Point(80, 75);
            this.aGaugeFuel.MaxValue = 100F;
            this.aGaugeFuel.MinValue = 0F;
            this.aGaugeFuel.Name = "aGaugeFuel";
            this.aGaugeFuel.NeedleColor1 = Gauges.AGauge.NeedleColorEnum.Gray;
            this.aGaugeFuel.NeedleColor2 = System.Drawing.Color.WhiteSmoke;
            this.aGaugeFuel.NeedleRadius = 40;
            this.aGaugeFuel.NeedleType = 0;
            this.aGaugeFuel.NeedleWidth = 2;
            this.aGaugeFuel.Range_Idx = ((byte)(2));
            this.aGaugeFuel.RangeColor = System.Drawing.Color.DarkGreen;
            this.aGaugeFuel.RangeEnabled = true;
            this.aGaugeFuel.RangeEndValue = 100F;
            this.aGaugeFuel.RangeInnerRadius = 40;
            this.aGaugeFuel.RangeOuterRadius = 50;
            this.aGaugeFuel.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.Crimson,
        System.Drawing.Color.Gray,
        System.Drawing.Color.DarkGreen,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
            this.aGaugeFuel.RangesEnabled = new bool[] {
        true,
        true,
        true,
        false,
        false};
            this.aGaugeFuel.RangesEndValue = new float[] {
        20F,
        80F,
        100F,
        0F,
        0F};
            this.aGaugeFuel.RangesInnerRadius = new int[] {
        40,
        40,
        40,
        70,
        70};
            this.aGaugeFuel.RangesOuterRadius = new int[] {
        50,
        50,
        50,
        80,
        80};
            this.aGaugeFuel.RangesStartValue = new float[] {
        0F,
        20F,
        80F,
        0F,
        0F};
            this.aGaugeFuel.RangeStartValue = 80F;
            this.aGaugeFuel.ScaleLinesInterColor = System.Drawing.Color.WhiteSmoke;
            this.aGaugeFuel.ScaleLinesInterInnerRadius = 43;
            this.aGaugeFuel.ScaleLinesInterOuterRadius = 50;
            this.aGaugeFuel.ScaleLinesInterWidth = 1;
            this.aGaugeFuel.ScaleLinesMajorColor = System.Drawing.Color.WhiteSmoke;
            this.aGaugeFuel.ScaleLinesMajorInnerRadius = 40;
            this.aGaugeFuel.ScaleLinesMajorOuterRadius = 50;
            this.aGaugeFuel.ScaleLinesMajorStepValue = 20F;
            this.aGaugeFuel.ScaleLinesMajorWidth = 2;
            this.aGaugeFuel.ScaleLinesMinorColor = System.Drawing.Color.Gainsboro;
            this.aGaugeFuel.ScaleLinesMinorInnerRadius = 45;
            this.aGaugeFuel.ScaleLinesMinorNumOf = 5;
            this.aGaugeFuel.ScaleLinesMinorOuterRadius = 50;
            this.aGaugeFuel.ScaleLinesMinorWidth = 1;
            this.aGaugeFuel.ScaleNumbersColor = System.Drawing.Color.White;
            this.aGaugeFuel.ScaleNumbersFormat = null;
            this.aGaugeFuel.ScaleNumbersRadius = 60;
            this.aGaugeFuel.ScaleNumbersRotation = 0;
            this.aGaugeFuel.ScaleNumbersStartScaleLine = 0;
            this.aGaugeFuel.ScaleNumbersStepScaleLines = 1;
            this.aGaugeFuel.Value = 0;
            // 
            // panelTemGauge
            // 
            this.panelTemGauge.Controls.Add(this.aGaugeTemprature);
            resources.ApplyResources(this.panelTemGauge, "panelTemGauge");
            this.panelTemGauge.Name = "panelTemGauge";
            // 
            // aGaugeTemprature
            // 
            this.aGaugeTemprature.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.aGaugeTemprature, "aGaugeTemprature");
            this.aGaugeTemprature.BaseArcColor = System.Drawing.Color.LightGray;
            this.aGaugeTemprature.BaseArcRadius = 50;
            this.aGaugeTemprature.BaseArcStart = 180;
            this.aGaugeTemprature.BaseArcSweep = 180;
            this.aGaugeTemprature.BaseArcWidth = 2;
            this.aGaugeTemprature.Cap_Idx = ((byte)(0));
            this.aGaugeTemprature.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White};
            this.aGaugeTemprature.CapPosition = new System.Drawing.Point(64, 100);
            this.aGaugeTemprature.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(64, 100),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
            this.aGaugeTemprature.CapsText = new string[] {
        "% TEMP",
        "",
        "",
        "",
        ""};
            this.aGaugeTemprature.CapText = "% TEMP";
            this.aGaugeTemprature.Center = new System.Drawing.Point(80, 75);
            this.aGaugeTemprature.MaxValue = 100F;
            this.aGaugeTemprature.MinValue = -20F;
            this.aGaugeTemprature.Name = "aGaugeTemprature";
            this.aGaugeTemprature.NeedleColor1 = Gauges.AGauge.NeedleColorEnum.Gray;
            this.aGaugeTemprature.NeedleColor2 = System.Drawing.Color.WhiteSmoke;
            this.aGaugeTemprature.NeedleRadius = 40;
            this.aGaugeTemprature.NeedleType = 0;
            this.aGaugeTemprature.NeedleWidth = 2;
            this.aGaugeTemprature.Range_Idx = ((byte)(1));
            this.aGaugeTemprature.RangeColor = System.Drawing.Color.DarkGreen;
            this.aGaugeTemprature.RangeEnabled = true;
            this.aGaugeTemprature.RangeEndValue = 60F;
            this.aGaugeTemprature.RangeInnerRadius = 40;
            this.aGaugeTemprature.RangeOuterRadius = 50;
            this.aGaugeTemprature.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.Gray,
        System.Drawing.Color.DarkGreen,
        System.Drawing.Color.Crimson,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
            this.aGaugeTemprature.RangesEnabled = new bool[] {
        true,
        true,
        true,
        false,
        false};
            this.aGaugeTemprature.RangesEndValue = new float[] {
        0F,
        60F,
        100F,
        0F,
        0F};
            this.aGaugeTemprature.RangesInnerRadius = new int[] {
        40,
        40,
        40,
        70,
        70};
            this.aGaugeTemprature.RangesOuterRadius = new int[] {
        50,
        50,
        50,
        80,
        80};
            this.aGaugeTemprature.RangesStartValue = new float[] {
        -20F,
        0F,
        60F,
        0F,
        0F};
            this.aGaugeTemprature.RangeStartValue = 0F;
            this.aGaugeTemprature.ScaleLinesInterColor = System.Drawing.Color.WhiteSmoke;
            this.aGaugeTemprature.ScaleLinesInterInnerRadius = 43;
            this.aGaugeTemprature.ScaleLinesInterOuterRadius = 50;
            this.aGaugeTemprature.ScaleLinesInterWidth = 1;
            this.aGaugeTemprature.ScaleLinesMajorColor = System.Drawing.Color.WhiteSmoke;
            this.aGaugeTemprature.ScaleLinesMajorInnerRadius = 40;
            this.aGaugeTemprature.ScaleLinesMajorOuterRadius = 50;
            this.aGaugeTemprature.ScaleLinesMajorStepValue = 20F;
            this.aGaugeTemprature.ScaleLinesMajorWidth = 2;
            this.aGaugeTemprature.ScaleLinesMinorColor = System.Drawing.Color.Gainsboro;
            this.aGaugeTemprature.ScaleLinesMinorInnerRadius = 45;
            this.aGaugeTemprature.ScaleLinesMinorNumOf = 5;
            this.aGaugeTemprature.ScaleLinesMinorOuterRadius = 50;
            this.aGaugeTemprature.ScaleLinesMinorWidth = 1;
            this.aGaugeTemprature.ScaleNumbersColor = System.Drawing.Color.White;
            this.aGaugeTemprature.ScaleNumbersFormat = null;
            this.aGaugeTemprature.ScaleNumbersRadius = 60;
            this.aGaugeTemprature.ScaleNumbersRotation = 0;
            this.aGaugeTemprature.ScaleNumbersStartScaleLine = 0;
            this.aGaugeTemprature.ScaleNumbersStepScaleLines = 1;
            this.aGaugeTemprature.Value = 0;
            // 
            // panelFuel
            // 
            this.panelFuel.Controls.Add(this.aGaugeDirection);
            resources.ApplyResources(this.panelFuel, "panelFuel");
            this.panelFuel.Name = "panelFuel";
            // 
            // aGaugeDirection
            // 
            this.aGaugeDirection.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.aGaugeDirection, "aGaugeDirection");
            this.aGaugeDirection.BaseArcColor = System.Drawing.Color.LightGray;
            this.aGaugeDirection.BaseArcRadius = 50;
            this.aGaugeDirection.BaseArcStart = -90;
            this.aGaugeDirection.BaseArcSweep = 360;
            this.aGaugeDirection.BaseArcWidth = 2;
            this.aGaugeDirection.Cap_Idx = ((byte)(2));
            this.aGaugeDirection.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White};
            this.aGaugeDirection.CapPosition = new System.Drawing.Point(77, 102);
            this.aGaugeDirection.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(76, 34),
        new System.Drawing.Point(112, 67),
        new System.Drawing.Point(77, 102),
        new System.Drawing.Point(42, 67),
        new System.Drawing.Point(10, 10)};
            this.aGaugeDirection.CapsText = new string[] {
        "N",
        "E",
        "S",
        "W",
        ""};
            this.aGaugeDirection.CapText = "S";
            this.aGaugeDirection.Center = new System.Drawing.Point(80, 75);
            this.aGaugeDirection.MaxValue = 359F;
            this.aGaugeDirection.MinValue = 0F;
            this.aGaugeDirection.Name = "aGaugeDirection";
            this.aGaugeDirection.NeedleColor1 = Gauges.AGauge.NeedleColorEnum.Blue;
            this.aGaugeDirection.NeedleColor2 = System.Drawing.Color.Teal;
            this.aGaugeDirection.NeedleRadius = 30;
            this.aGaugeDirection.NeedleType = 0;
            this.aGaugeDirection.NeedleWidth = 5;
            this.aGaugeDirection.Range_Idx = ((byte)(0));
            this.aGaugeDirection.RangeColor = System.Drawing.Color.LightGreen;
            this.aGaugeDirection.RangeEnabled = false;
            this.aGaugeDirection.RangeEndValue = 360F;
            this.aGaugeDirection.RangeInnerRadius = 40;
            this.aGaugeDirection.RangeOuterRadius = 50;
            this.aGaugeDirection.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.LightGreen,
        System.Drawing.Color.Red,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
            this.aGaugeDirection.RangesEnabled = new bool[] {
        false,
        false,
        false,
        false,
        false};
            this.aGaugeDirection.RangesEndValue = new float[] {
        360F,
        400F,
        0F,
        0F,
        0F};
            this.aGaugeDirection.RangesInnerRadius = new int[] {
        40,
        50,
        70,
        70,
        70};
            this.aGaugeDirection.RangesOuterRadius = new int[] {
        50,
        60,
        80,
        80,
        80};
            this.aGaugeDirection.RangesStartValue = new float[] {
        0F,
        115F,
        0F,
        0F,
        0F};
            this.aGaugeDirection.RangeStartValue = 0F;
            this.aGaugeDirection.ScaleLinesInterColor = System.Drawing.Color.WhiteSmoke;
            this.aGaugeDirection.ScaleLinesInterInnerRadius = 44;
            this.aGaugeDirection.ScaleLinesInterOuterRadius = 50;
            this.aGaugeDirection.ScaleLinesInterWidth = 1;
            this.aGaugeDirection.ScaleLinesMajorColor = System.Drawing.Color.WhiteSmoke;
            this.aGaugeDirection.ScaleLinesMajorInnerRadius = 42;
            this.aGaugeDirection.ScaleLinesMajorOuterRadius = 50;
            this.aGaugeDirection.ScaleLinesMajorStepValue = 45F;
            this.aGaugeDirection.ScaleLinesMajorWidth = 2;
            this.aGaugeDirection.ScaleLinesMinorColor = System.Drawing.Color.Gainsboro;
            this.aGaugeDirection.ScaleLinesMinorInnerRadius = 45;
            this.aGaugeDirection.ScaleLinesMinorNumOf = 5;
            this.aGaugeDirection.ScaleLinesMinorOuterRadius = 50;
            this.aGaugeDirection.ScaleLinesMinorWidth = 1;
            this.aGaugeDirection.ScaleNumbersColor = System.Drawing.Color.White;
            this.aGaugeDirection.ScaleNumbersFormat = null;
            this.aGaugeDirection.ScaleNumbersRadius = 60;
            this.aGaugeDirection.ScaleNumbersRotation = 0;
            this.aGaugeDirection.ScaleNumbersStartScaleLine = 0;
            this.aGaugeDirection.ScaleNumbersStepScaleLines = 1;
            this.aGaugeDirection.Value = 0;
            // 
            // panelDashboardSpeed
            // 
            this.panelDashboardSpeed.Controls.Add(this.aGaugeSpeed);
            resources.ApplyResources(this.panelDashboardSpeed, "panelDashboardSpeed");
            this.panelDashboardSpeed.Name = "panelDashboardSpeed";
            // 
            // aGaugeSpeed
            // 
            this.aGaugeSpeed.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.aGaugeSpeed, "aGaugeSpeed");
            this.aGaugeSpeed.BaseArcColor = System.Drawing.Color.LightGray;
            this.aGaugeSpeed.BaseArcRadius = 50;
            this.aGaugeSpeed.BaseArcStart = 135;
            this.aGaugeSpeed.BaseArcSweep = 270;
            this.aGaugeSpeed.BaseArcWidth = 2;
            this.aGaugeSpeed.Cap_Idx = ((byte)(0));
            this.aGaugeSpeed.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White,
        System.Drawing.Color.White};
            this.aGaugeSpeed.CapPosition = new System.Drawing.Point(68, 100);
            this.aGaugeSpeed.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(68, 100),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
            this.aGaugeSpeed.CapsText = new string[] {
        "SPEED",
        "",
        "",
        "",
        ""};
            this.aGaugeSpeed.CapText = "SPEED";
            this.aGaugeSpeed.Center = new System.Drawing.Point(80, 75);
            this.aGaugeSpeed.MaxValue = 400F;
            this.aGaugeSpeed.MinValue = 0F;
            this.aGaugeSpeed.Name = "aGaugeSpeed";
            this.aGaugeSpeed.NeedleColor1 = Gauges.AGauge.NeedleColorEnum.Gray;
            this.aGaugeSpeed.NeedleColor2 = System.Drawing.Color.WhiteSmoke;
            this.aGaugeSpeed.NeedleRadius = 40;
            this.aGaugeSpeed.NeedleType = 0;
            this.aGaugeSpeed.NeedleWidth = 2;
            this.aGaugeSpeed.Range_Idx = ((byte)(0));
            this.aGaugeSpeed.RangeColor = System.Drawing.Color.DarkGreen;
            this.aGaugeSpeed.RangeEnabled = true;
            this.aGaugeSpeed.RangeEndValue = 115F;
            this.aGaugeSpeed.RangeInnerRadius = 40;
            this.aGaugeSpeed.RangeOuterRadius = 50;
            this.aGaugeSpeed.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.DarkGreen,
        System.Drawing.Color.Crimson,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
            this.aGaugeSpeed.RangesEnabled = new bool[] {
        true,
        true,
        false,
        false,
        false};
            this.aGaugeSpeed.RangesEndValue = new float[] {
        115F,
        400F,
        0F,
        0F,
        0F};
            this.aGaugeSpeed.RangesInnerRadius = new int[] {
        40,
        40,
        70,
        70,
        70};
            this.aGaugeSpeed.RangesOuterRadius = new int[] {
        50,
        50,
        80,
        80,
        80};
            this.aGaugeSpeed.RangesStartValue = new float[] {
        0F,
        115F,
        0F,
        0F,
        0F};
            this.aGaugeSpeed.RangeStartValue = 0F;
            this.aGaugeSpeed.ScaleLinesInterColor = System.Drawing.Color.WhiteSmoke;
            this.aGaugeSpeed.ScaleLinesInterInnerRadius = 43;
            this.aGaugeSpeed.ScaleLinesInterOuterRadius = 50;
            this.aGaugeSpeed.ScaleLinesInterWidth = 1;
            this.aGaugeSpeed.ScaleLinesMajorColor = System.Drawing.Color.WhiteSmoke;
            this.aGaugeSpeed.ScaleLinesMajorInnerRadius = 40;
            this.aGaugeSpeed.ScaleLinesMajorOuterRadius = 50;
            this.aGaugeSpeed.ScaleLinesMajorStepValue = 50F;
            this.aGaugeSpeed.ScaleLinesMajorWidth = 2;
            this.aGaugeSpeed.ScaleLinesMinorColor = System.Drawing.Color.Gainsboro;
            this.aGaugeSpeed.ScaleLinesMinorInnerRadius = 45;
            this.aGaugeSpeed.ScaleLinesMinorNumOf = 5;
            this.aGaugeSpeed.ScaleLinesMinorOuterRadius = 50;
            this.aGaugeSpeed.ScaleLinesMinorWidth = 1;
            this.aGaugeSpeed.ScaleNumbersColor = System.Drawing.Color.White;
            this.aGaugeSpeed.ScaleNumbersFormat = null;
            this.aGaugeSpeed.ScaleNumbersRadius = 60;
            this.aGaugeSpeed.ScaleNumbersRotation = 0;
            this.aGaugeSpeed.ScaleNumbersStartScaleLine = 0;
            this.aGaugeSpeed.ScaleNumbersStepScaleLines = 1;
}
    }
}
