/*
 * Attaches a geo-route to one vehicle. The constructor requires a member profile and shows the
 * vehicle id and registration in read-only boxes. Load checks the "v-routes" right and queues
 * InitializeForm, which fills the route combo box from the geo-routes service; xAdd validates the
 * inputs and sends them to the vehicle-routes service. Both service channels are created lazily
 * through properties and dropped when they fault, so the next property read builds a fresh one.
 * Each remote call is started with Begin, polled with Application.DoEvents and a 5 ms sleep until
 * complete, then finished with End on the UI thread.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using System.Diagnostics;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using DaldaTra.VehiclesManagement.VehicleRoutes;
using DaldaTra.GeoRoutes;
using TFControlsLibrary.ParentForms;
using TFCommonLibrary.Delegates;
using TFCommonLibrary.Validators;

namespace ValteTra.Forms.VehicleRoutes
{
    public partial class FrmAddVehicleRoute : FrmAddStyle1
    {
        string m_regNo = null;
        private string m_rightTag = "v-routes";
        /// <summary>
        /// Sent as the vehicle key with every add call; -1 is only the starting value and is
        /// replaced in the constructor.
        /// </summary>
        long m_VehicleID = -1;

        /// <summary>
        /// A null channel field means "create on next use": the proxy properties fill it, and fault
        /// handlers or explicit closes set it back to null.
        /// </summary>
        private IGeoRoutesAsync m_GeoRouteProxy = null;
        private IVehicleRoutesAsync m_VehicleRoutesProxy = null;

        /// <summary>
        /// Throws the not-authorized message when there is no member profile, before
        /// InitializeComponent, so no controls are built for an unauthorised caller.
        /// </summary>
        public FrmAddVehicleRoute(string lang, long vehicleID, string regNo)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                m_VehicleID = vehicleID;
                m_regNo = regNo;

                // Must run before the two text boxes are filled, because it is what creates them.
                InitializeComponent();
                textBoxVehicleID.Text = m_VehicleID.ToString();
                textBoxRegNo.Text = m_regNo;
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }

        private IGeoRoutesAsync GeoRoutesProxy
        {
            get
            {

                // The Faulted handler is hooked once, when the channel is created, so a broken
                // channel gets discarded rather than reused.
                if (m_GeoRouteProxy == null)
                {
                    m_GeoRouteProxy = Util.GeoRoutesFactory.CreateChannel();
                    m_GeoRouteProxy.Faulted += new System.EventHandler(m_GeoRoutesProxy_Faulted);
                }
                return m_GeoRouteProxy;

            }
        }

        /// <summary>
        /// Aborts the faulted channel, unhooks itself and clears the field, so the next
        /// GeoRoutesProxy read opens a new channel.
        /// </summary>
        void m_GeoRoutesProxy_Faulted(object sender, EventArgs args)
        {
            // We need to abort  
            ((ICommunicationObject)sender).Abort();
            ((ICommunicationObject)sender).Faulted -= new System.EventHandler(m_GeoRoutesProxy_Faulted);
            m_GeoRouteProxy = null;
        }

        private IVehicleRoutesAsync VehicleRoutesProxy
        {
            get
            {
                if (m_VehicleRoutesProxy == null)
                {
                    m_VehicleRoutesProxy = Util.VehicleRoutesFactory.CreateChannel();
                    m_VehicleRoutesProxy.Faulted += new System.EventHandler(m_VehicleRoutesProxy_Faulted);
                }
                return m_VehicleRoutesProxy;
            }
        }

        /// <summary>
        /// Same reset as the geo-route handler, but it unhooks through the field before aborting
        /// the sender and clearing the field.
        /// </summary>
        void m_VehicleRoutesProxy_Faulted(object sender, EventArgs args)
        {
            // We need to abort  
            ((ICommunicationObject)m_VehicleRoutesProxy).Faulted -= new System.EventHandler(m_VehicleRoutesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_VehicleRoutesProxy = null;
        }

        private void InitializeForm()
        {
            // When called off the UI thread, the method re-queues itself on the UI thread and the
            // return stops the off-thread run.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
                return;
            }
            try
            {
                // The list request carries "NA" and "Select Geo-Route"; xIsValidForm treats a
                // selected key of "NA" as no route chosen.
                IAsyncResult ar = GeoRoutesProxy.BeginGetGeoRoutesList("NA", "Select Geo-Route", null, null);
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "routes"));
                xShowProcessing();
                // DoEvents keeps window messages flowing while the call runs, and the 5 ms sleep
                // stops the loop from spinning the CPU.
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                var list = GeoRoutesProxy.EndGetGeoRoutesList(ar);
                // Each item's Key becomes the combo's SelectedValue, which is what validation and
                // xAdd read.
                comboBoxRoutes.DataSource = list;
                comboBoxRoutes.DisplayMember = "DisplayValue";
                comboBoxRoutes.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                // On failure only the status bar and log report it; the combo box is left without
                // items.
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "routes"));
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "routes"), ex.Message));
            }
            finally
            {
                // Runs after success or failure: the geo channel is needed for this one load only,
                // so it is unhooked and closed here. If a fault already cleared the field, nothing
                // is done.
                if (m_GeoRouteProxy != null)
                {
                    m_GeoRouteProxy.Faulted -= new System.EventHandler(m_GeoRoutesProxy_Faulted);
                    m_GeoRouteProxy.Close();
                    m_GeoRouteProxy = null;
                }
            }
        }

        /// <summary>
        /// Checks all three inputs without stopping at the first failure, so every bad field gets
        /// its error icon in one pass. Fields that pass have their error cleared with an empty
        /// string.
        /// </summary>
        private bool xIsValidForm()
        {
            bool status = true;
            try
            {
                if (Convert.ToString(comboBoxRoutes.SelectedValue).Equals("NA"))
                {
                    xErrorProvider.SetError(comboBoxRoutes, "Select route.");
                    status = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxRoutes, "");
                }

                // The text is turned into an int later, in xAdd, inside its try block, so a value
                // the int conversion rejects ends in xAdd's catch.
                if (!InputValidator.IsValidDecimalNumber(textBoxRouteNumber.Text))
                {
                    xErrorProvider.SetError(textBoxRouteNumber, "Enter valid route number here.");
                    status = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxRouteNumber, "");
                }

                if (textBoxComments.Text.Trim().Length == 0)
                {
                    // The comments error is shown on the label, not on the text box.
                    xErrorProvider.SetError(labelComments, "Enter comments here.");
                    status = false;
                }
                else
                {
                    xErrorProvider.SetError(labelComments, "");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now, TFControlsLibrary.Util.StandardMessages.ErrorOccured, ex.Message));
            }
            // If an exception hits partway, this returns whatever status had been reached by then.
            return status;
        }

        private void FrmAddVehicleRoute_Load(object sender, EventArgs e)
        {
            // Without the right, the form closes straight from Load and InitializeForm is never
            // queued.
            if (Util.IsAuthorized(m_rightTag) == false)
            {
                MessageBox.Show("You do not have sufficient rights to add vehicle route.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }
            xSetStatus("Initializing ...");
            // BeginInvoke delays the route load until Load has returned, so the form appears
            // before the service call starts.
            this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
        }

        protected override void xAdd()
        {
            base.xAdd();
            try
            {
                // Nothing is sent unless every field passes; the error icons tell the user what to
                // change.
                if (!xIsValidForm()) return;

                xSetStatus(TFControlsLibrary.Util.StandardMessages.Saving);
                IAsyncResult ar = VehicleRoutesProxy.BeginAddVehicleRoute(m_VehicleID,
                                                    Convert.ToString(comboBoxRoutes.SelectedValue),
                                                    Convert.ToInt32(textBoxRouteNumber.Text),
                                                    checkBoxAutokill.Checked,
                                                    textBoxComments.Text.Trim(),
                                                    Util.MemberProfile.MemberID, null, null);
                xPicBoxProcessing.Show();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xPicBoxProcessing.Hide();
                // EndAddVehicleRoute returns the service's bool. On true the channel is closed and
                // the form shuts; on false the channel stays open for another try.
                if (VehicleRoutesProxy.EndAddVehicleRoute(ar))
                {
                    if (m_VehicleRoutesProxy != null)
                    {
                        m_VehicleRoutesProxy.Close();
                        m_VehicleRoutesProxy = null;
                    }
                    xSetStatus(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully);
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                    this.Close();
                }
                else
                {
                    xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Both the message box and the status bar report the failure; the log gets the
                // stack trace rather than the message.
                xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(string.Format("{0} {1}", TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
        }
    }
}
