using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using TFControlsLibrary.ParentForms;
using Xunit;

// The forms of all tests share Util's static state and Mono's one WinForms message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    /// <summary>
    /// The management and add/edit screens only override xAdd, xDelete, xFilter, xRefresh and
    /// xUpdate: the base forms' buttons must call them, and xSetStatus must reach the status bar
    /// from the worker threads the screens report from.
    /// </summary>
    public class BaseFormTests
    {
        class Manager : FrmManagerStyle1
        {
            public List<string> Called = new List<string>();
            protected override void xAdd() { Called.Add("add"); }
            protected override void xDelete() { Called.Add("delete"); }
            protected override void xFilter() { Called.Add("filter"); }
            protected override void xRefresh() { Called.Add("refresh"); }
            public string Status { get { return xStatusBarText.Text; } }
            public void SetStatusFromWorker(string status)
            {
                Thread worker = new Thread(() => xSetStatus(status));
                worker.Start();
                worker.Join();
                Application.DoEvents();
            }
        }

        class Editor : FrmUpdateStyle1
        {
            public int Updates;
            protected override void xUpdate() { Updates++; }
        }

        private static void Click(Form form, string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        [Fact]
        public void ManagerButtonsCallTheScreensMethods()
        {
            using (Manager form = new Manager())
            {
                form.Show();
                foreach (string button in new[] { "xBtnAdd", "xBtnDelete", "xBtnSearch", "xBtnRefresh" })
                    Click(form, button);
                Assert.Equal(new[] { "add", "delete", "filter", "refresh" }, form.Called);
                form.SetStatusFromWorker("Loading sims ...");
                Assert.Equal("Loading sims ...", form.Status);
                Click(form, "xBtnClose");
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void UpdateCallsXUpdateAndCancelCloses()
        {
            using (Editor form = new Editor())
            {
                form.Show();
                Click(form, "xBtnUpdate");
                Assert.Equal(1, form.Updates);
                Click(form, "xBtnCancel");
                Assert.False(form.Visible);
            }
        }
    }
}
