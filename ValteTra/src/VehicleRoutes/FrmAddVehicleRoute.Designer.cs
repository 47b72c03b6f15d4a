namespace ValteTra.Forms.VehicleRoutes
{
    partial class FrmAddVehicleRoute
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddVehicleRoute));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxRegNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelComments = new System.Windows.Forms.Label();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.textBoxRouteNumber = new System.Windows.Forms.TextBox();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.comboBoxRoutes = new System.Windows.Forms.ComboBox();
            this.checkBoxAutokill = new System.Windows.Forms.CheckBox();
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.textBoxRegNo, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelComments, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVehicleID, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRouteNumber, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxRoutes, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAutokill, 4, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBoxRegNo
            // 
            resources.ApplyResources(this.textBoxRegNo, "textBoxRegNo");
            this.textBoxRegNo.BackColor = System.Drawing.Color.White;
            this.textBoxRegNo.Name = "textBoxRegNo";
            this.textBoxRegNo.ReadOnly = true;
            this.xToolTip.SetToolTip(this.textBoxRegNo, resources.GetString("textBoxRegNo.ToolTip"));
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelComments
            // 
            resources.ApplyResources(this.labelComments, "labelComments");
            this.labelComments.Name = "labelComments";
            // 
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.textBoxVehicleID.BackColor = System.Drawing.Color.White;
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.textBoxVehicleID.ReadOnly = true;
            this.xToolTip.SetToolTip(this.textBoxVehicleID, resources.GetString("textBoxVehicleID.ToolTip"));
            // 
            // textBoxRouteNumber
            // 
            resources.ApplyResources(this.textBoxRouteNumber, "textBoxRouteNumber");
            this.xErrorProvider.SetIconAlignment(this.textBoxRouteNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxRouteNumber.IconAlignment"))));
            this.textBoxRouteNumber.Name = "textBoxRouteNumber";
            // 
            // textBoxComments
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxComments, 4);
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.Name = "textBoxComments";
            this.xToolTip.SetToolTip(this.textBoxComments, resources.GetString("textBoxComments.ToolTip"));
            // 
            // comboBoxRoutes
            // 
            resources.ApplyResources(this.comboBoxRoutes, "comboBoxRoutes");
            this.comboBoxRoutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRoutes.FormattingEnabled = true;
            this.xErrorProvider.SetIconAlignment(this.comboBoxRoutes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxRoutes.IconAlignment"))));
            this.comboBoxRoutes.Name = "comboBoxRoutes";
            // 
            // checkBoxAutokill
            // 
            resources.ApplyResources(this.checkBoxAutokill, "checkBoxAutokill");
            this.checkBoxAutokill.Name = "checkBoxAutokill";
            this.xToolTip.SetToolTip(this.checkBoxAutokill, resources.GetString("checkBoxAutokill.ToolTip"));
            this.checkBoxAutokill.UseVisualStyleBackColor = true;
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FrmAddVehicleRoute
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmAddVehicleRoute";
            this.Load += new System.EventHandler(this.FrmAddVehicleRoute_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelComments;
        private System.Windows.Forms.TextBox textBoxRegNo;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.TextBox textBoxRouteNumber;
        private System.Windows.Forms.TextBox textBoxComments;
        private System.Windows.Forms.ComboBox comboBoxRoutes;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.CheckBox checkBoxAutokill;
    }
}
