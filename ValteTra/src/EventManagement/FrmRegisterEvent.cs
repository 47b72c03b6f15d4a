/*
 * Registers a new event for the signed-in member through several remote service proxies. On load
 * it fills the vehicle, event source, event type and status drop-downs; the user then sets
 * coordinates by typing, by picking on the map form, by pasting "latitude,longitude" text from the
 * clipboard, or from a chosen vehicle's most recent location, and finally validates and submits.
 * Each proxy field is built on first use by its property from a factory in Util, and a Faulted
 * handler aborts the channel and clears the field so the next access creates a fresh one. Every
 * remote call is started with a Begin method, polled on the UI thread with Application.DoEvents
 * until complete, then finished with the matching End method. Proxies are closed and cleared after
 * the initial loads and after a successful save, and any still open are closed when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TFControlsLibrary.ParentForms;
using TFCommonLibrary.Delegates;
using DaldaTra.VehiclesManagement.Vehicles;
using DaldaTra.EventManagement;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using System.Diagnostics;
using DaldaTra;
using System.Globalization;
using System.Threading;
using DaldaTra.VehiclesManagement.RecentValidLocation;
using TFCommonLibrary.Validators;


namespace ValteTra.Forms.EventManagement
{
    public partial class FrmRegisterEvent : FrmAddStyle1
    {
        #region Properties

        /// <summary>
        /// Backing field for the vehicles channel; null means no channel is open, and the getter
        /// below creates one on the next access.
        /// </summary>
        protected IVehiclesAsync m_VehiclesProxy = null;

        protected IVehiclesAsync xVehiclesProxy
        {
            get
            {
                if (m_VehiclesProxy == null)
                {
                    // Attaching the Faulted handler right after creation means a broken channel is
                    // discarded instead of being reused by later calls.
                    m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                    ((ICommunicationObject)m_VehiclesProxy).Faulted += new EventHandler(m_VehiclesProxy_Faulted);
                }
                return m_VehiclesProxy;
            }
            // The setter lets a subclass or caller inject its own channel; the getter only creates
            // one when the field is null.
            set { m_VehiclesProxy = value; }
        }
        /// <summary>
        /// A faulted channel cannot be closed normally, so it is aborted; the handler detaches
        /// itself first and then clears the field so the property builds a new channel next time.
        /// </summary>
        protected virtual void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_VehiclesProxy = null;
        }

        private IEventsAsync m_EventsProxy = null;
        /// <summary>
        /// Guards xAdd against re-entry, since the DoEvents polling loop lets a second click reach
        /// xAdd while the first save is still waiting on the service.
        /// </summary>
        private bool m_IsSaving = false;
        private IEventsAsync xEventsProxy
        {
            get
            {
                if (m_EventsProxy == null)
                {
                    m_EventsProxy = Util.EventsFactory.CreateChannel();
                    ((ICommunicationObject)m_EventsProxy).Faulted += new EventHandler(m_EventsProxy_Faulted);
                }
                return m_EventsProxy;
            }
        }
        /// <summary>
        /// Aborts the faulted events channel and clears the field so xEventsProxy creates a new one
        /// on the next access.
        /// </summary>
        private void m_EventsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_EventsProxy = null;
        }
        private IEventTypesAsync m_EventTypesProxy = null;
        private IEventTypesAsync xEventTypes
        {
            get
            {
                if (m_EventTypesProxy == null)
                {
                    m_EventTypesProxy = Util.EventTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_EventTypesProxy).Faulted += new EventHandler(m_EventTypesProxy_Faulted);
                }
                return m_EventTypesProxy;
            }
        }
        /// <summary>
        /// Aborts the faulted event types channel and clears the field so xEventTypes recreates it
        /// when next used.
        /// </summary>
        private void m_EventTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_EventTypesProxy = null;
        }

        private IEventSourcesAsync m_EventSourcesProxy = null;
        private IEventSourcesAsync xEventSources
        {
            get
            {
                if (m_EventSourcesProxy == null)
                {
                    m_EventSourcesProxy = Util.EventSourcesFactory.CreateChannel();
                    ((ICommunicationObject)m_EventSourcesProxy).Faulted += new EventHandler(m_EventSourcesProxy_Faulted);
                }
                return m_EventSourcesProxy;
            }
        }
        /// <summary>
        /// Aborts the faulted event sources channel and clears the field so xEventSources recreates
        /// it when next used.
        /// </summary>
        private void m_EventSourcesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_EventSourcesProxy = null;
        }

        /// <summary>
        /// Backing field for the recent-location channel used when a vehicle is chosen as moving
        /// target; created lazily by the property below.
        /// </summary>
        protected IRecentValidLocationAsync m_RecentValidLocationProxy = null;

        protected IRecentValidLocationAsync xRecentValidLocationProxy
        {
            get
            {
                if (m_RecentValidLocationProxy == null)
                {
                    m_RecentValidLocationProxy = Util.RecentValidLocationFactory.CreateChannel();
                    ((ICommunicationObject)m_RecentValidLocationProxy).Faulted += new EventHandler(m_RecentValidLocationProxy_Faulted);
                }
                return m_RecentValidLocationProxy;
            }
            set { m_RecentValidLocationProxy = value; }
        }

        /// <summary>
        /// Same pattern as the vehicles handler: unsubscribe, abort, then clear the field so the
        /// next access opens a new channel.
        /// </summary>
        protected virtual void m_RecentValidLocationProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_RecentValidLocationProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_RecentValidLocationProxy = null;
        }

        #endregion

        #region M E T H O D S

        #region Initialization Methods

        /// <summary>
        /// Refuses to build the form when no member profile is loaded, by throwing with the
        /// not-authorized message instead of creating any controls.
        /// </summary>
        public FrmRegisterEvent(string lang)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                #region Call again to set language after designer, if language was provided from MDIParent form

                try
                {
                    // The UI culture is set before InitializeComponent so the resource manager
                    // applies labels and layout for that language; an unknown culture name throws
                    // inside CultureInfo, is swallowed, and leaves both the current culture and
                    // m_LanguageCode as they were.
                    if (lang != null)
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
                        m_LanguageCode = lang;
                    }
                }
                catch (Exception)
                {
                }

                #endregion

                InitializeComponent();
            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }


        /// <summary>
        /// Fills the four drop-downs one after another, each in its own try block, so a failure in
        /// one list is logged and the remaining lists still load.
        /// </summary>
        private void xInitializeForm()
        {
            // When called from a worker thread it reposts itself to the UI thread and returns,
            // because the combo boxes may only be touched on the thread that created them.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
                xSetStatus("Ready.");
                return;
            }
            try
            {

                #region Load Vehicles

                // Null callback and state mean completion is detected by polling IsCompleted below
                // rather than by a callback.
                IAsyncResult ar = xVehiclesProxy.BeginGetMemberVehicles(Util.MemberProfile.MemberID, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "vehicles"));
                xShowProcessing();
                // DoEvents keeps the form repainting and responsive while waiting, and the short
                // sleep stops the loop from spinning the CPU at full load.
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                xHideProcessing();
                xSetStatus("Ready.");
                // EndGetMemberVehicles rethrows any service fault from the call, which lands in
                // the catch block below.
                ClsListObject[] MyResults = xVehiclesProxy.EndGetMemberVehicles(ar);
                // Items are ClsListObject entries shown by DisplayValue; SelectedValue later
                // returns their Key, which xAdd and xIsValidForm read.
                comboBoxVehicleID.DataSource = MyResults;
                comboBoxVehicleID.DisplayMember = "DisplayValue";
                comboBoxVehicleID.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "event sources"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                    string.Format(StandardMessages.FaildLoadingRecords, "GSM operators"), ex.Message));
            }
            finally
            {
                // The vehicles channel is only needed for this one call, so it is closed and
                // cleared here; a later access through the property opens a new one.
                if (m_VehiclesProxy != null)
                    ((ICommunicationObject)m_VehiclesProxy).Close();
                m_VehiclesProxy = null;
            }
            #endregion


            #region Load Event Sources

            try
            {
                // The true argument is passed to the event sources service as its only parameter
                // besides the async callback and state.
                IAsyncResult ar = xEventSources.BeginGetEventSourcesList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "event sources"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                xHideProcessing();
                xSetStatus("Ready.");

                ClsListObject[] MyResults = xEventSources.EndGetEventSourcesList(ar);
                comboBoxEventSource.DataSource = MyResults;
                comboBoxEventSource.DisplayMember = "DisplayValue";
                comboBoxEventSource.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "event sources"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                    string.Format(StandardMessages.FaildLoadingRecords, "GSM operators"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xEventSources).Close();
                // Clearing the field after Close means the next use of xEventSources creates a new
                // channel rather than reusing the closed one.
                m_EventSourcesProxy = null;
            }


            #endregion


            #region Load Event Types

            try
            {
                IAsyncResult ar = xEventTypes.BeginGetEventTypesList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "event types"));
                xShowProcessing();
                while (!ar.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                xHideProcessing();
                xSetStatus("Ready.");

                ClsListObject[] MyResults = xEventTypes.EndGetEventTypesList(ar);
                comboBoxEventType.DataSource = MyResults;
                comboBoxEventType.DisplayMember = "DisplayValue";
                comboBoxEventType.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "event types"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                    string.Format(StandardMessages.FaildLoadingRecords, "GSM operators"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xEventTypes).Close();
                // Clearing the field after Close makes xEventTypes create a new channel on its
                // next use.
                m_EventTypesProxy = null;
            }


            #endregion


            #region Load Statuses

            try
            {
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "statuses"));
                xShowProcessing();
                // Statuses are a fixed local list, not a service call; the first entry uses the
                // "NA" key, the same key that xIsValidForm treats as nothing chosen in the other
                // combos.
                List<ClsListObject> XX = new List<ClsListObject>();
                XX.Add(new ClsListObject("NA", "Select Status"));
                XX.Add(new ClsListObject("ongoing", "On Going"));
                XX.Add(new ClsListObject("closed", "Closed"));
                comboBoxStatus.DataSource = XX;
                comboBoxStatus.DisplayMember = "DisplayValue";
                comboBoxStatus.ValueMember = "Key";
                xHideProcessing();
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "statuses"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                    string.Format(StandardMessages.FaildLoadingRecords, "statuses"), ex.Message));
            }

            #endregion
            // Resets the status text once all four lists have been attempted, whether or not any
            // of them failed.
            xSetStatus("Ready.");
        }

        #endregion

        #region CRUD Methods

        /// <summary>
        /// Submits the event only when no save is already running and the form validates; the
        /// m_IsSaving flag is set after base.xAdd and always cleared in finally.
        /// </summary>
        protected override void xAdd()
        {
            if (m_IsSaving)
                return;
            base.xAdd();
            m_IsSaving = true;
            try
            {
                if (xIsValidForm())
                {
                    long? iVehicleID = null;
                    // A vehicle ID is sent only for a moving target; for example a SelectedValue
                    // of "42" gives 42, while a value that does not parse as a long is ignored and
                    // leaves the ID null.
                    if (checkBoxIsMoving.Checked)
                    {
                        try
                        {
                            iVehicleID = long.Parse(Convert.ToString(comboBoxVehicleID.SelectedValue));
                        }
                        catch { }
                    }
                    xSetStatus(StandardMessages.Saving);
                    // The coordinates go as the raw text typed, and the area radius comes from the
                    // numeric box, which the designer limits to 0 through 10000 with 500 as
                    // default; the cast to int drops any fractional part.
                    IAsyncResult ar = xEventsProxy.BeginRegisterEvent(
                        null, checkBoxIsMoving.Checked, iVehicleID,
                        textBoxLatitude.Text, textBoxLongitude.Text, (int)numericUpDownArea.Value,
                        textBoxLocation.Text, textBoxArea.Text, textBoxCity.Text, textBoxRoad.Text, textBoxState.Text, textBoxCountry.Text,
                        textBoxTitle.Text, textBoxOpeningNote.Text,
                        Convert.ToString(comboBoxEventType.SelectedValue), Convert.ToString(comboBoxEventSource.SelectedValue), Util.MemberProfile.MemberID, null, null);
                    xPicBoxProcessing.Show();
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    xPicBoxProcessing.Hide();
                    // A non-null result from EndRegisterEvent counts as success; the events
                    // channel is closed and cleared before the form closes itself.
                    if (xEventsProxy.EndRegisterEvent(ar) != null)
                    {
                        if (m_EventsProxy != null)
                        {
                            ((ICommunicationObject)m_EventsProxy).Close();
                            m_EventsProxy = null;
                        }
                        xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption);
                        this.Close();
                    }
                    else
                    {
                        // On a null result the form stays open with its data, so the user can
                        // correct it and save again.
                        xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, the remote call or closing is reported to the
                // user and logged with its stack trace.
                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
            finally
            {
                m_IsSaving = false;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Checks every rule rather than stopping at the first failure, so all invalid controls
        /// show their error icon at once; each passing control has its error cleared.
        /// </summary>
        private bool xIsValidForm()
        {
            // Returns true only if no rule set xRet to false; if an exception occurs, a message is
            // shown and whatever xRet held at that moment is returned.
            bool xRet = true;
            try
            {
                //Latitude
                if (!InputValidator.IsValidCoordinate(textBoxLatitude.Text))
                {
                    xErrorProvider.SetError(textBoxLatitude, "Enter valid coordinate value.");
                    xRet = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxLatitude, "");
                }

                //Longitude
                if (!InputValidator.IsValidCoordinate(textBoxLongitude.Text))
                {
                    xErrorProvider.SetError(textBoxLongitude, "Enter valid coordinate value.");
                    xRet = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxLongitude, "");
                }

                //check if moving target select vehicle if user
                if (checkBoxIsMoving.Checked)
                {
                    // "NA" is the key of the placeholder entry, so choosing it counts as no
                    // vehicle selected.
                    if (Convert.ToString(comboBoxVehicleID.SelectedValue).Equals("NA"))
                    {
                        xErrorProvider.SetError(comboBoxVehicleID, "Select vehicle as moving target for this event.");
                        xRet = false;
                    }
                    else
                    {
                        xErrorProvider.SetError(comboBoxVehicleID, "");
                    }
                }
                else
                {
                    xErrorProvider.SetError(comboBoxVehicleID, "");
                }

                //Title
                if (textBoxTitle.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxTitle, "Enter valid title of event.");
                    xRet = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxTitle, "");
                }

                //Event Source
                if (Convert.ToString(comboBoxEventSource.SelectedValue).Equals("NA"))
                {
                    xErrorProvider.SetError(comboBoxEventSource, "Select event source.");
                    xRet = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxEventSource, "");
                }
                //Event Type
                if (Convert.ToString(comboBoxEventType.SelectedValue).Equals("NA"))
                {
                    xErrorProvider.SetError(comboBoxEventType, "Select event type.");
                    xRet = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxEventType, "");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now,
                    StandardMessages.ErrorOccured, ex.Message));
            }
            return xRet;
        }

        /// <summary>
        /// Clears the error icons on the same six controls that xIsValidForm sets.
        /// </summary>
        private void xResetErrors()
        {
            xErrorProvider.SetError(textBoxLatitude, "");
            xErrorProvider.SetError(textBoxLongitude, "");
            xErrorProvider.SetError(comboBoxVehicleID, "");
            xErrorProvider.SetError(textBoxTitle, "");
            xErrorProvider.SetError(comboBoxEventSource, "");
            xErrorProvider.SetError(comboBoxEventType, "");
        }

        #endregion

        #endregion

        #region E V E N T S

        /// <summary>
        /// BeginInvoke queues xInitializeForm to run after Load returns, so the form is shown
        /// before the blocking list loads begin.
        /// </summary>
        private void FrmRegisterEvent_Load(object sender, EventArgs e)
        {
            xSetStatus("Initializing ...");
            this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
        }

        /// <summary>
        /// Opens the map form without blocking; the picked coordinates arrive later through its
        /// EventCoordinates event, handled by Frm_EventCoordinates.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                FrmMap xFrm = new FrmMap(m_LanguageCode);
                xFrm.EventCoordinates += new MapCoordinates(Frm_EventCoordinates);
                xFrm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now,
                    StandardMessages.ErrorOccured, ex.Message));
            }
        }

        /// <summary>
        /// Copies the map form's coordinate strings as given; they are checked only when
        /// xIsValidForm runs on save.
        /// </summary>
        private void Frm_EventCoordinates(string latitude, string longitude)
        {
            textBoxLatitude.Text = latitude;
            textBoxLongitude.Text = longitude;
        }

        /// <summary>
        /// Closes whichever of the four channels are still open and clears their fields; any error
        /// while closing is ignored so it cannot stop the form from closing.
        /// </summary>
        private void FrmRegisterEvent_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_VehiclesProxy != null)
                {
                    ((ICommunicationObject)m_VehiclesProxy).Close();
                    m_VehiclesProxy = null;
                }
                if (m_EventsProxy != null)
                {
                    ((ICommunicationObject)m_EventsProxy).Close();
                    m_EventsProxy = null;
                }
                if (m_EventSourcesProxy != null)
                {
                    ((ICommunicationObject)m_EventSourcesProxy).Close();
                    m_EventSourcesProxy = null;
                }
                if (m_EventTypesProxy != null)
                {
                    ((ICommunicationObject)m_EventTypesProxy).Close();
                    m_EventTypesProxy = null;
                }
            }
            catch { }
            GC.Collect();
        }

        /// <summary>
        /// Accepts clipboard text under 30 characters in the form "latitude,longitude"; longer text
        /// is ignored with no message, and anything not splitting into exactly two parts shows
        /// "Invalid tokens.".
        /// </summary>
        private void buttonScanClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                string xText = Clipboard.GetText();
                if (xText.Length < 30)
                {
                    string[] xTokens = xText.Trim().Split(new char[] { ',' });
                    if (xTokens.Length == 2)
                    {
                        // For example "24.8607, 67.0011" splits into "24.8607" and " 67.0011";
                        // double.Parse allows the leading space, and the format keeps up to eight
                        // decimals, giving "24.8607" and "67.0011". Text that is not a number goes
                        // to the catch block.
                        textBoxLatitude.Text = double.Parse(xTokens[0]).ToString("0.########");
                        textBoxLongitude.Text = double.Parse(xTokens[1]).ToString("0.########");
                    }
                    else
                    {
                        MessageBox.Show("Invalid tokens.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now,
                    StandardMessages.ErrorOccured, ex.Message));
            }
        }

        /// <summary>
        /// The vehicle combo is usable only while the moving-target box is checked.
        /// </summary>
        private void checkBoxIsMoving_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxIsMoving.Checked)
            {
                comboBoxVehicleID.Enabled = true;
            }
            else
            {
                comboBoxVehicleID.Enabled = false;
            }
        }

        /// <summary>
        /// Runs only for a user-committed choice, not for programmatic changes, and fills the
        /// coordinates from the chosen vehicle's most recent valid location.
        /// </summary>
        private void comboBoxVehicleID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                long? iVehicleID = null;
                if (checkBoxIsMoving.Checked)
                {
                    try
                    {
                        // A key that does not parse as a long, such as the "NA" placeholder,
                        // leaves the ID null so no location request is made.
                        iVehicleID = long.Parse(Convert.ToString(comboBoxVehicleID.SelectedValue));
                    }
                    catch { }
                }
                if (iVehicleID != null)
                {
                    xSetStatus("Loading recent location...");
                    IAsyncResult ar = xRecentValidLocationProxy.BeginGetRecentValidLocation(iVehicleID.Value, null, null);
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    RecentValidLocation xRecentlyValidLocation = xRecentValidLocationProxy.EndGetRecentValidLocation(ar);
                    // Y is written to latitude and X to longitude, each formatted with up to eight
                    // decimals; a null Y or X throws here and is reported by the catch block.
                    textBoxLatitude.Text = ((double)xRecentlyValidLocation.Y.Value).ToString("0.########");
                    textBoxLongitude.Text = ((double)xRecentlyValidLocation.X.Value).ToString("0.########");
                }
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now,
                    StandardMessages.ErrorOccured, ex.Message));
            }
        }

        /// <summary>
        /// Opens a map website in the default browser through the shell, so the user can look up
        /// coordinates to paste back with the clipboard button.
        /// </summary>
        private void buttonGoogleMaps_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://maps.google.com"); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now,
                    StandardMessages.ErrorOccured, ex.Message));
            }
        }

        #endregion

    }
}
