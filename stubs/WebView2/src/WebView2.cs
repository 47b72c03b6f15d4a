// Stand-in for the Microsoft.Web.WebView2 WinForms control. The real control paints through the
// Edge WebView2 runtime, which is Windows-only; this one is a plain control that shows the address
// it was sent to, raises NavigationCompleted for each address; there is no page to
// take the messages posted to it. Only the members the operator client uses are here.
namespace Microsoft.Web.WebView2.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Microsoft.Web.WebView2.Core;

    public class CoreWebView2CreationProperties
    {
    }

    public class WebView2 : Control, ISupportInitialize
    {
        private Uri m_Source;

        public WebView2()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get { return BackColor; } set { BackColor = value; } }
        public double ZoomFactor { get; set; } = 1D;
        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        /// <summary>The address shown; setting it navigates there and raises NavigationCompleted.</summary>
        public Uri Source
        {
            get { return m_Source; }
            set
            {
                m_Source = value;
                Text = value == null ? string.Empty : value.ToString();
                Invalidate();
                NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
            }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new CoreWebView2();
            return Task.FromResult(0);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    using System;
    using System.IO;
    using System.Threading.Tasks;

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            if (userDataFolder != null)
                Directory.CreateDirectory(userDataFolder);
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2EnvironmentOptions
    {
    }

    public class CoreWebView2Settings
    {
        public bool IsWebMessageEnabled { get; set; }
    }

    public class CoreWebView2
    {
        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        public void PostWebMessageAsString(string webMessageAsString)
        {
            if (!Settings.IsWebMessageEnabled)
                throw new InvalidOperationException("Web messages are not enabled.");
        }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        public CoreWebView2WebMessageReceivedEventArgs(string webMessageAsJson)
        {
            WebMessageAsJson = webMessageAsJson;
        }

        public string WebMessageAsJson { get; }
    }
}
