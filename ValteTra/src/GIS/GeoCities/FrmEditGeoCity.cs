using System;
using System.Globalization;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra.GeoCities;

namespace ValteTra.Forms.GIS.GeoCities
{
    /// <summary>
    /// Edits a geo city found by country, state and name (the manager passes its last three
    /// grid cells: city name, state, country), through GeoCities.GetGeoCity and UpdateGeoCity.
    /// </summary>
    public class FrmEditGeoCity : FrmUpdateStyle1
    {
        private IGeoCitiesAsync m_GeoCitiesProxy = null;
        private string m_Country, m_State, m_CityName;
        private TextBox textBoxX, textBoxY, textBoxCityName, textBoxState, textBoxCountry;
        private ErrorProvider xErrorProvider;

        public FrmEditGeoCity(string lang, string country, string state, string cityName)
            : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            m_Country = country;
            m_State = state;
            m_CityName = cityName;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.xErrorProvider = new ErrorProvider();
            this.xErrorProvider.ContainerControl = this;
            this.xLblFormTitle.Text = "Edit Geo City";
            TableLayoutPanel table = FrmAddGeoCity.xBuildLayout(out textBoxX, out textBoxY, out textBoxCityName, out textBoxState, out textBoxCountry);
            this.xPnlFill.Controls.Add(table);
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Geo City";
            this.Name = "FrmEditGeoCity";
            this.Load += new EventHandler(FrmEditGeoCity_Load);
        }

        private IGeoCitiesAsync xGeoCitiesProxy
        {
            get
            {
                if (m_GeoCitiesProxy == null)
                {
                    m_GeoCitiesProxy = Util.GeoCitiesFactory.CreateChannel();
                    ((ICommunicationObject)m_GeoCitiesProxy).Faulted += new EventHandler(m_GeoCitiesProxy_Faulted);
                }
                return m_GeoCitiesProxy;
            }
        }

        private void m_GeoCitiesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_GeoCitiesProxy = null;
        }

        private void FrmEditGeoCity_Load(object sender, EventArgs e)
        {
            this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadCity));
        }

        private void xLoadCity()
        {
            try
            {
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "geo city"));
                IAsyncResult ar = xGeoCitiesProxy.BeginGetGeoCity(m_Country, m_State, m_CityName, null, null);
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                GeoCity city = xGeoCitiesProxy.EndGetGeoCity(ar);
                if (city != null)
                {
                    textBoxX.Text = city.X.ToString(CultureInfo.InvariantCulture);
                    textBoxY.Text = city.Y.ToString(CultureInfo.InvariantCulture);
                    textBoxCityName.Text = city.CityName;
                    textBoxState.Text = city.State;
                    textBoxCountry.Text = city.Country;
                    xSetStatus("Ready.");
                }
                else
                {
                    xBtnUpdate.Enabled = false;
                    xSetStatus("Not a valid geo city or geo city does not exist.");
                }
            }
            catch (Exception ex)
            {
                xBtnUpdate.Enabled = false;
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "geo city"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "geo city"), ex.Message));
            }
        }

        protected override void xUpdate()
        {
            base.xUpdate();
            try
            {
                if (FrmAddGeoCity.xIsValidForm(xErrorProvider, textBoxX, textBoxY, textBoxCityName, textBoxState, textBoxCountry))
                {
                    xSetStatus(StandardMessages.Saving);
                    IAsyncResult ar = xGeoCitiesProxy.BeginUpdateGeoCity(textBoxX.Text.Trim(), textBoxY.Text.Trim(),
                        textBoxCityName.Text.Trim(), textBoxState.Text.Trim(), textBoxCountry.Text.Trim(),
                        m_Country, m_State, m_CityName, Util.MemberProfile.MemberID, null, null);
                    xShowProcessing();
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    if (xGeoCitiesProxy.EndUpdateGeoCity(ar))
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
            if (disposing && m_GeoCitiesProxy != null)
            {
                ((ICommunicationObject)m_GeoCitiesProxy).Close();
                m_GeoCitiesProxy = null;
            }
            base.Dispose(disposing);
        }
    }
}
