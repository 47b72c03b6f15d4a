using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;

namespace TFControlsLibrary.ParentForms
{
    /// <summary>
    /// What FrmStyle2 and FrmStyle3 share: a title on top, the grid in the middle, and at the
    /// bottom the status line with Add, Save, Refresh and Close. Loading and saving run on a worker
    /// (the data classes' Begin/End calls) while messages are pumped.
    /// </summary>
    public abstract class FrmStyleGrid : Form
    {
        protected Panel xPnlTop;
        protected Panel xPnlFill;
        protected Panel xPnlBottom;
        protected Panel xPnlCloseRefresh;
        protected Label xLblFormTitle;
        protected Label xLblStatus;
        protected PictureBox xPicBoxProcessing;
        protected Button xBtnAllowAddition;
        protected Button xBtnSave;
        protected Button xBtnRefresh;
        protected Button xBtnClose;
        private DataGridViewColumn m_UnlockedColumn;

        protected abstract string xEntityName { get; }
        protected abstract string xDataSetTableName { get; }
        protected abstract DataSet xDs { get; }
        protected abstract DataGridView xDataGridView { get; }

        /// <summary>
        /// The table the grid shows and the load fills.
        /// </summary>
        protected virtual DataTable xGridTable
        {
            get { return xDs.Tables[xDataSetTableName]; }
        }

        protected abstract IAsyncResult xBeginLoad();
        protected abstract DataTable xEndLoad(IAsyncResult result);
        protected abstract IAsyncResult xBeginSave(DataSet changes);
        protected abstract int xEndSave(IAsyncResult result);

        protected FrmStyleGrid()
        {
            xPnlTop = new Panel();
            xPnlFill = new Panel();
            xPnlBottom = new Panel();
            xPnlCloseRefresh = new Panel();
            xLblFormTitle = new Label();
            xLblStatus = new Label();
            xPicBoxProcessing = new PictureBox();
            xBtnAllowAddition = new Button();
            xBtnSave = new Button();
            xBtnRefresh = new Button();
            xBtnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(xPicBoxProcessing)).BeginInit();
            SuspendLayout();

            xLblFormTitle.AutoSize = true;
            xLblFormTitle.Font = new Font("Arial", 15.75F, FontStyle.Bold);
            xLblFormTitle.Location = new Point(12, 9);
            xLblFormTitle.Text = "Title";
            xPicBoxProcessing.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            xPicBoxProcessing.Location = new Point(690, 9);
            xPicBoxProcessing.Size = new Size(32, 32);
            xPicBoxProcessing.Visible = false;
            xPnlTop.Dock = DockStyle.Top;
            xPnlTop.Size = new Size(733, 80);
            xPnlTop.Controls.Add(xPicBoxProcessing);

            xPnlFill.Dock = DockStyle.Fill;

            xBtnAllowAddition.Location = new Point(299, 6);
            xBtnAllowAddition.Size = new Size(75, 28);
            xBtnAllowAddition.Text = "&Add";
            xBtnAllowAddition.Click += new EventHandler(xBtnAllowAddition_Click);
            xLblStatus.AutoSize = true;
            xLblStatus.Location = new Point(12, 46);
            xLblStatus.Text = "Ready.";

            xBtnSave.Location = new Point(3, 4);
            xBtnSave.Size = new Size(70, 28);
            xBtnSave.Text = "&Save";
            xBtnSave.Click += new EventHandler(xBtnSave_Click);
            xBtnRefresh.Location = new Point(77, 4);
            xBtnRefresh.Size = new Size(70, 28);
            xBtnRefresh.Text = "&Refresh";
            xBtnRefresh.Click += new EventHandler(xBtnRefresh_Click);
            xBtnClose.Location = new Point(151, 4);
            xBtnClose.Size = new Size(70, 28);
            xBtnClose.Text = "&Close";
            xBtnClose.Click += new EventHandler(xBtnClose_Click);
            xPnlCloseRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            xPnlCloseRefresh.Location = new Point(506, 2);
            xPnlCloseRefresh.Size = new Size(224, 36);
            xPnlCloseRefresh.Controls.Add(xBtnSave);
            xPnlCloseRefresh.Controls.Add(xBtnRefresh);
            xPnlCloseRefresh.Controls.Add(xBtnClose);

            xPnlBottom.Dock = DockStyle.Bottom;
            xPnlBottom.Size = new Size(733, 74);
            xPnlBottom.Controls.Add(xBtnAllowAddition);
            xPnlBottom.Controls.Add(xLblStatus);
            xPnlBottom.Controls.Add(xPnlCloseRefresh);

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(733, 532);
            Font = new Font("Arial", 9.75F);
            Controls.Add(xPnlFill);
            Controls.Add(xPnlBottom);
            Controls.Add(xPnlTop);
            ((System.ComponentModel.ISupportInitialize)(xPicBoxProcessing)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Once a message box has been shown, a click no longer moves the focus into the grid of an
        /// MDI child on Mono, so the grid takes it on a click (typing and Delete go to the focused
        /// control).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            xDataGridView.MouseDown += delegate { xDataGridView.Focus(); };
            xDataGridView.CellEnter += new DataGridViewCellEventHandler(xDataGridView_CellEnter);
            base.OnLoad(e);
        }

