/*
 * Collects a zone id, a name and a route path string, and saves them through a geo-route service,
 * while a second tab hosts a map page in WebView2 where the path can be drawn. The constructor
 * requires a signed-in member, builds the controls and starts the web view setup without waiting
 * for it. Because of this, Load and the setup routine each check whether the other has finished
 * before they set the map address. Coordinates drawn on the map arrive as web messages and fill
 * the path box. xAdd validates the fields, calls the service through a lazily created channel and
 * polls until the call completes. When the map lands on its login page, the member's id and
 * password are posted to that page.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra.GeoRoutes;

namespace ValteTra.Forms.GIS.GeoRoutes
{
    public partial class FrmAddGeoRoute : FrmAddStyle1
    {

        /// <summary>
        /// Created on first use. Set back to null when the channel faults or after a successful
        /// save, so the next access builds a new channel.
        /// </summary>
        private IGeoRoutesAsync m_GeoRoutesProxy = null;
        /// <summary>
        /// Set in Load and read by IntializeWebViews, since either one may finish first.
        /// </summary>
        private Uri m_MapUri = null;

        public FrmAddGeoRoute(string lang):base(lang)
        {
            // Fails before any controls are built, because xAdd and the login message both read
            // this profile.
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();
            IntializeWebViews();
        }

        /// <summary>
        /// This is async void, so the constructor returns before CoreWebView2 exists. Any code that
        /// uses CoreWebView2 must allow for it still being null.
        /// </summary>
        private async void IntializeWebViews()
        {
            if (Util.ExistsEdgeRuntimeKey())
            {
                // The browser profile is kept in a folder under the temp path, which is created if
                // it is missing.
                var userDataFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "draterel");
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(userDataFolder)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(userDataFolder));
                }
                var env = await CoreWebView2Environment.CreateAsync(null, userDataFolder);
                await webViewZone.EnsureCoreWebView2Async(env);
                webViewZone.CoreWebView2.Settings.IsWebMessageEnabled = true;
                // If Load has already run, navigation starts here. Otherwise Load sets Source
                // itself once it runs.
                if (m_MapUri != null)
                    webViewZone.Source = m_MapUri;
            }
            else
            {
                // The runtime prompt is in Spanish for language codes starting with "es" and in
                // English otherwise. Choosing OK opens the runtime download page.
                if (m_LanguageCode.StartsWith("es", StringComparison.OrdinalIgnoreCase))
                {
                    if (MessageBox.Show("El software requiere que falten componentes de tiempo de ejecución de Microsoft, presione Sí para continuar con la instalación.",
                        "Instalar WebView Runtime", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start("https://go.microsoft.com/fwlink/p/?LinkId=2124703");
                    }
                }
                else
                {
                    if (MessageBox.Show("Software requires missing runtime components from Microsoft, press Yes to continue installation.",
                        "Install WebView Runtime", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start("https://go.microsoft.com/fwlink/p/?LinkId=2124703");
                    }
                }
            }
        }

        /// <summary>
        /// The first access creates the channel and hooks Faulted, so a broken channel is dropped
        /// rather than reused.
        /// </summary>
        private IGeoRoutesAsync xGeoRoutesProxy
        {
            get
            {
                if (m_GeoRoutesProxy == null)
                {
                    m_GeoRoutesProxy = Util.GeoRoutesFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)m_GeoRoutesProxy).Faulted += new EventHandler(m_GeoRoutesProxy_Faulted);
                }
                return m_GeoRoutesProxy;
            }
        }

        /// <summary>
        /// Aborts the faulted channel and unhooks the handler. A new delegate for the same method
        /// and target compares equal, so the removal works. The field is then cleared.
        /// </summary>
        private void m_GeoRoutesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new EventHandler(m_GeoRoutesProxy_Faulted);
            m_GeoRoutesProxy = null;
        }

        /// <summary>
        /// All three checks run instead of stopping at the first failure, so every empty field gets
        /// its own marker and filled fields are cleared. Whitespace-only text such as "   " counts
        /// as empty.
        /// </summary>
        private bool xIsValidForm()
        {
            bool ret = true;
            try
            {
                if (textBoxZoneID.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxZoneID, "Enter zone id here.");
                    ret = false;
                }
                else
                    xErrorProvider.SetError(textBoxZoneID, "");

                if (textBoxName.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxName, "Enter name here.");
                    ret = false;
                }
                else
                    xErrorProvider.SetError(textBoxName, "");

                if (textBoxPolyline.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxPolyline, "Enter route path coordinates here.");
                    ret = false;
                }
                else
                    xErrorProvider.SetError(textBoxPolyline, "");
            }
            catch (Exception ex)
            {
                // Any exception during the checks is shown and logged with a timestamp.
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
            }
            return ret;
        }

        /// <summary>
        /// Clears all three error markers regardless of the current text.
        /// </summary>
        private void xResetErrors()
        {
            xErrorProvider.SetError(textBoxZoneID, "");
            xErrorProvider.SetError(textBoxName, "");
            xErrorProvider.SetError(textBoxPolyline, "");
        }

        /// <summary>
        /// Runs after a successful save. Error markers are left as they are, and focus returns to
        /// the first field.
        /// </summary>
        private void xResetForm()
        {
            //reset form.
            textBoxZoneID.Text = "";
            textBoxName.Text = "";
            textBoxPolyline.Text = "";
            textBoxZoneID.Focus();
        }

        protected override void xAdd()
        {
            base.xAdd();
            try
            {
                if (xIsValidForm())
                {
                    base.xSetStatus(StandardMessages.Saving);
                    // The text is sent untrimmed, since the trim is only used for validation,
                    // together with the member id. No callback is given, so completion is detected
                    // by polling ar.
                    IAsyncResult ar = xGeoRoutesProxy.BeginAddGeoRoute(textBoxZoneID.Text,
                        textBoxName.Text,
                        textBoxPolyline.Text,
                        Util.MemberProfile.MemberID, null, null);
                    xPicBoxProcessing.Show();
                    //create polling here
                    while (!ar.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xPicBoxProcessing.Hide();
                    // A true result means the route was saved. A service exception is rethrown
                    // here and handled by the catch below.
                    if (xGeoRoutesProxy.EndAddGeoRoute(ar))
                    {
                        // Only a successful save closes and drops the channel. After a false
                        // result the channel is kept for the next attempt.
                        if (m_GeoRoutesProxy != null)
                        {
                            ((System.ServiceModel.ICommunicationObject)m_GeoRoutesProxy).Close();
                            m_GeoRoutesProxy = null;
                        }
                        base.xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        xResetForm();
                    }
                    else
                    {
                        base.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                base.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToSaveShortMsg, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The log entry records the stack trace, not just the message.
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
        }

        private void FrmAddGeoRoute_Load(object sender, EventArgs e)
        {
            // Appends the drawing page path to MapsURL: a MapsURL of "M" gives
            // "M/secure/geozones.aspx?draw=yes".
            string url = string.Format(string.Format("{0}/secure/geozones.aspx?draw=yes", Util.ClientSettings.MapsURL));
            m_MapUri = new Uri(url);
            // Navigates now only if web view setup has already finished. Otherwise
            // IntializeWebViews navigates when it is ready.
            if (webViewZone.CoreWebView2 != null)
                webViewZone.Source = m_MapUri;
            base.xSetStatus("Ready.");

        }

        private void tabControlZones_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Returning to the details tab posts a linestring feature request to the map page.
                // Errors, such as CoreWebView2 still being null, are swallowed.
                if (tabControlZones.SelectedTab == tabPage1)
                {
                    this.webViewZone.CoreWebView2.PostWebMessageAsString("{ 'feature': 'linestring' }");
                }
            }
            catch { }
        }

        private void webViewZone_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // Removes every double quote from the JSON form of the message. A page string
            // {'feature':'abc'} arrives as "{'feature':'abc'}" and becomes {'feature':'abc'},
            // which Json.NET reads despite the single quotes.
            string js = e.WebMessageAsJson.Replace("\"", "");
            CoordsFeature m = JsonConvert.DeserializeObject<CoordsFeature>(js);
            // Only a non-empty feature value overwrites the path box. Other messages are ignored.
            if (m != null && !string.IsNullOrEmpty(m.Feature))
            {
                textBoxPolyline.Text = m.Feature;
            }
        }

        private void webViewZone_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                // Credentials are posted only when all of these hold: the page has the maps scheme
                // and host, its path ends in login.aspx, its query does not end in autologin=no,
                // and web messages are enabled.
                if (webViewZone.Source != null
                 && xIsMapsOrigin(webViewZone.Source)
                 && !webViewZone.Source.Query.EndsWith("autologin=no", StringComparison.OrdinalIgnoreCase)
                 && webViewZone.Source.AbsolutePath.EndsWith("login.aspx", StringComparison.OrdinalIgnoreCase)
                 && webViewZone.CoreWebView2.Settings.IsWebMessageEnabled)
                {
                    webViewZone.CoreWebView2.PostWebMessageAsString("{" +
                                                       $"\"username\": \"{Util.MemberProfile.MemberID}\"," +
                                                       $"\"password\": \"{Util.MemberProfile.Password}\"" +
                                                    "}");

                }
            }
            catch { }
        }

        /// <summary>
        /// Compares scheme, host and port, ignoring case. Returns false when MapsURL is not an
        /// absolute URI.
        /// </summary>
        private bool xIsMapsOrigin(Uri source)
        {
            Uri mapsUri;
            if (!Uri.TryCreate(Convert.ToString(Util.ClientSettings.MapsURL), UriKind.Absolute, out mapsUri))
                return false;
            return Uri.Compare(source, mapsUri, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
