using System;
using System.Drawing;
using System.Windows.Forms;

namespace TFControlsLibrary.ParentForms
{
    /// <summary>
    /// Base of the add dialogs: FrmStyle1 with a bottom panel holding Add and Cancel. Add calls
    /// xAdd, which derived forms override (calling base.xAdd first); Cancel closes the form.
    /// </summary>
    public class FrmAddStyle1 : FrmStyle1
    {
        protected Panel xPnlBottom;
        protected Panel xPnlCloseRefresh;
        protected Button xBtnAdd;
        protected Button xBtnCancel;

        public FrmAddStyle1()
            : this(null)
        {
        }

        public FrmAddStyle1(string lang)
            : base(lang)
        {
            this.xPnlBottom = new Panel();
            this.xPnlCloseRefresh = new Panel();
            this.xBtnAdd = new Button();
            this.xBtnCancel = new Button();

            this.xBtnAdd.Text = "Add";
            this.xBtnAdd.Location = new Point(6, 8);
            this.xBtnAdd.Size = new Size(80, 27);
            this.xBtnAdd.Name = "xBtnAdd";
            this.xBtnAdd.Click += (s, e) => xAdd();
            this.xBtnCancel.Text = "Cancel";
            this.xBtnCancel.Location = new Point(92, 8);
            this.xBtnCancel.Size = new Size(80, 27);
            this.xBtnCancel.Name = "xBtnCancel";
            this.xBtnCancel.Click += (s, e) => Close();
            this.xPnlCloseRefresh.Dock = DockStyle.Right;
            this.xPnlCloseRefresh.Width = 180;
            this.xPnlCloseRefresh.Name = "xPnlCloseRefresh";
            this.xPnlCloseRefresh.Controls.Add(this.xBtnAdd);
            this.xPnlCloseRefresh.Controls.Add(this.xBtnCancel);
            this.xPnlBottom.Dock = DockStyle.Bottom;
            this.xPnlBottom.Height = 43;
            this.xPnlBottom.Name = "xPnlBottom";
            this.xPnlBottom.Controls.Add(this.xPnlCloseRefresh);

            this.Controls.Add(this.xPnlBottom);
            this.xStatusBar.SendToBack();
        }

        protected virtual void xAdd()
        {
        }
    }
}
