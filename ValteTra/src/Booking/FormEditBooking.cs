/*
 * Lets a signed-in member edit one booking, save it through the booking service and, when the save
 * completes a booking that was open, queue SMS messages and send an email as the vehicle's
 * settings allow. On load, xInitializeForm binds the city and group lists and proposes completion
 * values from the vehicle's latest history record. LoadForm then copies the booking into the
 * controls. That order matters: the lists must be bound before their selected values are set, and
 * a completed booking's stored values must overwrite the proposal. Each service channel is created
 * lazily, rebuilt after a fault and closed after a successful save or when the form closes. Every
 * remote call is started asynchronously and then polled on the UI thread, so the window repaints
 * while the calling method waits.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using TFCommonLibrary.Validators;
using TFCommonLibrary.Delegates;
using DaldaTra.Booking;
using DaldaTra.HistoryManagement;
using DaldaTra.MembersManagement;
using DaldaTra.CustomersManagement.Cities;
using DaldaTra.VehiclesManagement.Vehicles;
using DaldaTra.SmsLogs;
using DaldaTra.EmailCommunicator;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Linq;

namespace ValteTra.Forms.Booking
{
    public partial class FormEditBooking : FrmUpdateStyle1
    {
        /// <summary>
        /// Booking handed to the constructor. xInitializeForm reads its VehicleID, LoadForm copies
        /// it into the controls, and xUpdate takes UID, TStamp and the loaded Complete flag from
        /// it.
        /// </summary>
        DaldaTra.Booking.Booking m_Booking = null;
        /// <summary>
        /// Latest history record for the booking's vehicle. xInitializeForm sets it only when the
        /// service returns at least one record, and it supplies the proposed completion time,
        /// coordinates and location.
        /// </summary>
        History m_History = null;

        /// <summary>
        /// Each channel field starts null and is filled on first read of its property. A fault
        /// handler or a cleanup block sets it back to null, so the next read builds a fresh
        /// channel.
        /// </summary>
        IMemberGroupsAsync m_MemberGroups = null;
        ICitiesAsync m_CitiesProxy = null;
        /// <summary>
        /// Protected, like the other channels that have setters, so a subclass can read or replace
        /// them.
        /// </summary>
        protected IVehiclesAsync m_VehiclesProxy = null;
        protected IVehiclesWeeklyHistoryAsync m_VehiclesWeeklyProxy = null;
        /// <summary>
        /// Booking channel, used only by xUpdate for the save call.
        /// </summary>
        IBookingAsync m_BookingProxy = null;
        protected ISmsSentLogAsync m_SmsSentProxy = null;
        protected IEmailCommunicatorAsync m_EmailCommunicatorProxy = null;

        /// <summary>
        /// Creates the member groups channel on first read and subscribes to its Faulted event.
        /// Later reads return the same channel until a fault or cleanup clears the field.
        /// </summary>
        IMemberGroupsAsync xMemberGroups
        {
            get
            {
                if (m_MemberGroups == null)
                {
                    m_MemberGroups = Util.GroupsFactory.CreateChannel();
                    m_MemberGroups.Faulted += new EventHandler(m_MemberGroups_Faulted);
                }

                return m_MemberGroups;
            }
        }

        /// <summary>
        /// Aborts the faulted channel and clears the field, so the next read of xMemberGroups
        /// connects again.
        /// </summary>
        void m_MemberGroups_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_MemberGroups = null;
        }

        /// <summary>
        /// Lazily creates the cities channel shared by xInitializeForm and ReloadCities, and
        /// subscribes to its Faulted event.
        /// </summary>
        ICitiesAsync xCitiesProxy
        {
            get
            {
                if (m_CitiesProxy == null)
                {
                    m_CitiesProxy = Util.CitiesFactory.CreateChannel();
                    m_CitiesProxy.Faulted += new EventHandler(m_CitiesProxy_Faulted);
                }

                return m_CitiesProxy;
            }
        }

        /// <summary>
        /// Unsubscribes through the field rather than the sender, then aborts the channel and
        /// clears the field so the next read of xCitiesProxy builds a new channel.
        /// </summary>
        void m_CitiesProxy_Faulted(object sender, EventArgs args)
        {
            m_CitiesProxy.Faulted -= new EventHandler(m_CitiesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_CitiesProxy = null;
        }

        /// <summary>
        /// Lazily creates the vehicles channel. The setter stores a supplied channel as is: the
        /// getter subscribes to Faulted only when it creates the channel itself, so a channel set
        /// from outside gets no fault handling from this class.
        /// </summary>
        protected IVehiclesAsync xVehiclesProxy
        {
            get
            {
                if (m_VehiclesProxy == null)
                {
                    m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                    m_VehiclesProxy.Faulted += new EventHandler(m_VehiclesProxy_Faulted);
                }

                return m_VehiclesProxy;
            }

            set
            {
                m_VehiclesProxy = value;
            }
        }

        /// <summary>
        /// Virtual so a subclass can change fault handling. Abort is used because Close on a
        /// faulted WCF channel throws. Clearing the field makes the next read of xVehiclesProxy
        /// build a new channel.
        /// </summary>
        protected virtual void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_VehiclesProxy = null;
        }

        /// <summary>
        /// Lazily creates the vehicle history channel, which xInitializeForm reads once for the
        /// latest location. Its setter behaves like the one on xVehiclesProxy.
        /// </summary>
        protected IVehiclesWeeklyHistoryAsync xVehiclesWeeklyProxy
        {
            get
            {
                if (m_VehiclesWeeklyProxy == null)
                {
                    m_VehiclesWeeklyProxy = Util.VehiclesWeeklyHistoryFactory.CreateChannel();
                    m_VehiclesWeeklyProxy.Faulted += new EventHandler(m_VehiclesWeeklyProxy_Faulted);
                }

                return m_VehiclesWeeklyProxy;
            }

            set
            {
                m_VehiclesWeeklyProxy = value;
            }
        }

        /// <summary>
        /// Works on the field rather than the sender: unsubscribes, aborts and clears it, so a
        /// later read reconnects.
        /// </summary>
        protected virtual void m_VehiclesWeeklyProxy_Faulted(object sender, EventArgs args)
        {
            m_VehiclesWeeklyProxy.Faulted -= new EventHandler(m_VehiclesWeeklyProxy_Faulted);
            m_VehiclesWeeklyProxy.Abort();
            m_VehiclesWeeklyProxy = null;
        }

        /// <summary>
        /// Lazily creates the booking channel and subscribes to its Faulted event.
        /// </summary>
        IBookingAsync xBookingProxy
        {
            get
            {
                if (m_BookingProxy == null)
                {
                    m_BookingProxy = Util.BookingFactory.CreateChannel();
                    m_BookingProxy.Faulted += new EventHandler(xBookingProxy_Faulted);
                }

                return m_BookingProxy;
            }
        }

        /// <summary>
        /// After a fault the channel is aborted and cleared, so a retried save in xUpdate goes
        /// through a new channel.
        /// </summary>
        void xBookingProxy_Faulted(object sender, EventArgs args)
        {
            m_BookingProxy.Faulted -= new EventHandler(xBookingProxy_Faulted);
            m_BookingProxy.Abort();
            m_BookingProxy = null;
        }

        /// <summary>
        /// Lazily creates the channel that queues completion SMS messages. Its setter behaves like
        /// the one on xVehiclesProxy.
        /// </summary>
        protected ISmsSentLogAsync SmsSentProxy
        {
            get
            {
                if (m_SmsSentProxy == null)
                {
                    m_SmsSentProxy = Util.SmsSentLogFactory.CreateChannel();
                    m_SmsSentProxy.Faulted += new EventHandler(m_SmsSentProxy_Faulted);
                }

                return m_SmsSentProxy;
            }

            set
            {
                m_SmsSentProxy = value;
            }
        }

        /// <summary>
        /// Same steps as the vehicles fault handler: unsubscribe, abort, then clear the field for a
        /// fresh channel.
        /// </summary>
        protected virtual void m_SmsSentProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_SmsSentProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_SmsSentProxy = null;
        }

        /// <summary>
        /// Lazily creates the channel that sends the completion email. Its setter behaves like the
        /// one on xVehiclesProxy.
        /// </summary>
        protected IEmailCommunicatorAsync EmailCommunicatorProxy
        {
            get
            {
                if (m_EmailCommunicatorProxy == null)
                {
                    m_EmailCommunicatorProxy = Util.EmailCommunicatorFactory.CreateChannel();
                    m_EmailCommunicatorProxy.Faulted += new EventHandler(m_EmailCommunicatorProxy_Faulted);
                }

                return m_EmailCommunicatorProxy;
            }

            set
            {
                m_EmailCommunicatorProxy = value;
            }
        }

        /// <summary>
        /// Unsubscribes and aborts the sender, then clears the field so the next send uses a new
        /// channel.
        /// </summary>
        protected virtual void m_EmailCommunicatorProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_EmailCommunicatorProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_EmailCommunicatorProxy = null;
        }

        #region Constructor

        /// <summary>
        /// Requires a logged-in member profile. Without one it throws before InitializeComponent,
        /// so no controls are built, although the base constructor has already run with the
        /// language. The booking is only stored here; the controls are filled later from the Load
        /// event.
        /// </summary>
        public FormEditBooking(string lang, DaldaTra.Booking.Booking booking)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {
                InitializeComponent();
                m_Booking = booking;

                return;
            }

            throw new Exception(StandardMessages.YouAreNotAuthorized);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Binds the two city lists and the group list and proposes completion values. Cities,
        /// groups and history each load in their own try block, so a failing service leaves only
        /// its own controls empty, logs the failure and still lets the form open. Marshals itself
        /// to the UI thread first, because it writes to controls.
        /// </summary>
        private void xInitializeForm()
        {
            //Invoke when threading used
            if (this.InvokeRequired)
            {
                // BeginInvoke only queues the call and returns. The queued run on the UI thread
                // does the work.
                this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));

                return;
            }

            try
            {
                base.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "cities"));

                IAsyncResult result = xCitiesProxy.BeginGetAllCitiesList(true, null, null);

                // Polling keeps the message loop running through DoEvents so the form repaints,
                // and the 5 ms sleep stops the loop spinning at full CPU. Other events, clicks
                // included, can be handled during this wait, and the other polling loops in this
                // class behave the same way.
                while (!result.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                DaldaTra.ClsListObject[] array = xCitiesProxy.EndGetAllCitiesList(result);

                // ToArray gives the To list its own array. Two combo boxes bound to one array
                // instance share a single currency manager through the form's BindingContext, so
                // choosing a city in one would also move the other.
                DaldaTra.ClsListObject[] arrayDest = array.ToArray();

                // ValueMember must be set before LoadForm assigns SelectedValue; WinForms refuses
                // to set SelectedValue while ValueMember is empty.
                this.comboBoxFromCity.DataSource = array;
                this.comboBoxFromCity.DisplayMember = "DisplayValue";
                this.comboBoxFromCity.ValueMember = "Key";

                this.comboBoxToCity.DataSource = arrayDest;
                this.comboBoxToCity.DisplayMember = "DisplayValue";
                this.comboBoxToCity.ValueMember = "Key";

                base.xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                // A cities failure goes to a message box as well as to the status bar and the log.
                // Group and history failures below go only to the status bar and the log.
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "cities"),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                base.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "cities"));
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + string.Format(StandardMessages.FaildLoadingRecords, "cities") + " - " + ex.Message);
            }

            //Load groups in a combobox
            try
            {
                // The "NA" passed here is the same key xIsValidForm treats as no group chosen.
                IAsyncResult result = xMemberGroups.BeginGetGroupsListByMember(Util.MemberProfile.MemberID, "NA", "Select Group", null, null);

                base.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "groups"));

                // The indicator shows while the groups load and is hidden again once the reply is
                // in.
                base.xShowProcessing();

                //Waiting while thread is working...
                while (!result.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                base.xHideProcessing();
                //********************************

                DaldaTra.ClsListObject[] array = xMemberGroups.EndGetGroupsListByMember(result);

                // Bound the same way as the city lists, so LoadForm can select the booking's
                // GroupID by key.
                comboBoxBranchGroups.DataSource = array;
                comboBoxBranchGroups.DisplayMember = "DisplayValue";
                comboBoxBranchGroups.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                // On failure the group list stays unbound. SelectedValue is then null, and
                // xIsValidForm rejects it, so the booking cannot be saved until the form is
                // reopened.
                base.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "groups"));
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + string.Format(StandardMessages.FaildLoadingRecords, "groups") + " - " + ex.Message);
            }
            finally
            {
                //Disposing
                xMemberGroups.Close();
                // The form needs just this one call, so the channel is closed straight away and
                // the field is cleared. xUpdate and FormClosing then skip it. Reading
                // xMemberGroups in this finally creates a new channel if a fault had cleared the
                // field, and that channel is closed at once.
                m_MemberGroups = null;
            }

            //Load latest location record
            try
            {
                // Asks for the vehicle's latest history records; only the first record returned is
                // used.
                IAsyncResult result = xVehiclesWeeklyProxy.BeginGetLatestHistoryLocations(m_Booking.VehicleID, 1, null, null); //async call req issued

                //Waiting while thread is working...
                base.xShowProcessing();

                while (!result.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                DaldaTra.HistoryManagement.History[] array = xVehiclesWeeklyProxy.EndGetLatestHistoryLocations(result);
                // A null or empty result leaves m_History null, and the completion controls keep
                // their designer defaults.
                if (array != null && array.Length >= 1) m_History = array[0];

                if (m_History != null)
                {
                    // Proposes the current time and the last known position as the completion
                    // values. For a booking already complete, LoadForm runs afterwards and
                    // replaces them with the stored ones. The "00.000000" format pads to at least
                    // two integer digits and six decimals: 5.5 becomes "05.500000" and -25.123
                    // becomes "-25.123000".
                    dateTimePickerCompletionTime.Value = DateTime.Now;
                    textBoxCompletionLatitude.Text = m_History.Latitude.ToString("00.000000");
                    textBoxCompletionLongitude.Text = m_History.Longitude.ToString("00.000000");
                    textBoxCompletionLocation.Text = m_History.Location;
                }

            }
            catch (Exception ex)
            {
                base.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "history"));
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + string.Format(StandardMessages.FaildLoadingRecords, "history") + " - " + ex.Message);
            }
            finally
            {
                //Disposing
                xVehiclesWeeklyProxy.Close();
                // Cleared after closing, so FormClosing does not close it a second time.
                m_VehiclesWeeklyProxy = null;
            }

            // The history wait has no hide of its own, so this call removes the indicator shown
            // for it, whether or not that load succeeded.
            base.xHideProcessing();
        }

        /// <summary>
        /// Runs every check instead of stopping at the first failure, so all errors show at once.
        /// Each control gets a message, or has its message cleared, which removes marks left by an
        /// earlier attempt. Returns true only when every check passed. Numeric fields go through
        /// InputValidator.IsValidDecimalNumber; text fields only need content that is not
        /// whitespace after trimming.
        /// </summary>
        private bool xIsValidForm()
        {
            bool valid = true;

            try
            {
                if (!InputValidator.IsValidDecimalNumber(textBoxVehicleID.Text.Trim()))
                {
                    xErrorProvider.SetError(textBoxVehicleID, "Enter valid vehicle id.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxVehicleID, "");

                // Whitespace-only text counts as empty because of the Trim.
                if (textBoxRegNumber.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxRegNumber, "Enter valid vehicle registration number.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxRegNumber, "");

                //If group not selected
                if (Convert.ToString(comboBoxBranchGroups.SelectedValue).ToUpper().Equals("NA") || Convert.ToString(comboBoxBranchGroups.SelectedValue) == string.Empty)
                {
                    // Reached when the key is "NA" in any letter case, or empty. Convert.ToString
                    // turns a null SelectedValue, as on an unbound list, into an empty string, so
                    // that case is rejected too.
                    xErrorProvider.SetError(comboBoxBranchGroups, "Select a group to proceed.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(comboBoxBranchGroups, "");

                if (!InputValidator.IsValidDecimalNumber(textBoxLatitude.Text.Trim()))
                {
                    xErrorProvider.SetError(textBoxLatitude, "Enter valid latitude value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxLatitude, "");

                // Region fields only need text. xUpdate sends whatever was typed, without checking
                // it against a fixed set of values.
                if (textBoxLatitudeRegion.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxLatitudeRegion, "Enter valid latitude region value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxLatitudeRegion, "");

                if (!InputValidator.IsValidDecimalNumber(textBoxLongitude.Text.Trim()))
                {
                    xErrorProvider.SetError(textBoxLongitude, "Enter valid longitude value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxLongitude, "");

                if (textBoxLongitudeRegion.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxLongitudeRegion, "Enter valid longitude region value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxLongitudeRegion, "");

                if (textBoxLocation.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxLocation, "Enter valid location value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxLocation, "");

                if (textBoxStatus.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxStatus, "Enter valid location status value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxStatus, "");

                if (!InputValidator.IsValidDecimalNumber(textBoxSpeed.Text.Trim()))
                {
                    xErrorProvider.SetError(textBoxSpeed, "Enter valid speed value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxSpeed, "");

                if (textBoxStatus.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxStatus, "Enter valid location status value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxStatus, "");

                if (textBoxOdometer.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxOdometer, "Enter valid location odometer value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxOdometer, "");

                if (!InputValidator.IsValidDecimalNumber(textBoxCost.Text.Trim()))
                {
                    xErrorProvider.SetError(textBoxCost, "Enter valid cost value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxCost, "");

                if (textBoxPassenger.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxPassenger, "Enter valid passenger name text value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxPassenger, "");

                if (textBoxPassengerId.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxPassengerId, "Enter valid passenger id text value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxPassengerId, "");

                if (textBoxPassengerCell.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxPassengerCell, "Enter valid passenger cell value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxPassengerCell, "");

                //If from city not selected
                if (Convert.ToString(comboBoxFromCity.SelectedValue).ToUpper().Equals("NA") || Convert.ToString(comboBoxFromCity.SelectedValue) == string.Empty)
                {
                    // The city checks apply the same rule as the group check: "NA" in any case, an
                    // empty key, or no selection.
                    xErrorProvider.SetError(comboBoxFromCity, "Select from city to proceed.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(comboBoxFromCity, "");

                //If to city not selected
                if (Convert.ToString(comboBoxToCity.SelectedValue).ToUpper().Equals("NA") || Convert.ToString(comboBoxToCity.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(comboBoxToCity, "Select a group to proceed.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(comboBoxToCity, "");

                if (!InputValidator.IsValidDecimalNumber(textBoxConfirmOdometer.Text.Trim()))
                {
                    xErrorProvider.SetError(textBoxConfirmOdometer, "Enter valid from (confirming) odometer value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxConfirmOdometer, "");

                if (!InputValidator.IsValidDecimalNumber(textBoxCompleteOdometer.Text.Trim()))
                {
                    xErrorProvider.SetError(textBoxCompleteOdometer, "Enter valid to (completing) odometer value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxCompleteOdometer, "");

                // Stay only has to pass the decimal check here. xUpdate reduces it to whole
                // minutes.
                if (!InputValidator.IsValidDecimalNumber(textBoxStay.Text.Trim()))
                {
                    xErrorProvider.SetError(textBoxStay, "Enter valid stay value in minutes.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxStay, "");

                if (!InputValidator.IsValidDecimalNumber(textBoxDistance.Text.Trim()))
                {
                    xErrorProvider.SetError(textBoxDistance, "Enter valid distance value in minutes.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxDistance, "");

                //Driver name
                if (textBoxDriver.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxDriver, "Enter valid driver name value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxDriver, "");

                //Driver cell
                if (textBoxDriverCell.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(textBoxDriverCell, "Enter valid driver cell value.");
                    valid = false;
                }
                else
                    xErrorProvider.SetError(textBoxDriverCell, "");
            }
            catch (Exception ex)
            {
                // When a check throws, the error is shown and logged, and the method returns
                // whatever valid held at that point.
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + StandardMessages.ErrorOccured + " - " + ex.Message);
            }

            return valid;
        }

        /// <summary>
        /// Copies the stored booking into the controls. With no booking it does nothing, and the
        /// values set by xInitializeForm stay. It has to run after the lists are bound, because
        /// setting SelectedValue on the group and city combo boxes looks the key up in their data
        /// sources.
        /// </summary>
        private void LoadForm()
        {
            if (m_Booking != null)
            {
                // Converted to local time for display; xUpdate converts it back with
                // ToUniversalTime when saving.
                dateTimePickerBookingTime.Value = m_Booking.BookingTime.ToLocalTime();

                // Completion values are copied only for a completed booking, and CompleteTime,
                // CompleteLatitude and CompleteLongitude are read through .Value there, so they
                // must hold values. An open booking keeps the proposal taken from the latest
                // history.
                if (m_Booking.Complete)
                {
                    dateTimePickerCompletionTime.Value = m_Booking.CompleteTime.Value.ToLocalTime();
                    textBoxCompletionLatitude.Text = m_Booking.CompleteLatitude.Value.ToString("00.000000");
                    textBoxCompletionLongitude.Text = m_Booking.CompleteLongitude.Value.ToString("00.000000");
                    textBoxCompletionLocation.Text = m_Booking.CompleteLocation;
                }

                textBoxVehicleID.Text = m_Booking.VehicleID.ToString();
                textBoxRegNumber.Text = m_Booking.RegNo;
                // Selects the group by key; this works only because the list was bound with
                // ValueMember "Key".
                comboBoxBranchGroups.SelectedValue = m_Booking.GroupID;
                textBoxLatitude.Text = m_Booking.Latitude.ToString("00.000000");
                // NS and EW fill the region boxes next to the latitude and longitude, and
                // xIsValidForm requires both to be non-empty.
                textBoxLatitudeRegion.Text = m_Booking.NS;
                textBoxLongitude.Text = m_Booking.Longitude.ToString("00.000000");
                textBoxLongitudeRegion.Text = m_Booking.EW;
                textBoxLocation.Text = m_Booking.Location;
                // Status is shown as stored. xUpdate maps it back to "A" or "V" when saving.
                textBoxStatus.Text = m_Booking.Status;
                // The "0.0" format keeps one decimal, so a speed of 42.36 shows as "42.4". That
                // rounded text is what xUpdate sends back if the user saves without editing.
                textBoxSpeed.Text = m_Booking.Speed.ToString("0.0");
                textBoxOdometer.Text = m_Booking.Odometer.ToString("0.0");
                textBoxPassenger.Text = m_Booking.PassengerName;
                textBoxPassengerId.Text = m_Booking.PassengerID;
                textBoxPassengerCell.Text = m_Booking.PassengerCell;
                textBoxDistance.Text = m_Booking.Distance.ToString("0.0");
                textBoxCost.Text = m_Booking.Cost.ToString("0.0");
                // City keys are selected the same way as the group, in the From and To lists bound
                // by xInitializeForm.
                comboBoxFromCity.SelectedValue = m_Booking.FromStation;
                comboBoxToCity.SelectedValue = m_Booking.ToStation;
                checkBoxReturnBooking.Checked = m_Booking.ReturnBooking;
                textBoxConfirmOdometer.Text = m_Booking.JournyStartOdometer.ToString("0.0");
                textBoxCompleteOdometer.Text = m_Booking.JournyEndOdometer.ToString("0.0");
                textBoxStay.Text = m_Booking.Stay.ToString("0.0");
                textBoxDriver.Text = m_Booking.Driver;
                textBoxDriverCell.Text = m_Booking.DriverCell;
                textBoxComments.Text = m_Booking.Comment;
                checkBoxConfirmed.Checked = m_Booking.Confirmed;
                // checkBoxComplete starts from the stored flag. xUpdate compares the box with
                // m_Booking.Complete to tell whether this save completes the booking.
                checkBoxComplete.Checked = m_Booking.Complete;
                checkBoxCancelled.Checked = m_Booking.Cancelled;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Validates the form, saves it in one service call and, on success, sends completion
        /// notifications, closes the channels and closes the form. A failed save leaves the form
        /// open with its values so the user can try again. Any exception shows its message and logs
        /// its stack trace.
        /// </summary>
        protected override void xUpdate()
        {
            base.xUpdate(); //To run any generic code

            try
            {
                //validation
                if (this.xIsValidForm())
                {
                    base.xSetStatus(StandardMessages.Saving);
                    // Dates are stored in UTC and shown in local time, so they are converted back
                    // here. A status text of "Valid" (any case) or a stored "A" loaded unchanged is
                    // sent as "A"; anything else is sent as "V". Stay is truncated,
                    // not rounded: "12.7" is sent as 12. Empty completion coordinates (a vehicle
                    // with no history) are sent as null. UID, TStamp and the member id come from
                    // the loaded booking and profile, not from the form.
                    IAsyncResult result = xBookingProxy.BeginUpdateBooking(dateTimePickerBookingTime.Value.ToUniversalTime(),
                                                        Convert.ToInt64(textBoxVehicleID.Text), Convert.ToString(comboBoxBranchGroups.SelectedValue).Trim(),
                                                        Convert.ToString(comboBoxBranchGroups.Text).Trim(), textBoxRegNumber.Text, Convert.ToDouble(textBoxLatitude.Text),
                                                        textBoxLatitudeRegion.Text, Convert.ToDouble(textBoxLongitude.Text), textBoxLongitudeRegion.Text,
                                                        textBoxLocation.Text, textBoxStatus.Text.Equals("Valid", StringComparison.OrdinalIgnoreCase) || textBoxStatus.Text.Equals("A") ? "A" : "V",
                                                        Convert.ToDouble(textBoxSpeed.Text), Convert.ToDouble(textBoxOdometer.Text), Convert.ToDouble(textBoxCost.Text), textBoxPassenger.Text,
                                                        textBoxPassengerId.Text, textBoxPassengerCell.Text, Convert.ToString(comboBoxFromCity.SelectedValue).Trim(),
                                                        Convert.ToString(comboBoxToCity.SelectedValue).Trim(), checkBoxReturnBooking.Checked, Convert.ToDouble(textBoxDistance.Text),
                                                        (int)Convert.ToDouble(textBoxStay.Text), textBoxDriver.Text, textBoxDriverCell.Text,
                                                        Convert.ToDouble(textBoxConfirmOdometer.Text), Convert.ToDouble(textBoxCompleteOdometer.Text),
                                                        textBoxComments.Text, checkBoxConfirmed.Checked, checkBoxCancelled.Checked, checkBoxComplete.Checked,
                                                        dateTimePickerCompletionTime.Value.ToUniversalTime(), textBoxCompletionLatitude.Text.Trim().Length == 0 ? (double?)null : Convert.ToDouble(textBoxCompletionLatitude.Text),
                                                        textBoxCompletionLongitude.Text.Trim().Length == 0 ? (double?)null : Convert.ToDouble(textBoxCompletionLongitude.Text),
                                                        textBoxCompletionLocation.Text, m_Booking.UID, m_Booking.TStamp, Util.MemberProfile.MemberID, null, null);

                    //Waiting while thread is working...
                    xPicBoxProcessing.Show();

                    // Same polling wait as in xInitializeForm: the form stays responsive, but this
                    // method does not continue until the service replies.
                    while (!result.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    xPicBoxProcessing.Hide();
                    //********************************

                    if (xBookingProxy.EndUpdateBooking(result))
                    {
                        // The same text is the SMS for both passenger and driver and both email
                        // bodies. With "A" in the passenger box and "123" in the id box it reads
                        // "Dear A 123, Thank you for travelling with us."
                        string smsContent = string.Format("Dear {0} {1}, Thank you for travelling with us.", textBoxPassenger.Text, textBoxPassengerId.Text);
                        // Notifies only when this save moves a booking from open to complete. The
                        // booking was loaded with Complete false, Confirmed and Complete are now
                        // ticked, and Cancelled is clear. Saving a booking that was already
                        // complete when loaded sends nothing, so later edits do not notify again.
                        if (!checkBoxCancelled.Checked && !m_Booking.Complete && checkBoxConfirmed.Checked && checkBoxComplete.Checked)
                        {
                            // The vehicle record decides who is told: AutoSMS and AutoEmail switch
                            // each kind of message on, and each alert list can narrow it.
                            IAsyncResult resultV = xVehiclesProxy.BeginGetVehicleByID(Convert.ToInt64(textBoxVehicleID.Text), null, null);
                            while (!resultV.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }
                            DaldaTra.VehiclesManagement.Vehicles.Vehicle vehicle = xVehiclesProxy.EndGetVehicleByID(resultV);
                            // A null vehicle sends nothing. The save is still reported as
                            // successful.
                            if (vehicle != null)
                            {
                                if (vehicle.AutoSMS)
                                {
                                    // An empty SMS alert list sends both messages unconditionally.
                                    // Otherwise they go only if the list contains
                                    // BookingCompleted.
                                    if (vehicle.Alerts.Trim().Length == 0)
                                    {
                                        // Passenger first, then driver. Each SMS is queued and
                                        // awaited before the next starts, with "HIGH" and
                                        // "Booking" passed unchanged to the queue.
                                        IAsyncResult resultQs = SmsSentProxy.BeginQueueSMS(textBoxPassengerCell.Text,
                                                smsContent, Convert.ToInt64(textBoxVehicleID.Text), textBoxRegNumber.Text,
                                                "HIGH", "Booking", null, null, null);
                                        while (!resultQs.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        SmsSentProxy.EndQueueSMS(resultQs);

                                        IAsyncResult resultDQs = SmsSentProxy.BeginQueueSMS(textBoxDriverCell.Text,
                                                smsContent, Convert.ToInt64(textBoxVehicleID.Text), textBoxRegNumber.Text,
                                                "HIGH", "Booking", null, null, null);
                                        while (!resultDQs.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        SmsSentProxy.EndQueueSMS(resultDQs);
                                    }
                                    else
                                    {
                                        // GetAlertsArray parses the stored alert list. The loop
                                        // breaks at the first BookingCompleted, so a repeated
                                        // entry cannot queue the pair twice.
                                        foreach (TFCommonLibrary.AvlAlarms av in TFCommonLibrary.Util.GetAlertsArray(vehicle.Alerts))
                                        {
                                            if (av == TFCommonLibrary.AvlAlarms.BookingCompleted)
                                            {
                                                IAsyncResult resultQs = SmsSentProxy.BeginQueueSMS(textBoxPassengerCell.Text,
                                                    smsContent, Convert.ToInt64(textBoxVehicleID.Text), textBoxRegNumber.Text,
                                                    "HIGH", "Booking", null, null, null);
                                                while (!resultQs.IsCompleted)
                                                {
                                                    Application.DoEvents();
                                                    System.Threading.Thread.Sleep(5);
                                                }
                                                SmsSentProxy.EndQueueSMS(resultQs);

                                                IAsyncResult resultDQs = SmsSentProxy.BeginQueueSMS(textBoxDriverCell.Text,
                                                        smsContent, Convert.ToInt64(textBoxVehicleID.Text), textBoxRegNumber.Text,
                                                        "HIGH", "Booking", null, null, null);
                                                while (!resultDQs.IsCompleted)
                                                {
                                                    Application.DoEvents();
                                                    System.Threading.Thread.Sleep(5);
                                                }
                                                SmsSentProxy.EndQueueSMS(resultDQs);
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Checked independently of AutoSMS, so a vehicle can get SMS,
                                // email, both or neither.
                                if (vehicle.AutoEmail)
                                {
                                    if (vehicle.EmailAlerts.Trim().Length == 0)
                                    {
                                        // Goes to the vehicle's email address, not the
                                        // passenger's. The subject is the registration number plus
                                        // " Booking Complete", for example "ABC123 Booking
                                        // Complete", and smsContent fills both body arguments.
                                        IAsyncResult resultSndEml = EmailCommunicatorProxy.BeginSendEmail(vehicle.Email,
                                            string.Format("{0} Booking Complete", textBoxRegNumber.Text), smsContent, smsContent, Convert.ToInt64(textBoxVehicleID.Text), null, null);
                                        while (!resultSndEml.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        EmailCommunicatorProxy.EndSendEmail(resultSndEml);
                                    }
                                    else
                                    {
                                        // Same rule as for SMS, applied to the email alert list:
                                        // send only when BookingCompleted is present, and at most
                                        // once.
                                        foreach (TFCommonLibrary.AvlAlarms av in TFCommonLibrary.Util.GetAlertsArray(vehicle.EmailAlerts))
                                        {
                                            if (av == TFCommonLibrary.AvlAlarms.BookingCompleted)
                                            {
                                                IAsyncResult resultSndEml = EmailCommunicatorProxy.BeginSendEmail(vehicle.Email,
                                                    string.Format("{0} Booking Complete", textBoxRegNumber.Text), smsContent, smsContent, Convert.ToInt64(textBoxVehicleID.Text), null, null);
                                                while (!resultSndEml.IsCompleted)
                                                {
                                                    Application.DoEvents();
                                                    System.Threading.Thread.Sleep(5);
                                                }
                                                EmailCommunicatorProxy.EndSendEmail(resultSndEml);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Each channel is closed in its own try with an empty catch, so a failing
                        // Close neither stops the others nor turns a saved booking into an error
                        // message. The Faulted subscription is removed before closing, so a fault
                        // during Close does not run the handler on a channel being discarded.
                        try
                        {
                            if (m_VehiclesProxy != null)
                            {
                                m_VehiclesProxy.Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
                                m_VehiclesProxy.Close();
                                m_VehiclesProxy = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_SmsSentProxy != null)
                            {
                                m_SmsSentProxy.Faulted -= new EventHandler(m_SmsSentProxy_Faulted);
                                m_SmsSentProxy.Close();
                                m_SmsSentProxy = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_EmailCommunicatorProxy != null)
                            {
                                m_EmailCommunicatorProxy.Faulted -= new EventHandler(m_EmailCommunicatorProxy_Faulted);
                                m_EmailCommunicatorProxy.Close();
                                m_EmailCommunicatorProxy = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_MemberGroups != null)
                            {
                                m_MemberGroups.Faulted -= new EventHandler(m_MemberGroups_Faulted);
                                m_MemberGroups.Close();
                                m_MemberGroups = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_CitiesProxy != null)
                            {
                                m_CitiesProxy.Faulted -= new EventHandler(m_CitiesProxy_Faulted);
                                m_CitiesProxy.Close();
                                m_CitiesProxy = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_BookingProxy != null)
                            {
                                m_BookingProxy.Faulted -= new EventHandler(xBookingProxy_Faulted);
                                // The booking channel is aborted rather than closed, here and in
                                // FormClosing, which ends it at once without a closing exchange.
                                m_BookingProxy.Abort();
                                m_BookingProxy = null;
                            }
                        }
                        catch { }

                        // This point is reached only after EndUpdateBooking returned true,
                        // whatever happened with notifications that were skipped.
                        base.xSetStatus(StandardMessages.SavedSuccessfully);

                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);

                        // Closing raises FormClosing, which finds the cleared fields null and
                        // skips them.
                        this.Close();
                    }
                    else
                    {
                        // EndUpdateBooking returned false. The channels stay open and the form
                        // keeps the user's values for another attempt.
                        base.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            catch (Exception ex)
            {
                base.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Unlike the load failures, this log entry records the stack trace, not the
                // message; the message box has already shown ex.Message.
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + StandardMessages.FailedToSaveShortMsg + " - " + ex.StackTrace);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Queues xInitializeForm and pumps messages until it has run; it runs inside one of these
        /// DoEvents calls. LoadForm is queued only afterwards, so the lists are bound before it
        /// selects values in them.
        /// </summary>
        private void FormEditBooking_Load(object sender, EventArgs e)
        {
            IAsyncResult result = this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));

            while (!result.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }

            // EndInvoke collects the finished call before the booking is loaded.
            this.EndInvoke(result);

            //Loading updating reords.
            try
            {
                // Queued rather than called, so LoadForm runs after this handler returns, once the
                // message loop takes it up.
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadForm));
            }
            catch (Exception ex)
            {
                // The catch reports a failed booking load in a message box, the status bar and the
                // log.
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "booking"),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                base.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "booking"));
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + string.Format(StandardMessages.FaildLoadingRecords, "booking") + " - " + ex.Message);
            }
        }

        /// <summary>
        /// Closes every channel still open, each in its own try so one failure does not block the
        /// rest. Fields already cleared by xInitializeForm or a successful xUpdate are skipped.
        /// Faulted handlers are detached before Close, so closing does not call them back.
        /// </summary>
        private void FormEditBooking_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_VehiclesProxy != null)
                {
                    m_VehiclesProxy.Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
                    m_VehiclesProxy.Close();
                    m_VehiclesProxy = null;
                }
            }
            catch { }

            try
            {
                if (m_SmsSentProxy != null)
                {
                    m_SmsSentProxy.Faulted -= new EventHandler(m_SmsSentProxy_Faulted);
                    m_SmsSentProxy.Close();
                    m_SmsSentProxy = null;
                }
            }
            catch { }

            try
            {
                if (m_EmailCommunicatorProxy != null)
                {
                    m_EmailCommunicatorProxy.Faulted -= new EventHandler(m_EmailCommunicatorProxy_Faulted);
                    m_EmailCommunicatorProxy.Close();
                    m_EmailCommunicatorProxy = null;
                }
            }
            catch { }

            try
            {
                if (m_MemberGroups != null)
                {
                    m_MemberGroups.Faulted -= new EventHandler(m_MemberGroups_Faulted);
                    m_MemberGroups.Close();
                    m_MemberGroups = null;
                }
            }
            catch { }

            try
            {
                if (m_CitiesProxy != null)
                {
                    m_CitiesProxy.Faulted -= new EventHandler(m_CitiesProxy_Faulted);
                    m_CitiesProxy.Close();
                    m_CitiesProxy = null;
                }
            }
            catch { }

            try
            {
                if (m_BookingProxy != null)
                {
                    m_BookingProxy.Faulted -= new EventHandler(xBookingProxy_Faulted);
                    m_BookingProxy.Abort();
                    m_BookingProxy = null;
                }
            }
            catch { }

            // Forces a full garbage collection once the channels have been released.
            GC.Collect();
        }

        /// <summary>
        /// Fetches the cities again and rebinds the To list, and the From list too unless
        /// secondList is true. The From link passes the default false and so refreshes both lists;
        /// the To link refreshes only To. Rebinding swaps in a new data source, so the earlier
        /// choice is not kept and the city has to be picked again.
        /// </summary>
        private void ReloadCities(bool secondList = false)
        {
            try
            {
                base.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "cities"));

                IAsyncResult result = xCitiesProxy.BeginGetAllCitiesList(true, null, null);

                while (!result.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                DaldaTra.ClsListObject[] array = xCitiesProxy.EndGetAllCitiesList(result);

                // A separate array for the To list, for the same shared-binding reason as in
                // xInitializeForm.
                DaldaTra.ClsListObject[] arrayDest = array.ToArray();

                if (!secondList)
                {
                    this.comboBoxFromCity.DataSource = array;
                    this.comboBoxFromCity.DisplayMember = "DisplayValue";
                    this.comboBoxFromCity.ValueMember = "Key";
                }

                this.comboBoxToCity.DataSource = arrayDest;
                this.comboBoxToCity.DisplayMember = "DisplayValue";
                this.comboBoxToCity.ValueMember = "Key";

                base.xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "cities"),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                base.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "cities"));
                Logger.Write(DateTime.Now.ToLocalTime() + " - " + string.Format(StandardMessages.FaildLoadingRecords, "cities") + " - " + ex.Message);
            }
        }

        /// <summary>
        /// Refreshes both city lists, since ReloadCities with no argument rebinds From and To.
        /// </summary>
        private void linkLabelFromStation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReloadCities();
        }

        /// <summary>
        /// Refreshes only the To list; the From choice stays as it was.
        /// </summary>
        private void linkLabelToStation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReloadCities(true);
        }

        #endregion
    }
}
