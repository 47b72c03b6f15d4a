using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DaldaTra.Interfaces;

namespace TFControlsLibrary.ParentForms
{
    /// <summary>
    /// Grid form for a whole reference table read through IEntityDataAccess, with a Find box whose
    /// search each form writes in xSearchText.
    /// </summary>
    public abstract class FrmStyle3 : FrmStyleGrid
    {
        protected TextBox xTxtFind;
        protected Button xBtnFind;

        protected abstract IEntityDataAccess xEntityInterface { get; }

        protected FrmStyle3()
        {
            xTxtFind = new TextBox();
            xBtnFind = new Button();
            xTxtFind.Location = new Point(12, 8);
            xTxtFind.Size = new Size(200, 23);
            xBtnFind.Location = new Point(218, 6);
            xBtnFind.Size = new Size(75, 28);
            xBtnFind.Text = "&Find";
            xBtnFind.Click += new EventHandler(xBtnFind_Click);
            xPnlBottom.Controls.Add(xTxtFind);
            xPnlBottom.Controls.Add(xBtnFind);
            xPnlTop.Controls.Add(xLblFormTitle);
        }

        protected override IAsyncResult xBeginLoad()
        {
            return xEntityInterface.xBeginGetAllRecords(null);
        }

        protected override DataTable xEndLoad(IAsyncResult result)
        {
            return xEntityInterface.xEndGetAllRecords(result);
        }

        protected override IAsyncResult xBeginSave(DataSet changes)
        {
            return xEntityInterface.xBeginSaveRecords(changes, null);
        }

        protected override int xEndSave(IAsyncResult result)
        {
            return xEntityInterface.xEndSaveRecords(result);
        }

        protected virtual void xSearchText()
        {
        }

        private void xBtnFind_Click(object sender, EventArgs e)
        {
            xSearchText();
        }
    }
}
