namespace ValteTra.Forms.Fueling
{
    partial class FormAddFuel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddFuel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelLongitude = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxLongitudeRegion = new System.Windows.Forms.TextBox();
            this.textBoxLongitude = new System.Windows.Forms.TextBox();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxRegNumber = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxFuelLiters = new System.Windows.Forms.TextBox();
            this.textBoxCostPerLiter = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxTotalCost = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxDriver = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.dateTimePickerBookingTime = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.textBoxSpeed = new System.Windows.Forms.TextBox();
            this.textBoxOdometer = new System.Windows.Forms.TextBox();
            this.comboBoxBranchGroups = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelLatitude = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxLatitudeRegion = new System.Windows.Forms.TextBox();
            this.textBoxLatitude = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.checkBoxCancelled = new System.Windows.Forms.CheckBox();
            this.toolTipForm = new System.Windows.Forms.ToolTip(this.components);
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelLongitude.SuspendLayout();
            this.tableLayoutPanelLatitude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // xPnlBottom
            // 
            resources.ApplyResources(this.xPnlBottom, "xPnlBottom");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelLongitude, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVehicleID, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRegNumber, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label23, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label22, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label12, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLocation, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label9, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.label10, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFuelLiters, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCostPerLiter, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.label13, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTotalCost, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.label14, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDriver, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.label11, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label31, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerBookingTime, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label24, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxStatus, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSpeed, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOdometer, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxBranchGroups, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelLatitude, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label29, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label25, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCancelled, 2, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanelLongitude
            // 
            resources.ApplyResources(this.tableLayoutPanelLongitude, "tableLayoutPanelLongitude");
            this.tableLayoutPanelLongitude.Controls.Add(this.textBoxLongitudeRegion, 1, 0);
            this.tableLayoutPanelLongitude.Controls.Add(this.textBoxLongitude, 0, 0);
            this.tableLayoutPanelLongitude.Name = "tableLayoutPanelLongitude";
            // 
            // textBoxLongitudeRegion
            // 
            resources.ApplyResources(this.textBoxLongitudeRegion, "textBoxLongitudeRegion");
            this.textBoxLongitudeRegion.Name = "textBoxLongitudeRegion";
            this.toolTipForm.SetToolTip(this.textBoxLongitudeRegion, resources.GetString("textBoxLongitudeRegion.ToolTip"));
            // 
            // textBoxLongitude
            // 
            resources.ApplyResources(this.textBoxLongitude, "textBoxLongitude");
            this.textBoxLongitude.Name = "textBoxLongitude";
            this.toolTipForm.SetToolTip(this.textBoxLongitude, resources.GetString("textBoxLongitude.ToolTip"));
            // 
            // textBoxComments
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxComments, 5);
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.Name = "textBoxComments";
            this.tableLayoutPanel1.SetRowSpan(this.textBoxComments, 4);
            this.toolTipForm.SetToolTip(this.textBoxComments, resources.GetString("textBoxComments.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.toolTipForm.SetToolTip(this.textBoxVehicleID, resources.GetString("textBoxVehicleID.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxRegNumber
            // 
            resources.ApplyResources(this.textBoxRegNumber, "textBoxRegNumber");
            this.textBoxRegNumber.Name = "textBoxRegNumber";
            this.toolTipForm.SetToolTip(this.textBoxRegNumber, resources.GetString("textBoxRegNumber.ToolTip"));
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // textBoxLocation
            // 
            resources.ApplyResources(this.textBoxLocation, "textBoxLocation");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxLocation, 3);
            this.textBoxLocation.Name = "textBoxLocation";
            this.toolTipForm.SetToolTip(this.textBoxLocation, resources.GetString("textBoxLocation.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBoxFuelLiters
            // 
            resources.ApplyResources(this.textBoxFuelLiters, "textBoxFuelLiters");
            this.textBoxFuelLiters.Name = "textBoxFuelLiters";
            this.toolTipForm.SetToolTip(this.textBoxFuelLiters, resources.GetString("textBoxFuelLiters.ToolTip"));
            // 
            // textBoxCostPerLiter
            // 
            resources.ApplyResources(this.textBoxCostPerLiter, "textBoxCostPerLiter");
            this.textBoxCostPerLiter.Name = "textBoxCostPerLiter";
            this.toolTipForm.SetToolTip(this.textBoxCostPerLiter, resources.GetString("textBoxCostPerLiter.ToolTip"));
            this.textBoxCostPerLiter.Leave += new System.EventHandler(this.textBoxCostPerLiter_Leave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textBoxTotalCost
            // 
            resources.ApplyResources(this.textBoxTotalCost, "textBoxTotalCost");
            this.textBoxTotalCost.Name = "textBoxTotalCost";
            this.textBoxTotalCost.ReadOnly = true;
            this.toolTipForm.SetToolTip(this.textBoxTotalCost, resources.GetString("textBoxTotalCost.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // textBoxDriver
            // 
            resources.ApplyResources(this.textBoxDriver, "textBoxDriver");
            this.textBoxDriver.Name = "textBoxDriver";
            this.toolTipForm.SetToolTip(this.textBoxDriver, resources.GetString("textBoxDriver.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.tableLayoutPanel1.SetColumnSpan(this.label31, 2);
            this.label31.Name = "label31";
            // 
            // dateTimePickerBookingTime
            // 
            resources.ApplyResources(this.dateTimePickerBookingTime, "dateTimePickerBookingTime");
            this.dateTimePickerBookingTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBookingTime.Name = "dateTimePickerBookingTime";
            this.toolTipForm.SetToolTip(this.dateTimePickerBookingTime, resources.GetString("dateTimePickerBookingTime.ToolTip"));
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxStatus
            // 
            resources.ApplyResources(this.textBoxStatus, "textBoxStatus");
            this.textBoxStatus.Name = "textBoxStatus";
            this.toolTipForm.SetToolTip(this.textBoxStatus, resources.GetString("textBoxStatus.ToolTip"));
            // 
            // textBoxSpeed
            // 
            resources.ApplyResources(this.textBoxSpeed, "textBoxSpeed");
            this.textBoxSpeed.Name = "textBoxSpeed";
            this.toolTipForm.SetToolTip(this.textBoxSpeed, resources.GetString("textBoxSpeed.ToolTip"));
            // 
            // textBoxOdometer
            // 
            resources.ApplyResources(this.textBoxOdometer, "textBoxOdometer");
            this.textBoxOdometer.Name = "textBoxOdometer";
            this.toolTipForm.SetToolTip(this.textBoxOdometer, resources.GetString("textBoxOdometer.ToolTip"));
            // 
            // comboBoxBranchGroups
            // 
            resources.ApplyResources(this.comboBoxBranchGroups, "comboBoxBranchGroups");
            this.comboBoxBranchGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBranchGroups.FormattingEnabled = true;
            this.comboBoxBranchGroups.Name = "comboBoxBranchGroups";
            this.toolTipForm.SetToolTip(this.comboBoxBranchGroups, resources.GetString("comboBoxBranchGroups.ToolTip"));
            // 
            // tableLayoutPanelLatitude
            // 
            resources.ApplyResources(this.tableLayoutPanelLatitude, "tableLayoutPanelLatitude");
            this.tableLayoutPanelLatitude.Controls.Add(this.textBoxLatitudeRegion, 1, 0);
            this.tableLayoutPanelLatitude.Controls.Add(this.textBoxLatitude, 0, 0);
            this.tableLayoutPanelLatitude.Name = "tableLayoutPanelLatitude";
            // 
            // textBoxLatitudeRegion
            // 
            resources.ApplyResources(this.textBoxLatitudeRegion, "textBoxLatitudeRegion");
            this.textBoxLatitudeRegion.Name = "textBoxLatitudeRegion";
            this.toolTipForm.SetToolTip(this.textBoxLatitudeRegion, resources.GetString("textBoxLatitudeRegion.ToolTip"));
            // 
            // textBoxLatitude
            // 
            resources.ApplyResources(this.textBoxLatitude, "textBoxLatitude");
            this.textBoxLatitude.Name = "textBoxLatitude";
            this.toolTipForm.SetToolTip(this.textBoxLatitude, resources.GetString("textBoxLatitude.ToolTip"));
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // checkBoxCancelled
            // 
            resources.ApplyResources(this.checkBoxCancelled, "checkBoxCancelled");
            this.checkBoxCancelled.Name = "checkBoxCancelled";
            this.checkBoxCancelled.UseVisualStyleBackColor = true;
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FormAddFuel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormAddFuel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddFuel_FormClosing);
            this.Load += new System.EventHandler(this.FormAddFuel_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelLongitude.ResumeLayout(false);
            this.tableLayoutPanelLongitude.PerformLayout();
            this.tableLayoutPanelLatitude.ResumeLayout(false);
            this.tableLayoutPanelLatitude.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLongitude;
        private System.Windows.Forms.TextBox textBoxLongitudeRegion;
        private System.Windows.Forms.TextBox textBoxLongitude;
        private System.Windows.Forms.TextBox textBoxComments;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxRegNumber;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxLocation;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxFuelLiters;
        private System.Windows.Forms.TextBox textBoxCostPerLiter;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxTotalCost;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxDriver;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DateTimePicker dateTimePickerBookingTime;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxSpeed;
        private System.Windows.Forms.TextBox textBoxOdometer;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox checkBoxCancelled;
        private System.Windows.Forms.ComboBox comboBoxBranchGroups;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLatitude;
        private System.Windows.Forms.TextBox textBoxLatitudeRegion;
        private System.Windows.Forms.TextBox textBoxLatitude;
        private System.Windows.Forms.ToolTip toolTipForm;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
    }
}
