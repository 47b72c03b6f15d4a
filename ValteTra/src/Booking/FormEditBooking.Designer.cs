namespace ValteTra.Forms.Booking
{
    partial class FormEditBooking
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditBooking));
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxLongitudeRegion = new System.Windows.Forms.TextBox();
            this.textBoxLongitude = new System.Windows.Forms.TextBox();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.textBoxRegNumber = new System.Windows.Forms.TextBox();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.textBoxCost = new System.Windows.Forms.TextBox();
            this.textBoxPassenger = new System.Windows.Forms.TextBox();
            this.textBoxPassengerId = new System.Windows.Forms.TextBox();
            this.textBoxPassengerCell = new System.Windows.Forms.TextBox();
            this.dateTimePickerBookingTime = new System.Windows.Forms.DateTimePicker();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.textBoxSpeed = new System.Windows.Forms.TextBox();
            this.textBoxOdometer = new System.Windows.Forms.TextBox();
            this.textBoxConfirmOdometer = new System.Windows.Forms.TextBox();
            this.textBoxCompleteOdometer = new System.Windows.Forms.TextBox();
            this.textBoxStay = new System.Windows.Forms.TextBox();
            this.textBoxDistance = new System.Windows.Forms.TextBox();
            this.textBoxDriver = new System.Windows.Forms.TextBox();
            this.textBoxDriverCell = new System.Windows.Forms.TextBox();
            this.checkBoxConfirmed = new System.Windows.Forms.CheckBox();
            this.checkBoxComplete = new System.Windows.Forms.CheckBox();
            this.checkBoxCancelled = new System.Windows.Forms.CheckBox();
            this.checkBoxReturnBooking = new System.Windows.Forms.CheckBox();
            this.textBoxLatitudeRegion = new System.Windows.Forms.TextBox();
            this.textBoxLatitude = new System.Windows.Forms.TextBox();
            this.linkLabelFromStation = new System.Windows.Forms.LinkLabel();
            this.linkLabelToStation = new System.Windows.Forms.LinkLabel();
            this.comboBoxFromCity = new System.Windows.Forms.ComboBox();
            this.comboBoxToCity = new System.Windows.Forms.ComboBox();
            this.dateTimePickerCompletionTime = new System.Windows.Forms.DateTimePicker();
            this.textBoxCompletionLatitude = new System.Windows.Forms.TextBox();
            this.textBoxCompletionLongitude = new System.Windows.Forms.TextBox();
            this.textBoxCompletionLocation = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelLongitude = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.comboBoxBranchGroups = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelLatitude = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.toolTipForm = new System.Windows.Forms.ToolTip(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelLongitude.SuspendLayout();
            this.tableLayoutPanelLatitude.SuspendLayout();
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
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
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
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.toolTipForm.SetToolTip(this.textBoxVehicleID, resources.GetString("textBoxVehicleID.ToolTip"));
            // 
            // textBoxRegNumber
            // 
            resources.ApplyResources(this.textBoxRegNumber, "textBoxRegNumber");
            this.textBoxRegNumber.Name = "textBoxRegNumber";
            this.toolTipForm.SetToolTip(this.textBoxRegNumber, resources.GetString("textBoxRegNumber.ToolTip"));
            // 
            // textBoxLocation
            // 
            resources.ApplyResources(this.textBoxLocation, "textBoxLocation");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxLocation, 3);
            this.textBoxLocation.Name = "textBoxLocation";
            this.toolTipForm.SetToolTip(this.textBoxLocation, resources.GetString("textBoxLocation.ToolTip"));
            // 
            // textBoxCost
            // 
            resources.ApplyResources(this.textBoxCost, "textBoxCost");
            this.textBoxCost.Name = "textBoxCost";
            this.toolTipForm.SetToolTip(this.textBoxCost, resources.GetString("textBoxCost.ToolTip"));
            // 
            // textBoxPassenger
            // 
            resources.ApplyResources(this.textBoxPassenger, "textBoxPassenger");
            this.textBoxPassenger.Name = "textBoxPassenger";
            this.toolTipForm.SetToolTip(this.textBoxPassenger, resources.GetString("textBoxPassenger.ToolTip"));
            // 
            // textBoxPassengerId
            // 
            resources.ApplyResources(this.textBoxPassengerId, "textBoxPassengerId");
            this.textBoxPassengerId.Name = "textBoxPassengerId";
            this.toolTipForm.SetToolTip(this.textBoxPassengerId, resources.GetString("textBoxPassengerId.ToolTip"));
            // 
            // textBoxPassengerCell
            // 
            resources.ApplyResources(this.textBoxPassengerCell, "textBoxPassengerCell");
            this.textBoxPassengerCell.Name = "textBoxPassengerCell";
            this.toolTipForm.SetToolTip(this.textBoxPassengerCell, resources.GetString("textBoxPassengerCell.ToolTip"));
            // 
            // dateTimePickerBookingTime
            // 
            resources.ApplyResources(this.dateTimePickerBookingTime, "dateTimePickerBookingTime");
            this.dateTimePickerBookingTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBookingTime.Name = "dateTimePickerBookingTime";
            this.toolTipForm.SetToolTip(this.dateTimePickerBookingTime, resources.GetString("dateTimePickerBookingTime.ToolTip"));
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
            // textBoxConfirmOdometer
            // 
            resources.ApplyResources(this.textBoxConfirmOdometer, "textBoxConfirmOdometer");
            this.textBoxConfirmOdometer.Name = "textBoxConfirmOdometer";
            this.toolTipForm.SetToolTip(this.textBoxConfirmOdometer, resources.GetString("textBoxConfirmOdometer.ToolTip"));
            // 
            // textBoxCompleteOdometer
            // 
            resources.ApplyResources(this.textBoxCompleteOdometer, "textBoxCompleteOdometer");
            this.textBoxCompleteOdometer.Name = "textBoxCompleteOdometer";
            this.toolTipForm.SetToolTip(this.textBoxCompleteOdometer, resources.GetString("textBoxCompleteOdometer.ToolTip"));
            // 
            // textBoxStay
            // 
            resources.ApplyResources(this.textBoxStay, "textBoxStay");
            this.textBoxStay.Name = "textBoxStay";
            this.toolTipForm.SetToolTip(this.textBoxStay, resources.GetString("textBoxStay.ToolTip"));
            // 
            // textBoxDistance
            // 
            resources.ApplyResources(this.textBoxDistance, "textBoxDistance");
            this.textBoxDistance.Name = "textBoxDistance";
            this.toolTipForm.SetToolTip(this.textBoxDistance, resources.GetString("textBoxDistance.ToolTip"));
            // 
            // textBoxDriver
            // 
            resources.ApplyResources(this.textBoxDriver, "textBoxDriver");
            this.textBoxDriver.Name = "textBoxDriver";
            this.toolTipForm.SetToolTip(this.textBoxDriver, resources.GetString("textBoxDriver.ToolTip"));
            // 
            // textBoxDriverCell
            // 
            resources.ApplyResources(this.textBoxDriverCell, "textBoxDriverCell");
            this.textBoxDriverCell.Name = "textBoxDriverCell";
            this.toolTipForm.SetToolTip(this.textBoxDriverCell, resources.GetString("textBoxDriverCell.ToolTip"));
            // 
            // checkBoxConfirmed
            // 
            resources.ApplyResources(this.checkBoxConfirmed, "checkBoxConfirmed");
            this.checkBoxConfirmed.Name = "checkBoxConfirmed";
            this.toolTipForm.SetToolTip(this.checkBoxConfirmed, resources.GetString("checkBoxConfirmed.ToolTip"));
            this.checkBoxConfirmed.UseVisualStyleBackColor = true;
            // 
            // checkBoxComplete
            // 
            resources.ApplyResources(this.checkBoxComplete, "checkBoxComplete");
            this.checkBoxComplete.Name = "checkBoxComplete";
            this.toolTipForm.SetToolTip(this.checkBoxComplete, resources.GetString("checkBoxComplete.ToolTip"));
            this.checkBoxComplete.UseVisualStyleBackColor = true;
            // 
            // checkBoxCancelled
            // 
            resources.ApplyResources(this.checkBoxCancelled, "checkBoxCancelled");
            this.checkBoxCancelled.Name = "checkBoxCancelled";
            this.toolTipForm.SetToolTip(this.checkBoxCancelled, resources.GetString("checkBoxCancelled.ToolTip"));
            this.checkBoxCancelled.UseVisualStyleBackColor = true;
            // 
            // checkBoxReturnBooking
            // 
            resources.ApplyResources(this.checkBoxReturnBooking, "checkBoxReturnBooking");
            this.checkBoxReturnBooking.Name = "checkBoxReturnBooking";
            this.toolTipForm.SetToolTip(this.checkBoxReturnBooking, resources.GetString("checkBoxReturnBooking.ToolTip"));
            this.checkBoxReturnBooking.UseVisualStyleBackColor = true;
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
            // linkLabelFromStation
            // 
            resources.ApplyResources(this.linkLabelFromStation, "linkLabelFromStation");
            this.linkLabelFromStation.Name = "linkLabelFromStation";
            this.linkLabelFromStation.TabStop = true;
            this.toolTipForm.SetToolTip(this.linkLabelFromStation, resources.GetString("linkLabelFromStation.ToolTip"));
            this.linkLabelFromStation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFromStation_LinkClicked);
            // 
            // linkLabelToStation
            // 
            resources.ApplyResources(this.linkLabelToStation, "linkLabelToStation");
            this.linkLabelToStation.Name = "linkLabelToStation";
            this.linkLabelToStation.TabStop = true;
            this.toolTipForm.SetToolTip(this.linkLabelToStation, resources.GetString("linkLabelToStation.ToolTip"));
            this.linkLabelToStation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelToStation_LinkClicked);
            // 
            // comboBoxFromCity
            // 
            resources.ApplyResources(this.comboBoxFromCity, "comboBoxFromCity");
            this.comboBoxFromCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFromCity.FormattingEnabled = true;
            this.comboBoxFromCity.Name = "comboBoxFromCity";
            this.toolTipForm.SetToolTip(this.comboBoxFromCity, resources.GetString("comboBoxFromCity.ToolTip"));
            // 
            // comboBoxToCity
            // 
            resources.ApplyResources(this.comboBoxToCity, "comboBoxToCity");
            this.comboBoxToCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxToCity.FormattingEnabled = true;
            this.comboBoxToCity.Name = "comboBoxToCity";
            this.toolTipForm.SetToolTip(this.comboBoxToCity, resources.GetString("comboBoxToCity.ToolTip"));
            // 
            // dateTimePickerCompletionTime
            // 
            resources.ApplyResources(this.dateTimePickerCompletionTime, "dateTimePickerCompletionTime");
            this.dateTimePickerCompletionTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerCompletionTime.Name = "dateTimePickerCompletionTime";
            this.toolTipForm.SetToolTip(this.dateTimePickerCompletionTime, resources.GetString("dateTimePickerCompletionTime.ToolTip"));
            // 
            // textBoxCompletionLatitude
            // 
            resources.ApplyResources(this.textBoxCompletionLatitude, "textBoxCompletionLatitude");
            this.textBoxCompletionLatitude.Name = "textBoxCompletionLatitude";
            this.toolTipForm.SetToolTip(this.textBoxCompletionLatitude, resources.GetString("textBoxCompletionLatitude.ToolTip"));
            // 
            // textBoxCompletionLongitude
            // 
            resources.ApplyResources(this.textBoxCompletionLongitude, "textBoxCompletionLongitude");
            this.textBoxCompletionLongitude.Name = "textBoxCompletionLongitude";
            this.toolTipForm.SetToolTip(this.textBoxCompletionLongitude, resources.GetString("textBoxCompletionLongitude.ToolTip"));
            // 
            // textBoxCompletionLocation
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCompletionLocation, 5);
            resources.ApplyResources(this.textBoxCompletionLocation, "textBoxCompletionLocation");
            this.textBoxCompletionLocation.Name = "textBoxCompletionLocation";
            this.toolTipForm.SetToolTip(this.textBoxCompletionLocation, resources.GetString("textBoxCompletionLocation.ToolTip"));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBoxCompletionLocation, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelLongitude, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label19, 1, 11);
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
            this.tableLayoutPanel1.Controls.Add(this.textBoxCost, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPassenger, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.label13, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPassengerId, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.label14, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPassengerCell, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.label36, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label11, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label31, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label16, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerBookingTime, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label24, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.label21, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.label35, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.label33, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.label17, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.label34, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.label20, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.label29, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.textBoxStatus, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSpeed, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOdometer, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxConfirmOdometer, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCompleteOdometer, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxStay, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDistance, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDriver, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDriverCell, 6, 10);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxConfirmed, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.label27, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.label25, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxComplete, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCancelled, 6, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxReturnBooking, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxBranchGroups, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelLatitude, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.linkLabelFromStation, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.linkLabelToStation, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFromCity, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxToCity, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.label18, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerCompletionTime, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCompletionLatitude, 4, 12);
            this.tableLayoutPanel1.Controls.Add(this.label15, 5, 12);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCompletionLongitude, 6, 12);
            this.tableLayoutPanel1.Controls.Add(this.label26, 1, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanelLongitude
            // 
            resources.ApplyResources(this.tableLayoutPanelLongitude, "tableLayoutPanelLongitude");
            this.tableLayoutPanelLongitude.Controls.Add(this.textBoxLongitudeRegion, 1, 0);
            this.tableLayoutPanelLongitude.Controls.Add(this.textBoxLongitude, 0, 0);
            this.tableLayoutPanelLongitude.Name = "tableLayoutPanelLongitude";
            // 
            // textBoxComments
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxComments, 5);
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.Name = "textBoxComments";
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
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.tableLayoutPanel1.SetColumnSpan(this.label36, 2);
            this.label36.Name = "label36";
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
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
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
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // comboBoxBranchGroups
            // 
            resources.ApplyResources(this.comboBoxBranchGroups, "comboBoxBranchGroups");
            this.comboBoxBranchGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBranchGroups.FormattingEnabled = true;
            this.comboBoxBranchGroups.Name = "comboBoxBranchGroups";
            // 
            // tableLayoutPanelLatitude
            // 
            resources.ApplyResources(this.tableLayoutPanelLatitude, "tableLayoutPanelLatitude");
            this.tableLayoutPanelLatitude.Controls.Add(this.textBoxLatitudeRegion, 1, 0);
            this.tableLayoutPanelLatitude.Controls.Add(this.textBoxLatitude, 0, 0);
            this.tableLayoutPanelLatitude.Name = "tableLayoutPanelLatitude";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // FormEditBooking
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormEditBooking";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditBooking_FormClosing);
            this.Load += new System.EventHandler(this.FormEditBooking_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelLongitude.ResumeLayout(false);
            this.tableLayoutPanelLongitude.PerformLayout();
            this.tableLayoutPanelLatitude.ResumeLayout(false);
            this.tableLayoutPanelLatitude.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip toolTipForm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLongitude;
        private System.Windows.Forms.TextBox textBoxLongitudeRegion;
        private System.Windows.Forms.TextBox textBoxLongitude;
        private System.Windows.Forms.TextBox textBoxComments;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label19;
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
        private System.Windows.Forms.TextBox textBoxCost;
        private System.Windows.Forms.TextBox textBoxPassenger;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxPassengerId;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxPassengerCell;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dateTimePickerBookingTime;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxSpeed;
        private System.Windows.Forms.TextBox textBoxOdometer;
        private System.Windows.Forms.TextBox textBoxConfirmOdometer;
        private System.Windows.Forms.TextBox textBoxCompleteOdometer;
        private System.Windows.Forms.TextBox textBoxStay;
        private System.Windows.Forms.TextBox textBoxDistance;
        private System.Windows.Forms.TextBox textBoxDriver;
        private System.Windows.Forms.TextBox textBoxDriverCell;
        private System.Windows.Forms.CheckBox checkBoxConfirmed;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox checkBoxComplete;
        private System.Windows.Forms.CheckBox checkBoxCancelled;
        private System.Windows.Forms.CheckBox checkBoxReturnBooking;
        private System.Windows.Forms.ComboBox comboBoxBranchGroups;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLatitude;
        private System.Windows.Forms.TextBox textBoxLatitudeRegion;
        private System.Windows.Forms.TextBox textBoxLatitude;
        private System.Windows.Forms.LinkLabel linkLabelFromStation;
        private System.Windows.Forms.LinkLabel linkLabelToStation;
        private System.Windows.Forms.ComboBox comboBoxFromCity;
        private System.Windows.Forms.ComboBox comboBoxToCity;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dateTimePickerCompletionTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxCompletionLatitude;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxCompletionLongitude;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBoxCompletionLocation;
    }
}
