/*
 * A Windows Forms data-entry screen for editing mobile operator packages in a grid. It plugs into
 * its base form by overriding properties that hand over the entity name, dataset, table names,
 * grid and data-access object. On load it fetches the operator list asynchronously, pumping the
 * message loop while it waits, and binds that list to the filter combo box. The selected operator
 * then becomes the operator ID of each new row. Cell validation rejects blank Package ID and Name
 * values, and a logout event closes the form, which unsubscribes from that event as it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Collections;
using TFControlsLibrary.Util;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BrariZa;
using DaldaTra;
using DaldaTra.Interfaces;
using BrariZa.GsmOperators.MobileOperators;
using BrariZa.GsmOperators.MobileOperatorPackages;

namespace TFAdmin.Forms.DataEntry.MobileOperatorPackages
{
	public class FrmMobileOperatorPackages : TFControlsLibrary.ParentForms.FrmStyle2
	{
		#region Variables
		private string m_EntityName = "Packages";
		private DxMobileOperators m_DxMobileOperators = null;
		private DxMobileOperatorPackages m_DxMobileOperatorPackages = null;
		#endregion

		#region Constructors

		public FrmMobileOperatorPackages()
		{
		    InitializeComponent();
		   
		}

		#endregion

		#region Custom Properties

		/// <summary>
		/// Created lazily on first access; the Load handler is the only shown caller, so the object
		/// exists from load onward.
		/// </summary>
		private DxMobileOperators xMobileOperators
		{
			get
			{
				if(m_DxMobileOperators == null)
				{
					m_DxMobileOperators = new DxMobileOperators();
				}

				return m_DxMobileOperators;
			}
		}

		protected override string xEntityName
		{
			get { return m_EntityName; }
		}

		protected override string xDataSetTableName
		{
			get { return ds.MobileOperatorPackages.TableName; }
		}

		protected override DataSet xDs
		{
			get { return ds; }
		}

		protected override DataSet xGridDs
		{
			get { return ds; }
		}

		protected override string xGridDataSetTableName
		{
			get { return ds.MobileOperatorPackages.TableName; }
		}

		/// <summary>
		/// Same lazy pattern; the base form reaches this object only through xEntityInterface.
		/// </summary>
		private DxMobileOperatorPackages xMobileOperatorPackages
		{
			get
			{
				if(m_DxMobileOperatorPackages == null)
				{
					m_DxMobileOperatorPackages = new DxMobileOperatorPackages();
				}

				return m_DxMobileOperatorPackages;
			}
		}

		protected override IEntityDataAccessByString xEntityInterface
		{
			get { return xMobileOperatorPackages; }
		}

		protected override DataGridView xDataGridView
		{
			get { return xGridView; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Only reports problems and never cancels the edit; xGridView_CellValidating does the
		/// cancelling. Columns 0 and 2 are Package ID and Name in the grid's column order. A null
		/// or whitespace-only value shows an error. A non-string value makes the cast throw, and
		/// the catch reports that as a failed validation.
		/// </summary>
		private void xValidateCells(int column, int row, object formatedValueObject)
		{			
			try
			{
				if(column == 0 || column == 2)
				{
					string formatedValue = (string)formatedValueObject;
					if (formatedValue == null)
					{
						MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					if(formatedValue.Trim().Length == 0)
					{
						MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}	
				}

			}
			catch (Exception exception)
			{
				MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, exception.Message));
			}
		}

		#endregion

		#region Events

		private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
			// Convert.ToString turns null into an empty string, so null is cancelled too. For
			// example, "   " trims to length 0, so the message shows and Cancel keeps focus in the
			// cell.
			if ((e.ColumnIndex == 0 || e.ColumnIndex == 2) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
			{
				e.Cancel = true;
			}
		}

		private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Shows and logs the binding error; the grid's own exception dialog is not raised
			// because the event is handled here.
			MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
		}

		private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Package ID is read-only in the designer, so existing IDs stay locked. Entering that
			// cell while it is null or blank unlocks only that cell, so a new row can still be
			// given an ID.
			if (e.ColumnIndex == 0)
			{
				if (xGridView.CurrentCell.Value == null)
				{
					xGridView.CurrentCell.ReadOnly = false;
				}
				else if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
				{
					xGridView.CurrentCell.ReadOnly = false;
				}
			}
		}

		private void xGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
		  try
		  {
				// Cells[1] is the hidden OperatorID column, so new rows are tied to the operator
				// chosen in the filter. Nothing is filled when the list is empty or the selected
				// value is "NA".
				if ((xCmbFilter.Items.Count > 0) && (!Convert.ToString(xCmbFilter.SelectedValue).Equals("NA")))
				{
					e.Row.Cells[1].Value = xCmbFilter.SelectedValue;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(StandardMessages.ErrorOccured, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.ErrorOccured, exception.Message));
			}
		}

		private void FrmMobileOperatorPackages_Load(object sender, EventArgs e)
		{
			// Subscribed before the try block, so a failed load still leaves the form able to
			// close on logout; FormClosing removes the handler.
			FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
			try
			{
				xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "Mobile Operators"));
				IAsyncResult res = xMobileOperators.xBeginGetMobileOperatorsList(true, null);
				xPicBoxProcessing.Visible = true;
				// Polls for completion instead of blocking, so DoEvents can keep painting and
				// input alive while the list loads. The 5 ms sleep keeps the loop from spinning
				// hard, and the End call below runs only after completion.
				while (!res.IsCompleted)
				{
					Application.DoEvents();
					Thread.Sleep(5);
				}
				xPicBoxProcessing.Visible = false;
				ArrayList arrayList = xMobileOperators.xEndGetMobileOperatorsList(res);
				// Items in the returned list are bound through their DisplayValue and Key members,
				// so the combo's SelectedValue is the operator key.
				xCmbFilter.DataSource = arrayList;
				xCmbFilter.DisplayMember = "DisplayValue";
				xCmbFilter.ValueMember = "Key";
				xSetStatus(string.Format(StandardMessages.SucLoadingRecords, "Mobile Operators"));
			}
			catch (Exception exception)
			{
				MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Mobile Operators"), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "Mobile Operators"), exception.Message));
			}
		}

		private void FrmApplication_EvtLogout()
		{
			// The event may be raised off the UI thread, so the close is posted to the form's
			// thread rather than called directly.
			BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm));
		}

		protected override void CloseForm()
		{
			// Re-posts itself when called from another thread, because Close must run on the
			// thread that owns the form.
			if (InvokeRequired)
			{
				BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(CloseForm));
				return;
			}

			Close();
		}

		private void FrmMobileOperatorPackages_FormClosing(object sender, FormClosingEventArgs e)
		{
			// EvtLogout is reached through the type name, so it outlives this form. Removing the
			// handler stops logout from calling into a closed form.
			FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
		}
		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Typed dataset behind the grid; the designer turns EnforceConstraints off, so constraint
		/// violations do not raise errors while rows are edited.
		/// </summary>
		private BrariZa.GsmOperators.MobileOperatorPackages.DsMobileOperatorPackages ds;
		protected System.Windows.Forms.DataGridView xGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn packageIDDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operatorIDDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewImageColumn tStampDataGridViewImageColumn;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMobileOperatorPackages));
            this.ds = new BrariZa.GsmOperators.MobileOperatorPackages.DsMobileOperatorPackages();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.packageIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operatorIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.xPnlBottom.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlCloseRefresh.SuspendLayout();
            this.xPnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            // 
            // xLblFormTitle
            // 
            this.xLblFormTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.xLblFormTitle.Size = new System.Drawing.Size(424, 31);
            this.xLblFormTitle.Text = "Manage Mobile Operator Packages List";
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
            this.ds.DataSetName = "DsMobileOperatorPackages";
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
            this.packageIDDataGridViewTextBoxColumn,
            this.operatorIDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "MobileOperatorPackages";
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
            this.xGridView.Size = new System.Drawing.Size(733, 350);
            this.xGridView.TabIndex = 6;
            this.xGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.xGridView_CellEnter);
            this.xGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.xGridView_CellValidating);
            this.xGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            this.xGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.xGridView_DefaultValuesNeeded);
            // 
            // packageIDDataGridViewTextBoxColumn
            // 
            this.packageIDDataGridViewTextBoxColumn.DataPropertyName = "PackageID";
            this.packageIDDataGridViewTextBoxColumn.HeaderText = "Package ID";
            this.packageIDDataGridViewTextBoxColumn.MaxInputLength = 30;
            this.packageIDDataGridViewTextBoxColumn.Name = "packageIDDataGridViewTextBoxColumn";
            this.packageIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.packageIDDataGridViewTextBoxColumn.ToolTipText = "Package ID";
            // 
            // operatorIDDataGridViewTextBoxColumn
            // 
            this.operatorIDDataGridViewTextBoxColumn.DataPropertyName = "OperatorID";
            this.operatorIDDataGridViewTextBoxColumn.HeaderText = "OperatorID";
            this.operatorIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.operatorIDDataGridViewTextBoxColumn.Name = "operatorIDDataGridViewTextBoxColumn";
            this.operatorIDDataGridViewTextBoxColumn.ToolTipText = "Operator ID";
            this.operatorIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 200F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.MaxInputLength = 30;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ToolTipText = "Package Name";
            this.nameDataGridViewTextBoxColumn.Width = 200;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ToolTipText = "Description";
            // 
            // tStampDataGridViewImageColumn
            // 
            this.tStampDataGridViewImageColumn.DataPropertyName = "TStamp";
            this.tStampDataGridViewImageColumn.HeaderText = "TStamp";
            this.tStampDataGridViewImageColumn.Name = "tStampDataGridViewImageColumn";
            this.tStampDataGridViewImageColumn.ReadOnly = true;
            this.tStampDataGridViewImageColumn.Visible = false;
            // 
            // FrmMobileOperatorPackages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(733, 532);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmMobileOperatorPackages";
            this.Text = "Mobile Operator Packages Management Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMobileOperatorPackages_FormClosing);
            this.Load += new System.EventHandler(this.FrmMobileOperatorPackages_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlCloseRefresh.ResumeLayout(false);
            this.xPnlTitle.ResumeLayout(false);
            this.xPnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
