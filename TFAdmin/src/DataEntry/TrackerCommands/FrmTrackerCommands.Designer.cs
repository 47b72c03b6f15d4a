using System;
using System.Windows.Forms;

namespace TFAdmin.Forms.DataEntry.TrackerCommands
{
    public class FrmTrackerCommands : TFControlsLibrary.ParentForms.FrmStyle2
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTrackerCommands));
            this.ds = new BrariZa.VehiclesManagement.Devices.TrackerCommands.DsTrackerCommands();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.trackerIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commandIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dsCommands = new BrariZa.VehiclesManagement.Devices.CommandTypes.DsCommandTypes();
            this.syntaxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.xPnlBottom.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlCloseRefresh.SuspendLayout();
            this.xPnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommands)).BeginInit();
            this.SuspendLayout();
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            // 
            // xLblFormTitle
            // 
            this.xLblFormTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.xLblFormTitle.Size = new System.Drawing.Size(310, 31);
            this.xLblFormTitle.Text = "Manage Tracker Commands";
            // 
            // xCmbFilter
            // 
            this.xCmbFilter.Size = new System.Drawing.Size(241, 24);
            // 
            // xBtnAllowAddition
            // 
            this.xBtnAllowAddition.Visible = true;
            // 
            // ds
            // 
            this.ds.DataSetName = "DsTrackerCommands";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.xGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.trackerIDDataGridViewTextBoxColumn,
            this.commandIDDataGridViewTextBoxColumn,
            this.syntaxDataGridViewTextBoxColumn,
            this.UID,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "TrackerCommands";
            this.xGridView.DataSource = this.ds;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.xGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.xGridView.Location = new System.Drawing.Point(0, 0);
            this.xGridView.Margin = new System.Windows.Forms.Padding(4);
            this.xGridView.MultiSelect = false;
            this.xGridView.Name = "xGridView";
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.xGridView.Size = new System.Drawing.Size(733, 350);
            this.xGridView.TabIndex = 5;
            this.xGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.xGridView_CellEnter);
            this.xGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.xGridView_CellValidating);
            this.xGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            this.xGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.xGridView_DefaultValuesNeeded);
            // 
            // trackerIDDataGridViewTextBoxColumn
            // 
            this.trackerIDDataGridViewTextBoxColumn.DataPropertyName = "TrackerID";
            this.trackerIDDataGridViewTextBoxColumn.HeaderText = "Tracker ID";
            this.trackerIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.trackerIDDataGridViewTextBoxColumn.Name = "trackerIDDataGridViewTextBoxColumn";
            this.trackerIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.trackerIDDataGridViewTextBoxColumn.ToolTipText = "Tracker ID";
            // 
            // commandIDDataGridViewTextBoxColumn
            // 
            this.commandIDDataGridViewTextBoxColumn.DataPropertyName = "CommandID";
            this.commandIDDataGridViewTextBoxColumn.DataSource = this.dsCommands;
            this.commandIDDataGridViewTextBoxColumn.DisplayMember = "CommandTypes.Title";
            this.commandIDDataGridViewTextBoxColumn.FillWeight = 200F;
            this.commandIDDataGridViewTextBoxColumn.HeaderText = "Command ID";
            this.commandIDDataGridViewTextBoxColumn.Name = "commandIDDataGridViewTextBoxColumn";
            this.commandIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.commandIDDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.commandIDDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.commandIDDataGridViewTextBoxColumn.ToolTipText = "Command ID";
            this.commandIDDataGridViewTextBoxColumn.ValueMember = "CommandTypes.CommandID";
            this.commandIDDataGridViewTextBoxColumn.Width = 200;
            // 
            // dsCommands
            // 
            this.dsCommands.DataSetName = "DsCommandTypes";
            this.dsCommands.EnforceConstraints = false;
            this.dsCommands.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // syntaxDataGridViewTextBoxColumn
            // 
            this.syntaxDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.syntaxDataGridViewTextBoxColumn.DataPropertyName = "Syntax";
            this.syntaxDataGridViewTextBoxColumn.HeaderText = "Syntax";
            this.syntaxDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.syntaxDataGridViewTextBoxColumn.Name = "syntaxDataGridViewTextBoxColumn";
            this.syntaxDataGridViewTextBoxColumn.ToolTipText = "Syntax";
            // 
            // UID
            // 
            this.UID.DataPropertyName = "UID";
            this.UID.HeaderText = "UID";
            this.UID.Name = "UID";
            this.UID.Visible = false;
            // 
            // tStampDataGridViewImageColumn
            // 
            this.tStampDataGridViewImageColumn.DataPropertyName = "TStamp";
            this.tStampDataGridViewImageColumn.HeaderText = "TStamp";
            this.tStampDataGridViewImageColumn.Name = "tStampDataGridViewImageColumn";
            this.tStampDataGridViewImageColumn.ReadOnly = true;
            this.tStampDataGridViewImageColumn.Visible = false;
            // 
            // FrmTrackerCommands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(733, 532);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmTrackerCommands";
            this.Text = "Tracker Commands Management Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTrackerCommands_FormClosing);
            this.Load += new System.EventHandler(this.FrmTrackerCommands_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlCloseRefresh.ResumeLayout(false);
            this.xPnlTitle.ResumeLayout(false);
            this.xPnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommands)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BrariZa.VehiclesManagement.Devices.TrackerCommands.DsTrackerCommands ds;
        protected System.Windows.Forms.DataGridView xGridView;
        private BrariZa.VehiclesManagement.Devices.CommandTypes.DsCommandTypes dsCommands;
        private System.Windows.Forms.DataGridViewTextBoxColumn trackerIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn commandIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn syntaxDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UID;
        private System.Windows.Forms.DataGridViewImageColumn tStampDataGridViewImageColumn;

        private BrariZa.VehiclesManagement.Devices.TrackerCommands.DxTrackerCommands m_DxTrackerCommands = null;
        private BrariZa.VehiclesManagement.Devices.CommandTypes.DxCommandTypes m_DxCommandTypes = null;
        private BrariZa.VehiclesManagement.Devices.TrackerTypes.DxTrackerTypes m_DxTrackerTypes = null;
        private string m_EntityName = "Commands";

        public FrmTrackerCommands()
        {
            InitializeComponent();
        }

        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        protected override string xGridDataSetTableName
        {
            get { return this.ds.TrackerCommands.TableName; }
        }

        protected override System.Data.DataSet xGridDs
        {
            get { return this.ds; }
        }

        protected override string xDataSetTableName
        {
            get { return this.ds.TrackerCommands.TableName; }
        }

        protected override System.Data.DataSet xDs
        {
            get { return ds; }
        }

        private BrariZa.VehiclesManagement.Devices.TrackerCommands.DxTrackerCommands xTrackerCommands
        {
            get
            {
                if (m_DxTrackerCommands == null)
                {
                    m_DxTrackerCommands = new BrariZa.VehiclesManagement.Devices.TrackerCommands.DxTrackerCommands();
                }
                return m_DxTrackerCommands;
            }
        }

        protected override DaldaTra.Interfaces.IEntityDataAccessByString xEntityInterface
        {
            get { return xTrackerCommands; }
        }

        protected override System.Windows.Forms.DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        private BrariZa.VehiclesManagement.Devices.CommandTypes.DxCommandTypes xCommandTypes
        {
            get
            {
                if (m_DxCommandTypes == null)
                {
                    m_DxCommandTypes = new BrariZa.VehiclesManagement.Devices.CommandTypes.DxCommandTypes();
                }
                return m_DxCommandTypes;
            }
        }

        private BrariZa.VehiclesManagement.Devices.TrackerTypes.DxTrackerTypes xTrackerTypes
        {
            get
            {
                if (m_DxTrackerTypes == null)
                {
                    m_DxTrackerTypes = new BrariZa.VehiclesManagement.Devices.TrackerTypes.DxTrackerTypes();
                }
                return m_DxTrackerTypes;
            }
        }

        private void xLoadFilters()
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.xLoadFilters));
                return;
            }

            try
            {
                this.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "Tracker Types"));

                IAsyncResult asynResult = xTrackerTypes.xBeginGetTrackerTypesList(true, null);
                this.xPicBoxProcessing.Visible = true;
                while (asynResult.IsCompleted == false)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                DaldaTra.ClsListObject[] arr = xTrackerTypes.xEndGetTrackerTypesList(asynResult);

                this.xCmbFilter.DataSource = arr;
                xCmbFilter.ValueMember = "Key";
                xCmbFilter.DisplayMember = "DisplayValue";

                this.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.SucLoadingRecords, "Tracker Types"));
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "Tracker Types"), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(System.DateTime.Now.ToLocalTime() + " - " + string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "Tracker Types") + " - " + exp.Message);
            }
            this.xPicBoxProcessing.Visible = false;
        }

        private void xLoadCommands()
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.xLoadCommands));
                return;
            }

            try
            {
                this.dsCommands.CommandTypes.Clear();

                this.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "Commands"));

                IAsyncResult asynResult = xCommandTypes.xBeginGetCommandTypes(null);
                this.xPicBoxProcessing.Visible = true;
                while (asynResult.IsCompleted == false)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                BrariZa.VehiclesManagement.Devices.CommandTypes.DsCommandTypes.CommandTypesDataTable dt = xCommandTypes.xEndGetCommandTypes(asynResult);

                this.dsCommands.CommandTypes.Merge(dt);

                this.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.SucLoadingRecords, "Commands"));
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "Command Types"), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(System.DateTime.Now.ToLocalTime() + " - " + string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "Command Types") + " - " + exp.Message);
            }
            this.xPicBoxProcessing.Visible = false;
        }

        private void xGridView_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(e.Exception.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(System.DateTime.Now.ToLocalTime() + " - " + "An unexpected error has occured." + " - " + e.Exception.Message);
        }

        private void FrmTrackerCommands_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            IAsyncResult asynResult = this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadCommands));
            while (asynResult.IsCompleted == false)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            this.EndInvoke(asynResult);
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadFilters));
        }

        private void FrmApplication_EvtLogout()
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.CloseForm));
        }

        protected override void CloseForm()
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.CloseForm));
                return;
            }

            this.Close();
        }

        private void xGridView_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                //if key value not commited, dont allow edit
                if (this.xGridView.CurrentCell.Value == null)
                {
                    this.xGridView.CurrentCell.ReadOnly = false;
                }
                else
                {
                    if (this.xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                        this.xGridView.CurrentCell.ReadOnly = false;
                    else
                        this.xGridView.CurrentCell.ReadOnly = true;
                }
            }
        }

        private void xGridView_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2)
                {
                    string type_title = (string)e.FormattedValue;
                    if (type_title == null)
                    {
                        System.Windows.Forms.MessageBox.Show(TFControlsLibrary.Util.StandardMessages.EnterValidData, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                    else
                    {
                        if (type_title.Trim().Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(TFControlsLibrary.Util.StandardMessages.EnterValidData, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToValidate, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(System.DateTime.Now.ToLocalTime() + " - " + TFControlsLibrary.Util.StandardMessages.FailedToValidateShortMsg + " - " + exp.Message);
            }
        }

        private void xGridView_DefaultValuesNeeded(object sender, System.Windows.Forms.DataGridViewRowEventArgs e)
        {
            try
            {
                string selected_value = (string)this.xCmbFilter.SelectedValue;
                if (selected_value == null || selected_value == "NA")
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(TFControlsLibrary.Util.StandardMessages.SelectFilterToContinue, "Tracker"), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    e.Row.Cells[0].Value = selected_value;
                }
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToValidate, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(System.DateTime.Now.ToLocalTime() + " - " + TFControlsLibrary.Util.StandardMessages.FailedToValidate + " - " + exp.Message);
            }
        }

        private void FrmTrackerCommands_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
    }
}
