namespace ValteTra.Forms.Maintenance
{
    partial class FrmEditMaintenance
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
            this.tableLayoutPanelMaintenance = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxOldSimNo = new System.Windows.Forms.TextBox();
            this.textBoxCoodinator = new System.Windows.Forms.TextBox();
            this.textBoxMechanic = new System.Windows.Forms.TextBox();
            this.comboBoxNewSimNo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.comboBoxBranch = new System.Windows.Forms.ComboBox();
            this.checkBoxIndoor = new System.Windows.Forms.CheckBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.labelWorkCost = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelWorkPerformed = new System.Windows.Forms.Label();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.textBoxOdometer = new System.Windows.Forms.TextBox();
            this.textBoxWorkPerformed = new System.Windows.Forms.TextBox();
            this.textBoxWorkCost = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanelMaintenance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // xPnlBottom
            // 
            this.xPnlBottom.Location = new System.Drawing.Point(0, 467);
            this.xPnlBottom.Size = new System.Drawing.Size(782, 64);
            // 
            // xPnlTop
            // 
            this.xPnlTop.Size = new System.Drawing.Size(782, 86);
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.tableLayoutPanelMaintenance);
            this.xPnlFill.Size = new System.Drawing.Size(782, 381);
            // 
            // xLblFormTitle
            // 
            this.xLblFormTitle.Size = new System.Drawing.Size(195, 31);
            this.xLblFormTitle.Text = "Edit Maintenance";
            // 
            // xPnlCloseRefresh
            // 
            this.xPnlCloseRefresh.Location = new System.Drawing.Point(555, 2);
            // 
            // tableLayoutPanelMaintenance
            // 
            this.tableLayoutPanelMaintenance.ColumnCount = 6;
            this.tableLayoutPanelMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelMaintenance.Controls.Add(this.textBoxOldSimNo, 2, 2);
            this.tableLayoutPanelMaintenance.Controls.Add(this.textBoxCoodinator, 4, 3);
            this.tableLayoutPanelMaintenance.Controls.Add(this.textBoxMechanic, 2, 3);
            this.tableLayoutPanelMaintenance.Controls.Add(this.comboBoxNewSimNo, 4, 2);
            this.tableLayoutPanelMaintenance.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanelMaintenance.Controls.Add(this.label8, 3, 3);
            this.tableLayoutPanelMaintenance.Controls.Add(this.label6, 3, 2);
            this.tableLayoutPanelMaintenance.Controls.Add(this.textBoxVehicleID, 2, 1);
            this.tableLayoutPanelMaintenance.Controls.Add(this.label4, 3, 1);
            this.tableLayoutPanelMaintenance.Controls.Add(this.label5, 1, 2);
            this.tableLayoutPanelMaintenance.Controls.Add(this.label7, 1, 3);
            this.tableLayoutPanelMaintenance.Controls.Add(this.textBoxNote, 2, 8);
            this.tableLayoutPanelMaintenance.Controls.Add(this.comboBoxBranch, 4, 1);
            this.tableLayoutPanelMaintenance.Controls.Add(this.checkBoxIndoor, 4, 4);
            this.tableLayoutPanelMaintenance.Controls.Add(this.labelNote, 1, 8);
            this.tableLayoutPanelMaintenance.Controls.Add(this.labelWorkCost, 1, 7);
            this.tableLayoutPanelMaintenance.Controls.Add(this.label10, 1, 5);
            this.tableLayoutPanelMaintenance.Controls.Add(this.labelWorkPerformed, 1, 6);
            this.tableLayoutPanelMaintenance.Controls.Add(this.textBoxLocation, 2, 5);
            this.tableLayoutPanelMaintenance.Controls.Add(this.textBoxOdometer, 4, 7);
            this.tableLayoutPanelMaintenance.Controls.Add(this.textBoxWorkPerformed, 2, 6);
            this.tableLayoutPanelMaintenance.Controls.Add(this.textBoxWorkCost, 2, 7);
            this.tableLayoutPanelMaintenance.Controls.Add(this.label12, 3, 7);
            this.tableLayoutPanelMaintenance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMaintenance.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMaintenance.Name = "tableLayoutPanelMaintenance";
            this.tableLayoutPanelMaintenance.RowCount = 10;
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanelMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelMaintenance.Size = new System.Drawing.Size(782, 381);
            this.tableLayoutPanelMaintenance.TabIndex = 16;
            // 
            // textBoxOldSimNo
            // 
            this.textBoxOldSimNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOldSimNo.BackColor = System.Drawing.Color.White;
            this.textBoxOldSimNo.Location = new System.Drawing.Point(159, 63);
            this.textBoxOldSimNo.Name = "textBoxOldSimNo";
            this.textBoxOldSimNo.ReadOnly = true;
            this.textBoxOldSimNo.Size = new System.Drawing.Size(228, 23);
            this.textBoxOldSimNo.TabIndex = 5;
            // 
            // textBoxCoodinator
            // 
            this.textBoxCoodinator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCoodinator.Location = new System.Drawing.Point(510, 93);
            this.textBoxCoodinator.MaxLength = 32;
            this.textBoxCoodinator.Name = "textBoxCoodinator";
            this.textBoxCoodinator.ReadOnly = true;
            this.textBoxCoodinator.Size = new System.Drawing.Size(228, 23);
            this.textBoxCoodinator.TabIndex = 11;
            // 
            // textBoxMechanic
            // 
            this.textBoxMechanic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMechanic.Location = new System.Drawing.Point(159, 93);
            this.textBoxMechanic.MaxLength = 32;
            this.textBoxMechanic.Name = "textBoxMechanic";
            this.textBoxMechanic.Size = new System.Drawing.Size(228, 23);
            this.textBoxMechanic.TabIndex = 9;
            // 
            // comboBoxNewSimNo
            // 
            this.comboBoxNewSimNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxNewSimNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNewSimNo.DropDownWidth = 121;
            this.comboBoxNewSimNo.FormattingEnabled = true;
            this.comboBoxNewSimNo.Location = new System.Drawing.Point(510, 63);
            this.comboBoxNewSimNo.Name = "comboBoxNewSimNo";
            this.comboBoxNewSimNo.Size = new System.Drawing.Size(228, 25);
            this.comboBoxNewSimNo.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(42, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Vehicle ID:";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(393, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 17);
            this.label8.TabIndex = 10;
            this.label8.Text = "Configured By:";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(393, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 17);
            this.label6.TabIndex = 6;
            this.label6.Text = "New Sim No:";
            // 
            // textBoxVehicleID
            // 
            this.textBoxVehicleID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVehicleID.BackColor = System.Drawing.Color.White;
            this.textBoxVehicleID.Location = new System.Drawing.Point(159, 33);
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.textBoxVehicleID.ReadOnly = true;
            this.textBoxVehicleID.Size = new System.Drawing.Size(228, 23);
            this.textBoxVehicleID.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(393, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "Branch:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(42, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "Old Sim No:";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(42, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 17);
            this.label7.TabIndex = 8;
            this.label7.Text = "Mechanic:";
            // 
            // textBoxNote
            // 
            this.tableLayoutPanelMaintenance.SetColumnSpan(this.textBoxNote, 3);
            this.textBoxNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNote.Location = new System.Drawing.Point(159, 297);
            this.textBoxNote.MaxLength = 255;
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(579, 47);
            this.textBoxNote.TabIndex = 22;
            // 
            // comboBoxBranch
            // 
            this.comboBoxBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBranch.DropDownWidth = 121;
            this.comboBoxBranch.FormattingEnabled = true;
            this.comboBoxBranch.Location = new System.Drawing.Point(510, 33);
            this.comboBoxBranch.Name = "comboBoxBranch";
            this.comboBoxBranch.Size = new System.Drawing.Size(228, 25);
            this.comboBoxBranch.TabIndex = 3;
            // 
            // checkBoxIndoor
            // 
            this.checkBoxIndoor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxIndoor.AutoSize = true;
            this.checkBoxIndoor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxIndoor.Location = new System.Drawing.Point(510, 124);
            this.checkBoxIndoor.Name = "checkBoxIndoor";
            this.checkBoxIndoor.Size = new System.Drawing.Size(65, 21);
            this.checkBoxIndoor.TabIndex = 12;
            this.checkBoxIndoor.Text = "Indoor";
            this.checkBoxIndoor.UseVisualStyleBackColor = true;
            // 
            // labelNote
            // 
            this.labelNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNote.AutoSize = true;
            this.labelNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNote.Location = new System.Drawing.Point(42, 312);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(37, 17);
            this.labelNote.TabIndex = 21;
            this.labelNote.Text = "Note:";
            // 
            // labelWorkCost
            // 
            this.labelWorkCost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWorkCost.AutoSize = true;
            this.labelWorkCost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWorkCost.Location = new System.Drawing.Point(42, 270);
            this.labelWorkCost.Name = "labelWorkCost";
            this.labelWorkCost.Size = new System.Drawing.Size(70, 17);
            this.labelWorkCost.TabIndex = 17;
            this.labelWorkCost.Text = "Work Cost:";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(42, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 17);
            this.label10.TabIndex = 13;
            this.label10.Text = "Location:";
            // 
            // labelWorkPerformed
            // 
            this.labelWorkPerformed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWorkPerformed.AutoSize = true;
            this.labelWorkPerformed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWorkPerformed.Location = new System.Drawing.Point(42, 217);
            this.labelWorkPerformed.Name = "labelWorkPerformed";
            this.labelWorkPerformed.Size = new System.Drawing.Size(98, 17);
            this.labelWorkPerformed.TabIndex = 15;
            this.labelWorkPerformed.Text = "Work Performed:";
            // 
            // textBoxLocation
            // 
            this.tableLayoutPanelMaintenance.SetColumnSpan(this.textBoxLocation, 3);
            this.textBoxLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLocation.Location = new System.Drawing.Point(159, 153);
            this.textBoxLocation.MaxLength = 255;
            this.textBoxLocation.Multiline = true;
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.ReadOnly = true;
            this.textBoxLocation.Size = new System.Drawing.Size(579, 32);
            this.textBoxLocation.TabIndex = 14;
            // 
            // textBoxOdometer
            // 
            this.textBoxOdometer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOdometer.Location = new System.Drawing.Point(510, 267);
            this.textBoxOdometer.MaxLength = 10;
            this.textBoxOdometer.Name = "textBoxOdometer";
            this.textBoxOdometer.ReadOnly = true;
            this.textBoxOdometer.Size = new System.Drawing.Size(228, 23);
            this.textBoxOdometer.TabIndex = 20;
            this.textBoxOdometer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxWorkPerformed
            // 
            this.tableLayoutPanelMaintenance.SetColumnSpan(this.textBoxWorkPerformed, 3);
            this.textBoxWorkPerformed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWorkPerformed.Location = new System.Drawing.Point(159, 191);
            this.textBoxWorkPerformed.MaxLength = 255;
            this.textBoxWorkPerformed.Multiline = true;
            this.textBoxWorkPerformed.Name = "textBoxWorkPerformed";
            this.textBoxWorkPerformed.Size = new System.Drawing.Size(579, 70);
            this.textBoxWorkPerformed.TabIndex = 16;
            // 
            // textBoxWorkCost
            // 
            this.textBoxWorkCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWorkCost.Location = new System.Drawing.Point(159, 267);
            this.textBoxWorkCost.MaxLength = 14;
            this.textBoxWorkCost.Name = "textBoxWorkCost";
            this.textBoxWorkCost.Size = new System.Drawing.Size(228, 23);
            this.textBoxWorkCost.TabIndex = 18;
            this.textBoxWorkCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(393, 270);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 17);
            this.label12.TabIndex = 19;
            this.label12.Text = "Odometer:";
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FrmEditMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(782, 553);
            this.Name = "FrmEditMaintenance";
            this.Text = "Edit Maintenance Form";
            this.Load += new System.EventHandler(this.FrmEditMaintenance_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanelMaintenance.ResumeLayout(false);
            this.tableLayoutPanelMaintenance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMaintenance;
        private System.Windows.Forms.TextBox textBoxOldSimNo;
        private System.Windows.Forms.TextBox textBoxCoodinator;
        private System.Windows.Forms.TextBox textBoxMechanic;
        private System.Windows.Forms.ComboBox comboBoxNewSimNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.ComboBox comboBoxBranch;
        private System.Windows.Forms.CheckBox checkBoxIndoor;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.Label labelWorkCost;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelWorkPerformed;
        private System.Windows.Forms.TextBox textBoxLocation;
        private System.Windows.Forms.TextBox textBoxOdometer;
        private System.Windows.Forms.TextBox textBoxWorkPerformed;
        private System.Windows.Forms.TextBox textBoxWorkCost;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip xToolTip;
    }
}
