namespace ValteTra.Forms.Fueling
{
	partial class FormFilterFueling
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
		public System.Windows.Forms.TextBox textBoxGroup;
		public System.Windows.Forms.TextBox textBoxFuel;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.ToolTip toolTipFormFuel;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFilterFueling));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelStartTime = new System.Windows.Forms.Label();
			this.labelEndTime = new System.Windows.Forms.Label();
			this.labelVehicleID = new System.Windows.Forms.Label();
			this.labelGroupID = new System.Windows.Forms.Label();
			this.labelDistance = new System.Windows.Forms.Label();
			this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
			this.textBoxVehicleID = new System.Windows.Forms.TextBox();
			this.textBoxGroup = new System.Windows.Forms.TextBox();
			this.textBoxFuel = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.toolTipFormFuel = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
			this.xPnlFill.SuspendLayout();
			this.xPnlTop.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// xLblFormTitle
			// 
			resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
			this.toolTipFormFuel.SetToolTip(this.xLblFormTitle, resources.GetString("xLblFormTitle.ToolTip"));
			// 
			// xPicBoxProcessing
			// 
			resources.ApplyResources(this.xPicBoxProcessing, "xPicBoxProcessing");
			this.toolTipFormFuel.SetToolTip(this.xPicBoxProcessing, resources.GetString("xPicBoxProcessing.ToolTip"));
			// 
			// xPnlFill
			// 
			resources.ApplyResources(this.xPnlFill, "xPnlFill");
			this.xPnlFill.Controls.Add(this.tableLayoutPanel1);
			this.toolTipFormFuel.SetToolTip(this.xPnlFill, resources.GetString("xPnlFill.ToolTip"));
			// 
			// xPnlTop
			// 
			resources.ApplyResources(this.xPnlTop, "xPnlTop");
			this.toolTipFormFuel.SetToolTip(this.xPnlTop, resources.GetString("xPnlTop.ToolTip"));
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
			this.tableLayoutPanel1.Controls.Add(this.textBoxGroup, 6, 3);
			this.tableLayoutPanel1.Controls.Add(this.textBoxFuel, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 7, 5);
			this.tableLayoutPanel1.Controls.Add(this.buttonSearch, 8, 5);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.toolTipFormFuel.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
			// 
			// labelStartTime
			// 
			resources.ApplyResources(this.labelStartTime, "labelStartTime");
			this.labelStartTime.Name = "labelStartTime";
			this.toolTipFormFuel.SetToolTip(this.labelStartTime, resources.GetString("labelStartTime.ToolTip"));
			// 
			// labelEndTime
			// 
			resources.ApplyResources(this.labelEndTime, "labelEndTime");
			this.labelEndTime.Name = "labelEndTime";
			this.toolTipFormFuel.SetToolTip(this.labelEndTime, resources.GetString("labelEndTime.ToolTip"));
			// 
			// labelVehicleID
			// 
			resources.ApplyResources(this.labelVehicleID, "labelVehicleID");
			this.labelVehicleID.Name = "labelVehicleID";
			this.toolTipFormFuel.SetToolTip(this.labelVehicleID, resources.GetString("labelVehicleID.ToolTip"));
			// 
			// labelGroupID
			// 
			resources.ApplyResources(this.labelGroupID, "labelGroupID");
			this.labelGroupID.Name = "labelGroupID";
			this.toolTipFormFuel.SetToolTip(this.labelGroupID, resources.GetString("labelGroupID.ToolTip"));
			// 
			// labelDistance
			// 
			resources.ApplyResources(this.labelDistance, "labelDistance");
			this.labelDistance.Name = "labelDistance";
			this.toolTipFormFuel.SetToolTip(this.labelDistance, resources.GetString("labelDistance.ToolTip"));
			// 
			// dateTimePickerStart
			// 
			resources.ApplyResources(this.dateTimePickerStart, "dateTimePickerStart");
			this.tableLayoutPanel1.SetColumnSpan(this.dateTimePickerStart, 3);
			this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStart.Name = "dateTimePickerStart";
			this.toolTipFormFuel.SetToolTip(this.dateTimePickerStart, resources.GetString("dateTimePickerStart.ToolTip"));
			// 
			// dateTimePickerEnd
			// 
			resources.ApplyResources(this.dateTimePickerEnd, "dateTimePickerEnd");
			this.tableLayoutPanel1.SetColumnSpan(this.dateTimePickerEnd, 3);
			this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerEnd.Name = "dateTimePickerEnd";
			this.toolTipFormFuel.SetToolTip(this.dateTimePickerEnd, resources.GetString("dateTimePickerEnd.ToolTip"));
			// 
			// textBoxVehicleID
			// 
			resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
			this.tableLayoutPanel1.SetColumnSpan(this.textBoxVehicleID, 3);
			this.textBoxVehicleID.Name = "textBoxVehicleID";
			this.toolTipFormFuel.SetToolTip(this.textBoxVehicleID, resources.GetString("textBoxVehicleID.ToolTip"));
			// 
			// textBoxGroup
			// 
			resources.ApplyResources(this.textBoxGroup, "textBoxGroup");
			this.tableLayoutPanel1.SetColumnSpan(this.textBoxGroup, 3);
			this.textBoxGroup.Name = "textBoxGroup";
			this.toolTipFormFuel.SetToolTip(this.textBoxGroup, resources.GetString("textBoxGroup.ToolTip"));
			// 
			// textBoxFuel
			// 
			resources.ApplyResources(this.textBoxFuel, "textBoxFuel");
			this.tableLayoutPanel1.SetColumnSpan(this.textBoxFuel, 3);
			this.textBoxFuel.Name = "textBoxFuel";
			this.toolTipFormFuel.SetToolTip(this.textBoxFuel, resources.GetString("textBoxFuel.ToolTip"));
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.toolTipFormFuel.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonSearch
			// 
			resources.ApplyResources(this.buttonSearch, "buttonSearch");
			this.buttonSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSearch.Name = "buttonSearch";
			this.toolTipFormFuel.SetToolTip(this.buttonSearch, resources.GetString("buttonSearch.ToolTip"));
			this.buttonSearch.UseVisualStyleBackColor = true;
			// 
			// FormFilterFueling
			// 
			this.AcceptButton = this.buttonSearch;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonCancel;
			this.Name = "FormFilterFueling";
			this.toolTipFormFuel.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(FormFilterFueling_Load);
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
