using System;
using System.Drawing;
using System.Windows.Forms;

namespace TFControlsLibrary.ParentForms
{
    /// <summary>
    /// Base of the edit dialogs: FrmStyle1 with a bottom panel holding Update and Cancel. Update
    /// calls xUpdate, which derived forms override (calling base.xUpdate first); Cancel closes the form.
    /// </summary>
    public class FrmUpdateStyle1 : FrmStyle1
    {
        protected Panel xPnlBottom;
        protected Panel xPnlCloseRefresh;
        protected Button xBtnUpdate;
        protected Button xBtnCancel;

        public FrmUpdateStyle1()
            : this(null)
        {
        }

        public FrmUpdateStyle1(string lang)
            : base(lang)
        {
            this.xPnlBottom = new Panel();
            this.xPnlCloseRefresh = new Panel();
            this.xBtnUpdate = new Button();
            this.xBtnCancel = new Button();

            this.xBtnUpdate.Text = "Update";
            this.xBtnUpdate.Location = new Point(6, 8);
            this.xBtnUpdate.Size = new Size(80, 27);
            this.xBtnUpdate.Name = "xBtnUpdate";
            this.xBtnUpdate.Click += (s, e) => xUpdate();
            this.xBtnCancel.Text = "Cancel";
            this.xBtnCancel.Location = new Point(92, 8);
            this.xBtnCancel.Size = new Size(80, 27);
            this.xBtnCancel.Name = "xBtnCancel";
            this.xBtnCancel.Click += (s, e) => Close();
            this.xPnlCloseRefresh.Dock = DockStyle.Right;
            this.xPnlCloseRefresh.Width = 180;
            this.xPnlCloseRefresh.Name = "xPnlCloseRefresh";
            this.xPnlCloseRefresh.Controls.Add(this.xBtnUpdate);
            this.xPnlCloseRefresh.Controls.Add(this.xBtnCancel);
            this.xPnlBottom.Dock = DockStyle.Bottom;
            this.xPnlBottom.Height = 43;
            this.xPnlBottom.Name = "xPnlBottom";
            this.xPnlBottom.Controls.Add(this.xPnlCloseRefresh);

            this.Controls.Add(this.xPnlBottom);
            this.xStatusBar.SendToBack();
        }

        protected virtual void xUpdate()
        {
        }
    }
}