        /// <summary>
        /// Runs after the form's own CellEnter. Mono's DataGridView keeps every cell of a ReadOnly
        /// column read-only, even one whose own ReadOnly the form clears (the forms unlock a new
        /// row's key that way), so the column is unlocked while such a cell is current.
        /// </summary>
        private void xDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (m_UnlockedColumn != null)
            {
                m_UnlockedColumn.ReadOnly = true;
                m_UnlockedColumn = null;
            }
            DataGridViewColumn column = xDataGridView.Columns[e.ColumnIndex];
            if (column.ReadOnly && !xDataGridView.CurrentCell.ReadOnly)
            {
                m_UnlockedColumn = column;
                column.ReadOnly = false;
            }
        }

        /// <summary>
        /// Reloads the grid table from the data class.
        /// </summary>
        protected virtual void xFillDataGrid()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFillDataGrid));
                return;
            }

            try
            {
                xShowProcessing();
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, xEntityName));
                IAsyncResult result = xBeginLoad();
                if (result == null)
                {
                    return;
                }
                xWait(result);
                DataTable dt = xEndLoad(result);

                DataTable table = xGridTable;
                table.Clear();
                table.Merge(dt);
                table.AcceptChanges();
                xDataGridView.AllowUserToAddRows = false;
                xSetStatus(string.Format(StandardMessages.SucLoadingRecords, xEntityName) + " " + string.Format(StandardMessages.TotalRecords, table.Rows.Count));
                xDataLoaded();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecords, xEntityName), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, xEntityName));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecordsShortMsg, xEntityName), ex.Message));
            }
            finally
            {
                xHideProcessing();
            }
        }

        protected virtual void xDataLoaded()
        {
        }

        /// <summary>
        /// Brings the grid's edits into xDs before saving (FrmPackageServices).
        /// </summary>
        protected virtual void xSyncData()
        {
        }

        /// <summary>
        /// Sends the pending changes of xDs to the data class and reloads, so that saved rows carry
        /// their new TStamp. A row that someone else changed since it was loaded fails the save.
        /// </summary>
        protected virtual void xSaveData()
        {
            try
            {
                xDataGridView.EndEdit();
                BindingContext[xDataGridView.DataSource, xDataGridView.DataMember].EndCurrentEdit();

                if (!xGridTable.DataSet.HasChanges())
                {
                    MessageBox.Show(StandardMessages.NoChangesDetectedToSave, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (xGridTable.DataSet.HasErrors)
                {
                    MessageBox.Show(StandardMessages.CannotSaveInvalidEnteries, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (MessageBox.Show(StandardMessages.AreYouSureToSaveChanges, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                xSyncData();
                // The worker saves a copy of the changes, so the grid's rows are never touched off
                // the UI thread.
                DataSet changes = xDs.GetChanges();
                if (changes == null)
                {
                    MessageBox.Show(StandardMessages.NoChangesDetectedToSave, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                xShowProcessing();
                xSetStatus(StandardMessages.Saving);
                IAsyncResult result = xBeginSave(changes);
                xWait(result);
                xEndSave(result);
                xHideProcessing();
                xSetStatus(StandardMessages.SavedSuccessfully);
                xFillDataGrid();
            }
            catch (Exception ex)
            {
                xHideProcessing();
                MessageBox.Show(StandardMessages.FailedToSave, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.Message));
            }
        }

        protected virtual void CloseForm()
        {
            Close();
        }

        protected void xSetStatus(string status)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(xSetStatus), status);
                return;
            }
            xLblStatus.Text = status;
        }

        protected void xShowProcessing()
        {
            xPicBoxProcessing.Visible = true;
        }

        protected void xHideProcessing()
        {
            xPicBoxProcessing.Visible = false;
        }

        /// <summary>
        /// Selects the grid row bound to a table row, wherever the grid's sort order has placed it
        /// (the forms' Find: a table index is no grid index once the grid is sorted).
        /// </summary>
        protected void xSelectGridRow(DataRow row)
        {
            foreach (DataGridViewRow gridRow in xDataGridView.Rows)
            {
                DataRowView rowView = gridRow.DataBoundItem as DataRowView;
                if (rowView != null && rowView.Row == row)
                {
                    gridRow.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Pumps messages until the worker call is done, as the forms do for their lists.
        /// </summary>
        protected static void xWait(IAsyncResult result)
        {
            while (!result.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Mono's DataGridView loses a row typed into its new-row line (it adds the list's new item
        /// twice and binds the typed cells to neither) and never raises DefaultValuesNeeded, so Add
        /// puts a blank row into the table, raises that event for it and makes it current.
        /// </summary>
        private void xBtnAllowAddition_Click(object sender, EventArgs e)
        {
            DataRow row = xGridTable.NewRow();
            xGridTable.Rows.Add(row);
            DataGridViewRow gridRow = xDataGridView.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem).Row == row);
            typeof(DataGridView).GetMethod("OnDefaultValuesNeeded", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(xDataGridView, new object[] { new DataGridViewRowEventArgs(gridRow) });
            xDataGridView.CurrentCell = gridRow.Cells[xDataGridView.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
            xDataGridView.Focus();
        }

        private void xBtnSave_Click(object sender, EventArgs e)
        {
            xSaveData();
        }

        private void xBtnRefresh_Click(object sender, EventArgs e)
        {
            if (xGridTable.DataSet.HasChanges() && MessageBox.Show(StandardMessages.UnsavedReset, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            xFillDataGrid();
        }

        private void xBtnClose_Click(object sender, EventArgs e)
        {
            if (xGridTable.DataSet.HasChanges() && MessageBox.Show(StandardMessages.UnsavedClose, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            CloseForm();
        }
    }
}
