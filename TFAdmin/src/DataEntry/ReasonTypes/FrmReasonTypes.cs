namespace TFAdmin.Forms.DataEntry.ReasonTypes {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using System.ComponentModel;

    using Microsoft.Practices.EnterpriseLibrary.Logging;

    using DaldaTra.Interfaces;
    using TFCommonLibrary.Delegates;
    using BrariZa.LogsManagement;
    using BrariZa.LogsManagement.ReasonTypes;
    using TFControlsLibrary.Util;
    using TFControlsLibrary.ParentForms;

    /// <summary>
    /// This is the management form for reason types. The class inherits FrmStyle3
    /// which defines some functionality for entering new data and searching.
    /// Upon loading the form, xFillDataGrid is called to populate the grid view.
    /// </summary>
    public class FrmReasonTypes : FrmStyle3 {
        /// <summary>
        /// Holds instance of reason types class,
        /// this instance is used to get, update and insert information in the database.
        /// </summary>
        private DxReasonTypes m_dxReasonTypes;

        /// <summary>
        /// This member variable holds the entity name. This is the name of the entity
        /// for which data entry is been implemented.
        /// This is useful in case of naming things like menu items or captions.
        /// </summary>
        private String m_EntityName = "Reason Type";

        /// <summary>
        /// This member variable is used for searching purpose.
        /// It holds the start index of the search.
        /// </summary>
        private Int32 m_searchIndex;

        /// <summary>
        /// The constructor of the class, it initializes the components of the form.
        /// </summary>
        public FrmReasonTypes() {
            InitializeComponent();
        }

        /// <summary>
        /// This overriden property gets the string that holds the name
        /// of the entity being used in the form.
        /// </summary>
        protected override String xEntityName {
            get {
                return m_EntityName;
            }
        }

        /// <summary>
        /// This method gets the dataset table name from the dataset. This is very necessary
        /// in this class to be able to access the data table.
        /// </summary>
        protected override String xDataSetTableName {
            get {
                // The base form resolves the grid's table by this name, which must match the
                // grid's DataMember "ReasonTypes".
                return ds.ReasonTypes.TableName;
            }
        }

        /// <summary>
        /// This member variable is used to get the dataset in the context of child.
        /// This member is very necessary as it points to dataset of child
        /// form which can be accessed from here.
        /// </summary>
        protected override DataSet xDs {
            get {
                return (DataSet)ds;
            }
        }

        /// <summary>
        /// This lazy instantiated member returns an instance of reason types class
        /// which is used for getting, updating and inserting information into the database.
        /// This is helpful as it initializes this class when there is a need otherwise
        /// it is not added in the memory, thus saves the memory and improves the performance
        /// of the application.
        /// </summary>
        private DxReasonTypes xReasonTypes {
            get {
                if (m_dxReasonTypes == null) {
                    // Created on first access and then reused for the life of the form. The getter
                    // is not synchronized, so it is only meant to be reached from the UI thread.
                    m_dxReasonTypes = new BrariZa.LogsManagement.ReasonTypes.DxReasonTypes();
                }
                return m_dxReasonTypes;
            }
        }

        /// <summary>
        /// This member returns an instance of lazy instantiated ReasonTypes instance
        /// so that we can call it's method for getting, updating and inserting into the database.
        /// </summary>
        protected override IEntityDataAccess xEntityInterface {
            get {
                return xReasonTypes;
            }
        }

        /// <summary>
        /// This method sets or gets the data grid view, this is necessary as the data
        /// grid view of the child form (this class) is accessed from base form, by using 
        /// this method we assign data grid view to the base which in turn assigns to it's
        /// child and to set some default desgin to this form such as no rows are added.
        /// </summary>
        protected override DataGridView xDataGridView {
            get {
                return xGridView;
            }
        }

        /// <summary>
        /// This method validates the grid and tells the user if there is any error while
        /// validation cell's values. 
        /// </summary>
        /// <param name="column">Column Index.</param>
        /// <param name="row">Row Index.</param>
        /// <param name="formatedValueObject">Formated Value Object.</param>
        private void xValidateCells(Int32 column, Int32 row, Object formatedValueObject) {
            try {
                // Validate the type ID and title columns.
                if (column == 0 || column == 1) {
                    // Only the type ID and title columns are checked. An empty or blank value
                    // shows a warning, and the validating handler cancels the edit.
                    String val = (String)formatedValueObject;
                    if (val == null) {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } else if (val.Trim().Length == 0) {
                        MessageBox.Show(StandardMessages.EnterValidData, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(StandardMessages.FailedToValidate, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The error is logged with a local timestamp prefix; only the exception message is
                // written, not its stack.
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToValidateShortMsg, ex.Message));
            }
        }

        /// <summary>
        /// This method searches the grid for matching string from data in the textbox.
        /// </summary>
        protected override void xSearchText() {
            try {
                // Searching is refused while there are unsaved changes, because the loop walks the
                // dataset rows by index.
                if (ds.HasChanges()) {
                    MessageBox.Show(StandardMessages.SaveDataBeforeFinding, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else {
                    // Tells if there is an alert while finding text.
                    Boolean msgAlert = false;
                    // Holds a new instance of regular expression used for matching text.
                    Regex expression = new Regex(xTxtFind.Text, RegexOptions.IgnoreCase);
                    // The scan resumes from m_searchIndex, so repeated searches step through
                    // successive matches. The index is advanced before the match test, so after a
                    // hit on row 3 it holds 4 and the next search starts on the row after the hit.
                    for (Int32 i = m_searchIndex; i < ds.ReasonTypes.Rows.Count; i++) {
                        // Increment the search index when every iteration of search occurs.
                        // This increment should start from the last index to where the search
                        // or match was found.
                        m_searchIndex = m_searchIndex + 1;

                        // Convert.ToString turns a DBNull or null cell into an empty string, so
                        // rows with missing comments are still tested without throwing.
                        if (expression.IsMatch(Convert.ToString(ds.ReasonTypes.Rows[i]["ReasonTypeID"])) ||
                            expression.IsMatch(Convert.ToString(ds.ReasonTypes.Rows[i]["Title"])) ||
                            expression.IsMatch(Convert.ToString(ds.ReasonTypes.Rows[i]["Comments"]))) {
                            msgAlert = true;
                            xSelectGridRow(ds.ReasonTypes.Rows[i]);
                            break;
                        }
                    }

                    // The index equals the row count only once the scan has run off the end; it
                    // then wraps to 0 so the next search starts over from the first row. A match
                    // on the last row also lands here, so no "not found" message is shown for it,
                    // but the index still resets.
                    if (m_searchIndex >= ds.ReasonTypes.Rows.Count) {
                        // Display the message that the value was not found.
                        if (!msgAlert) {
                            MessageBox.Show(StandardMessages.NoMatchFound, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m_searchIndex = 0;
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(StandardMessages.AnErrorOccuredWhileSearching, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.AnErrorOccuredWhileSearchingShortMsg, ex.Message));
            }
        }


        /// <summary>
        /// This method validates the cells value as the entering the data is done.
        /// </summary>
        /// <param name="sender">Control that calls this method.</param>
        /// <param name="e">Event arguments.</param>
        private void xGridView_CellValidating(Object sender, DataGridViewCellValidatingEventArgs e) {
            xValidateCells(e.ColumnIndex, e.RowIndex, e.FormattedValue);
            if ((e.ColumnIndex == 0 || e.ColumnIndex == 1) && Convert.ToString(e.FormattedValue).Trim().Length == 0) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// This event is called when there is an validation error.
        /// </summary>
        /// <param name="sender">Source of the data error instance.</param>
        /// <param name="e">DataErrorEvent arguments.</param>
        private void xGridView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            // Conversion or constraint errors raised while the grid commits a value are shown to
            // the user and logged here. The exception is not rethrown, which is the grid's default
            // when ThrowException stays false.
            MessageBox.Show(e.Exception.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "An unexpected error has occured.", e.Exception.Message));
        }



        /// <summary>
        /// This event is used for controlling over grid cells.
        /// </summary>
        /// <param name="sender">Control that calls this event.</param>
        /// <param name="e">Event arguments.</param>
        private void xGridView_CellEnter(object sender, DataGridViewCellEventArgs e) {
            // Allow the code cell to be edited if it is empty.
            if (e.ColumnIndex == 0) {
                // The type ID column is read-only by default. Entering one of its cells unlocks it
                // only while the cell is null or whitespace, so an ID can be typed into a new row
                // but not changed once set.
                if (xGridView.CurrentCell.Value == null) {
                    xGridView.CurrentCell.ReadOnly = false;
                } else {
                    // A DBNull value is not null here; its ToString gives an empty string, so it
                    // also counts as empty.
                    if (xGridView.CurrentCell.Value.ToString().Trim().Length == 0) {
                        xGridView.CurrentCell.ReadOnly = false;
                    }
                }
            }
        }

        /// <summary>
        /// This event is called when the form is loaded.
        /// </summary>
        /// <param name="sender">Control calling this event.</param>
        /// <param name="e">Event arguments.</param>
        private void FrmReasonTypes_Load(object sender, EventArgs e) {
            // This subscription must stay balanced with the removal in FormClosing; otherwise the
            // static event keeps the closed form reachable and keeps calling into it.
            FrmApplication.EvtLogout += FrmApplication_EvtLogout;

            // Do the remaining work such as other pannel visible display, processing visible display.
            // This is important as it allow the main or any other parent form to display the form first
            // and we can do some time consuming task here to fill the data.
            // For faster loading of the form, there should not be any thing (time consuming for example adding)
            // above this line.
            BeginInvoke(new dlg_ZeroParamDelgate(xFillDataGrid));
        }

        /// <summary>
        /// This event handler is added to make sure that the user is logged in to perform the operations upon the 
        /// reason types data entry form.
        /// </summary>
        private void FrmApplication_EvtLogout() {
            // The logout event may be raised from another thread, so the close is posted to this
            // form's thread instead of being run directly.
            BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
        }


        /// <summary>
        /// This method closes the form and it is called in the context of the thread
        /// that creates or owns the form, this method is called from different thread
        /// that is why it is placed into the Begin Invoke statement so that this could
        /// be closed in very safe manner.
        /// </summary>
        protected override void CloseForm() {
            // Call it safely means allow it to be called from different
            // thread by using begin invoke and pass back itself to it
            // once now the thread calling this method owns or created
            // this method.
            if (InvokeRequired) {
                BeginInvoke(new dlg_ZeroParamDelgate(CloseForm));
                return;
            }
            Close();
        }


        /// <summary>
        /// This event handler is used to call garbage collection because reference exists
        /// to this class along with event handler, thius must be removed in order to enable
        /// to call garbage collection before closing the application
        /// </summary>
        /// <param name="sender">Control calling this event.</param>
        /// <param name="e">Event arguments.</param>
        private void FrmReasonTypes_FormClosing(Object sender, FormClosingEventArgs e) {
            // Unhooking here, rather than in Dispose, runs on every close path, including the
            // close that the logout event itself triggers.
            FrmApplication.EvtLogout -= FrmApplication_EvtLogout;
        }


        /// <summary>
        /// The method clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The potentially expensive or scarce resources held by this object
            // are disposed.
            // This method does nothing if called multiple times.
            // The object cannot be used there after disposed is called.
            if (disposing && (components != null)) {
                // components may be null when no designer-managed container was created, hence the
                // guard.
                components.Dispose();
            }
            // Dispose base instance.
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components;
        private BrariZa.LogsManagement.ReasonTypes.DsReasonTypes ds;
        protected System.Windows.Forms.DataGridView xGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn reasonTypeIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn tStampDataGridViewImageColumn;







        /// <summary>
        /// The component designer method.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReasonTypes));
            this.ds = new BrariZa.LogsManagement.ReasonTypes.DsReasonTypes();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.reasonTypeIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.xLblFormTitle.Size = new System.Drawing.Size(252, 31);
            this.xLblFormTitle.Text = "Manage Reason Types";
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
            this.ds.DataSetName = "DsReasonTypes";
            this.ds.EnforceConstraints = false;
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle39;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.xGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle40.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle40;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.reasonTypeIDDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.tStampDataGridViewImageColumn});
            this.xGridView.DataMember = "ReasonTypes";
            this.xGridView.DataSource = this.ds;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle41.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = dataGridViewCellStyle41;
            this.xGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.xGridView.Location = new System.Drawing.Point(0, 0);
            this.xGridView.Margin = new System.Windows.Forms.Padding(4);
            this.xGridView.MultiSelect = false;
            this.xGridView.Name = "xGridView";
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle42.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle42;
            this.xGridView.Size = new System.Drawing.Size(733, 347);
            this.xGridView.TabIndex = 6;
            this.xGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.xGridView_CellEnter);
            this.xGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.xGridView_CellValidating);
            this.xGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.xGridView_DataError);
            // 
            // reasonTypeIDDataGridViewTextBoxColumn
            // 
            this.reasonTypeIDDataGridViewTextBoxColumn.DataPropertyName = "ReasonTypeID";
            this.reasonTypeIDDataGridViewTextBoxColumn.HeaderText = "Type ID";
            this.reasonTypeIDDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.reasonTypeIDDataGridViewTextBoxColumn.Name = "reasonTypeIDDataGridViewTextBoxColumn";
            this.reasonTypeIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.reasonTypeIDDataGridViewTextBoxColumn.ToolTipText = "Reason Type ID.";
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
            // FrmReasonTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(733, 532);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmReasonTypes";
            this.Text = "Reason Types Management Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmReasonTypes_FormClosing);
            this.Load += new System.EventHandler(this.FrmReasonTypes_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
