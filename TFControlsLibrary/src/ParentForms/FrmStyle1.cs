using System;
using System.Drawing;
using System.Windows.Forms;

namespace TFControlsLibrary.ParentForms
{
    /// <summary>
    /// Base of the client's dialogs: a title panel on top (title label and the processing
    /// picture), the form's own controls in xPnlFill, and a status bar that xSetStatus writes to.
    /// Derived designers configure these controls, so they are created here before the derived
    /// InitializeComponent runs.
    /// </summary>
    public class FrmStyle1 : Form
    {
        protected string m_LanguageCode = "en";

        protected Panel xPnlTop;
        protected Label xLblFormTitle;
        protected PictureBox xPicBoxProcessing;
        protected Panel xPnlFill;
        protected StatusStrip xStatusBar;
        protected ToolStripStatusLabel xStatusBarText;

        private System.Timers.Timer m_TmrStatusReporter;
        private bool m_RefreshStatus;
        private DateTime m_StatusTime;

        public FrmStyle1()
            : this(null)
        {
        }

        public FrmStyle1(string lang)
        {
            if (lang != null)
                m_LanguageCode = lang;

            this.xPnlTop = new Panel();
            this.xLblFormTitle = new Label();
            this.xPicBoxProcessing = new PictureBox();
            this.xPnlFill = new Panel();
            this.xStatusBar = new StatusStrip();
            this.xStatusBarText = new ToolStripStatusLabel();

            this.xLblFormTitle.Dock = DockStyle.Fill;
            this.xLblFormTitle.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.xLblFormTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.xLblFormTitle.Name = "xLblFormTitle";
            this.xPicBoxProcessing.Dock = DockStyle.Right;
            this.xPicBoxProcessing.Size = new Size(48, 48);
            this.xPicBoxProcessing.SizeMode = PictureBoxSizeMode.CenterImage;
            this.xPicBoxProcessing.Visible = false;
            this.xPicBoxProcessing.Name = "xPicBoxProcessing";
            this.xPnlTop.Dock = DockStyle.Top;
            this.xPnlTop.Height = 48;
            this.xPnlTop.Name = "xPnlTop";
            this.xPnlTop.Controls.Add(this.xLblFormTitle);
            this.xPnlTop.Controls.Add(this.xPicBoxProcessing);
            this.xPnlFill.Dock = DockStyle.Fill;
            this.xPnlFill.Name = "xPnlFill";
            this.xStatusBarText.Text = "Ready";
            this.xStatusBar.Items.Add(this.xStatusBarText);
            this.xStatusBar.Name = "xStatusBar";

            this.Controls.Add(this.xPnlFill);
            this.Controls.Add(this.xPnlTop);
            this.Controls.Add(this.xStatusBar);
            this.StartPosition = FormStartPosition.CenterParent;
        }

        protected override void OnLoad(EventArgs e)
        {
            xStartServerTimer();
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            xStopServerTimer();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Starts the timer that puts the status bar back to "Ready" some seconds after the last
        /// message.
        /// </summary>
        protected virtual void xStartServerTimer()
        {
            try
            {
                if (m_TmrStatusReporter == null)
                {
                    m_TmrStatusReporter = new System.Timers.Timer(2000);
                }
                m_TmrStatusReporter.Elapsed += this.m_TmrStatusReporter_Elapsed;
                m_TmrStatusReporter.Start();
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to start status reporter.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        protected virtual void m_TmrStatusReporter_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            if (this.m_RefreshStatus == true && this.IsHandleCreated)
            {
                TimeSpan ts = DateTime.Now - this.m_StatusTime;
                if (((ts.Hours * 60 * 60) + (ts.Minutes * 60) + ts.Seconds) > 5)
                {
                    this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_SingleParamDelegate(xSetStatus), new object[] { "Ready" });
                }
            }
        }

        /// <summary>
        /// Stops the status timer; safe to call more than once.
        /// </summary>
        protected virtual void xStopServerTimer()
        {
            try
            {
                if (m_TmrStatusReporter != null)
                {
                    m_TmrStatusReporter.Elapsed -= this.m_TmrStatusReporter_Elapsed;
                    m_TmrStatusReporter.Stop();
                    m_TmrStatusReporter = null;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to stop status reporter.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Sets the status bar text from any thread. A status starting with "ready" stays; any
        /// other is put back to "Ready" about 5 seconds later.
        /// </summary>
        protected virtual void xSetStatus(object status)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_SingleParamDelegate(xSetStatus), new object[] { status });
            }
            else
            {
                xStatusBarText.Text = (string)status;
                if (((string)status).StartsWith("ready", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_RefreshStatus = false;
                }
                else
                {
                    this.m_RefreshStatus = true;
                    this.m_StatusTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Shows the busy picture box from any thread.
        /// </summary>
        protected void xShowProcessing()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xShowProcessing));
            }
            else
            {
                if (!this.xPicBoxProcessing.Visible)
                {
                    this.xPicBoxProcessing.Show();
                }
            }
        }

        /// <summary>
        /// Hides the busy picture box from any thread.
        /// </summary>
        protected void xHideProcessing()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xHideProcessing));
            }
            else
            {
                if (this.xPicBoxProcessing.Visible)
                {
                    this.xPicBoxProcessing.Hide();
                }
            }
        }
    }
}
