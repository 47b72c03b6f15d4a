/*
 * A Windows Forms screen for editing a list of business types, built on FrmStyle3. Its overrides
 * give the base form the typed dataset, the table name, the grid and a data-access object that is
 * created on first use. Grid edits are checked as cells are validated: a blank Type ID or Title
 * cancels the edit. The Type ID cell is unlocked only while it is empty. The search steps through
 * rows with a case-insensitive regex, resuming from a remembered index. On load the form
 * subscribes to the application's logout event to close itself, and it unsubscribes when closing.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using BrariZa.CustomersManagement.BusinessTypes;
using DaldaTra.Interfaces;
using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;
using TFCommonLibrary.Delegates;

namespace TFAdmin.Forms.DataEntry.BusinessTypes
{
    public class FrmBusinessTypes : FrmStyle3
    {
        #region --- UI Members ---

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Typed dataset bound to the grid through DataMember "BusinessTypes". Constraints are not
        /// enforced while data is loaded or edited.
        /// </summary>
        private DsBusinessTypes ds;
        protected DataGridView xGridView;
        private DataGridViewTextBoxColumn businessTypeIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private DataGridViewImageColumn tStampDataGridViewImageColumn;

        #endregion

        #region --- Members ---

        private DxBusinessTypes m_dxBusinessTypes;
        /// <summary>
        /// Row index where the next search resumes. It is reset to 0 once a search reaches the last
        /// row.
        /// </summary>
        private int m_searchIndex = 0;
        private string m_EntityName = "Business Types";

        #endregion

        #region --- Constructor ---

        public FrmBusinessTypes()
        {
            InitializeComponent();
        }

        #endregion

        #region --- Properties ---

        protected override string xEntityName
        {
            get
            {
                return m_EntityName;
            }
        }

        protected override string xDataSetTableName
        {
            get
            {
                return ds.BusinessTypes.TableName;
            }
        }

        protected override DataSet xDs
        {
            get
            {
                return ds;
            }
        }

        /// <summary>
        /// Created on the first read and then reused, so xEntityInterface and this property return
        /// the same instance.
        /// </summary>
        private DxBusinessTypes xBusinessTypes
        {
            get
            {
                if (m_dxBusinessTypes == null) m_dxBusinessTypes = new DxBusinessTypes();
                return m_dxBusinessTypes;
            }
        }

        protected override IEntityDataAccess xEntityInterface
        {
            get
            {
                return xBusinessTypes;
            }
        }

        protected override DataGridView xDataGridView
        {
            get
            {
                return xGridView;
            }
        }

        #endregion
       
        #region --- Validations ---

        /// <summary>
        /// Only columns 0 and 1 (Type ID and Title, in the grid's column order) are checked. If the
        /// formatted value is not a string, the cast throws; the catch below reports that as a
        /// validation failure instead of letting it escape the grid event.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                if (column == 0 || column == 1)// Column Order 
                {
                    String value = (String)formatedValueObject;
                    // The message warns the user; the validating handler cancels the edit.
                    if (value == null)
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (value.Trim().Length == 0)
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }

        #endregion

        #region --- Search ---

        protected override void xSearchText()
        {
            try
            {
                // Search indexes the data rows directly, so pending edits must be saved first.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                bool isfound = false;
                // The find box text is used as a regex pattern, so characters such as "." or "("
                // carry pattern meaning. An invalid pattern throws ArgumentException, which the
                // catch reports as a search error.
                Regex rg = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                for (int i = m_searchIndex; i < ds.BusinessTypes.Rows.Count; i++)
                {
                    // The index moves past each row before that row is tested, so the next call
                    // starts after the row just found. For example, a match at row 2 leaves the
                    // index at 3, and pressing find again scans from row 3.
                    m_searchIndex++;
                    if (rg.IsMatch(Convert.ToString(ds.BusinessTypes.Rows[i]["BusinessTypeID"])) || rg.IsMatch(Convert.ToString(ds.BusinessTypes.Rows[i]["Title"])) || rg.IsMatch(Convert.ToString(ds.BusinessTypes.Rows[i]["Comments"])))
                    {
                        isfound = true;
                        xSelectGridRow(ds.BusinessTypes.Rows[i]);
                        break;
                    }
                }
                //Handle Position
                if (m_searchIndex >= (ds.BusinessTypes.Rows.Count))
                {
                    if (!isfound) MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_searchIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, ex.Message));
            }

        }
        #endregion

        #region --- Events ---

        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString turns a null value into an empty string, so null values are
            // cancelled here too. Cancelling keeps the user in the cell until a non-blank value is
            // entered.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        /// <summary>
        /// The Type ID column is read-only by default. A cell in it is unlocked only when it holds
        /// no value or only whitespace, so IDs that are already filled in cannot be edited.
        /// </summary>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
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

        /// <summary>
        /// The logout event is a static event, so it holds this form until FormClosing removes the
        /// handler. BeginInvoke queues xFillDataGrid to run after Load has returned, not during it.
        /// </summary>
        private void FrmBusinessTypes_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        /// <summary>
        /// BeginInvoke posts the close to the form's UI thread instead of closing inside the event
        /// call.
        /// </summary>
        private void FrmApplication_EvtLogout()
        {
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // If the call comes from a non-UI thread, it re-posts itself to the UI thread and
            // returns, so Close only runs on the thread that owns the form.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            Close();
        }

        private void FrmBusinessTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without this, the static event would keep a reference to the closed form and call
            // CloseForm on it at the next logout.
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }

        #endregion   

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBusinessTypes));
            this.ds = new BrariZa.CustomersManagement.BusinessTypes.DsBusinessTypes();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.businessTypeIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.xLblFormTitle.Size = new System.Drawing.Size(315, 31);
            this.xLblFormTitle.Text = "Manage Business Types List";
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            // 
            // xTxtFind
            // 
            this.xTxtFind.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // ds
            // 
            this.ds.DataSetName = "DsBusinessTypes";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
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
            this.businessTypeIDDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "BusinessTypes";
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
            this.xGridView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
            this.xGridView.Size = new System.Drawing.Size(733, 347);
            this.xGridView.TabIndex = 7;
            this.xGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.xGridView_CellEnter);
            this.xGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.xGridView_CellValidating);
            this.xGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            // 
            // businessTypeIDDataGridViewTextBoxColumn
            // 
            this.businessTypeIDDataGridViewTextBoxColumn.DataPropertyName = "BusinessTypeID";
            this.businessTypeIDDataGridViewTextBoxColumn.HeaderText = "Type ID";
            this.businessTypeIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.businessTypeIDDataGridViewTextBoxColumn.Name = "businessTypeIDDataGridViewTextBoxColumn";
            this.businessTypeIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.businessTypeIDDataGridViewTextBoxColumn.ToolTipText = "Business Type ID";
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.FillWeight = 200F;
            this.titleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.titleDataGridViewTextBoxColumn.MaxInputLength = 100;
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
            // FrmBusinessTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(733, 532);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmBusinessTypes";
            this.Text = "Business Types Management Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBusinessTypes_FormClosing);
            this.Load += new System.EventHandler(this.FrmBusinessTypes_Load);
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
    }
}
