namespace ValteTra.Forms.Customers
{
    partial class FrmEditCustomer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditCustomer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxBranch = new System.Windows.Forms.ComboBox();
            this.textBoxSalesPerson = new System.Windows.Forms.TextBox();
            this.comboBoxCmpCity = new System.Windows.Forms.ComboBox();
            this.comboBoxCmpCountry = new System.Windows.Forms.ComboBox();
            this.textBoxCmpSalesNote = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.comboBoxCmpBusinessType = new System.Windows.Forms.ComboBox();
            this.textBoxCmpName = new System.Windows.Forms.TextBox();
            this.textBoxCmpComments = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBoxCmpDesignation = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.comboBoxCmpDepartment = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxCmpPhone1 = new System.Windows.Forms.TextBox();
            this.textBoxCmpEmail = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxCmpPhone2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxNIC = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxAccountNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxCmpAddress = new System.Windows.Forms.TextBox();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxFatherName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxCorporate = new System.Windows.Forms.CheckBox();
            this.textBoxCusAddress = new System.Windows.Forms.TextBox();
            this.comboBoxCusCity = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxCusCountry = new System.Windows.Forms.ComboBox();
            this.textBoxCusPhoneNo1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxCusPhone2 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDOB = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxCusCellNo = new System.Windows.Forms.TextBox();
            this.comboBoxGender = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxCusEmail = new System.Windows.Forms.TextBox();
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.xPnlFill.Controls.Add(this.panel1);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xBtnUpdate
            // 
            resources.ApplyResources(this.xBtnUpdate, "xBtnUpdate");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // xBtnCancel
            // 
            resources.ApplyResources(this.xBtnCancel, "xBtnCancel");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // comboBoxBranch
            // 
            resources.ApplyResources(this.comboBoxBranch, "comboBoxBranch");
            this.comboBoxBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBranch.FormattingEnabled = true;
            this.comboBoxBranch.Name = "comboBoxBranch";
            // 
            // textBoxSalesPerson
            // 
            resources.ApplyResources(this.textBoxSalesPerson, "textBoxSalesPerson");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxSalesPerson, 3);
            this.textBoxSalesPerson.Name = "textBoxSalesPerson";
            // 
            // comboBoxCmpCity
            // 
            resources.ApplyResources(this.comboBoxCmpCity, "comboBoxCmpCity");
            this.comboBoxCmpCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCmpCity.FormattingEnabled = true;
            this.comboBoxCmpCity.Name = "comboBoxCmpCity";
            // 
            // comboBoxCmpCountry
            // 
            resources.ApplyResources(this.comboBoxCmpCountry, "comboBoxCmpCountry");
            this.comboBoxCmpCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCmpCountry.FormattingEnabled = true;
            this.comboBoxCmpCountry.Name = "comboBoxCmpCountry";
            this.comboBoxCmpCountry.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCmpCountry_SelectionChangeCommitted);
            // 
            // textBoxCmpSalesNote
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCmpSalesNote, 5);
            resources.ApplyResources(this.textBoxCmpSalesNote, "textBoxCmpSalesNote");
            this.textBoxCmpSalesNote.Name = "textBoxCmpSalesNote";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // comboBoxCmpBusinessType
            // 
            resources.ApplyResources(this.comboBoxCmpBusinessType, "comboBoxCmpBusinessType");
            this.comboBoxCmpBusinessType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCmpBusinessType.FormattingEnabled = true;
            this.comboBoxCmpBusinessType.Name = "comboBoxCmpBusinessType";
            // 
            // textBoxCmpName
            // 
            resources.ApplyResources(this.textBoxCmpName, "textBoxCmpName");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCmpName, 5);
            this.textBoxCmpName.Name = "textBoxCmpName";
            // 
            // textBoxCmpComments
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCmpComments, 5);
            resources.ApplyResources(this.textBoxCmpComments, "textBoxCmpComments");
            this.textBoxCmpComments.Name = "textBoxCmpComments";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // comboBoxCmpDesignation
            // 
            resources.ApplyResources(this.comboBoxCmpDesignation, "comboBoxCmpDesignation");
            this.comboBoxCmpDesignation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCmpDesignation.FormattingEnabled = true;
            this.comboBoxCmpDesignation.Name = "comboBoxCmpDesignation";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // comboBoxCmpDepartment
            // 
            resources.ApplyResources(this.comboBoxCmpDepartment, "comboBoxCmpDepartment");
            this.comboBoxCmpDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCmpDepartment.FormattingEnabled = true;
            this.comboBoxCmpDepartment.Name = "comboBoxCmpDepartment";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.tableLayoutPanel1.SetColumnSpan(this.label36, 2);
            this.label36.Name = "label36";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // textBoxCmpPhone1
            // 
            resources.ApplyResources(this.textBoxCmpPhone1, "textBoxCmpPhone1");
            this.textBoxCmpPhone1.Name = "textBoxCmpPhone1";
            // 
            // textBoxCmpEmail
            // 
            resources.ApplyResources(this.textBoxCmpEmail, "textBoxCmpEmail");
            this.textBoxCmpEmail.Name = "textBoxCmpEmail";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // textBoxCmpPhone2
            // 
            resources.ApplyResources(this.textBoxCmpPhone2, "textBoxCmpPhone2");
            this.textBoxCmpPhone2.Name = "textBoxCmpPhone2";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.tableLayoutPanel1.SetColumnSpan(this.label31, 2);
            this.label31.Name = "label31";
            // 
            // textBoxNIC
            // 
            resources.ApplyResources(this.textBoxNIC, "textBoxNIC");
            this.textBoxNIC.Name = "textBoxNIC";
            this.xToolTip.SetToolTip(this.textBoxNIC, resources.GetString("textBoxNIC.ToolTip"));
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
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // textBoxAccountNo
            // 
            resources.ApplyResources(this.textBoxAccountNo, "textBoxAccountNo");
            this.textBoxAccountNo.Name = "textBoxAccountNo";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // textBoxFirstName
            // 
            resources.ApplyResources(this.textBoxFirstName, "textBoxFirstName");
            this.textBoxFirstName.Name = "textBoxFirstName";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxCmpAddress
            // 
            resources.ApplyResources(this.textBoxCmpAddress, "textBoxCmpAddress");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCmpAddress, 3);
            this.textBoxCmpAddress.Name = "textBoxCmpAddress";
            // 
            // textBoxLastName
            // 
            resources.ApplyResources(this.textBoxLastName, "textBoxLastName");
            this.textBoxLastName.Name = "textBoxLastName";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxFatherName
            // 
            resources.ApplyResources(this.textBoxFatherName, "textBoxFatherName");
            this.textBoxFatherName.Name = "textBoxFatherName";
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
            // checkBoxCorporate
            // 
            resources.ApplyResources(this.checkBoxCorporate, "checkBoxCorporate");
            this.checkBoxCorporate.Name = "checkBoxCorporate";
            this.checkBoxCorporate.UseVisualStyleBackColor = true;
            this.checkBoxCorporate.Click += new System.EventHandler(this.checkBoxCorporate_Click);
            // 
            // textBoxCusAddress
            // 
            resources.ApplyResources(this.textBoxCusAddress, "textBoxCusAddress");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCusAddress, 5);
            this.textBoxCusAddress.Name = "textBoxCusAddress";
            // 
            // comboBoxCusCity
            // 
            resources.ApplyResources(this.comboBoxCusCity, "comboBoxCusCity");
            this.comboBoxCusCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCusCity.FormattingEnabled = true;
            this.comboBoxCusCity.Name = "comboBoxCusCity";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // comboBoxCusCountry
            // 
            resources.ApplyResources(this.comboBoxCusCountry, "comboBoxCusCountry");
            this.comboBoxCusCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCusCountry.FormattingEnabled = true;
            this.comboBoxCusCountry.Name = "comboBoxCusCountry";
            this.comboBoxCusCountry.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCusCountry_SelectionChangeCommitted);
            // 
            // textBoxCusPhoneNo1
            // 
            resources.ApplyResources(this.textBoxCusPhoneNo1, "textBoxCusPhoneNo1");
            this.textBoxCusPhoneNo1.Name = "textBoxCusPhoneNo1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // textBoxCusPhone2
            // 
            resources.ApplyResources(this.textBoxCusPhone2, "textBoxCusPhone2");
            this.textBoxCusPhone2.Name = "textBoxCusPhone2";
            // 
            // dateTimePickerDOB
            // 
            resources.ApplyResources(this.dateTimePickerDOB, "dateTimePickerDOB");
            this.dateTimePickerDOB.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDOB.Name = "dateTimePickerDOB";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // textBoxCusCellNo
            // 
            resources.ApplyResources(this.textBoxCusCellNo, "textBoxCusCellNo");
            this.textBoxCusCellNo.Name = "textBoxCusCellNo";
            // 
            // comboBoxGender
            // 
            resources.ApplyResources(this.comboBoxGender, "comboBoxGender");
            this.comboBoxGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGender.FormattingEnabled = true;
            this.comboBoxGender.Name = "comboBoxGender";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // textBoxCusEmail
            // 
            resources.ApplyResources(this.textBoxCusEmail, "textBoxCusEmail");
            this.textBoxCusEmail.Name = "textBoxCusEmail";
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBoxCmpComments, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCmpSalesNote, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.label29, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSalesPerson, 4, 12);
            this.tableLayoutPanel1.Controls.Add(this.label30, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxBranch, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCmpCity, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.label31, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCmpCountry, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNIC, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label28, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCmpDesignation, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.label18, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.label26, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCmpBusinessType, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCmpDepartment, 6, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAccountNo, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label27, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCmpName, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCmpEmail, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.label19, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.label25, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.label17, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCmpPhone2, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCmpPhone1, 6, 10);
            this.tableLayoutPanel1.Controls.Add(this.label24, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFirstName, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLastName, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label15, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFatherName, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.label23, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label21, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerDOB, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label22, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxGender, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.label12, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCusAddress, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label16, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCusCountry, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.label9, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCmpAddress, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.label20, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCusCity, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.label10, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCusPhoneNo1, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.label11, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCusPhone2, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.label13, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCusCellNo, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.label14, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCusEmail, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.label36, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCorporate, 6, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FrmEditCustomer
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmEditCustomer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditCustomer_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditCustomer_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxSalesPerson;
        private System.Windows.Forms.ComboBox comboBoxCmpCity;
        private System.Windows.Forms.ComboBox comboBoxCmpCountry;
        private System.Windows.Forms.TextBox textBoxCmpSalesNote;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox comboBoxCmpBusinessType;
        private System.Windows.Forms.TextBox textBoxCmpName;
        private System.Windows.Forms.TextBox textBoxCmpComments;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBoxCmpDesignation;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox comboBoxCmpDepartment;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxCmpPhone1;
        private System.Windows.Forms.TextBox textBoxCmpEmail;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBoxCmpPhone2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBoxNIC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxAccountNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxCmpAddress;
        private System.Windows.Forms.TextBox textBoxLastName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxFatherName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBoxCorporate;
        private System.Windows.Forms.TextBox textBoxCusAddress;
        private System.Windows.Forms.ComboBox comboBoxCusCity;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxCusCountry;
        private System.Windows.Forms.TextBox textBoxCusPhoneNo1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxCusPhone2;
        private System.Windows.Forms.DateTimePicker dateTimePickerDOB;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBoxCusCellNo;
        private System.Windows.Forms.ComboBox comboBoxGender;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxCusEmail;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.ComboBox comboBoxBranch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
