/*
 * Form hosting a WebView2 browser that shows the maps server's geozone drawing page and hands a
 * picked point back to the caller. The constructor starts WebView2 setup without waiting for it,
 * while FrmMap_Load stores the page Uri. pendingMapUri is the handoff between the two, so
 * navigation happens whichever of them finishes last. When navigation lands on the maps server's
 * login page, the member's ID and password are posted as a web message. The OK button posts an
 * empty JSON object to the page. Any message from the page is parsed in
 * webViewMap_WebMessageReceived, which may set Latitude and Longitude and raise EventCoordinates,
 * and then closes the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.ServiceModel;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using System.Web;
using System.Drawing;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Util = TFControlsLibrary.Util.Util;
using ValteTra.Forms.GIS;

namespace ValteTra.Forms.EventManagement
{
    public class FrmMap : TFControlsLibrary.ParentForms.FrmStyle1
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Button buttonOK;
        private Button buttonCancel;
        private Microsoft.Web.WebView2.WinForms.WebView2 webViewMap;
        /// <summary>
        /// Set by FrmMap_Load; IntializeWebViews reads it once the browser core is ready.
        /// </summary>
        private Uri pendingMapUri;

        /// <summary>
        /// Raised with latitude first, then longitude.
        /// </summary>
        public event MapCoordinates EventCoordinates;

        /// <summary>
        /// Strings exactly as received from the page; they are set only when a seven-part
        /// coordinate message arrives.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }

        private void ReportEventCoordinates(string latitude, string longitude)
        {
            if (EventCoordinates != null)
            {
                this.EventCoordinates(latitude, longitude);
            }
        }
        public FrmMap(string lang)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                try
                {
                    if (lang != null)
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
                        m_LanguageCode = lang;
                    }
                }
                catch { }
                InitializeComponent();
                // Async void: the constructor returns before WebView2 setup finishes.
                IntializeWebViews();
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }
        private async void IntializeWebViews()
        {
            // Without the Edge runtime, the browser core is never created and the map never loads.
            // Instead the user is asked to install the runtime, with the prompt in Spanish when
            // the language code starts with "es".
            if (Util.ExistsEdgeRuntimeKey())
            {
                var tmpFolder = Path.Combine(Path.GetTempPath(), "draterel");
                if (!Directory.Exists(Path.Combine(tmpFolder)))
                {
                    Directory.CreateDirectory(Path.Combine(tmpFolder));
                }
                var env = await CoreWebView2Environment.CreateAsync(null, Path.Combine(tmpFolder));
                await webViewMap.EnsureCoreWebView2Async(env);

                // Enabled before any navigation; the auto-login check in NavigationCompleted also
                // requires this flag.
                webViewMap.CoreWebView2.Settings.IsWebMessageEnabled = true;
                if (pendingMapUri != null)
                {
                    webViewMap.Source = pendingMapUri;
                }
            }
            else if (m_LanguageCode.StartsWith("es", StringComparison.OrdinalIgnoreCase))
            {
                if (MessageBox.Show("El software requiere que falten componentes de tiempo de ejecución de Microsoft, presione Sí para continuar con la instalación.", "Instalar WebView Runtime", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    System.Diagnostics.Process.Start("https://go.microsoft.com/fwlink/p/?LinkId=2124703");
                }
            }
            else
            {
                if (MessageBox.Show("Software requires missing runtime components from Microsoft, press Yes to continue installation.", "Install WebView Runtime", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    System.Diagnostics.Process.Start("https://go.microsoft.com/fwlink/p/?LinkId=2124703");
                }
            }
        }
        private void FrmMap_Load(object sender, EventArgs e)
        {
            xSetStatus("Initializing ...");

            // The geozones page with draw=yes under the configured MapsURL. new Uri throws if
            // MapsURL does not form an absolute URI.
            string uri = string.Format(string.Format("{0}/secure/geozones.aspx?draw=yes", Util.ClientSettings.MapsURL));
            pendingMapUri = new Uri(uri);
            // Navigates now only if the core already exists; otherwise IntializeWebViews navigates
            // once setup completes.
            if (webViewMap.CoreWebView2 != null)
            {
                webViewMap.Source = pendingMapUri;
            }

            xSetStatus("Ready.");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If the core was never created, CoreWebView2 is null, the exception is swallowed,
                // and OK does nothing.
                webViewMap.CoreWebView2.PostWebMessageAsString("{}");
            }
            catch { }
        }

        private void webViewMap_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                // Auto-login runs only when the page is on the same scheme and host as MapsURL,
                // its path ends with login.aspx, its query does not end with autologin=no, and web
                // messages are enabled.
                if (webViewMap.Source != null
                    && IsMapsServerPage(webViewMap.Source)
                    && !webViewMap.Source.Query.EndsWith("autologin=no", StringComparison.OrdinalIgnoreCase)
                    && webViewMap.Source.AbsolutePath.EndsWith("login.aspx", StringComparison.OrdinalIgnoreCase)
                    && webViewMap.CoreWebView2.Settings.IsWebMessageEnabled)
                {

                    // JavaScriptStringEncode escapes quotes and backslashes, so each value stays
                    // inside its JSON string.
                    webViewMap.CoreWebView2.PostWebMessageAsString("{" +
                        string.Format("\"username\": \"{0}\",", HttpUtility.JavaScriptStringEncode(Convert.ToString(Util.MemberProfile.MemberID))) +
                        string.Format("\"password\": \"{0}\"", HttpUtility.JavaScriptStringEncode(Convert.ToString(Util.MemberProfile.Password))) +
                        "}");
                }
            }
            catch { }
        }

        /// <summary>
        /// Only the scheme, host and port are compared, so any path on the same server matches,
        /// while http against https does not. Returns false if MapsURL is not a valid absolute URI.
        /// </summary>
        private bool IsMapsServerPage(Uri page)
        {
            Uri mapsUri;
            return page != null
                && Uri.TryCreate(Convert.ToString(Util.ClientSettings.MapsURL), UriKind.Absolute, out mapsUri)
                && Uri.Compare(page, mapsUri, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        private void webViewMap_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            CoordsFeature feature = JsonConvert.DeserializeObject<CoordsFeature>(e.WebMessageAsJson.Replace("\"", ""));
            if (feature != null && !string.IsNullOrEmpty(feature.Coords))
            {
                var coords = feature.Coords.Split(',');
                // Exactly seven comma-separated values are required. The first is taken as
                // longitude and the second as latitude, and the rest are ignored. For
                // "10,20,a,b,c,d,e", Longitude is "10" and Latitude is "20".
                if (coords != null && coords.Length == 7)
                {
                    Longitude = coords[0];
                    Latitude = coords[1];
                    ReportEventCoordinates(Latitude, Longitude);
                }
            }
            // The form closes after any message, even when no coordinates were parsed. In that
            // case the event is not raised and the properties keep their earlier values.
            Close();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMap));
            panel1 = new Panel();
            panel3 = new Panel();
            buttonOK = new Button();
            buttonCancel = new Button();
            panel2 = new Panel();
            webViewMap = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)xPicBoxProcessing).BeginInit();
            xPnlFill.SuspendLayout();
            xPnlTop.SuspendLayout();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)webViewMap).BeginInit();
            SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlFill
            // 
            xPnlFill.Controls.Add(panel2);
            xPnlFill.Controls.Add(panel1);
            resources.ApplyResources(xPnlFill, "xPnlFill");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(xPnlTop, "xPnlTop");
            // 
            // panel1
            // 
            panel1.Controls.Add(panel3);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // panel3
            // 
            panel3.Controls.Add(buttonOK);
            panel3.Controls.Add(buttonCancel);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.Controls.Add(webViewMap);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // webViewMap
            // 
            webViewMap.CreationProperties = null;
            webViewMap.DefaultBackgroundColor = Color.White;
            resources.ApplyResources(webViewMap, "webViewMap");
            webViewMap.Name = "webViewMap";
            webViewMap.ZoomFactor = 1D;
            webViewMap.NavigationCompleted += new EventHandler<CoreWebView2NavigationCompletedEventArgs>(webViewMap_NavigationCompleted);
            webViewMap.WebMessageReceived += new EventHandler<CoreWebView2WebMessageReceivedEventArgs>(webViewMap_WebMessageReceived);
            // 
            // FrmMap
            // 
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            CancelButton = buttonCancel;
            Name = "FrmMap";
            Load += new EventHandler(FrmMap_Load);
            ((System.ComponentModel.ISupportInitialize)xPicBoxProcessing).EndInit();
            xPnlFill.ResumeLayout(false);
            xPnlTop.ResumeLayout(false);
            xPnlTop.PerformLayout();
            panel1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)webViewMap).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion


    }

}
