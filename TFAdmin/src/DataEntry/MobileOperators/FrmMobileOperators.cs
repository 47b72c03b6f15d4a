/*
 * Shows the MobileOperators table of a typed DataSet in an editable grid, and hands FrmStyle3 the
 * entity name, DataSet, table name, grid and data-access object through overridden properties. On
 * load the form subscribes to the application logout event and queues the grid fill. On closing it
 * unsubscribes. Cell validation rejects blank Operator ID and Name values, and an Operator ID cell
 * becomes editable only while it is empty. Find walks the rows from a remembered index, tests a
 * case-insensitive regex against four fields, and wraps back to the first row after passing the
 * last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TFControlsLibrary.Util;
using DaldaTra.Interfaces;
using BrariZa.GsmOperators.MobileOperators;
using TFControlsLibrary.ParentForms;
using TFCommonLibrary.Delegates;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Text.RegularExpressions;

namespace TFAdmin.Forms.DataEntry.MobileOperators
{
    public class FrmMobileOperators : FrmStyle3
    {
        #region Global Variable

        DxMobileOperators m_dxMobileOperators;
        private string m_EntityName = "Mobile Operators";
        /// <summary>
        /// Row index where the next find resumes. It advances once per row examined and goes back
        /// to 0 once a scan reaches the end of the table.
        /// </summary>
        private int m_searchIndex;

        #endregion

        #region Designer Variables

        private IContainer components;
        private DsMobileOperators ds;
        protected DataGridView xGridView;
        private DataGridViewTextBoxColumn operatorIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn accountIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewImageColumn tStampDataGridViewImageColumn;

        #endregion

        #region Constructor

        public FrmMobileOperators()
        {
            InitializeComponent();
        }

        #endregion

        protected override string xEntityName
        {
            get { return m_EntityName; }
        }

        protected override string xDataSetTableName
        {
            get { return ds.MobileOperators.TableName; }
        }

        protected override DataSet xDs
        {
            get { return ds; }
        }

        private DxMobileOperators xMobileOperators
        {
            get
            {
                // Created on first access and kept afterwards, so xEntityInterface returns the
                // same instance on every call.
                if (m_dxMobileOperators == null)
                    m_dxMobileOperators = new DxMobileOperators();

                return m_dxMobileOperators;
            }
        }

        protected override IEntityDataAccess xEntityInterface
        {
            get { return xMobileOperators; }
        }

        protected override DataGridView xDataGridView
        {
            get { return xGridView; }
        }

        /// <summary>
        /// Checks only columns 0 (Operator ID) and 2 (Name). Null or whitespace-only text shows an
        /// error box, but the edit itself is cancelled by the caller. A value that is not a string
        /// fails the cast, and the catch shows and logs that failure.
        /// </summary>
        private void xValidateCells(int column, int row, object formatedValueObject)
        {
            try
            {
                if (column == 0 || column == 2)
                {
                    string lformatedValue = (string)formatedValueObject;
                    if (lformatedValue == null)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (lformatedValue.Trim().Length == 0)
                    {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception lException)
            {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, lException.Message));
            }
        }

        protected override void xSearchText()
        {
            try
            {
                // Searching is refused while the DataSet holds pending changes, so the user is
                // asked to save first.
                if (ds.HasChanges())
                {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                bool isMatched = false;
                // The find text is used as a regex pattern, so characters such as '.' or '(' keep
                // their regex meaning. An invalid pattern throws and lands in the catch below.
                Regex reg = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                for (int i = m_searchIndex; i < ds.MobileOperators.Rows.Count; i++)
                {
                    // The index is incremented before the match test, so the next call starts just
                    // past a hit. Example: with 5 rows and a match at row 2, the index becomes 3,
                    // and the next search scans rows 3 and 4.
                    m_searchIndex++;
                    if (reg.IsMatch(Convert.ToString(ds.MobileOperators.Rows[i]["OperatorID"])) ||
                        reg.IsMatch(Convert.ToString(ds.MobileOperators.Rows[i]["AccountID"])) ||
                        reg.IsMatch(Convert.ToString(ds.MobileOperators.Rows[i]["Name"])) ||
                        reg.IsMatch(Convert.ToString(ds.MobileOperators.Rows[i]["Description"])))
                    {
                        isMatched = true;
                        xSelectGridRow(ds.MobileOperators.Rows[i]);
                        break;
                    }
                }

                // Example with 5 rows: a scan with no hit leaves the index at 5, shows the
                // no-match message and resets to 0. A hit on row 4 also leaves 5, so it resets
                // silently and the next find starts again at row 0.
                if (m_searchIndex >= ds.MobileOperators.Rows.Count)
                {
                    if (!isMatched)
                    {
                        MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    m_searchIndex = 0; //Make the search start from begining when reaches last row
                }

            }
            catch (Exception lException)
            {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, lException.Message));
            }
        }

        #region Event Handlers
        private void xGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            // Convert.ToString yields an empty string for null, so null and blank values in
            // columns 0 and 2 both cancel the edit and keep focus in the cell.
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 2) && Convert.ToString(e.FormattedValue).Trim().Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }

        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The Operator ID column is read-only by design. Entering an empty Operator ID cell
            // unlocks just that cell, so an ID can be typed only where none exists yet.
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

        private void FrmMobileOperators_Load(object sender, EventArgs e)
        {
            FrmApplication.EvtLogout += FrmApplication_EvtLogout;
            // BeginInvoke posts the fill to the message queue, so it runs after the Load handler
            // has returned.
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        private void FrmApplication_EvtLogout()
        {
            // The close is posted through BeginInvoke rather than run inside the handler that
            // raises the logout event.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }

        protected override void CloseForm()
        {
            // When called from another thread, CloseForm reposts itself, so Close always runs on
            // the thread that owns the form.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
            }
            else
            {
                Close();
            }
        }

        private void FrmMobileOperators_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing the handler stops a later logout from trying to close this form again and
            // releases the event's reference to it.
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }
        #endregion

        #region Designer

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
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMobileOperators));
            this.ds = new DsMobileOperators();
            this.xGridView = new DataGridView();
            this.operatorIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.accountIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tStampDataGridViewImageColumn = new DataGridViewImageColumn();
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            ((ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlCloseRefresh.SuspendLayout();
            ((ISupportInitialize)(this.ds)).BeginInit();
            ((ISupportInitialize)(this.xGridView)).BeginInit();
            this.SuspendLayout();
            //
            // xLblFormTitle
            //
            this.xLblFormTitle.Margin = new Padding(5, 0, 5, 0);
            this.xLblFormTitle.Size = new Size(329, 31);
            this.xLblFormTitle.Text = "Manage Mobile Operators List";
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
            this.ds.DataSetName = "DsMobileOperators";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            //
            // xGridView
            //
            this.xGridView.AllowUserToAddRows = false;
            alternatingRowStyle.BackColor = Color.Beige;
            alternatingRowStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            alternatingRowStyle.ForeColor = Color.FromArgb(64, 64, 64);
            alternatingRowStyle.SelectionBackColor = Color.Khaki;
            alternatingRowStyle.SelectionForeColor = Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = Color.WhiteSmoke;
            this.xGridView.BorderStyle = BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = Color.DarkGoldenrod;
            columnHeaderStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = Color.White;
            columnHeaderStyle.SelectionBackColor = Color.Khaki;
            columnHeaderStyle.SelectionForeColor = Color.Black;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.xGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.operatorIDDataGridViewTextBoxColumn,
                this.accountIDDataGridViewTextBoxColumn,
                this.nameDataGridViewTextBoxColumn,
                this.descriptionDataGridViewTextBoxColumn,
                this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "MobileOperators";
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
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.DarkGoldenrod;
            rowHeaderStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = Color.White;
            rowHeaderStyle.SelectionBackColor = Color.Khaki;
            rowHeaderStyle.SelectionForeColor = Color.Black;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.xGridView.Size = new Size(733, 347);
            this.xGridView.TabIndex = 5;
            this.xGridView.CellEnter += new DataGridViewCellEventHandler(this.xGridView_CellEnter);
            this.xGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.xGridView_CellValidating);
            this.xGridView.DataError += new DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            //
            // operatorIDDataGridViewTextBoxColumn
            //
            this.operatorIDDataGridViewTextBoxColumn.DataPropertyName = "OperatorID";
            this.operatorIDDataGridViewTextBoxColumn.HeaderText = "Operator ID";
            this.operatorIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.operatorIDDataGridViewTextBoxColumn.Name = "operatorIDDataGridViewTextBoxColumn";
            this.operatorIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.operatorIDDataGridViewTextBoxColumn.ToolTipText = "Mobile Operator ID";
            //
            // accountIDDataGridViewTextBoxColumn
            //
            this.accountIDDataGridViewTextBoxColumn.DataPropertyName = "AccountID";
            this.accountIDDataGridViewTextBoxColumn.HeaderText = "Account ID";
            this.accountIDDataGridViewTextBoxColumn.MaxInputLength = 11;
            this.accountIDDataGridViewTextBoxColumn.Name = "accountIDDataGridViewTextBoxColumn";
            this.accountIDDataGridViewTextBoxColumn.ToolTipText = "Mobile Operator Account ID";
            //
            // nameDataGridViewTextBoxColumn
            //
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.MaxInputLength = 50;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ToolTipText = "Name";
            //
            // descriptionDataGridViewTextBoxColumn
            //
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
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
            // FrmMobileOperators
            //
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.ClientSize = new Size(733, 532);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(5, 5, 5, 5);
            this.Name = "FrmMobileOperators";
            this.Text = "Mobile Operators Management Form";
            this.FormClosing += new FormClosingEventHandler(this.FrmMobileOperators_FormClosing);
            this.Load += new EventHandler(this.FrmMobileOperators_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            ((ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((ISupportInitialize)(this.ds)).EndInit();
            ((ISupportInitialize)(this.xGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
