using System;
using System.Windows.Forms;
using DaldaTra;

namespace ValteTra.Forms.Miscllaneous
{
    /// <summary>
    /// Shows a list of captioned values (e.g. the detail of a logged action).
    /// </summary>
    public class FrmInfo : TFControlsLibrary.ParentForms.FrmStyle1
    {
        private DataGridView dataGridViewInfo;
        private Button buttonClose;

        public FrmInfo(string lang, string title, string caption, ClsListObject[] items) : base(lang)
        {
            dataGridViewInfo = new DataGridView();
            buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewInfo)).BeginInit();
            SuspendLayout();
            dataGridViewInfo.AllowUserToAddRows = false;
            dataGridViewInfo.AllowUserToDeleteRows = false;
            dataGridViewInfo.AutoGenerateColumns = false;
            dataGridViewInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewInfo.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Key", HeaderText = "", FillWeight = 30 });
            dataGridViewInfo.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DisplayValue", HeaderText = caption, FillWeight = 70 });
            dataGridViewInfo.Dock = DockStyle.Fill;
            dataGridViewInfo.Name = "dataGridViewInfo";
            dataGridViewInfo.ReadOnly = true;
            dataGridViewInfo.RowHeadersVisible = false;
            buttonClose.Dock = DockStyle.Bottom;
            buttonClose.Name = "buttonClose";
            buttonClose.Text = "Close";
            buttonClose.Click += new EventHandler(buttonClose_Click);
            xPnlFill.Controls.Add(dataGridViewInfo);
            xPnlFill.Controls.Add(buttonClose);
            xLblFormTitle.Text = caption;
            CancelButton = buttonClose;
            ClientSize = new System.Drawing.Size(420, 360);
            Name = "FrmInfo";
            Text = title;
            ((System.ComponentModel.ISupportInitialize)(dataGridViewInfo)).EndInit();
            ResumeLayout(false);
            dataGridViewInfo.DataSource = items;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
