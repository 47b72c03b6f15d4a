using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;

using Logger = Microsoft.Practices.EnterpriseLibrary.Logging.Logger;
using BrariZa.CustomersManagement.ComplaintStatuses;
using DaldaTra.Interfaces;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;

namespace TFAdmin.Forms.DataEntry.ComplaintStatus
{
    /// <summary>
    /// Form for doing CRUD operations on ComplaintStatus Table using ComplaintStatus DA Class.
    /// This class calls all the functions in the ComplaintStatus DataAccess Class.
    /// </summary>
    public class FrmComplaintStatus : FrmStyle3
    {
        #region Private Members
        /// <summary>
        /// ComplaintStatus DataAccess Class object for accessing DB.
        /// </summary>
        private DxComplaintStatuses m_dxComplaintStatus= null ;
        private IContainer components;

        /// <summary>
        /// Used while searching the data in the DataGrid.
        /// </summary>
        private int m_searchIndex = 0;
        #endregion

        #region Class Standard Logic
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmComplaintStatus()
        {
            InitializeComponent();
        }

        #endregion

        #region Implement abstract methods in base class

        /// <summary>
        /// Protected overriden string to hold the name of the entity.
        /// </summary>
        protected override string xEntityName
        {
            // This name is set by a field initializer, so it is already assigned before the
            // constructor body runs.
            get { return m_EntityName; }
        }

        /// <summary>
        /// Protected overriden string to hold the name of the dataset table.
        /// </summary>
        protected override string xDataSetTableName
        {
            // The name of the typed table the base form loads and saves; it must match the grid's
            // DataMember "ComplaintStatus".
            get { return ds.ComplaintStatus.TableName; }
        }

        /// <summary>
        /// Protected overriden DataSet to hold the reference of the typed dataset.
        /// </summary>
        protected override DataSet xDs
        {
            get { return ds; }
        }

        /// <summary>
        /// DA Class for the ComplaintStatus Table.
        /// </summary>
        private DxComplaintStatuses xComplaintStatuses
        {
            // The data access object is created on first use and then reused for the lifetime of
            // the form.
            get
            {
                if (m_dxComplaintStatus == null)
                {
                    m_dxComplaintStatus = new DxComplaintStatuses();
                }

                return m_dxComplaintStatus;
            }
        }

        /// <summary>
        /// Protected overriden Interface to hold the reference of the interface that is implemented by the DA class.
        /// </summary>
        protected override IEntityDataAccess xEntityInterface
        {
            get { return xComplaintStatuses; }
        }

        /// <summary>
        /// Protected overriden DataGridView to hold the reference of the DataGrid used in the Form.
        /// </summary>
        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This function validate the cell value and displays appropriate messages
        /// </summary>
        /// <param name="column">Column affecte </param>
        /// <param name="row">Row number</param>
        /// <param name="formatedValueObject">Value of the cell</param>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                // Column 0 represents ComplaintStatusID, Column 1 represents Title

                if (column == 0 || column == 1)
                {
                    // FormattedValue is cast directly to String; the ID and Title columns are text
                    // box columns, so their formatted value is expected to be a string or null.
                    String cellValue = (String)formatedValueObject;

                    // Checking if the cell value is null or empty.
                    if (cellValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (cellValue.Trim().Length == 0)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + StandardMessages.FailedToValidateShortMsg+ " - " + ex.Message);
            }
        }

