using System;
using System.Drawing;
using System.Windows.Forms;

namespace TFControlsLibrary.ParentForms
{
    /// <summary>
    /// Base of the management screens: FrmStyle1 with a filter panel under the title (criteria and
    /// a Search button, which calls xFilter) and a bottom panel with the record count, a Report
    /// button and Add, Delete, Refresh and Close. Derived forms override xAdd, xEdit, xDelete,
    /// xFilter and xRefresh, and put their grid in xPnlFill.
    /// </summary>
    public class FrmManagerStyle1 : FrmStyle1
    {
        protected Panel xPnlFilter;
        protected Panel xPnlCriteria;
        protected Panel xPnlSearchButton;
        protected Button xBtnSearch;
        protected Panel xPnlBottom;
        protected Label xLblTotalRecords;
        protected Button buttonReport;
        protected Panel xPnlCloseRefresh;
        protected Button xBtnAdd;
        protected Button xBtnDelete;
        protected Button xBtnRefresh;
        protected Button xBtnClose;

        public FrmManagerStyle1()
            : this(null)
        {
        }

        public FrmManagerStyle1(string lang)
            : base(lang)
        {
            this.xPnlFilter = new Panel();
            this.xPnlCriteria = new Panel();
            this.xPnlSearchButton = new Panel();
            this.xBtnSearch = new Button();
            this.xPnlBottom = new Panel();
            this.xLblTotalRecords = new Label();
            this.buttonReport = new Button();
            this.xPnlCloseRefresh = new Panel();
            this.xBtnAdd = new Button();
            this.xBtnDelete = new Button();
            this.xBtnRefresh = new Button();
            this.xBtnClose = new Button();

            this.xBtnSearch.Text = "Search";
            this.xBtnSearch.Location = new Point(6, 16);
            this.xBtnSearch.Size = new Size(80, 27);
            this.xBtnSearch.Name = "xBtnSearch";
            this.xBtnSearch.Click += (s, e) => xFilter();
            this.xPnlSearchButton.Dock = DockStyle.Right;
            this.xPnlSearchButton.Width = 92;
            this.xPnlSearchButton.Name = "xPnlSearchButton";
            this.xPnlSearchButton.Controls.Add(this.xBtnSearch);
            this.xPnlCriteria.Dock = DockStyle.Fill;
            this.xPnlCriteria.Name = "xPnlCriteria";
            this.xPnlFilter.Dock = DockStyle.Top;
            this.xPnlFilter.Height = 60;
            this.xPnlFilter.Name = "xPnlFilter";
            this.xPnlFilter.Controls.Add(this.xPnlCriteria);
            this.xPnlFilter.Controls.Add(this.xPnlSearchButton);

            this.xLblTotalRecords.Text = "Total = 0";
            this.xLblTotalRecords.Location = new Point(8, 14);
            this.xLblTotalRecords.AutoSize = true;
            this.xLblTotalRecords.Name = "xLblTotalRecords";
            this.buttonReport.Text = "Report";
            this.buttonReport.Location = new Point(150, 8);
            this.buttonReport.Size = new Size(80, 27);
            this.buttonReport.Name = "buttonReport";
            this.xBtnAdd.Text = "Add";
            this.xBtnAdd.Location = new Point(6, 8);
            this.xBtnAdd.Size = new Size(80, 27);
            this.xBtnAdd.Name = "xBtnAdd";
            this.xBtnAdd.Click += (s, e) => xAdd();
            this.xBtnDelete.Text = "Delete";
            this.xBtnDelete.Location = new Point(92, 8);
            this.xBtnDelete.Size = new Size(80, 27);
            this.xBtnDelete.Name = "xBtnDelete";
            this.xBtnDelete.Click += (s, e) => xDelete();
            this.xBtnRefresh.Text = "Refresh";
            this.xBtnRefresh.Location = new Point(178, 8);
            this.xBtnRefresh.Size = new Size(80, 27);
            this.xBtnRefresh.Name = "xBtnRefresh";
            this.xBtnRefresh.Click += (s, e) => xRefresh();
            this.xBtnClose.Text = "Close";
            this.xBtnClose.Location = new Point(264, 8);
            this.xBtnClose.Size = new Size(80, 27);
            this.xBtnClose.Name = "xBtnClose";
            this.xBtnClose.Click += (s, e) => Close();
            this.xPnlCloseRefresh.Dock = DockStyle.Right;
            this.xPnlCloseRefresh.Width = 352;
            this.xPnlCloseRefresh.Name = "xPnlCloseRefresh";
            this.xPnlCloseRefresh.Controls.AddRange(new Control[] { this.xBtnAdd, this.xBtnDelete, this.xBtnRefresh, this.xBtnClose });
            this.xPnlBottom.Dock = DockStyle.Bottom;
            this.xPnlBottom.Height = 43;
            this.xPnlBottom.Name = "xPnlBottom";
            this.xPnlBottom.Controls.Add(this.xLblTotalRecords);
            this.xPnlBottom.Controls.Add(this.buttonReport);
            this.xPnlBottom.Controls.Add(this.xPnlCloseRefresh);

            this.Controls.Add(this.xPnlFilter);
            this.Controls.Add(this.xPnlBottom);
            this.xPnlTop.SendToBack();
            this.xStatusBar.SendToBack();
            this.Size = new Size(800, 560);
        }

        protected virtual void xAdd()
        {
        }

        protected virtual void xEdit()
        {
        }

        protected virtual void xDelete()
        {
        }

        protected virtual void xFilter()
        {
        }

        protected virtual void xRefresh()
        {
        }
    }
}
