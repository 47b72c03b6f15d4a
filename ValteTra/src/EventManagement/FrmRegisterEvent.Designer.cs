namespace ValteTra.Forms.EventManagement
{
    partial class FrmRegisterEvent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRegisterEvent));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxOpeningNote = new System.Windows.Forms.TextBox();
            this.textBoxRoad = new System.Windows.Forms.TextBox();
            this.textBoxArea = new System.Windows.Forms.TextBox();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.textBoxState = new System.Windows.Forms.TextBox();
            this.textBoxCountry = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxEventSource = new System.Windows.Forms.ComboBox();
            this.comboBoxEventType = new System.Windows.Forms.ComboBox();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxVehicleID = new System.Windows.Forms.ComboBox();
            this.textBoxLongitude = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLatitude = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonScanClipboard = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownArea = new System.Windows.Forms.NumericUpDown();
            this.checkBoxIsMoving = new System.Windows.Forms.CheckBox();
            this.buttonGoogleMaps = new System.Windows.Forms.Button();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArea)).BeginInit();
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
            // xBtnAdd
            // 
            resources.ApplyResources(this.xBtnAdd, "xBtnAdd");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // xBtnCancel
            // 
            resources.ApplyResources(this.xBtnCancel, "xBtnCancel");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label7, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLocation, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label5, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.label10, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.label12, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.label11, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTitle, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOpeningNote, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRoad, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxArea, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCity, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxState, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCountry, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.label13, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label14, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEventSource, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEventType, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxStatus, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.label15, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxVehicleID, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLongitude, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLatitude, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonScanClipboard, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label17, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownArea, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxIsMoving, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonGoogleMaps, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonSelect, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxLocation
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxLocation, 5);
            resources.ApplyResources(this.textBoxLocation, "textBoxLocation");
            this.textBoxLocation.Name = "textBoxLocation";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBoxTitle
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxTitle, 5);
            resources.ApplyResources(this.textBoxTitle, "textBoxTitle");
            this.textBoxTitle.Name = "textBoxTitle";
            // 
            // textBoxOpeningNote
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxOpeningNote, 5);
            resources.ApplyResources(this.textBoxOpeningNote, "textBoxOpeningNote");
            this.textBoxOpeningNote.Name = "textBoxOpeningNote";
            this.tableLayoutPanel1.SetRowSpan(this.textBoxOpeningNote, 2);
            // 
            // textBoxRoad
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxRoad, 2);
            resources.ApplyResources(this.textBoxRoad, "textBoxRoad");
            this.textBoxRoad.Name = "textBoxRoad";
            // 
            // textBoxArea
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxArea, 2);
            resources.ApplyResources(this.textBoxArea, "textBoxArea");
            this.textBoxArea.Name = "textBoxArea";
            // 
            // textBoxCity
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCity, 2);
            resources.ApplyResources(this.textBoxCity, "textBoxCity");
            this.textBoxCity.Name = "textBoxCity";
            // 
            // textBoxState
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxState, 2);
            resources.ApplyResources(this.textBoxState, "textBoxState");
            this.textBoxState.Name = "textBoxState";
            // 
            // textBoxCountry
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCountry, 2);
            resources.ApplyResources(this.textBoxCountry, "textBoxCountry");
            this.textBoxCountry.Name = "textBoxCountry";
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
            // comboBoxEventSource
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxEventSource, 2);
            resources.ApplyResources(this.comboBoxEventSource, "comboBoxEventSource");
            this.comboBoxEventSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventSource.FormattingEnabled = true;
            this.comboBoxEventSource.Name = "comboBoxEventSource";
            // 
            // comboBoxEventType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxEventType, 2);
            resources.ApplyResources(this.comboBoxEventType, "comboBoxEventType");
            this.comboBoxEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventType.FormattingEnabled = true;
            this.comboBoxEventType.Name = "comboBoxEventType";
            // 
            // comboBoxStatus
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxStatus, 2);
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxStatus, "comboBoxStatus");
            this.comboBoxStatus.Name = "comboBoxStatus";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // comboBoxVehicleID
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxVehicleID, 2);
            resources.ApplyResources(this.comboBoxVehicleID, "comboBoxVehicleID");
            this.comboBoxVehicleID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleID.FormattingEnabled = true;
            this.comboBoxVehicleID.Name = "comboBoxVehicleID";
            this.comboBoxVehicleID.SelectionChangeCommitted += new System.EventHandler(this.comboBoxVehicleID_SelectionChangeCommitted);
            // 
            // textBoxLongitude
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxLongitude, 2);
            resources.ApplyResources(this.textBoxLongitude, "textBoxLongitude");
            this.textBoxLongitude.Name = "textBoxLongitude";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxLatitude
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxLatitude, 2);
            resources.ApplyResources(this.textBoxLatitude, "textBoxLatitude");
            this.textBoxLatitude.Name = "textBoxLatitude";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // buttonScanClipboard
            // 
            resources.ApplyResources(this.buttonScanClipboard, "buttonScanClipboard");
            this.tableLayoutPanel1.SetColumnSpan(this.buttonScanClipboard, 2);
            this.buttonScanClipboard.Name = "buttonScanClipboard";
            this.buttonScanClipboard.UseVisualStyleBackColor = true;
            this.buttonScanClipboard.Click += new System.EventHandler(this.buttonScanClipboard_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // numericUpDownArea
            // 
            resources.ApplyResources(this.numericUpDownArea, "numericUpDownArea");
            this.numericUpDownArea.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownArea.Name = "numericUpDownArea";
            this.numericUpDownArea.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // checkBoxIsMoving
            // 
            resources.ApplyResources(this.checkBoxIsMoving, "checkBoxIsMoving");
            this.checkBoxIsMoving.Name = "checkBoxIsMoving";
            this.checkBoxIsMoving.UseVisualStyleBackColor = true;
            this.checkBoxIsMoving.CheckedChanged += new System.EventHandler(this.checkBoxIsMoving_CheckedChanged);
            // 
            // buttonGoogleMaps
            // 
            resources.ApplyResources(this.buttonGoogleMaps, "buttonGoogleMaps");
            this.buttonGoogleMaps.Name = "buttonGoogleMaps";
            this.xToolTip.SetToolTip(this.buttonGoogleMaps, resources.GetString("buttonGoogleMaps.ToolTip"));
            this.buttonGoogleMaps.UseVisualStyleBackColor = true;
            this.buttonGoogleMaps.Click += new System.EventHandler(this.buttonGoogleMaps_Click);
            // 
            // buttonSelect
            // 
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FrmRegisterEvent
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmRegisterEvent";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRegisterEvent_FormClosing);
            this.Load += new System.EventHandler(this.FrmRegisterEvent_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxLatitude;
        private System.Windows.Forms.TextBox textBoxLongitude;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxLocation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.TextBox textBoxOpeningNote;
        private System.Windows.Forms.TextBox textBoxRoad;
        private System.Windows.Forms.TextBox textBoxArea;
        private System.Windows.Forms.TextBox textBoxCity;
        private System.Windows.Forms.TextBox textBoxState;
        private System.Windows.Forms.TextBox textBoxCountry;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxEventSource;
        private System.Windows.Forms.ComboBox comboBoxEventType;
        private System.Windows.Forms.ComboBox comboBoxStatus;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.Button buttonScanClipboard;
        private System.Windows.Forms.CheckBox checkBoxIsMoving;
        private System.Windows.Forms.ComboBox comboBoxVehicleID;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDownArea;
        private System.Windows.Forms.Button buttonGoogleMaps;
    }
}
