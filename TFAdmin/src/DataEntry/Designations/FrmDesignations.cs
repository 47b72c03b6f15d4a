/*
 * Edits the Designations table of a typed dataset in a grid, plugging the entity name, table name,
 * dataset, grid and a lazily built data-access object into the FrmStyle3 base form. Find runs a
 * case-insensitive regex over three columns, starting from a row index kept between calls and
 * wrapping to the top after the last row. Cell validation keeps the first two columns from being
 * left blank. Load subscribes to the application's logout event, which closes the form, and
 * FormClosing removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using TFControlsLibrary.ParentForms;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;
using BrariZa.CustomersManagement.Designations;
using DaldaTra.Interfaces;

namespace TFAdmin.Forms.DataEntry.Designations
{
    public class FrmDesignations : FrmStyle3
    {
        private string m_EntityName = "Designations";
        private DxDesignations m_dxDesignations;
        /// <summary>
        /// Index of the next row xSearchText will test; it survives between calls so repeated Finds
        /// move past the last hit.
        /// </summary>
        private int m_searchIndex;

        private System.ComponentModel.IContainer components = null;
        private DsDesignations ds;
        protected DataGridView xGridView;
        private DataGridViewTextBoxColumn designationIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private DataGridViewImageColumn tStampDataGridViewImageColumn;

        public FrmDesignations()
        {
            InitializeComponent();
        }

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
                return ds.Designations.TableName;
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
        /// Built on first access and reused afterwards, so xEntityInterface hands the base form the
        /// same DxDesignations instance each time.
        /// </summary>
        private DxDesignations xDesignations
        {
            get
            {
                if (m_dxDesignations == null)
                {
                    m_dxDesignations = new DxDesignations();
                }
                return m_dxDesignations;
            }
        }

        protected override IEntityDataAccess xEntityInterface
        {
            get
            {
                return xDesignations;
            }
        }

        protected override DataGridView xDataGridView
        {
            get
            {
                return xGridView;
            }
        }

        /// <summary>
        /// Columns 0 and 1 are Designation ID and Title, by their order in InitializeComponent.
        /// This method only warns; the cancel happens in xGridView_CellValidating. A non-string
        /// value fails the cast and is reported through the catch.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                if (column == 0 || column == 1)
                {
                    string ColumnValue = (string)(formatedValueObject);
                    if (ColumnValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        if (ColumnValue.Trim().Length == 0)
                        {
                            MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                    StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }
        #region GUI Events
        protected override void xSearchText()
        {
            try
            {
                // Searching stops while unsaved edits exist.
                if (xDs.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                bool IsMatched = false;

                // The find text is used as a regex pattern, so characters such as "." or "(" act
                // as pattern syntax, and a malformed pattern throws into the catch below.
                Regex r = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);

                DataTable Table;
                string ColName0, ColName1, ColName2;

                Table = ds.Designations;
                ColName0 = "DesignationID";
                ColName1 = "Title";
                ColName2 = "Comments";

                // Example with 5 rows: starting at 0 with a hit at row 2, the index ends at 3, so
                // the next Find starts at row 3. With no hit in rows 3 and 4 the index reaches 5,
                // which brings up the no-match message and resets it.
                for (int i = m_searchIndex; i < Table.Rows.Count; i++)
                {
                    m_searchIndex++;
                    // Convert.ToString turns DBNull into an empty string, so null cells are tested
                    // as "" and do not throw.
                    if (r.IsMatch(Convert.ToString(Table.Rows[i][ColName0])) || r.IsMatch(Convert.ToString(Table.Rows[i][ColName1])) || r.IsMatch(Convert.ToString(Table.Rows[i][ColName2])))
                    {
                        IsMatched = true;

                        xSelectGridRow(Table.Rows[i]);
                        break;
                    }
                }
                // A hit on the last row also brings the index to the row count, so it resets
                // without a message and the next Find starts again from row 0.
                if (m_searchIndex >= Table.Rows.Count)
                {
                    if (!IsMatched)
                    {
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    m_searchIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                StandardMessages.AnErrorOccuredWhileSearchingShortMsg, ex.Message));
            }
        }
        #endregion
        #region Grid Events
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Cancelling keeps focus in the cell until it holds non-blank text; a null value
            // counts as blank because Convert.ToString gives "".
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

        //if cell value is null, users can edit cell value
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the Designation ID column is affected, and a value of nothing but whitespace is
            // treated the same as null.
            if (e.ColumnIndex == 0)
            {
                if (xGridView.CurrentCell.Value == null)
                {
                    xGridView.CurrentCell.ReadOnly = false;
                }
                else
                {
                    if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0)
                    {
                        xGridView.CurrentCell.ReadOnly = false;
                    }
                }
            }
        }
        #endregion
        #region Form Events
        private void FrmDesignations_Load(object sender, EventArgs e)
        {
            // Paired with the removal in FrmDesignations_FormClosing; a new delegate built from
            // the same target and method compares equal, so the removal matches.
            FrmApplication.EvtLogout += new dlg_LoggedOut(FrmApplication_EvtLogout);
            // Queued with BeginInvoke, so the grid fill runs after Load has returned.
            this.BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        private void FrmApplication_EvtLogout()
        {
            this.BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        /// <summary>
        /// When called off the UI thread, the method posts itself back onto that thread and
        /// returns, so Close always runs on the thread that owns the form.
        /// </summary>
        protected override void CloseForm()
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(this.CloseForm));
                return;
            }
            Close();
        }

        private void FrmDesignations_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmApplication.EvtLogout -= new dlg_LoggedOut(FrmApplication_EvtLogout);
        }
        #endregion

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
        /// The column order set here fixes the indices 0 and 1 that validation relies on. Users
        /// can't add rows in the grid itself, dataset constraints are off, and the TStamp column
        /// stays bound but hidden and read-only.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDesignations));
            this.ds = new DsDesignations();
            this.xGridView = new DataGridView();
            this.designationIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.titleDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tStampDataGridViewImageColumn = new DataGridViewImageColumn();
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
            this.xLblFormTitle.Margin = new Padding(5, 0, 5, 0);
            this.xLblFormTitle.Size = new Size(241, 31);
            this.xLblFormTitle.Text = "Manage Designations";
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xGridView);
            // 
            // xTxtFind
            // 
            this.xTxtFind.Margin = new Padding(5, 5, 5, 5);
            // 
            // ds
            // 
            this.ds.DataSetName = "DsDesignations";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            alternatingRowsStyle.BackColor = Color.Beige;
            alternatingRowsStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            alternatingRowsStyle.ForeColor = Color.FromArgb(64, 64, 64);
            alternatingRowsStyle.SelectionBackColor = Color.Khaki;
            alternatingRowsStyle.SelectionForeColor = Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = Color.WhiteSmoke;
            this.xGridView.BorderStyle = BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.DarkGoldenrod;
            columnHeadersStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = Color.White;
            columnHeadersStyle.SelectionBackColor = Color.Khaki;
            columnHeadersStyle.SelectionForeColor = Color.Black;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.xGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.designationIDDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "Designations";
            this.xGridView.DataSource = this.ds;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = Color.Khaki;
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = defaultCellStyle;
            this.xGridView.Dock = DockStyle.Fill;
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = Color.PaleGoldenrod;
            this.xGridView.Location = new Point(0, 0);
            this.xGridView.Margin = new Padding(4, 4, 4, 4);
            this.xGridView.MultiSelect = false;
            this.xGridView.Name = "xGridView";
            this.xGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.DarkGoldenrod;
            rowHeadersStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = Color.White;
            rowHeadersStyle.SelectionBackColor = Color.Khaki;
            rowHeadersStyle.SelectionForeColor = Color.Black;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.xGridView.Size = new Size(733, 347);
            this.xGridView.TabIndex = 5;
            this.xGridView.CellEnter += new DataGridViewCellEventHandler(this.xGridView_CellEnter);
            this.xGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.xGridView_CellValidating);
            this.xGridView.DataError += new DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            // 
            // designationIDDataGridViewTextBoxColumn
            // 
            this.designationIDDataGridViewTextBoxColumn.DataPropertyName = "DesignationID";
            this.designationIDDataGridViewTextBoxColumn.HeaderText = "Designation ID";
            this.designationIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.designationIDDataGridViewTextBoxColumn.Name = "designationIDDataGridViewTextBoxColumn";
            this.designationIDDataGridViewTextBoxColumn.ToolTipText = "Designation ID";
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.FillWeight = 200F;
            this.titleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.titleDataGridViewTextBoxColumn.MaxInputLength = 50;
            this.titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            this.titleDataGridViewTextBoxColumn.ToolTipText = "Title";
            this.titleDataGridViewTextBoxColumn.Width = 200;
            // 
            // commentsDataGridViewTextBoxColumn
            // 
            this.commentsDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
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
            // FrmDesignations
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.ClientSize = new Size(733, 532);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(5, 5, 5, 5);
            this.Name = "FrmDesignations";
            this.Text = "Designations Management Form";
            this.FormClosing += new FormClosingEventHandler(this.FrmDesignations_FormClosing);
            this.Load += new EventHandler(this.FrmDesignations_Load);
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
