/*
 * Edits one existing event, picked by its GUID. The constructor sets the UI culture and stores the
 * id. Load first fills the source, type and status drop-downs, then copies the event into the
 * fields, and xUpdate validates and sends every field back together with the timestamp read at
 * load. Three WCF channels are kept in fields and created on first use through properties; each
 * call is started with a Begin method, polled on the UI thread with Application.DoEvents and a 5
 * ms sleep until it completes, then finished with its End method. Channels are closed and cleared
 * after the lists load, after a save and when the form closes.
 */
using System;
using System.Windows.Forms;


namespace ValteTra.Forms.EventManagement
{
    public partial class FrmUpdateEvent : TFControlsLibrary.ParentForms.FrmUpdateStyle1
    {
        /// <summary>
        /// Set once by the constructor; xLoadEvent and xUpdate both use it to address the same
        /// event on the service.
        /// </summary>
        private Guid m_EventUID;
        /// <summary>
        /// Copied from the loaded event in xLoadEvent and passed back unchanged in xUpdate; it
        /// stays null if the load failed or the service returned no event.
        /// </summary>
        private string m_TStamp;

        /// <summary>
        /// A null field means no open channel. Code that calls the service reads the matching
        /// property, which recreates the channel, while the cleanup code reads these fields
        /// directly so it never opens a channel just to close it.
        /// </summary>
        private DaldaTra.EventManagement.IEventsAsync m_EventsProxy = null;
        private DaldaTra.EventManagement.IEventTypesAsync m_EventTypesProxy = null;
        private DaldaTra.EventManagement.IEventSourcesAsync m_EventSourcesProxy = null;

        /// <summary>
        /// Refuses to build the form when no member profile is set, and throws before
        /// InitializeComponent, so no controls are created.
        /// </summary>
        public FrmUpdateEvent(string lang, Guid eventUID) : base(lang)
        {
            if (Util.MemberProfile == null)
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
            else
            {
                // An unknown culture name makes the CultureInfo constructor throw; the empty catch
                // keeps the current culture, and m_LanguageCode keeps its value.
                try
                {
                    if (lang != null)
                    {
                        // Done before InitializeComponent because the designer's ApplyResources
                        // calls read resources for the thread's CurrentUICulture, so the controls
                        // get the localized texts and layout.
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
                        m_LanguageCode = lang;
                    }
                }
                catch { }

                InitializeComponent();

                // Nothing reads the id until Load runs, so storing it after the controls exist is
                // enough.
                this.m_EventUID = eventUID;
            }
        }

        /// <summary>
        /// Creates a channel from Util.EventsFactory on first access and hooks Faulted, so a broken
        /// channel is dropped and the next access builds a new one.
        /// </summary>
        private DaldaTra.EventManagement.IEventsAsync xEventsProxy
        {
            get
            {
                if (m_EventsProxy == null)
                {
                    m_EventsProxy = Util.EventsFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)m_EventsProxy).Faulted += new EventHandler(m_EventsProxy_Faulted);
                }

