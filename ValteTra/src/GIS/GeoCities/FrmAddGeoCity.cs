using System;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFCommonLibrary.Validators;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra.GeoCities;

namespace ValteTra.Forms.GIS.GeoCities
{
    /// <summary>
    /// Registers a geo city (GeoCities.AddGeoCity). The manager re-queries unless the dialog
    /// result is Cancel.
    /// </summary>
    public class FrmAddGeoCity : FrmAddStyle1
    {
        private IGeoCitiesAsync m_GeoCitiesProxy = null;
        private TextBox textBoxX, textBoxY, textBoxCityName, textBoxState, textBoxCountry;
        private ErrorProvider xErrorProvider;

        public FrmAddGeoCity(string lang)
            : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.xErrorProvider = new ErrorProvider();
            this.xErrorProvider.ContainerControl = this;
            this.xLblFormTitle.Text = "Add Geo City";
            TableLayoutPanel table = FrmAddGeoCity.xBuildLayout(out textBoxX, out textBoxY, out textBoxCityName, out textBoxState, out textBoxCountry);
            this.xPnlFill.Controls.Add(table);
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Geo City";
            this.Name = "FrmAddGeoCity";
        }

        /// <summary>
        /// Label and text box rows for X, Y, city, state and country; shared with FrmEditGeoCity.
        /// </summary>
        internal static TableLayoutPanel xBuildLayout(out TextBox x, out TextBox y, out TextBox city, out TextBox state, out TextBox country)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TextBox[] boxes = new TextBox[5];
            string[] captions = { "Longitude (X)", "Latitude (Y)", "City Name", "State", "Country" };
            string[] names = { "textBoxX", "textBoxY", "textBoxCityName", "textBoxState", "textBoxCountry" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Text = captions[i];
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                boxes[i] = new TextBox();
                boxes[i].Name = names[i];
                boxes[i].Width = 220;
                table.Controls.Add(label, 0, i);
                table.Controls.Add(boxes[i], 1, i);
            }
            x = boxes[0]; y = boxes[1]; city = boxes[2]; state = boxes[3]; country = boxes[4];
            return table;
        }

        /// <summary>
        /// Checks every field and marks all the wrong ones; shared with FrmEditGeoCity.
        /// </summary>
        internal static bool xIsValidForm(ErrorProvider errors, TextBox x, TextBox y, TextBox city, TextBox state, TextBox country)
        {
            bool ret = true;
            foreach (TextBox box in new TextBox[] { x, y })
            {
                bool ok = InputValidator.IsValidCoordinate(box.Text.Trim());
                errors.SetError(box, ok ? "" : "Enter valid coordinate here.");
                ret &= ok;
            }
            foreach (TextBox box in new TextBox[] { city, state, country })
            {
                bool ok = box.Text.Trim().Length > 0;
                errors.SetError(box, ok ? "" : "Enter value here.");
                ret &= ok;
            }
            return ret;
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

        protected override void xAdd()
        {
            base.xAdd();
            try
            {
                if (xIsValidForm(xErrorProvider, textBoxX, textBoxY, textBoxCityName, textBoxState, textBoxCountry))
                {
                    xSetStatus(StandardMessages.Saving);
                    IAsyncResult ar = xGeoCitiesProxy.BeginAddGeoCity(textBoxX.Text.Trim(), textBoxY.Text.Trim(),
                        textBoxCityName.Text.Trim(), textBoxState.Text.Trim(), textBoxCountry.Text.Trim(),
                        Util.MemberProfile.MemberID, null, null);
                    xShowProcessing();
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    if (xGeoCitiesProxy.EndAddGeoCity(ar))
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
