using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace ValteTra.Forms.Miscllaneous
{
    /// <summary>
    /// A separate browser window for a maps page (follow vehicle, nearby vehicles, visits ...).
    /// </summary>
    public class FrmIBrowser : Form
    {
        private WebView2 webViewBrowser;
        private readonly string m_URL;

        public FrmIBrowser(string title, int width, int height, string url)
        {
            m_URL = url;
            webViewBrowser = new WebView2();
            ((System.ComponentModel.ISupportInitialize)(webViewBrowser)).BeginInit();
            SuspendLayout();
            webViewBrowser.Dock = DockStyle.Fill;
            webViewBrowser.DefaultBackgroundColor = Color.White;
            webViewBrowser.Name = "webViewBrowser";
            Controls.Add(webViewBrowser);
            ClientSize = new Size(width, height);
            Name = "FrmIBrowser";
            StartPosition = FormStartPosition.CenterScreen;
            Text = title;
            Load += new EventHandler(FrmIBrowser_Load);
            ((System.ComponentModel.ISupportInitialize)(webViewBrowser)).EndInit();
            ResumeLayout(false);
        }

        private async void FrmIBrowser_Load(object sender, EventArgs e)
        {
            try
            {
                await webViewBrowser.EnsureCoreWebView2Async(null);
                webViewBrowser.Source = new Uri(m_URL);
            }
            catch (Exception ex)
            {
                Util.Log("Failed to open " + m_URL, ex);
            }
        }
    }
}
