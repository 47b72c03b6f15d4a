namespace ValteTra.Forms.Vehicles {
    
    
    public partial class FrmEditVehicle : TFControlsLibrary.ParentForms.FrmUpdateStyle1 {
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        
        private System.Windows.Forms.ToolTip xToolTip;
        
        private System.Windows.Forms.Panel panel1;
        
        private System.Windows.Forms.Label label33;
        
        private System.Windows.Forms.TextBox textBoxComments;
        
        private System.Windows.Forms.TextBox textBoxEmgCell2;
        
        private System.Windows.Forms.Label label30;
        
        private System.Windows.Forms.TextBox textBoxEmgCell1;
        
        private System.Windows.Forms.Label label29;
        
        private System.Windows.Forms.TextBox textBoxEmgPhone2;
        
        private System.Windows.Forms.Label label28;
        
        private System.Windows.Forms.TextBox textBoxEmgPhone1;
        
        private System.Windows.Forms.Label label27;
        
        private System.Windows.Forms.TextBox textBoxEmgCode;
        
        private System.Windows.Forms.Label label26;
        
        private System.Windows.Forms.TextBox textBoxPincode;
        
        private System.Windows.Forms.Label label25;
        
        private System.Windows.Forms.TextBox textBoxLocStatus;
        
        private System.Windows.Forms.DateTimePicker dateTimePickerModelYear;
        
        private System.Windows.Forms.DateTimePicker dateTimePickerDOI;
        
        private System.Windows.Forms.ComboBox comboBoxColors;
        
        private System.Windows.Forms.ComboBox comboBoxBrands;
        
        private System.Windows.Forms.ComboBox comboBoxServiceStatus;
        
        private System.Windows.Forms.Label label21;
        
        private System.Windows.Forms.ComboBox comboBoxPackages;
        
        private System.Windows.Forms.Label label20;
        
        private System.Windows.Forms.ComboBox comboBoxFinancers;
        
        private System.Windows.Forms.Label label19;
        
        private System.Windows.Forms.ComboBox comboBoxBranches;
        
        private System.Windows.Forms.Label label18;
        
        private System.Windows.Forms.ComboBox comboBoxGroups;
        
        private System.Windows.Forms.Label label17;
        
        private System.Windows.Forms.TextBox textBoxDriver;
        
        private System.Windows.Forms.Label label16;
        
        private System.Windows.Forms.Label label15;
        
        private System.Windows.Forms.Label label14;
        
        private System.Windows.Forms.Label label13;
        
        private System.Windows.Forms.TextBox textBoxChasisNo;
        
        private System.Windows.Forms.Label label12;
        
        private System.Windows.Forms.TextBox textBoxEngineNo;
        
        private System.Windows.Forms.Label label11;
        
        private System.Windows.Forms.Label label10;
        
        private System.Windows.Forms.TextBox textBoxAccountID;
        
        private System.Windows.Forms.Label label9;
        
        private System.Windows.Forms.TextBox textBoxRegNo;
        
        private System.Windows.Forms.Label label8;
        
        private System.Windows.Forms.Button xBtnSelectCustomer;
        
        private System.Windows.Forms.TextBox textBoxName;
        
        private System.Windows.Forms.Label label5;
        
        private System.Windows.Forms.TextBox textBoxCustomerID;
        
        private System.Windows.Forms.Label label4;
        
        private System.Windows.Forms.TextBox textBoxNIC;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.Label labelSmsGateway;
        
        private System.Windows.Forms.CheckBox checkBoxAutoSMS;
        
        private System.Windows.Forms.DateTimePicker dateTimePickerExD;
        
        private System.Windows.Forms.Label label23;
        
        private System.Windows.Forms.ComboBox comboBoxGateways;
        
        private System.Windows.Forms.Button buttonAlerts;
        
        private System.Windows.Forms.Label label34;
        
        private System.Windows.Forms.Button buttonAutoEmail;
        
        private System.Windows.Forms.CheckBox checkBoxAutoEmail;
        
        private System.Windows.Forms.TextBox textBoxEmail;
        
        private System.Windows.Forms.Label label24;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        
        private System.Windows.Forms.Panel panel2;
        
        private System.Windows.Forms.Panel panel3;
        
        private System.Windows.Forms.Panel panel4;
        
        private System.Windows.Forms.Label label6;
        
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditVehicle));
            xErrorProvider = new System.Windows.Forms.ErrorProvider(components);
            buttonAlerts = new System.Windows.Forms.Button();
            buttonAutoEmail = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            label34 = new System.Windows.Forms.Label();
            checkBoxAutoEmail = new System.Windows.Forms.CheckBox();
            textBoxEmail = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            comboBoxGateways = new System.Windows.Forms.ComboBox();
            dateTimePickerExD = new System.Windows.Forms.DateTimePicker();
            label23 = new System.Windows.Forms.Label();
            checkBoxAutoSMS = new System.Windows.Forms.CheckBox();
            labelSmsGateway = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            textBoxComments = new System.Windows.Forms.TextBox();
            textBoxEmgCell2 = new System.Windows.Forms.TextBox();
            label30 = new System.Windows.Forms.Label();
            textBoxEmgCell1 = new System.Windows.Forms.TextBox();
            label29 = new System.Windows.Forms.Label();
            textBoxEmgPhone2 = new System.Windows.Forms.TextBox();
            label28 = new System.Windows.Forms.Label();
            textBoxEmgPhone1 = new System.Windows.Forms.TextBox();
            label27 = new System.Windows.Forms.Label();
            textBoxEmgCode = new System.Windows.Forms.TextBox();
            label26 = new System.Windows.Forms.Label();
            textBoxPincode = new System.Windows.Forms.TextBox();
            label25 = new System.Windows.Forms.Label();
            textBoxLocStatus = new System.Windows.Forms.TextBox();
            dateTimePickerModelYear = new System.Windows.Forms.DateTimePicker();
            dateTimePickerDOI = new System.Windows.Forms.DateTimePicker();
            comboBoxColors = new System.Windows.Forms.ComboBox();
            comboBoxBrands = new System.Windows.Forms.ComboBox();
            comboBoxServiceStatus = new System.Windows.Forms.ComboBox();
            label21 = new System.Windows.Forms.Label();
            comboBoxPackages = new System.Windows.Forms.ComboBox();
            label20 = new System.Windows.Forms.Label();
            comboBoxFinancers = new System.Windows.Forms.ComboBox();
            label19 = new System.Windows.Forms.Label();
            comboBoxBranches = new System.Windows.Forms.ComboBox();
            label18 = new System.Windows.Forms.Label();
            comboBoxGroups = new System.Windows.Forms.ComboBox();
            label17 = new System.Windows.Forms.Label();
            textBoxDriver = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            textBoxChasisNo = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            textBoxEngineNo = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            textBoxAccountID = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            textBoxRegNo = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            xBtnSelectCustomer = new System.Windows.Forms.Button();
            textBoxName = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            textBoxCustomerID = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            textBoxNIC = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            xToolTip = new System.Windows.Forms.ToolTip(components);
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            label6 = new System.Windows.Forms.Label();
            xPnlBottom.SuspendLayout();
            xPnlFill.SuspendLayout();
            xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(xPicBoxProcessing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xErrorProvider)).BeginInit();
            panel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(xPnlBottom, "xPnlBottom");
            resources.ApplyResources(xPnlTop, "xPnlTop");
            xPnlFill.Controls.Add(panel1);
            resources.ApplyResources(xPnlFill, "xPnlFill");
            resources.ApplyResources(xLblFormTitle, "xLblFormTitle");
            resources.ApplyResources(xBtnUpdate, "xBtnUpdate");
            resources.ApplyResources(xPnlCloseRefresh, "xPnlCloseRefresh");
            resources.ApplyResources(xBtnCancel, "xBtnCancel");
            xErrorProvider.ContainerControl = this;
            resources.ApplyResources(buttonAlerts, "buttonAlerts");
            buttonAlerts.Name = "buttonAlerts";
            xToolTip.SetToolTip(buttonAlerts, resources.GetString("buttonAlerts.ToolTip"));
            buttonAlerts.UseVisualStyleBackColor = true;
            buttonAlerts.Click += new System.EventHandler(buttonAlerts_Click);
            resources.ApplyResources(buttonAutoEmail, "buttonAutoEmail");
            buttonAutoEmail.Name = "buttonAutoEmail";
            xToolTip.SetToolTip(buttonAutoEmail, resources.GetString("buttonAutoEmail.ToolTip"));
            buttonAutoEmail.UseVisualStyleBackColor = true;
            buttonAutoEmail.Click += new System.EventHandler(buttonAutoEmail_Click);
            panel1.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            resources.ApplyResources(label34, "label34");
            label34.Name = "label34";
            resources.ApplyResources(checkBoxAutoEmail, "checkBoxAutoEmail");
            checkBoxAutoEmail.Name = "checkBoxAutoEmail";
            checkBoxAutoEmail.UseVisualStyleBackColor = true;
            resources.ApplyResources(textBoxEmail, "textBoxEmail");
            textBoxEmail.Name = "textBoxEmail";
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            resources.ApplyResources(comboBoxGateways, "comboBoxGateways");
            comboBoxGateways.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxGateways.FormattingEnabled = true;
            comboBoxGateways.Name = "comboBoxGateways";
            resources.ApplyResources(dateTimePickerExD, "dateTimePickerExD");
            dateTimePickerExD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePickerExD.Name = "dateTimePickerExD";
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            resources.ApplyResources(checkBoxAutoSMS, "checkBoxAutoSMS");
            checkBoxAutoSMS.Name = "checkBoxAutoSMS";
            checkBoxAutoSMS.UseVisualStyleBackColor = true;
            resources.ApplyResources(labelSmsGateway, "labelSmsGateway");
            labelSmsGateway.Name = "labelSmsGateway";
            resources.ApplyResources(label33, "label33");
            label33.Name = "label33";
            textBoxComments.BackColor = System.Drawing.Color.White;
            tableLayoutPanel1.SetColumnSpan(textBoxComments, 5);
            resources.ApplyResources(textBoxComments, "textBoxComments");
            textBoxComments.Name = "textBoxComments";
            resources.ApplyResources(textBoxEmgCell2, "textBoxEmgCell2");
            textBoxEmgCell2.Name = "textBoxEmgCell2";
            resources.ApplyResources(label30, "label30");
            label30.Name = "label30";
            resources.ApplyResources(textBoxEmgCell1, "textBoxEmgCell1");
            textBoxEmgCell1.Name = "textBoxEmgCell1";
            resources.ApplyResources(label29, "label29");
            label29.Name = "label29";
            resources.ApplyResources(textBoxEmgPhone2, "textBoxEmgPhone2");
            textBoxEmgPhone2.Name = "textBoxEmgPhone2";
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            resources.ApplyResources(textBoxEmgPhone1, "textBoxEmgPhone1");
            textBoxEmgPhone1.Name = "textBoxEmgPhone1";
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            resources.ApplyResources(textBoxEmgCode, "textBoxEmgCode");
            textBoxEmgCode.Name = "textBoxEmgCode";
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            resources.ApplyResources(textBoxPincode, "textBoxPincode");
            textBoxPincode.Name = "textBoxPincode";
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            textBoxLocStatus.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(textBoxLocStatus, "textBoxLocStatus");
            textBoxLocStatus.Name = "textBoxLocStatus";
            textBoxLocStatus.ReadOnly = true;
            resources.ApplyResources(dateTimePickerModelYear, "dateTimePickerModelYear");
            dateTimePickerModelYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePickerModelYear.Name = "dateTimePickerModelYear";
            dateTimePickerModelYear.ShowUpDown = true;
            resources.ApplyResources(dateTimePickerDOI, "dateTimePickerDOI");
            dateTimePickerDOI.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePickerDOI.Name = "dateTimePickerDOI";
            resources.ApplyResources(comboBoxColors, "comboBoxColors");
            comboBoxColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxColors.FormattingEnabled = true;
            comboBoxColors.Name = "comboBoxColors";
            resources.ApplyResources(comboBoxBrands, "comboBoxBrands");
            comboBoxBrands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxBrands.FormattingEnabled = true;
            comboBoxBrands.Name = "comboBoxBrands";
            resources.ApplyResources(comboBoxServiceStatus, "comboBoxServiceStatus");
            comboBoxServiceStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxServiceStatus.FormattingEnabled = true;
            comboBoxServiceStatus.Name = "comboBoxServiceStatus";
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            resources.ApplyResources(comboBoxPackages, "comboBoxPackages");
            comboBoxPackages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPackages.FormattingEnabled = true;
            comboBoxPackages.Name = "comboBoxPackages";
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            resources.ApplyResources(comboBoxFinancers, "comboBoxFinancers");
            comboBoxFinancers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFinancers.FormattingEnabled = true;
            comboBoxFinancers.Name = "comboBoxFinancers";
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            resources.ApplyResources(comboBoxBranches, "comboBoxBranches");
            comboBoxBranches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxBranches.FormattingEnabled = true;
            comboBoxBranches.Name = "comboBoxBranches";
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            resources.ApplyResources(comboBoxGroups, "comboBoxGroups");
            comboBoxGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxGroups.FormattingEnabled = true;
            comboBoxGroups.Name = "comboBoxGroups";
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            resources.ApplyResources(textBoxDriver, "textBoxDriver");
            textBoxDriver.Name = "textBoxDriver";
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            resources.ApplyResources(textBoxChasisNo, "textBoxChasisNo");
            textBoxChasisNo.Name = "textBoxChasisNo";
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            resources.ApplyResources(textBoxEngineNo, "textBoxEngineNo");
            textBoxEngineNo.Name = "textBoxEngineNo";
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            resources.ApplyResources(textBoxAccountID, "textBoxAccountID");
            textBoxAccountID.Name = "textBoxAccountID";
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            resources.ApplyResources(textBoxRegNo, "textBoxRegNo");
            textBoxRegNo.Name = "textBoxRegNo";
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            resources.ApplyResources(xBtnSelectCustomer, "xBtnSelectCustomer");
            xBtnSelectCustomer.Name = "xBtnSelectCustomer";
            xBtnSelectCustomer.UseVisualStyleBackColor = true;
            xBtnSelectCustomer.Click += new System.EventHandler(xBtnSelectCustomer_Click);
            resources.ApplyResources(textBoxName, "textBoxName");
            textBoxName.BackColor = System.Drawing.Color.White;
            textBoxName.Name = "textBoxName";
            textBoxName.ReadOnly = true;
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            resources.ApplyResources(textBoxCustomerID, "textBoxCustomerID");
            textBoxCustomerID.BackColor = System.Drawing.Color.White;
            textBoxCustomerID.Name = "textBoxCustomerID";
            textBoxCustomerID.ReadOnly = true;
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            resources.ApplyResources(textBoxNIC, "textBoxNIC");
            textBoxNIC.BackColor = System.Drawing.Color.White;
            textBoxNIC.Name = "textBoxNIC";
            textBoxNIC.ReadOnly = true;
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(label34, 5, 13);
            tableLayoutPanel1.Controls.Add(label4, 1, 2);
            tableLayoutPanel1.Controls.Add(textBoxCustomerID, 2, 2);
            tableLayoutPanel1.Controls.Add(label3, 3, 2);
            tableLayoutPanel1.Controls.Add(textBoxNIC, 4, 2);
            tableLayoutPanel1.Controls.Add(label24, 3, 13);
            tableLayoutPanel1.Controls.Add(label5, 5, 2);
            tableLayoutPanel1.Controls.Add(comboBoxGateways, 2, 13);
            tableLayoutPanel1.Controls.Add(textBoxName, 6, 2);
            tableLayoutPanel1.Controls.Add(xBtnSelectCustomer, 6, 3);
            tableLayoutPanel1.Controls.Add(labelSmsGateway, 1, 13);
            tableLayoutPanel1.Controls.Add(dateTimePickerExD, 6, 6);
            tableLayoutPanel1.Controls.Add(textBoxEmgCell2, 6, 12);
            tableLayoutPanel1.Controls.Add(textBoxLocStatus, 6, 1);
            tableLayoutPanel1.Controls.Add(label30, 5, 12);
            tableLayoutPanel1.Controls.Add(textBoxComments, 2, 10);
            tableLayoutPanel1.Controls.Add(label33, 1, 10);
            tableLayoutPanel1.Controls.Add(label23, 5, 6);
            tableLayoutPanel1.Controls.Add(label29, 3, 12);
            tableLayoutPanel1.Controls.Add(label8, 1, 5);
            tableLayoutPanel1.Controls.Add(textBoxEmgPhone2, 2, 12);
            tableLayoutPanel1.Controls.Add(textBoxRegNo, 2, 5);
            tableLayoutPanel1.Controls.Add(label28, 1, 12);
            tableLayoutPanel1.Controls.Add(label18, 3, 5);
            tableLayoutPanel1.Controls.Add(textBoxEmgPhone1, 6, 11);
            tableLayoutPanel1.Controls.Add(comboBoxBranches, 4, 5);
            tableLayoutPanel1.Controls.Add(label27, 5, 11);
            tableLayoutPanel1.Controls.Add(label17, 5, 5);
            tableLayoutPanel1.Controls.Add(textBoxEmgCode, 4, 11);
            tableLayoutPanel1.Controls.Add(comboBoxGroups, 6, 5);
            tableLayoutPanel1.Controls.Add(label26, 3, 11);
            tableLayoutPanel1.Controls.Add(label9, 1, 6);
            tableLayoutPanel1.Controls.Add(textBoxPincode, 2, 11);
            tableLayoutPanel1.Controls.Add(textBoxAccountID, 2, 6);
            tableLayoutPanel1.Controls.Add(label25, 1, 11);
            tableLayoutPanel1.Controls.Add(label10, 3, 6);
            tableLayoutPanel1.Controls.Add(dateTimePickerDOI, 4, 6);
            tableLayoutPanel1.Controls.Add(label11, 1, 7);
            tableLayoutPanel1.Controls.Add(textBoxEngineNo, 2, 7);
            tableLayoutPanel1.Controls.Add(label12, 3, 7);
            tableLayoutPanel1.Controls.Add(comboBoxServiceStatus, 6, 9);
            tableLayoutPanel1.Controls.Add(comboBoxColors, 4, 8);
            tableLayoutPanel1.Controls.Add(label21, 5, 9);
            tableLayoutPanel1.Controls.Add(dateTimePickerModelYear, 6, 7);
            tableLayoutPanel1.Controls.Add(textBoxDriver, 4, 9);
            tableLayoutPanel1.Controls.Add(comboBoxFinancers, 2, 9);
            tableLayoutPanel1.Controls.Add(label16, 3, 9);
            tableLayoutPanel1.Controls.Add(comboBoxPackages, 6, 8);
            tableLayoutPanel1.Controls.Add(label19, 1, 9);
            tableLayoutPanel1.Controls.Add(comboBoxBrands, 2, 8);
            tableLayoutPanel1.Controls.Add(label20, 5, 8);
            tableLayoutPanel1.Controls.Add(textBoxChasisNo, 4, 7);
            tableLayoutPanel1.Controls.Add(label14, 5, 7);
            tableLayoutPanel1.Controls.Add(label13, 1, 8);
            tableLayoutPanel1.Controls.Add(label15, 3, 8);
            tableLayoutPanel1.Controls.Add(panel2, 4, 12);
            tableLayoutPanel1.Controls.Add(panel3, 4, 13);
            tableLayoutPanel1.Controls.Add(panel4, 6, 13);
            tableLayoutPanel1.Controls.Add(label6, 1, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            panel2.Controls.Add(textBoxEmgCell1);
            panel2.Controls.Add(buttonAlerts);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            panel3.Controls.Add(textBoxEmail);
            panel3.Controls.Add(buttonAutoEmail);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            panel4.Controls.Add(checkBoxAutoEmail);
            panel4.Controls.Add(checkBoxAutoSMS);
            resources.ApplyResources(panel4, "panel4");
            panel4.Name = "panel4";
            label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            tableLayoutPanel1.SetColumnSpan(label6, 6);
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            resources.ApplyResources(this, "$this");
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmEditVehicle";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmEditVehicle_FormClosing);
            Load += new System.EventHandler(FrmEditVehicle_Load);
            xPnlBottom.ResumeLayout(false);
            xPnlFill.ResumeLayout(false);
            xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xPicBoxProcessing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xErrorProvider)).EndInit();
            panel1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
