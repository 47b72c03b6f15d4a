/*
 * Edits one vehicle's zone assignment. The constructor copies the caller's values into fields and
 * controls; Load checks the "v-zones" right and then queues InitializeForm, which fetches the
 * geo-zone list over a service channel, binds it to the zone combo and preselects the current
 * zone. xUpdate validates the inputs, sends the update over a second channel and closes the form
 * when the service reports success. Each channel is created on first use by its property and set
 * back to null after use or when it faults, so the next access opens a fresh one.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using TFCommonLibrary.Validators;
using TFCommonLibrary.Delegates;

using TFControlsLibrary.Util;
using TFControlsLibrary.ParentForms;

using DaldaTra;
using DaldaTra.GeoZones;
using DaldaTra.VehiclesManagement.VehicleZones;

namespace ValteTra.Forms.VehicleZones
{
    public partial class FrmEditVehicleZone : FrmUpdateStyle1
    {

        #region localVariables 

        /// <summary>
        /// Right checked by Util.IsAuthorized in FrmEditVehicleZone_Load; without it the form
        /// closes itself.
        /// </summary>
        string m_rightTag = "v-zones";
        long m_VehicleID = -1;
        string m_regNo = null;
        /// <summary>
        /// Zone key held before editing; it preselects the combo and is sent to the update
        /// alongside the newly chosen key, together with m_TStamp, which is passed through
        /// unchanged.
        /// </summary>
        string m_ZoneID = null;
        string m_TStamp = null;
        /// <summary>
        /// Null means no open channel; GeoZonesProxy and VehicleZonesProxy create one on demand.
        /// </summary>
        IGeoZonesAsync m_GeoZoneProxy = null;
        IVehicleZonesAsync m_VehicleZonesProxy = null;

        #endregion

        
        #region constructors

        /// <summary>
        /// Throws when Util.MemberProfile is null, so the form is never built without a signed-in
        /// member. The zone combo is not filled here; its list arrives later from InitializeForm.
        /// </summary>
        public FrmEditVehicleZone(string lang,long vehicleID, string regNo, int zoneNumber, string zoneID, bool breached,
            bool autoKill, string comments, string tStamp)
            : base(lang) 
        {
            if (Util.MemberProfile != null)
            {
                m_VehicleID = vehicleID;
                m_regNo = regNo;
                m_ZoneID = zoneID;
                m_TStamp = tStamp;
                // Controls exist only after InitializeComponent, so the text and check values are
                // assigned after it.
                InitializeComponent();

                textBoxVehicleID.Text = m_VehicleID.ToString();
                textBoxRegNo.Text = m_regNo;
                textBoxZoneNumber.Text = zoneNumber.ToString();
                checkBoxAutokill.Checked = autoKill;
                textBoxComments.Text = comments;
            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }
        #endregion



        #region properties

        /// <summary>
        /// Creates the geo-zone channel lazily and hooks Faulted so a broken channel is discarded
        /// rather than reused.
        /// </summary>
        private IGeoZonesAsync GeoZonesProxy
        {
            get
            {
                if (m_GeoZoneProxy == null)
                {
                    m_GeoZoneProxy = Util.GeoZonesFactory.CreateChannel();
                    ((ICommunicationObject)m_GeoZoneProxy).Faulted += new EventHandler(m_GeoZonesProxy_Faulted);
                }
                return m_GeoZoneProxy;
            }
        }

        /// <summary>
        /// Aborts the faulted channel, unhooks this handler and clears the field, so the next
        /// GeoZonesProxy access builds a new channel.
        /// </summary>
        void m_GeoZonesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_GeoZonesProxy_Faulted);
            m_GeoZoneProxy = null;
        }



        private IVehicleZonesAsync VehicleZonesProxy
        {
            get
            {
                if (m_VehicleZonesProxy == null)
                {
                    m_VehicleZonesProxy = Util.VehicleZonesFactory.CreateChannel();
                    ((ICommunicationObject)m_VehicleZonesProxy).Faulted += new EventHandler(m_VehicleZonesProxy_Faulted);
                }
                return m_VehicleZonesProxy;
            }
        }

        /// <summary>
        /// Same recovery as for the geo-zone channel: unhook, abort, clear the field so
        /// VehicleZonesProxy recreates it.
        /// </summary>
        void m_VehicleZonesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_VehicleZonesProxy).Faulted -= new EventHandler(m_VehicleZonesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_VehicleZonesProxy = null;
        }

        #endregion

        
        #region eventHandlers 

        
        private void FrmEditVehicleZone_Load(object sender, EventArgs e)
        {
            if (Util.IsAuthorized(m_rightTag))
            {
                this.xSetStatus("Initializing ...");
                // Posting InitializeForm lets Load return and the form appear before the blocking
                // zone fetch starts.
                this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
            }
            else
            {
                MessageBox.Show("You do not have sufficient rights to modify vehicle zone.",
                    Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Close();
            }
        }

        #endregion
        

        #region local Methods

        /// <summary>
        /// This Method initializes the form controls with data
        /// </summary>
        private void InitializeForm()
        {
            // Re-posts itself to the UI thread when called from another thread, because it touches
            // controls.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
            }
            else
            {
                try
                {
                    // The "NA" key requested here is the one xIsValidForm rejects as no zone
                    // selected.
                    IAsyncResult res = GeoZonesProxy.BeginGetGeoZonesList("NA", "Select Geo-Zone", null, null);

                    this.xSetStatus(String.Format(StandardMessages.TryLoadingRecords, "zones"));
                    xShowProcessing();
                    // Polls the async call every 5 ms while pumping messages with DoEvents, so the
                    // window keeps repainting and responding until the service answers.
                    while (res.IsCompleted == false)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();

                    // End call returns the list or rethrows the service error, which the catch
                    // below records in the status bar and log.
                    ClsListObject[] listZones = GeoZonesProxy.EndGetGeoZonesList(res);

                    comboBoxZones.DataSource = listZones;
                    comboBoxZones.DisplayMember = "DisplayValue";
                    comboBoxZones.ValueMember = "Key";

                    // With no original zone, the combo keeps whichever item data binding selected
                    // first.
                    if (m_ZoneID != null)
                    {
                        comboBoxZones.SelectedValue = m_ZoneID;
                    }

                    this.xSetStatus("Ready.");
                }
                catch (Exception ex)
                {
                    this.xSetStatus(String.Format(StandardMessages.FaildLoadingRecordsShortMsg, "zones"));
                    Logger.Write(String.Format("{0} - {1} - {2}",
                        System.DateTime.Now.ToLocalTime(),
                        String.Format(StandardMessages.FaildLoadingRecords, "zones"), ex.Message));
                }
                finally
                {
                    // Runs on success and failure alike; the Faulted handler is removed before
                    // Close so closing cannot trigger it, and the field is cleared for a later
                    // fresh channel.
                    if (m_GeoZoneProxy != null)
                    {
                        ((ICommunicationObject)m_GeoZoneProxy).Faulted -= new EventHandler(m_GeoZonesProxy_Faulted);
                        ((ICommunicationObject)m_GeoZoneProxy).Close();
                        m_GeoZoneProxy = null;
                    }
                }
            }
        }

        /// <summary>
        /// This Method updates the vehicle zone based on user inputs.
        /// </summary>
        protected override void xUpdate()
        {
            base.xUpdate();
            try
            {
                if (xIsValidForm())
                {
                    this.xSetStatus(StandardMessages.Saving);

                    // Arguments in order: chosen zone key, zone number, autokill flag, trimmed
                    // comments, member ID, vehicle ID, original zone ID and timestamp. Zone number
                    // text that passed validation but cannot be converted to Int32 throws here and
                    // is reported by the catch block.
                    IAsyncResult res = VehicleZonesProxy.BeginUpdateVehicleZone(
                                                Convert.ToString(comboBoxZones.SelectedValue),
                                                Convert.ToInt32(textBoxZoneNumber.Text),
                                                checkBoxAutokill.Checked,
                                                textBoxComments.Text.Trim(),
                                                Util.MemberProfile.MemberID,
                                                m_VehicleID,
                                                m_ZoneID,
                                                m_TStamp,
                                                null,null);
                    // Same poll-and-pump wait as in InitializeForm, with the processing picture
                    // shown meanwhile.
                    xPicBoxProcessing.Show();
                    while (res.IsCompleted == false)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xPicBoxProcessing.Hide();

                    // A false result keeps the form open and the channel alive, so the user can
                    // correct the input and press Update again.
                    if (VehicleZonesProxy.EndUpdateVehicleZone(res))
                    {
                        // Channel is closed only after a successful save, and before the form
                        // closes.
                        if (m_VehicleZonesProxy != null)
                        {
                            ((ICommunicationObject)m_VehicleZonesProxy).Faulted -= new EventHandler(m_VehicleZonesProxy_Faulted);
                            ((ICommunicationObject)m_VehicleZonesProxy).Close();
                            m_VehicleZonesProxy = null;
                        }

                        this.xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, 
                                        Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.None);
                        this.Close();
                    }
                    else
                    {
                        this.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, 
                                        Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, conversion or the service ends here; the user
                // sees its message and the stack trace is logged.
                this.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(String.Format("{0} {1}",
                                        StandardMessages.FailedToSaveShortMsg, ex.Message), 
                                        Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}",
                                        System.DateTime.Now.ToLocalTime(),
                                        StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
        }

        /// <summary>
        /// This Method validates user input before updation of the records
        /// </summary>
        private bool xIsValidForm()
        {
            // Every field is checked without stopping at the first error, so all invalid fields
            // get error icons at once; an empty string clears an icon left from an earlier
            // attempt.
            bool valid = true;
            try
            {
                if (Convert.ToString(comboBoxZones.SelectedValue).Equals("NA"))
                {
                    xErrorProvider.SetError(comboBoxZones, "Select zone.");
                    valid = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxZones, "");
                }


                if (!InputValidator.IsValidDecimalNumber(textBoxZoneNumber.Text))
                {
                    xErrorProvider.SetError(textBoxZoneNumber, "Enter valid zone number here.");
                    valid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxZoneNumber, "");
                }

                // Comments are required after trimming, so whitespace alone fails; the error icon
                // is placed on the label rather than the text box.
                if (textBoxComments.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(labelComments, "Enter comments here.");
                    valid = false;
                }
                else
                {
                    xErrorProvider.SetError(labelComments, "");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now,
                                        StandardMessages.ErrorOccured, ex.Message));
            }
            return valid;
        }
        #endregion


    }
}
