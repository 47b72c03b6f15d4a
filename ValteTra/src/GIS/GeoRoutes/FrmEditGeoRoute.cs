using System;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra.GeoRoutes;

namespace ValteTra.Forms.GIS.GeoRoutes
{
    /// <summary>
    /// Edits a geo route's name and path (GeoRoutes.GetGeoRouteByID, UpdateGeoRoute). The TStamp
    /// read at load goes back with the update, so a route changed meanwhile is not overwritten.
    /// </summary>
    public class FrmEditGeoRoute : FrmUpdateStyle1
    {
        private IGeoRoutesAsync m_GeoRoutesProxy = null;
        private string m_RouteID;
        private string m_TStamp;
        private TextBox textBoxRouteID, textBoxName, textBoxPolyline;
        private ErrorProvider xErrorProvider;

        public FrmEditGeoRoute(string lang, string routeID)
            : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            m_RouteID = routeID;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.xErrorProvider = new ErrorProvider();
            this.xErrorProvider.ContainerControl = this;
            this.xLblFormTitle.Text = "Edit Geo Route";
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.RowCount = 3;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.textBoxRouteID = new TextBox();
            this.textBoxRouteID.Name = "textBoxRouteID";
            this.textBoxRouteID.ReadOnly = true;
            this.textBoxRouteID.Width = 250;
            this.textBoxName = new TextBox();
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Width = 250;
            this.textBoxPolyline = new TextBox();
            this.textBoxPolyline.Name = "textBoxPolyline";
            this.textBoxPolyline.Multiline = true;
            this.textBoxPolyline.ScrollBars = ScrollBars.Vertical;
            this.textBoxPolyline.Dock = DockStyle.Fill;
            string[] captions = { "Route ID", "Name", "Route Path" };
            Control[] boxes = { textBoxRouteID, textBoxName, textBoxPolyline };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Text = captions[i];
                label.AutoSize = true;
                table.Controls.Add(label, 0, i);
                table.Controls.Add(boxes[i], 1, i);
            }
            this.xPnlFill.Controls.Add(table);
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Geo Route";
            this.Name = "FrmEditGeoRoute";
            this.Load += new EventHandler(FrmEditGeoRoute_Load);
        }

        private IGeoRoutesAsync xGeoRoutesProxy
        {
            get
            {
                if (m_GeoRoutesProxy == null)
                {
                    m_GeoRoutesProxy = Util.GeoRoutesFactory.CreateChannel();
                    ((ICommunicationObject)m_GeoRoutesProxy).Faulted += new EventHandler(m_GeoRoutesProxy_Faulted);
                }
                return m_GeoRoutesProxy;
            }
        }

        private void m_GeoRoutesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_GeoRoutesProxy = null;
        }

        private void FrmEditGeoRoute_Load(object sender, EventArgs e)
        {
            this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadRoute));
        }

        private void xLoadRoute()
        {
            try
            {
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "geo route"));
                IAsyncResult ar = xGeoRoutesProxy.BeginGetGeoRouteByID(m_RouteID, null, null);
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                GeoRoute route = xGeoRoutesProxy.EndGetGeoRouteByID(ar);
                if (route != null)
                {
                    textBoxRouteID.Text = route.RouteID;
                    textBoxName.Text = route.Name;
                    textBoxPolyline.Text = route.RoutePath;
                    m_TStamp = route.TStamp;
                    xSetStatus("Ready.");
                }
                else
                {
                    xBtnUpdate.Enabled = false;
                    xSetStatus("Not a valid geo route or geo route does not exist.");
                }
            }
            catch (Exception ex)
            {
                xBtnUpdate.Enabled = false;
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "geo route"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "geo route"), ex.Message));
            }
        }

        private bool xIsValidForm()
        {
            bool ret = true;
            foreach (TextBox box in new TextBox[] { textBoxName, textBoxPolyline })
            {
                bool ok = box.Text.Trim().Length > 0;
                xErrorProvider.SetError(box, ok ? "" : "Enter value here.");
                ret &= ok;
            }
            return ret;
        }

        protected override void xUpdate()
        {
            base.xUpdate();
            try
            {
                if (xIsValidForm())
                {
                    xSetStatus(StandardMessages.Saving);
                    IAsyncResult ar = xGeoRoutesProxy.BeginUpdateGeoRoute(textBoxName.Text.Trim(), textBoxPolyline.Text.Trim(),
                        m_RouteID, m_TStamp, Util.MemberProfile.MemberID, null, null);
                    xShowProcessing();
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    if (xGeoRoutesProxy.EndUpdateGeoRoute(ar))
                    {
                        xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToSaveShortMsg, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.Message));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_GeoRoutesProxy != null)
            {
                ((ICommunicationObject)m_GeoRoutesProxy).Close();
                m_GeoRoutesProxy = null;
            }
            base.Dispose(disposing);
        }
    }
}