                return m_EventsProxy;
            }
        }

        /// <summary>
        /// Abort rather than Close, because Close on a faulted WCF channel throws; clearing the
        /// field lets the property create a fresh channel next time.
        /// </summary>
        private void m_EventsProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            m_EventsProxy = null;
        }

        /// <summary>
        /// Same lazy-create pattern as xEventsProxy, for the event-type service.
        /// </summary>
        private DaldaTra.EventManagement.IEventTypesAsync xEventTypes
        {
            get
            {
                if (m_EventTypesProxy == null)
                {
                    m_EventTypesProxy = Util.EventTypesFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)m_EventTypesProxy).Faulted += new EventHandler(m_EventTypesProxy_Faulted);
                }

                return m_EventTypesProxy;
            }
        }

        /// <summary>
        /// Aborts and clears the event-type channel so the next access to xEventTypes recreates it.
        /// </summary>
        private void m_EventTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            m_EventTypesProxy = null;
        }

        /// <summary>
        /// Same lazy-create pattern, for the event-source service.
        /// </summary>
        private DaldaTra.EventManagement.IEventSourcesAsync xEventSources
        {
            get
            {
                if (m_EventSourcesProxy == null)
                {
                    m_EventSourcesProxy = Util.EventSourcesFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)m_EventSourcesProxy).Faulted += new EventHandler(m_EventSourcesProxy_Faulted);
                }

                return m_EventSourcesProxy;
            }
        }

        /// <summary>
        /// Aborts and clears the event-source channel so the next access to xEventSources recreates
        /// it.
        /// </summary>
        private void m_EventSourcesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            m_EventSourcesProxy = null;
        }


        #region OperationFunctions

        /// <summary>
        /// When called off the UI thread, it re-posts itself with BeginInvoke and returns at once
        /// without waiting. Otherwise it loads sources, then types, then statuses; each block
        /// catches its own errors, so one failed list does not stop the next.
        /// </summary>
        private void xInitializeForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xInitializeForm));

                return;
            }

            xShowProcessing();

            try
            {
                // No callback or state object is passed; completion is found only by polling the
                // returned cookie.
                System.IAsyncResult cookie = xEventSources.BeginGetEventSourcesList(true, null, null);

                base.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "event sources"));

                xShowProcessing();

                // DoEvents keeps the window painting and responsive while the call runs, but it
                // also lets other queued UI events run in the middle of this method.
                while (!cookie.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                xHideProcessing();

                base.xSetStatus("Ready.");

                // Service errors surface from the End call and fall into the catch below, which
                // leaves the combo without items.
                DaldaTra.ClsListObject[] xObj = xEventSources.EndGetEventSourcesList(cookie);

                // Items expose DisplayValue for the text and Key for SelectedValue; xIsValidForm
                // compares that Key with "NA", and xLoadEvent selects by it.
                comboBoxEventSource.DataSource = xObj;
                comboBoxEventSource.DisplayMember = "DisplayValue";
                comboBoxEventSource.ValueMember = "Key";
            }
            catch (Exception error)
            {
                // Only the short message is shown in the status bar, while the full message and
                // error text go to the log; the processing indicator is hidden by the calls at the
                // end of the method.
                base.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "event sources"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "event sources"), error.Message));
            }
            finally
            {
                ((System.ServiceModel.ICommunicationObject)xEventSources).Close();
                // The close goes through the property, so if a fault had already cleared the
                // field, a new channel is created only to be closed. Clearing the field makes
                // later calls in xLoadEvent or xUpdate start from a fresh channel.
                m_EventSourcesProxy = null;
            }

            #region Load event types
            try
            {
                // Same start, poll and End sequence as for event sources, against the event-type
                // service.
                System.IAsyncResult cookie = xEventTypes.BeginGetEventTypesList(true, null, null);

                base.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "event types"));

                xShowProcessing();

                while (!cookie.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                xHideProcessing();

                base.xSetStatus("Ready.");

                DaldaTra.ClsListObject[] xObj = xEventTypes.EndGetEventTypesList(cookie);

                comboBoxEventType.DataSource = xObj;
                comboBoxEventType.DisplayMember = "DisplayValue";
                comboBoxEventType.ValueMember = "Key";
            }
            catch (Exception error)
            {
                base.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "event types"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "event types"), error.Message));
            }
            finally
            {
                ((System.ServiceModel.ICommunicationObject)xEventTypes).Close();
                // Cleared for the same reason as the event-source channel above.
                m_EventTypesProxy = null;
            }
            #endregion

            #region Load status
            // Statuses are a fixed local list, so no service call is made here.
            try
            {
                base.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "statuses"));

                xShowProcessing();

                System.Collections.Generic.List<DaldaTra.ClsListObject> xStatusList = new System.Collections.Generic.List<DaldaTra.ClsListObject>();
                // "NA" comes first and is selected by default. xIsValidForm does not check the
                // status combo, so "NA" is sent with the update if the user leaves it selected.
                xStatusList.Add(new DaldaTra.ClsListObject("NA", "Select Status"));
                xStatusList.Add(new DaldaTra.ClsListObject("ongoing", "On Going"));
                xStatusList.Add(new DaldaTra.ClsListObject("closed", "Closed"));

                comboBoxStatus.DataSource = xStatusList;
                comboBoxStatus.DisplayMember = "DisplayValue";
                comboBoxStatus.ValueMember = "Key";

                xHideProcessing();

                base.xSetStatus("Ready.");
            }
            catch (Exception error)
            {
                base.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "statuses"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "statuses"), error.Message));
            }
            #endregion

            // The final status and hide run even when a catch skipped them, so the form always
            // ends in the Ready state.
            base.xSetStatus("Ready.");

            xHideProcessing();
        }


        /// <summary>
        /// Each field is checked separately, and its error icon is set or cleared, so every problem
        /// shows at once; the result is false if any check fails. On an exception it shows a
        /// message and returns the result reached so far.
        /// </summary>
        private bool xIsValidForm()
        {
            bool xStat = true;

            try
            {
                // Latitude and longitude are read-only and filled from the loaded event, so they
                // fail only if the stored values do not pass IsValidCoordinate.
                if (!TFCommonLibrary.Validators.InputValidator.IsValidCoordinate(textBoxLatitude.Text))
                {
                    xErrorProvider.SetError(textBoxLatitude, "Enter valid coordinate value.");
                    xStat = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxLatitude, "");
                }

                if (!TFCommonLibrary.Validators.InputValidator.IsValidCoordinate(textBoxLongitude.Text))
                {
                    xErrorProvider.SetError(textBoxLongitude, "Enter valid coordinate value.");
                    xStat = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxLongitude, "");
                }

                // Trim means a title of only spaces, such as "   ", has length 0 and is rejected.
                if (textBoxTitle.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxTitle, "Enter valid title of event.");
                    xStat = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxTitle, "");
                }

                // Only a Key exactly equal to "NA" counts as no selection. Convert.ToString turns
                // a null SelectedValue into an empty string, so an empty combo after a failed load
                // passes this check.
                if (System.Convert.ToString(comboBoxEventSource.SelectedValue).Equals("NA"))
                {
                    xErrorProvider.SetError(comboBoxEventSource, "Select event source.");
                    xStat = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxEventSource, "");
                }

                if (System.Convert.ToString(comboBoxEventType.SelectedValue).Equals("NA"))
                {
                    xErrorProvider.SetError(comboBoxEventType, "Select event type.");
                    xStat = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxEventType, "");
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, TFControlsLibrary.Util.StandardMessages.ErrorOccured, error.Message));
            }

            return xStat;
        }


        /// <summary>
        /// Clears the error icons on the same five controls that xIsValidForm marks.
        /// </summary>
        private void xResetErrors()
        {
            xErrorProvider.SetError(textBoxLatitude, "");
            xErrorProvider.SetError(textBoxLongitude, "");
            xErrorProvider.SetError(textBoxTitle, "");
            xErrorProvider.SetError(comboBoxEventSource, "");
            xErrorProvider.SetError(comboBoxEventType, "");
        }

        /// <summary>
        /// Saves only when xIsValidForm passes. The finally block closes every open channel and
        /// then the form itself, so the form closes after each call, whether the save succeeded,
        /// failed or threw, but stays open when the save was skipped for invalid input.
        /// </summary>
        protected override void xUpdate()
        {
            // The finally block tests this flag, so only an explicit false from xIsValidForm keeps
            // the form open.
            bool xValid = true;

            try
            {
                base.xUpdate();

                xValid = xIsValidForm();

                if (xValid)
                {
                    base.xSetStatus(TFControlsLibrary.Util.StandardMessages.Saving);

                    // Argument order: the radius (the decimal value truncated to int), the address
                    // fields, the title and note, the type, source and status keys, the member id,
                    // the event id and the stored timestamp.
                    IAsyncResult xCookie = xEventsProxy.BeginUpdateEvent((int)numericUpDownArea.Value, textBoxLocation.Text, textBoxArea.Text, textBoxCity.Text, textBoxRoad.Text, textBoxState.Text, textBoxCountry.Text, textBoxTitle.Text, textBoxOpeningNote.Text,
                        System.Convert.ToString(comboBoxEventType.SelectedValue), System.Convert.ToString(comboBoxEventSource.SelectedValue), System.Convert.ToString(comboBoxStatus.SelectedValue),
                        Util.MemberProfile.MemberID, this.m_EventUID, this.m_TStamp, null, null);

                    // Shows the picture box directly, not through xShowProcessing, during the
                    // wait.
                    xPicBoxProcessing.Show();

                    while (!xCookie.IsCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    xPicBoxProcessing.Hide();

                    // A false result means the service did not save; exceptions thrown by End go
                    // to the catch.
                    if (xEventsProxy.EndUpdateEvent(xCookie))
                    {
                        base.xSetStatus(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully);
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    else
                    {
                        base.xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                // Returning inside try still runs the finally block, so the channels are closed
                // and the form is closed on this path too.
                return;
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToSave, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, TFControlsLibrary.Util.StandardMessages.FailedToSave, error.Message));
            }
            finally
            {
                // The fields are tested directly so that no channel is created only to be closed.
                if (m_EventsProxy != null)
                {
                    ((System.ServiceModel.ICommunicationObject)m_EventsProxy).Close();
                    m_EventsProxy = null;
                }

                if (m_EventSourcesProxy != null)
                {
                    ((System.ServiceModel.ICommunicationObject)m_EventSourcesProxy).Close();
                    m_EventSourcesProxy = null;
                }

                if (m_EventTypesProxy != null)
                {
                    ((System.ServiceModel.ICommunicationObject)m_EventTypesProxy).Close();
                    m_EventTypesProxy = null;
                }

                // Close raises FormClosing, which then finds every channel field already null.
                if (xValid)
                {
                    this.Close();
                }
            }
        }


        /// <summary>
        /// Fetches the event by m_EventUID and copies it into the controls. It relies on the combos
        /// having been bound first, so that setting SelectedValue can find matching keys; Load runs
        /// xInitializeForm before queuing this method.
        /// </summary>
        private void xLoadEvent()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadEvent));

                return;
            }

            try
            {
                System.IAsyncResult cookie = xEventsProxy.BeginGetEventByID(this.m_EventUID, null, null);

                while (!cookie.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                // A null result is handled as a missing event, and service errors come out of End
                // into the catch.
                DaldaTra.EventManagement.Event xObj = xEventsProxy.EndGetEventByID(cookie);

                if (xObj != null)
                {
                    // Kept for xUpdate, which sends it back with the changes.
                    this.m_TStamp = xObj.TStamp;

                    textBoxLatitude.Text = xObj.Latitude;
                    textBoxLongitude.Text = xObj.Longitude;

                    checkBoxIsMoving.Checked = xObj.IsMovingTarget;
                    labelVehicleName.Text = xObj.RegNo;

                    // Setting Value outside Minimum..Maximum throws. For example, a RadialArea of
                    // 12000 is above the designer's 10000 maximum, so it throws; the catch then
                    // runs, and the title, combos and address fields stay unfilled.
                    numericUpDownArea.Value = (decimal)xObj.RadialArea;

                    textBoxTitle.Text = xObj.Title;
                    textBoxOpeningNote.Text = xObj.OpeningNote;

                    comboBoxEventType.SelectedValue = xObj.EventTypeID;
                    comboBoxEventSource.SelectedValue = xObj.EventSourceID;

                    textBoxLocation.Text = xObj.Location;
                    textBoxArea.Text = xObj.Area;
                    textBoxCity.Text = xObj.City;
                    textBoxRoad.Text = xObj.Road;
                    textBoxState.Text = xObj.State;
                    textBoxCountry.Text = xObj.Country;

                    // Selects a status only if the stored value matches one of the local keys
                    // "NA", "ongoing" or "closed".
                    comboBoxStatus.SelectedValue = xObj.Status;
                }
                else
                {
                    MessageBox.Show("Not a valid event or event does not exist.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            catch (System.Exception error)
            {
                MessageBox.Show(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "event"), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "event"));
                // This path logs the stack trace, while the other handlers log the exception
                // message.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "event"), error.StackTrace));
            }
        }
        #endregion

        /// <summary>
        /// BeginInvoke posts xInitializeForm to this form's message queue, and the DoEvents loop
        /// lets it run there before the loop ends, so the lists are bound before the event is
        /// loaded.
        /// </summary>
        private void FrmUpdateEvent_Load(object sender, EventArgs e)
        {
            IAsyncResult xInitCookie = this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xInitializeForm));

            while (!xInitCookie.IsCompleted)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }

            this.EndInvoke(xInitCookie);

            try
            {
                // xLoadEvent is only queued and not waited for, so it runs after Load returns.
                // This try covers only the queuing; errors inside xLoadEvent are handled by its
                // own catch.
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadEvent));
            }
            catch (Exception error)
            {
                MessageBox.Show(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "event"), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                base.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "event"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "event"), error.Message));
            }
        }

        /// <summary>
        /// Closes any channel that is still open. The empty catch stops a throwing Close, for
        /// example on a faulted channel, from blocking the form's closing, but the channels after
        /// it then stay open.
        /// </summary>
        private void FrmUpdateEvent_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_EventsProxy != null)
                {
                    ((System.ServiceModel.ICommunicationObject)m_EventsProxy).Close();
                    m_EventsProxy = null;
                }

                if (m_EventSourcesProxy != null)
                {
                    ((System.ServiceModel.ICommunicationObject)m_EventSourcesProxy).Close();
                    m_EventSourcesProxy = null;
                }

                if (m_EventTypesProxy != null)
                {
                    ((System.ServiceModel.ICommunicationObject)m_EventTypesProxy).Close();
                    m_EventTypesProxy = null;
                }
            }
            catch { }

            System.GC.Collect();
        }
    }
}
