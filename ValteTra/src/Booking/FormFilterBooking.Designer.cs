namespace ValteTra.Forms.Booking
{
    partial class FormFilterBooking
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.Label labelEndTime;
        private System.Windows.Forms.Label labelVehicleID;
        private System.Windows.Forms.Label labelGroupID;
        private System.Windows.Forms.Label labelDistance;
        public System.Windows.Forms.DateTimePicker dateTimePickerStart;
        public System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        public System.Windows.Forms.TextBox textBoxVehicleID;
        public System.Windows.Forms.TextBox textBoxGroupID;
        public System.Windows.Forms.TextBox textBoxDistance;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.ToolTip toolTipSearchBooking;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFilterBooking));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.labelEndTime = new System.Windows.Forms.Label();
            this.labelVehicleID = new System.Windows.Forms.Label();
            this.labelGroupID = new System.Windows.Forms.Label();
            this.labelDistance = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.textBoxGroupID = new System.Windows.Forms.TextBox();
            this.textBoxDistance = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.toolTipSearchBooking = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            this.toolTipSearchBooking.SetToolTip(this.xLblFormTitle, resources.GetString("xLblFormTitle.ToolTip"));
            // 
            // xPicBoxProcessing
            // 
            resources.ApplyResources(this.xPicBoxProcessing, "xPicBoxProcessing");
            this.toolTipSearchBooking.SetToolTip(this.xPicBoxProcessing, resources.GetString("xPicBoxProcessing.ToolTip"));
            // 
            // xPnlFill
            // 
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            this.xPnlFill.Controls.Add(this.tableLayoutPanel1);
            this.toolTipSearchBooking.SetToolTip(this.xPnlFill, resources.GetString("xPnlFill.ToolTip"));
            // 
            // xPnlTop
            // 
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            this.toolTipSearchBooking.SetToolTip(this.xPnlTop, resources.GetString("xPnlTop.ToolTip"));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelStartTime, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelEndTime, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelVehicleID, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelGroupID, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDistance, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerStart, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerEnd, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVehicleID, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxGroupID, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDistance, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 7, 5);
            this.tableLayoutPanel1.Controls.Add(this.buttonSearch, 8, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTipSearchBooking.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            // 
            // labelStartTime
            // 
            resources.ApplyResources(this.labelStartTime, "labelStartTime");
            this.labelStartTime.Name = "labelStartTime";
            this.toolTipSearchBooking.SetToolTip(this.labelStartTime, resources.GetString("labelStartTime.ToolTip"));
            // 
            // labelEndTime
            // 
            resources.ApplyResources(this.labelEndTime, "labelEndTime");
            this.labelEndTime.Name = "labelEndTime";
            this.toolTipSearchBooking.SetToolTip(this.labelEndTime, resources.GetString("labelEndTime.ToolTip"));
            // 
            // labelVehicleID
            // 
            resources.ApplyResources(this.labelVehicleID, "labelVehicleID");
            this.labelVehicleID.Name = "labelVehicleID";
            this.toolTipSearchBooking.SetToolTip(this.labelVehicleID, resources.GetString("labelVehicleID.ToolTip"));
            // 
            // labelGroupID
            // 
            resources.ApplyResources(this.labelGroupID, "labelGroupID");
            this.labelGroupID.Name = "labelGroupID";
            this.toolTipSearchBooking.SetToolTip(this.labelGroupID, resources.GetString("labelGroupID.ToolTip"));
            // 
            // labelDistance
            // 
            resources.ApplyResources(this.labelDistance, "labelDistance");
            this.labelDistance.Name = "labelDistance";
            this.toolTipSearchBooking.SetToolTip(this.labelDistance, resources.GetString("labelDistance.ToolTip"));
            // 
            // dateTimePickerStart
            // 
            resources.ApplyResources(this.dateTimePickerStart, "dateTimePickerStart");
            this.tableLayoutPanel1.SetColumnSpan(this.dateTimePickerStart, 3);
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.toolTipSearchBooking.SetToolTip(this.dateTimePickerStart, resources.GetString("dateTimePickerStart.ToolTip"));
            // 
            // dateTimePickerEnd
            // 
            resources.ApplyResources(this.dateTimePickerEnd, "dateTimePickerEnd");
            this.tableLayoutPanel1.SetColumnSpan(this.dateTimePickerEnd, 3);
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.toolTipSearchBooking.SetToolTip(this.dateTimePickerEnd, resources.GetString("dateTimePickerEnd.ToolTip"));
            // 
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxVehicleID, 3);
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.toolTipSearchBooking.SetToolTip(this.textBoxVehicleID, resources.GetString("textBoxVehicleID.ToolTip"));
            // 
            // textBoxGroupID
            // 
            resources.ApplyResources(this.textBoxGroupID, "textBoxGroupID");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxGroupID, 3);
            this.textBoxGroupID.Name = "textBoxGroupID";
            this.toolTipSearchBooking.SetToolTip(this.textBoxGroupID, resources.GetString("textBoxGroupID.ToolTip"));
            // 
            // textBoxDistance
            // 
            resources.ApplyResources(this.textBoxDistance, "textBoxDistance");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxDistance, 3);
            this.textBoxDistance.Name = "textBoxDistance";
            this.toolTipSearchBooking.SetToolTip(this.textBoxDistance, resources.GetString("textBoxDistance.ToolTip"));
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.toolTipSearchBooking.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSearch
            // 
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSearch.Name = "buttonSearch";
            this.toolTipSearchBooking.SetToolTip(this.buttonSearch, resources.GetString("buttonSearch.ToolTip"));
            this.buttonSearch.UseVisualStyleBackColor = true;
            // 
            // FormFilterBooking
            // 
            this.AcceptButton = this.buttonSearch;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormFilterBooking";
            this.toolTipSearchBooking.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