        /// <summary>
        /// Function to search data in the DataGrid.
        /// </summary>
        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while edits are pending.
                if (ds.HasChanges() == true)
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                bool found = false;
                // The find text is used as a regular expression, not a literal, so characters such
                // as "(" or "[" in the box throw ArgumentException, which the catch below reports
                // as a search error.
                Regex regExp = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);

                // Search resumes from the row after the last match, so each Find press moves to
                // the next matching row. With 5 rows and a match at index 2, m_searchIndex ends at
                // 3 and the next press starts at row 3.
                for (int i = m_searchIndex; i < ds.ComplaintStatus.Rows.Count; i++)
                {
                    // The index is advanced before the match test, so it always points one past
                    // the row just examined, which is what lets the next search skip a row that
                    // already matched.
                    m_searchIndex++;

                    if (regExp.IsMatch(Convert.ToString(ds.ComplaintStatus.Rows[i]["ComplaintStatusID"])) ||
                        regExp.IsMatch(Convert.ToString(ds.ComplaintStatus.Rows[i]["Title"])) ||
                        regExp.IsMatch(Convert.ToString(ds.ComplaintStatus.Rows[i]["Comments"])))
                    {
                        found = true;
                        xSelectGridRow(ds.ComplaintStatus.Rows[i]);
                        break;
                    }
                }

                // The index is reset only once the scan has reached the last row. If the last row
                // itself matches, the reset happens together with the selection and no message is
                // shown; otherwise the user sees NoMatchFound and the next search starts again
                // from the top.
                if (m_searchIndex >= ds.ComplaintStatus.Rows.Count)
                {
                    if (found == false)
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    m_searchIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + StandardMessages.AnErrorOccuredWhileSearchingShortMsg + " - " + ex.Message);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// This function handles CellValidating event of DataGridView.
        /// This function calls xValidateCells function with appropriate parameters.
        /// </summary>
        /// <remarks>
        /// <param name="sender">Object that has raised this event</param>
        /// <param name="e">Contains parameters for this event</param>
        /// <returns>Nothing</returns> 
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// This function handles DataError event of DataGridView.
        /// This function displays appropriate error messages to USER.
        /// </summary>
        /// <remarks>
        /// <param name="sender">Object that has raised this event</param>
        /// <param name="e">Contains parameters for this event</param>
        /// <returns>Nothing</returns> 
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(DateTime.Now.ToLocalTime() + " - " + "An unexpected error has occured." + " - " + e.Exception.Message);
        }

        /// <summary>
        /// This function handles CellEnter event of DataGridView.
        /// This function makes the ComplaintStatusID cell editable if the cell has no value.
        /// </summary>
        /// <remarks>
        /// <param name="sender">Object that has raised this event</param>
        /// <param name="e">Contains parameters for this event</param>
        /// <returns>Nothing</returns> 
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // If the cell has null value, then we have to allow users to enter the ComplaintStatusID for the row.
                // Hence setting the cell to editable
                if (xGridView.CurrentCell.Value == null)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                    return;
                }

                // If the cell has empty value, then we have to allow users to enter the ComplaintStatusID for the row.
                // Hence setting the cell to editable
                if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                    xGridView.CurrentCell.ReadOnly = false;
            }
        }

        /// <summary>
        /// This function handles Load event of the Form.
        /// This function calls the function to Fill the DataGrid asynchronously.
        /// </summary>
        /// <remarks>
        /// <param name="sender">Object that has raised this event</param>
        /// <param name="e">Contains parameters for this event</param>
        /// <returns>Nothing</returns> 
        private void FrmComplaintStatus_Load(object sender, EventArgs e)
        {
            // The handler is attached to a static event, which keeps this form reachable until
            // FormClosing detaches it again.
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);

            // The grid fill is posted to the message queue so the form can finish loading and
            // paint first.
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.xFillDataGrid));
        }

        /// <summary>
        /// This function hadles the logout event of frmApplication
        /// This function closes this form if the logout event of frmApplication is raised
        /// </summary>
        /// <remarks>
        /// <returns>Nothing</returns> 
        private void FrmApplication_EvtLogout()
        {
            // The logout event may be raised on another thread, so closing is marshalled onto the
            // UI thread.
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
        }

        /// <summary>
        /// This function closes the Form.
        /// This function is defined for Cross thread operation.
        /// </summary>
        /// <remarks>
        /// <returns>Nothing</returns> 
        protected override void CloseForm()
        {
            // If CloseForm is called from a worker thread, it re-posts itself to the UI thread;
            // Close must run on the thread that owns the form.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
                return;
            }

            this.Close();
        }

        /// <summary>
        /// This function handles FormClosing event of the Form.
        /// This function removes the logout event handling
        /// </summary>
        /// <remarks>
        /// <returns>Nothing</returns> 
        private void FrmComplaintStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing works with a new delegate instance because delegate equality compares the
            // target and method. Without this, a closed form would still receive logout
            // notifications.
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }

        #endregion

        #region Common Web Designer Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmComplaintStatus));
            this.ds = new BrariZa.CustomersManagement.ComplaintStatuses.DsComplaintStatuses();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.complaintStatusIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.xLblFormTitle.Size = new System.Drawing.Size(302, 31);
            this.xLblFormTitle.Text = "Manage Compaint Statuses";
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            // 
            // xTxtFind
            // 
            this.xTxtFind.Margin = new System.Windows.Forms.Padding(5);
            // 
            // ds
            // 
            this.ds.DataSetName = "DsComplaintStatuses";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.xGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.complaintStatusIDDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "ComplaintStatus";
            this.xGridView.DataSource = this.ds;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = dataGridViewCellStyle7;
            this.xGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.xGridView.Location = new System.Drawing.Point(0, 0);
            this.xGridView.Margin = new System.Windows.Forms.Padding(4);
            this.xGridView.MultiSelect = false;
            this.xGridView.Name = "xGridView";
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.xGridView.Size = new System.Drawing.Size(733, 347);
            this.xGridView.TabIndex = 5;
            // 
            // complaintStatusIDDataGridViewTextBoxColumn
            // 
            this.complaintStatusIDDataGridViewTextBoxColumn.DataPropertyName = "ComplaintStatusID";
            this.complaintStatusIDDataGridViewTextBoxColumn.HeaderText = "Status ID";
            this.complaintStatusIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.complaintStatusIDDataGridViewTextBoxColumn.Name = "complaintStatusIDDataGridViewTextBoxColumn";
            this.complaintStatusIDDataGridViewTextBoxColumn.ToolTipText = "Complaint Status ID";
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.FillWeight = 200F;
            this.titleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.titleDataGridViewTextBoxColumn.MaxInputLength = 30;
            this.titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            this.titleDataGridViewTextBoxColumn.ToolTipText = "Title";
            this.titleDataGridViewTextBoxColumn.Width = 200;
            // 
            // commentsDataGridViewTextBoxColumn
            // 
            this.commentsDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.commentsDataGridViewTextBoxColumn.DataPropertyName = "Comments";
            this.commentsDataGridViewTextBoxColumn.HeaderText = "Comments";
            this.commentsDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.commentsDataGridViewTextBoxColumn.Name = "commentsDataGridViewTextBoxColumn";
            this.commentsDataGridViewTextBoxColumn.ToolTipText = "Comments";
            // 
            // tStampDataGridViewImageColumn
            // 
            this.tStampDataGridViewImageColumn.DataPropertyName = "TStamp";
            this.tStampDataGridViewImageColumn.HeaderText = "TStamp";
            this.tStampDataGridViewImageColumn.Name = "tStampDataGridViewImageColumn";
            this.tStampDataGridViewImageColumn.ReadOnly = true;
            this.tStampDataGridViewImageColumn.Visible = false;
            // 
            // FrmComplaintStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(733, 532);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmComplaintStatus";
            this.Text = "Complaint Statuses Management Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmComplaintStatus_FormClosing);
            this.Load += new System.EventHandler(this.FrmComplaintStatus_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private string m_EntityName = "ComplaintStatus";
        private BrariZa.CustomersManagement.ComplaintStatuses.DsComplaintStatuses ds;
        protected System.Windows.Forms.DataGridView xGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn complaintStatusIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn tStampDataGridViewImageColumn;

    }
}
