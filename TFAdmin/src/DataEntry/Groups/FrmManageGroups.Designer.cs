namespace TFAdmin.Forms.DataEntry.Groups
{
    using System;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Data;
    using TFControlsLibrary.Util;
    using BrariZa;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using System.Text.RegularExpressions;
    
    partial class FrmManageGroups
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Windows Form Designer generated code
        private BrariZa.MembersManagement.Groups.DsGroups ds;
        protected System.Windows.Forms.DataGridView xGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contact1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contact2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdOnDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedOnDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn tStampDataGridViewImageColumn;
        private string m_EntityName = "Groups";

        /// <summary>
        /// Entity name used by the filter datagridview
        /// </summary>
        protected override string xEntityName
        {
            get { return this.m_EntityName; }
        }

        /// <summary>
        /// This method is used to get DataSet Table Name
        /// </summary>
        protected override string xDataSetTableName
        {
            get { return ds.Groups.TableName; }
        }

        /// <summary>
        /// This method is used to Dataset which is used to register Datasource
        /// </summary>
        protected override DataSet xDs
        {
            get { return ds; }
        }

        private BrariZa.MembersManagement.Groups.DxGroups m_dxGroups;

        private int m_searchIndex;

        private BrariZa.MembersManagement.Groups.DxGroups xGroups
        {
            get
            {
                if (this.m_dxGroups == null)
                {
                    this.m_dxGroups = new BrariZa.MembersManagement.Groups.DxGroups();
                }
                return this.m_dxGroups;
            }
        }

        /// <summary>
        /// Interface which to attached to filter datagridview
        /// </summary>
        protected override DaldaTra.Interfaces.IEntityDataAccess xEntityInterface
        {
            get
            {
                return xGroups;
            }
        }

        /// <summary>
        /// Method to get DataGridView used in Filter
        /// </summary>
        protected override DataGridView xDataGridView
        {
            get { return this.xGridView; }
        }

        /// <summary>
        /// Method to validate cells in datagridview
        /// </summary>
        /// <param name="column"></param>
        /// <param name="row"></param>
        /// <param name="formatedValueObject"></param>
        /// <param name="e"></param>
        private void xValidateCells(Int32 column, Int32 row, object formatedValueObject, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                //Null checks
                if (column == 0 || column == 1)
                {
                    if (formatedValueObject == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                    else if (formatedValueObject.ToString().Trim().Length == 0)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }

                //Validations 
                Regex phoneNumber = new Regex(@"^(([+][0-9]{2}|0)[0-9]{10})*$");
                if (column == 3 || column == 4 || column == 5) // 3.Contact1, 4.Contact2, 5.CellNo
                {
                    String phoneNumberCell = Convert.ToString(formatedValueObject);
                    if (!phoneNumber.IsMatch(phoneNumberCell))
                    {
                        MessageBox.Show("Enter valid phone number (+xxxxxxxxxxxx/0xxxxxxxxxx).", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;

                    }

                    else
                    {
                        xGridView.CurrentCell.ErrorText = "";
                    }
                }

                // Change Username on update
                if (xGridView[10, xGridView.CurrentRow.Index].Value != System.DBNull.Value)
                {
                    String value = Convert.ToString(xGridView[9, row].Value);
                    if (!DxUtil.CoreUser.Equals(value))
                    {
                        xGridView[9, row].Value = DxUtil.CoreUser;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Failed to set username, check log file for more details", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to set username.", ex.Message));
            }
        }  


        /// <summary>
        /// Refresh and Find Button Click Events
        /// </summary>

        protected override void xSearchText()
        {
            try
            {
                //Check if anything is changed

                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Boolean searchCondition = false;
                Regex r = new System.Text.RegularExpressions.Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                for (int ix = m_searchIndex; ix < this.ds.Groups.Rows.Count; ix++)
                {
                    m_searchIndex++;
                    if (r.IsMatch(Convert.ToString(ds.Groups.Rows[ix]["GroupID"])) ||
                        r.IsMatch(Convert.ToString(ds.Groups.Rows[ix]["Name"])) ||
                        r.IsMatch(Convert.ToString(ds.Groups.Rows[ix]["Description"])) ||
                        r.IsMatch(Convert.ToString(ds.Groups.Rows[ix]["Contact1"])) ||
                        r.IsMatch(Convert.ToString(ds.Groups.Rows[ix]["Contact2"])) ||
                        r.IsMatch(Convert.ToString(ds.Groups.Rows[ix]["CellNo"])))

                    {
                        searchCondition = true;
                        xSelectGridRow(ds.Groups.Rows[ix]);
                        break;
                    }
                }
                if (m_searchIndex >= ds.Groups.Rows.Count)
                {
                    if (!searchCondition)
                    {
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    m_searchIndex = 0;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, err.Message));
            }
        }

        private void FrmManageGroups_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFillDataGrid));
        }

        void FrmApplication_EvtLogout()
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm));            
        }

        protected override void CloseForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            this.Close();
        }

        /// <summary>
        /// To handle list or data input data in proper formats instead of throwing an exception
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        private void xGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                e.Row.Cells[7].Value = DxUtil.CoreUser;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Failed to set username, check log file for more details", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to set username.", ex.Message));
            }
        }

      
        /// <summary>
        /// Method to validate cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue, e);
        }

        /// <summary>
        /// Method to format datetime cell values to local time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                if (e.Value.GetType() == System.Type.GetType("System.DateTime"))
                {
                    e.Value = Convert.ToDateTime(e.Value).ToLocalTime();
                }
            }
        }

        /// <summary>
        /// This Method makes the groupID cell editable when it has no value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (this.xGridView.CurrentCell.Value == null)
                {
                    this.xGridView.CurrentCell.ReadOnly = false;
                    return;
                }
                if (this.xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                {
                    this.xGridView.CurrentCell.ReadOnly = false;
                    return;
                }
            }
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageGroups));
            this.ds = new BrariZa.MembersManagement.Groups.DsGroups();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.groupIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contact1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contact2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdOnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedOnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            this.xLblFormTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.xLblFormTitle.Size = new System.Drawing.Size(182, 31);
            this.xLblFormTitle.Text = "Manage Groups";
            // 
            // xPnlBottom
            // 
            this.xPnlBottom.Location = new System.Drawing.Point(0, 564);
            this.xPnlBottom.Margin = new System.Windows.Forms.Padding(5);
            this.xPnlBottom.Size = new System.Drawing.Size(1280, 74);
            // 
            // xPnlTop
            // 
            this.xPnlTop.Margin = new System.Windows.Forms.Padding(5);
            this.xPnlTop.Size = new System.Drawing.Size(1280, 86);
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            this.xPnlFill.Margin = new System.Windows.Forms.Padding(5);
            this.xPnlFill.Size = new System.Drawing.Size(1280, 478);
            // 
            // xPnlCloseRefresh
            // 
            this.xPnlCloseRefresh.Location = new System.Drawing.Point(1053, 2);
            this.xPnlCloseRefresh.Margin = new System.Windows.Forms.Padding(5);
            // 
            // xTxtFind
            // 
            this.xTxtFind.Margin = new System.Windows.Forms.Padding(5);
            // 
            // ds
            // 
            this.ds.DataSetName = "DsGroups";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.groupIDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.contact1DataGridViewTextBoxColumn,
            this.contact2DataGridViewTextBoxColumn,
            this.cellNoDataGridViewTextBoxColumn,
            this.createdOnDataGridViewTextBoxColumn,
            this.createdByDataGridViewTextBoxColumn,
            this.modifiedOnDataGridViewTextBoxColumn,
            this.modifiedByDataGridViewTextBoxColumn,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "Groups";
            this.xGridView.DataSource = this.ds;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.xGridView.Size = new System.Drawing.Size(1280, 478);
            this.xGridView.TabIndex = 2;
            this.xGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.xGridView_CellEnter);
            this.xGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.xGridView_CellFormatting);
            this.xGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.xGridView_CellValidating);
            this.xGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            this.xGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.xGridView_DefaultValuesNeeded);
            // 
            // groupIDDataGridViewTextBoxColumn
            // 
            this.groupIDDataGridViewTextBoxColumn.DataPropertyName = "GroupID";
            this.groupIDDataGridViewTextBoxColumn.HeaderText = "Group ID";
            this.groupIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.groupIDDataGridViewTextBoxColumn.Name = "groupIDDataGridViewTextBoxColumn";
            this.groupIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.groupIDDataGridViewTextBoxColumn.ToolTipText = "Group ID.";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 150F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.MaxInputLength = 100;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ToolTipText = "Group name.";
            this.nameDataGridViewTextBoxColumn.Width = 150;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.FillWeight = 200F;
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ToolTipText = "Group description.";
            // 
            // contact1DataGridViewTextBoxColumn
            // 
            this.contact1DataGridViewTextBoxColumn.DataPropertyName = "Contact1";
            this.contact1DataGridViewTextBoxColumn.HeaderText = "Contact No 1";
            this.contact1DataGridViewTextBoxColumn.Name = "contact1DataGridViewTextBoxColumn";
            this.contact1DataGridViewTextBoxColumn.ToolTipText = "Group contact (phone).";
            // 
            // contact2DataGridViewTextBoxColumn
            // 
            this.contact2DataGridViewTextBoxColumn.DataPropertyName = "Contact2";
            this.contact2DataGridViewTextBoxColumn.HeaderText = "Contact No 2";
            this.contact2DataGridViewTextBoxColumn.Name = "contact2DataGridViewTextBoxColumn";
            this.contact2DataGridViewTextBoxColumn.ToolTipText = "Group contact (phone).";
            // 
            // cellNoDataGridViewTextBoxColumn
            // 
            this.cellNoDataGridViewTextBoxColumn.DataPropertyName = "CellNo";
            this.cellNoDataGridViewTextBoxColumn.HeaderText = "Mobile No";
            this.cellNoDataGridViewTextBoxColumn.Name = "cellNoDataGridViewTextBoxColumn";
            this.cellNoDataGridViewTextBoxColumn.ToolTipText = "Group contact (Mobile).";
            // 
            // createdOnDataGridViewTextBoxColumn
            // 
            this.createdOnDataGridViewTextBoxColumn.DataPropertyName = "CreatedOn";
            dataGridViewCellStyle5.Format = "dd-MMM-yyyy HH:mm:ss";
            dataGridViewCellStyle5.NullValue = null;
            this.createdOnDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.createdOnDataGridViewTextBoxColumn.FillWeight = 160F;
            this.createdOnDataGridViewTextBoxColumn.HeaderText = "Created On";
            this.createdOnDataGridViewTextBoxColumn.Name = "createdOnDataGridViewTextBoxColumn";
            this.createdOnDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdOnDataGridViewTextBoxColumn.ToolTipText = "Date when group was created.";
            this.createdOnDataGridViewTextBoxColumn.Width = 160;
            // 
            // createdByDataGridViewTextBoxColumn
            // 
            this.createdByDataGridViewTextBoxColumn.DataPropertyName = "CreatedBy";
            this.createdByDataGridViewTextBoxColumn.HeaderText = "CreatedBy";
            this.createdByDataGridViewTextBoxColumn.Name = "createdByDataGridViewTextBoxColumn";
            this.createdByDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdByDataGridViewTextBoxColumn.Visible = false;
            // 
            // modifiedOnDataGridViewTextBoxColumn
            // 
            this.modifiedOnDataGridViewTextBoxColumn.DataPropertyName = "ModifiedOn";
            dataGridViewCellStyle6.Format = "dd-MMM-yyyy HH:mm:ss";
            this.modifiedOnDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.modifiedOnDataGridViewTextBoxColumn.HeaderText = "ModifiedOn";
            this.modifiedOnDataGridViewTextBoxColumn.Name = "modifiedOnDataGridViewTextBoxColumn";
            this.modifiedOnDataGridViewTextBoxColumn.ReadOnly = true;
            this.modifiedOnDataGridViewTextBoxColumn.Visible = false;
            // 
            // modifiedByDataGridViewTextBoxColumn
            // 
            this.modifiedByDataGridViewTextBoxColumn.DataPropertyName = "ModifiedBy";
            this.modifiedByDataGridViewTextBoxColumn.HeaderText = "ModifiedBy";
            this.modifiedByDataGridViewTextBoxColumn.Name = "modifiedByDataGridViewTextBoxColumn";
            this.modifiedByDataGridViewTextBoxColumn.ReadOnly = true;
            this.modifiedByDataGridViewTextBoxColumn.Visible = false;
            // 
            // tStampDataGridViewImageColumn
            // 
            this.tStampDataGridViewImageColumn.DataPropertyName = "TStamp";
            this.tStampDataGridViewImageColumn.HeaderText = "TStamp";
            this.tStampDataGridViewImageColumn.Name = "tStampDataGridViewImageColumn";
            this.tStampDataGridViewImageColumn.ReadOnly = true;
            this.tStampDataGridViewImageColumn.Visible = false;
            // 
            // FrmManageGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1280, 663);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmManageGroups";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Groups Management Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmManageGroups_FormClosing);
            this.Load += new System.EventHandler(this.FrmManageGroups_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The event which will be called when the screen is closed/closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmManageGroups_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }

        #endregion
        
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
    }
}
