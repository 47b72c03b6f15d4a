#region using directives

using System;
using System.Windows.Forms;
using System.ServiceModel;
using System.ComponentModel;
using System.Threading;
using System.Linq;

using TFCommonLibrary;
using TFCommonLibrary.Delegates;
using TFCommonLibrary.Validators;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using TFControlsLibrary.Util;

using ValteTra.Forms.Vehicles;

using DaldaTra;
using DaldaTra.VehiclesManagement.Vehicles;
using DaldaTra.HistoryManagement;
using DaldaTra.Booking;

using TFUtil = TFControlsLibrary.Util.Util;

#endregion

namespace ValteTra.Forms.Booking
{
    public class FormAddBooking : TFControlsLibrary.ParentForms.FrmAddStyle1
    {
        #region variables
        private VehicleTag m_VehicleTag;
        private History m_History;
        private Vehicle m_Vehicle;
        private DaldaTra.MembersManagement.IMemberGroupsAsync m_MemberGroups;
        private DaldaTra.CustomersManagement.Cities.ICitiesAsync m_CitiesProxy;
        protected DaldaTra.VehiclesManagement.Vehicles.IVehiclesAsync m_VehiclesProxy;
        protected DaldaTra.HistoryManagement.IVehiclesWeeklyHistoryAsync m_VehiclesWeeklyProxy;
        private DaldaTra.Booking.IBookingAsync m_BookingProxy;
        private bool m_IsSaving;
        protected DaldaTra.SmsLogs.ISmsSentLogAsync m_SmsSentProxy;
        protected DaldaTra.EmailCommunicator.IEmailCommunicatorAsync m_EmailCommunicatorProxy;
        private System.ComponentModel.IContainer components;
        #endregion

        #region TableLayoutPanel1
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        #endregion

        #region controls
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLongitude;
        private System.Windows.Forms.TextBox textBoxLongitudeRegion;
        private System.Windows.Forms.TextBox textBoxLongitude;
        private System.Windows.Forms.TextBox textBoxComments;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxRegNumber;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxLocation;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxCost;
        private System.Windows.Forms.TextBox textBoxPassenger;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxPassengerId;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxPassengerCell;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dateTimePickerBookingTime;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxLatitude;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxSpeed;
        private System.Windows.Forms.TextBox textBoxOdometer;
        private System.Windows.Forms.TextBox textBoxConfirmOdometer;
        private System.Windows.Forms.TextBox textBoxCompleteOdometer;
        private System.Windows.Forms.TextBox textBoxStay;
        private System.Windows.Forms.TextBox textBoxDistance;
        private System.Windows.Forms.TextBox textBoxDriver;
        private System.Windows.Forms.TextBox textBoxDriverCell;
        private System.Windows.Forms.CheckBox checkBoxConfirmed;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox checkBoxComplete;
        private System.Windows.Forms.CheckBox checkBoxCancelled;
        private System.Windows.Forms.ToolTip toolTipForm;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.CheckBox checkBoxReturnBooking;
        private System.Windows.Forms.ComboBox comboBoxBranchGroups;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLatitude;
        private System.Windows.Forms.TextBox textBoxLatitudeRegion;
        private System.Windows.Forms.LinkLabel linkLabelFromStation;
        private System.Windows.Forms.LinkLabel linkLabelToStation;
        private System.Windows.Forms.ComboBox comboBoxFromCity;
        private System.Windows.Forms.ComboBox comboBoxToCity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxCompletionLatitude;
        private System.Windows.Forms.TextBox textBoxCompletionLongitude;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dateTimePickerCompletionTime;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBoxCompletionLocation;
        #endregion

        #region proxies

        #region Booking
        private DaldaTra.Booking.IBookingAsync xBookingProxy
        {
            get
            {
                if (m_BookingProxy == null)
                {
                    m_BookingProxy = Util.BookingFactory.CreateChannel();
                    ((ICommunicationObject)m_BookingProxy).Faulted += new EventHandler(xBookingProxy_Faulted);
                }

                return m_BookingProxy;
            }
        }

        /// <summary>
        /// A faulted channel cannot be reused. It is unhooked, aborted and cleared so the next read
        /// of xBookingProxy creates a fresh one.
        /// </summary>
        void xBookingProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_BookingProxy).Faulted -= new EventHandler(xBookingProxy_Faulted);
            ((ICommunicationObject)m_BookingProxy).Abort();
            m_BookingProxy = null;
        }
        #endregion

        #endregion
        #region constructor
        /// <summary>
        /// The form refuses to open without a logged-in member profile. The check comes before
        /// InitializeComponent, so no controls are created for an unauthorised user.
        /// </summary>
        public FormAddBooking(string lang, VehicleTag vehicleTag)
            : base(lang)
        {
            if (Util.MemberProfile == null)
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }

            InitializeComponent();

            m_VehicleTag = vehicleTag;
        }
        #endregion

        #region UIMethods

        private DaldaTra.MembersManagement.IMemberGroupsAsync xMemberGroups
        {
            get
            {
                if (m_MemberGroups == null)
                {
                    m_MemberGroups = Util.GroupsFactory.CreateChannel();
                    ((ICommunicationObject)m_MemberGroups).Faulted += new EventHandler(m_MemberGroups_Faulted);
                }

                return m_MemberGroups;
            }
        }

        /// <summary>
        /// Clearing the field makes the next xMemberGroups access build a new channel.
        /// </summary>
        void m_MemberGroups_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_MemberGroups = null;
        }

        private DaldaTra.CustomersManagement.Cities.ICitiesAsync xCitiesProxy
        {
            get
            {
                if (m_CitiesProxy == null)
                {
                    m_CitiesProxy = Util.CitiesFactory.CreateChannel();
                    ((ICommunicationObject)m_CitiesProxy).Faulted += new EventHandler(m_CitiesProxy_Faulted);
                }

                return m_CitiesProxy;
            }
        }

        void m_CitiesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_CitiesProxy).Faulted -= new EventHandler(m_CitiesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_CitiesProxy = null;
        }

        #region VehiclesProxy
        protected DaldaTra.VehiclesManagement.Vehicles.IVehiclesAsync xVehiclesProxy
        {
            get
            {
                if (m_VehiclesProxy == null)
                {
                    m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                    ((ICommunicationObject)m_VehiclesProxy).Faulted += new EventHandler(m_VehiclesProxy_Faulted);
                }

                return m_VehiclesProxy;
            }
            set { m_VehiclesProxy = value; }
        }

        /// <summary>
        /// Virtual, so a derived form can change how a faulted vehicles channel is handled. The
        /// getter recreates the channel once the field is null.
        /// </summary>
        protected virtual void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_VehiclesProxy = null;
        }
        #endregion

        #region VehiclesWeeklyProxy
        protected DaldaTra.HistoryManagement.IVehiclesWeeklyHistoryAsync xVehiclesWeeklyProxy
        {
            get
            {
                if (m_VehiclesWeeklyProxy == null)
                {
                    m_VehiclesWeeklyProxy = Util.VehiclesWeeklyHistoryFactory.CreateChannel();
                    ((ICommunicationObject)m_VehiclesWeeklyProxy).Faulted += new EventHandler(m_VehiclesWeeklyProxy_Faulted);
                }

                return m_VehiclesWeeklyProxy;
            }
            set { m_VehiclesWeeklyProxy = value; }
        }

        protected virtual void m_VehiclesWeeklyProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_VehiclesWeeklyProxy).Faulted -= new EventHandler(m_VehiclesWeeklyProxy_Faulted);
            ((ICommunicationObject)m_VehiclesWeeklyProxy).Abort();
            m_VehiclesWeeklyProxy = null;
        }
        #endregion

        #region SmsSentLoggingProxy
        protected DaldaTra.SmsLogs.ISmsSentLogAsync SmsSentProxy
        {
            get
            {
                if (m_SmsSentProxy == null)
                {
                    m_SmsSentProxy = Util.SmsSentLogFactory.CreateChannel();
                    ((ICommunicationObject)m_SmsSentProxy).Faulted += new EventHandler(m_SmsSentProxy_Faulted);
                }

                return m_SmsSentProxy;
            }
            set { m_SmsSentProxy = value; }
        }

        protected virtual void m_SmsSentProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_SmsSentProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_SmsSentProxy = null;
        }
        #endregion

        #region EmailCommunicatorProxy
        protected DaldaTra.EmailCommunicator.IEmailCommunicatorAsync EmailCommunicatorProxy
        {
            get
            {
                if (m_EmailCommunicatorProxy == null)
                {
                    m_EmailCommunicatorProxy = Util.EmailCommunicatorFactory.CreateChannel();
                    ((ICommunicationObject)m_EmailCommunicatorProxy).Faulted += new EventHandler(m_EmailCommunicatorProxy_Faulted);
                }

                return m_EmailCommunicatorProxy;
            }
            set { m_EmailCommunicatorProxy = value; }
        }

        protected virtual void m_EmailCommunicatorProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_EmailCommunicatorProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_EmailCommunicatorProxy = null;
        }
        #endregion

        private void xInitializeForm()
        {
            // If this is called from another thread, the work is re-posted to the UI thread,
            // because it fills controls directly.
            if (InvokeRequired)
            {
                BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
                return;
            }

            try
            {
                xSetStatus(String.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "cities"));

                IAsyncResult ar = xCitiesProxy.BeginGetAllCitiesList(true, null, null);

                // This loop waits for the service call but keeps pumping messages, so the form
                // stays responsive. Clicks and other events can run while it waits. Every wait
                // loop in this form works the same way.
                while (ar.IsCompleted == false)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }

                ClsListObject[] countries = xCitiesProxy.EndGetAllCitiesList(ar);

                // ToArray gives the "to" list its own array. If both combos bound the same object,
                // they would share one binding position, and choosing a "from" city would also
                // change the "to" city.
                ClsListObject[] secondList = countries.ToArray();

                comboBoxFromCity.DataSource = countries;
                comboBoxFromCity.DisplayMember = "DisplayValue";
                comboBoxFromCity.ValueMember = "Key";

                comboBoxToCity.DataSource = secondList;
                comboBoxToCity.DisplayMember = "DisplayValue";
                comboBoxToCity.ValueMember = "Key";

                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "cities"), TFUtil.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                xSetStatus(String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "cities"));
                Logger.Write(String.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "cities"),
                        ex.Message));
            }

            try
            {
                #region Member Groups
                // "NA" is the key of the "Select Group" placeholder row, and the validator rejects
                // exactly this key.
                IAsyncResult ar = xMemberGroups.BeginGetGroupsListByMember(Util.MemberProfile.MemberID, "NA", "Select Group", null, null);

                xSetStatus(String.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "groups"));

                xShowProcessing();

                while (ar.IsCompleted == false)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }

                xHideProcessing();

                ClsListObject[] clsListObjs = xMemberGroups.EndGetGroupsListByMember(ar);

                comboBoxBranchGroups.DataSource = clsListObjs;
                comboBoxBranchGroups.DisplayMember = "DisplayValue";
                comboBoxBranchGroups.ValueMember = "Key";
                #endregion
            }
            catch (Exception ex)
            {
                xSetStatus(String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "groups"));
                Logger.Write(String.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "groups"),
                        ex.Message));
            }
            finally
            {
                ((System.ServiceModel.ICommunicationObject)xMemberGroups).Close();
                // The groups channel is closed after its single use. Clearing the field means any
                // later access opens a new channel instead of using a closed one.
                m_MemberGroups = null;
            }

            try
            {
                IAsyncResult ar = xVehiclesProxy.BeginGetVehicleByID(m_VehicleTag.VehicleID, null, null);

                xShowProcessing();

                while (ar.IsCompleted == false)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }

                m_Vehicle = xVehiclesProxy.EndGetVehicleByID(ar);
            }
            catch (Exception ex)
            {
                xSetStatus(String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "history"));
                Logger.Write(String.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "history"),
                        ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xVehiclesProxy).Close();
                // Setting the property to null forces a new vehicles channel for the lookup that
                // follows a save.
                xVehiclesProxy = null;
            }

            // If the vehicle lookup failed or returned nothing, the driver fields stay empty, and
            // validation will then reject the form.
            if (m_Vehicle != null)
            {
                textBoxDriver.Text = m_Vehicle.DriverName;
                textBoxDriverCell.Text = m_Vehicle.EmgCellNo1;
            }

            try
            {
                // Only the single latest history row is requested.
                IAsyncResult ar = xVehiclesWeeklyProxy.BeginGetLatestHistoryLocations(m_VehicleTag.VehicleID, 1, null, null);

                xShowProcessing();

                while (ar.IsCompleted == false)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }

                History[] historyList = xVehiclesWeeklyProxy.EndGetLatestHistoryLocations(ar);

                // With no history, m_History stays null and every position field stays blank. The
                // user must then fill them in by hand or validation fails.
                if (historyList != null && historyList.Length >= 1)
                { m_History = historyList[0]; }

                if (m_History != null)
                {
                    textBoxVehicleID.Text = m_History.VehicleID.ToString();
                    textBoxRegNumber.Text = m_History.RegNo;
                    // The group combo is set to the group stored on the tag. If that key is not in
                    // the list, the placeholder stays selected and validation will ask for a
                    // group.
                    comboBoxBranchGroups.SelectedValue = m_VehicleTag.GroupID;

                    // The format pads to at least two integer digits and six decimals, so 5.5
                    // becomes "05.500000". A minus sign is kept for negative values.
                    textBoxLatitude.Text = m_History.Latitude.ToString("00.000000");
                    textBoxLatitudeRegion.Text = m_History.NS;
                    textBoxLongitude.Text = m_History.Longitude.ToString("00.000000");
                    textBoxLongitudeRegion.Text = m_History.EW;
                    textBoxLocation.Text = m_History.Location;
                    textBoxStatus.Text = m_History.Status;
                    textBoxSpeed.Text = m_History.Speed.ToString("0.0");
                    // Odometer values are rounded to whole units for display, so 1234.6 shows as
                    // "1235".
                    textBoxOdometer.Text = m_History.Odometer.ToString("0");

                    // The confirming and completing odometers both start at the current reading.
                    // With no edits, the distance between them is zero.
                    textBoxConfirmOdometer.Text = m_History.Odometer.ToString("0");
                    textBoxCompleteOdometer.Text = m_History.Odometer.ToString("0");

                    // The completion time and place default to now and the vehicle's last known
                    // position.
                    dateTimePickerCompletionTime.Value = DateTime.Now;
                    textBoxCompletionLatitude.Text = m_History.Latitude.ToString("00.000000");
                    textBoxCompletionLongitude.Text = m_History.Longitude.ToString("00.000000");
                    textBoxCompletionLocation.Text = m_History.Location;

                    //Place the focus at cost field
                    textBoxCost.Focus();
                }
            }
            catch (Exception ex)
            {
                xSetStatus(String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "history"));
                Logger.Write(String.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "history"),
                        ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xVehiclesWeeklyProxy).Close();
                m_VehiclesWeeklyProxy = null;
            }

            xHideProcessing();
        }

        /// <summary>
        /// Every field is checked even after one fails, so all errors show together. Each passing
        /// field has its marker cleared, which removes errors left from an earlier attempt. If an
        /// exception occurs, the method returns whatever the flag was at that point.
        /// </summary>
        private Boolean xIsValidForm()
        {
            Boolean xFlag = true;

            try
            {
                if (InputValidator.IsValidDecimalNumber(textBoxVehicleID.Text.Trim()) == false)
                { xErrorProvider.SetError(textBoxVehicleID, "Enter valid vehicle id."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxVehicleID, ""); }

                if (textBoxRegNumber.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxRegNumber, "Enter valid vehicle registration number."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxRegNumber, ""); }

                // An empty key counts as no selection, just as the "NA" placeholder does.
                // Convert.ToString turns a null SelectedValue into an empty string, so null is
                // rejected too.
                if (Convert.ToString(comboBoxBranchGroups.SelectedValue).ToUpper().Equals("NA") ||
                    (Convert.ToString(comboBoxBranchGroups.SelectedValue) == string.Empty))
                { xErrorProvider.SetError(comboBoxBranchGroups, "Select a group to proceed."); xFlag = false; }
                else
                { xErrorProvider.SetError(comboBoxBranchGroups, ""); }

                if (InputValidator.IsValidDecimalNumber(textBoxLatitude.Text.Trim()) == false)
                { xErrorProvider.SetError(textBoxLatitude, "Enter valid latitude value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxLatitude, ""); }

                if (textBoxLatitudeRegion.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxLatitudeRegion, "Enter valid latitude region value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxLatitudeRegion, ""); }

                if (InputValidator.IsValidDecimalNumber(textBoxLongitude.Text.Trim()) == false)
                { xErrorProvider.SetError(textBoxLongitude, "Enter valid longitude value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxLongitude, ""); }

                if (textBoxLongitudeRegion.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxLongitudeRegion, "Enter valid longitude region value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxLongitudeRegion, ""); }

                if (textBoxLocation.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxLocation, "Enter valid location value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxLocation, ""); }

                if (textBoxStatus.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxStatus, "Enter valid location status value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxStatus, ""); }

                if (InputValidator.IsValidDecimalNumber(textBoxSpeed.Text.Trim()) == false)
                { xErrorProvider.SetError(textBoxSpeed, "Enter valid speed value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxSpeed, ""); }

                if (textBoxStatus.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxStatus, "Enter valid location status value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxStatus, ""); }

                if (textBoxOdometer.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxOdometer, "Enter valid location odometer value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxOdometer, ""); }

                // Cost must parse as a decimal number. Zero passes this check.
                if (InputValidator.IsValidDecimalNumber(textBoxCost.Text.Trim()) == false)
                { xErrorProvider.SetError(textBoxCost, "Enter valid cost value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxCost, ""); }

                if (textBoxPassenger.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxPassenger, "Enter valid passenger name text value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxPassenger, ""); }

                if (textBoxPassengerId.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxPassengerId, "Enter valid passenger id text value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxPassengerId, ""); }

                if (textBoxPassengerCell.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxPassengerCell, "Enter valid passenger cell value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxPassengerCell, ""); }

                if (Convert.ToString(comboBoxFromCity.SelectedValue).ToUpper().Equals("NA") ||
                    (Convert.ToString(comboBoxFromCity.SelectedValue) == string.Empty))
                { xErrorProvider.SetError(comboBoxFromCity, "Select from city to proceed."); xFlag = false; }
                else
                { xErrorProvider.SetError(comboBoxFromCity, ""); }

                if (Convert.ToString(comboBoxToCity.SelectedValue).ToUpper().Equals("NA") ||
                    (Convert.ToString(comboBoxToCity.SelectedValue) == string.Empty))
                { xErrorProvider.SetError(comboBoxToCity, "Select a group to proceed."); xFlag = false; }
                else
                { xErrorProvider.SetError(comboBoxToCity, ""); }

                // Both odometers must be numeric. Nothing here checks that the completing reading
                // is at least the confirming one.
                if (InputValidator.IsValidDecimalNumber(textBoxConfirmOdometer.Text.Trim()) == false)
                { xErrorProvider.SetError(textBoxConfirmOdometer, "Enter valid from (confirming) odometer value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxConfirmOdometer, ""); }

                if (InputValidator.IsValidDecimalNumber(textBoxCompleteOdometer.Text.Trim()) == false)
                { xErrorProvider.SetError(textBoxCompleteOdometer, "Enter valid to (completing) odometer value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxCompleteOdometer, ""); }

                if (InputValidator.IsValidDecimalNumber(textBoxStay.Text.Trim()) == false)
                { xErrorProvider.SetError(textBoxStay, "Enter valid stay value in minutes."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxStay, ""); }

                if (InputValidator.IsValidDecimalNumber(textBoxDistance.Text.Trim()) == false)
                { xErrorProvider.SetError(textBoxDistance, "Enter valid distance value in minutes."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxDistance, ""); }

                if (textBoxDriver.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxDriver, "Enter valid driver name value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxDriver, ""); }

                if (textBoxDriverCell.Text.Trim().Length == 0)
                { xErrorProvider.SetError(textBoxDriverCell, "Enter valid driver cell value."); xFlag = false; }
                else
                { xErrorProvider.SetError(textBoxDriverCell, ""); }
            }
            catch (Exception ex)
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.ErrorOccured, TFUtil.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now,
                    TFControlsLibrary.Util.StandardMessages.ErrorOccured,
                    ex.Message));
            }

            return xFlag;
        }

        /// <summary>
        /// The base method runs first. Nothing is sent unless every field passes validation. On
        /// success the proxies are closed and the form shuts, also when a notification then fails;
        /// on a failed save the form stays open with its contents intact. Add clicked again while
        /// the save and its notifications wait does nothing.
        /// </summary>
        protected override void xAdd()
        {
            if (m_IsSaving)
                return;
            base.xAdd();
            bool saved = false;

            try
            {
                if (xIsValidForm())
                {
                    xSetStatus(TFControlsLibrary.Util.StandardMessages.Saving);
                    m_IsSaving = true;

                    // Both pickers hold local time and are converted to UTC here. The service
                    // receives UTC values, while the SMS text below stamps local time. Empty
                    // completion coordinates (a vehicle with no history) are sent as null.
                    IAsyncResult ar = xBookingProxy.BeginAddBooking(
                        dateTimePickerBookingTime.Value.ToUniversalTime(),
                        Convert.ToInt64(textBoxVehicleID.Text),
                        Convert.ToString(comboBoxBranchGroups.SelectedValue).Trim(),
                        Convert.ToString(comboBoxBranchGroups.Text).Trim(),
                        textBoxRegNumber.Text,
                        Convert.ToDouble(textBoxLatitude.Text),
                        textBoxLatitudeRegion.Text,
                        Convert.ToDouble(textBoxLongitude.Text),
                        textBoxLongitudeRegion.Text,
                        textBoxLocation.Text,
                        textBoxStatus.Text.Equals("valid", StringComparison.OrdinalIgnoreCase) ? "A" : "V",
                        Convert.ToDouble(textBoxSpeed.Text),
                        Convert.ToDouble(textBoxOdometer.Text),
                        Convert.ToDouble(textBoxCost.Text),
                        textBoxPassenger.Text,
                        textBoxPassengerId.Text,
                        textBoxPassengerCell.Text,
                        Convert.ToString(comboBoxFromCity.SelectedValue).Trim(),
                        Convert.ToString(comboBoxToCity.SelectedValue).Trim(),
                        checkBoxReturnBooking.Checked,
                        Convert.ToDouble(textBoxDistance.Text),
                        (Int32)Convert.ToDouble(textBoxStay.Text),
                        textBoxDriver.Text,
                        textBoxDriverCell.Text,
                        Convert.ToDouble(textBoxConfirmOdometer.Text),
                        Convert.ToDouble(textBoxCompleteOdometer.Text),
                        textBoxComments.Text,
                        checkBoxConfirmed.Checked,
                        checkBoxCancelled.Checked,
                        checkBoxComplete.Checked,
                        dateTimePickerCompletionTime.Value.ToUniversalTime(),
                        textBoxCompletionLatitude.Text.Trim().Length == 0 ? (double?)null : Convert.ToDouble(textBoxCompletionLatitude.Text),
                        textBoxCompletionLongitude.Text.Trim().Length == 0 ? (double?)null : Convert.ToDouble(textBoxCompletionLongitude.Text),
                        textBoxCompletionLocation.Text,
                        Util.MemberProfile.MemberID,
                        null,
                        null);

                    xPicBoxProcessing.Show();

                    while (ar.IsCompleted == false)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }

                    xPicBoxProcessing.Hide();

                    // A false result means the service refused the booking. In that case no
                    // notifications are sent and the form stays open.
                    saved = xBookingProxy.EndAddBooking(ar);
                    if (saved)
                    {
                        // If this booking is not cancelled nor completed but still is confirmed/lodged then send sms/email notifications
                        if ((!checkBoxCancelled.Checked) && (!checkBoxComplete.Checked) && (checkBoxConfirmed.Checked))
                        {
                            // The vehicle is fetched again after the save so the AutoSMS,
                            // AutoEmail, alert lists and e-mail address used here are current. If
                            // this returns null, no SMS or e-mail is sent.
                            IAsyncResult arVehicle = xVehiclesProxy.BeginGetVehicleByID(Convert.ToInt64(textBoxVehicleID.Text), null, null);

                            while (arVehicle.IsCompleted == false)
                            {
                                Application.DoEvents();
                                Thread.Sleep(5);
                            }

                            Vehicle vehicle = xVehiclesProxy.EndGetVehicleByID(arVehicle);

                            if (null != vehicle)
                            {
                                // The timestamp in the message is the moment of sending, not the
                                // booking time the user picked. Both cities are read from
                                // SelectedItem, so a city must be selected in each list before
                                // this line runs.
                                string message = string.Format("Dear {0} {1}, Booking Confirmation from {2} to {3} at {4}.", textBoxPassenger.Text, textBoxPassengerId.Text, ((ClsListObject)comboBoxFromCity.SelectedItem).DisplayValue, ((ClsListObject)comboBoxToCity.SelectedItem).DisplayValue, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                                if (vehicle.AutoSMS)
                                {
                                    // An empty alert list means the defaults apply: both the
                                    // passenger and the driver get the same SMS, one after the
                                    // other.
                                    if (vehicle.Alerts.Trim().Length == 0)
                                    {
                                        // Send SMS using default alerts
                                        IAsyncResult arSms = SmsSentProxy.BeginQueueSMS(textBoxPassengerCell.Text, message, Convert.ToInt64(textBoxVehicleID.Text), textBoxRegNumber.Text, "HIGH", "Booking", null, null, null);

                                        while (arSms.IsCompleted == false)
                                        {
                                            Application.DoEvents();
                                            Thread.Sleep(5);
                                        }

                                        SmsSentProxy.EndQueueSMS(arSms);

                                        IAsyncResult arSms1 = SmsSentProxy.BeginQueueSMS(textBoxDriverCell.Text, message, Convert.ToInt64(textBoxVehicleID.Text), textBoxRegNumber.Text, "HIGH", "Booking", null, null, null);

                                        while (arSms1.IsCompleted == false)
                                        {
                                            Application.DoEvents();
                                            Thread.Sleep(5);
                                        }

                                        SmsSentProxy.EndQueueSMS(arSms1);
                                    }
                                    else
                                    {
                                        // Send SMS using custom alerts
                                        AvlAlarms[] arts = TFCommonLibrary.Util.GetAlertsArray(vehicle.Alerts);

                                        // With a custom alert list, SMS goes out only when OffHire
                                        // is in it. The break sends one pair of messages even if
                                        // OffHire appears more than once.
                                        foreach (AvlAlarms art in arts)
                                        {
                                            if (art == AvlAlarms.OffHire)
                                            {
                                                IAsyncResult arSms = SmsSentProxy.BeginQueueSMS(textBoxPassengerCell.Text, message, Convert.ToInt64(textBoxVehicleID.Text), textBoxRegNumber.Text, "HIGH", "Booking", null, null, null);

                                                while (arSms.IsCompleted == false)
                                                {
                                                    Application.DoEvents();
                                                    Thread.Sleep(5);
                                                }

                                                SmsSentProxy.EndQueueSMS(arSms);

                                                IAsyncResult arSms1 = SmsSentProxy.BeginQueueSMS(textBoxDriverCell.Text, message, Convert.ToInt64(textBoxVehicleID.Text), textBoxRegNumber.Text, "HIGH", "Booking", null, null, null);

                                                while (arSms1.IsCompleted == false)
                                                {
                                                    Application.DoEvents();
                                                    Thread.Sleep(5);
                                                }

                                                SmsSentProxy.EndQueueSMS(arSms1);

                                                break;
                                            }
                                        }
                                    }
                                }

                                if (vehicle.AutoEmail)
                                {
                                    if (vehicle.EmailAlerts.Trim().Length == 0)
                                    {
                                        // Send Email using default alerts
                                        IAsyncResult arEmail = EmailCommunicatorProxy.BeginSendEmail(vehicle.Email, string.Format("{0} Booking Confirmation", textBoxRegNumber.Text), message, message, Convert.ToInt64(textBoxVehicleID.Text), null, null);

                                        while (arEmail.IsCompleted == false)
                                        {
                                            Application.DoEvents();
                                            Thread.Sleep(5);
                                        }

                                        EmailCommunicatorProxy.EndSendEmail(arEmail);
                                    }
                                    else
                                    {
                                        // Send Email using custom alerts
                                        AvlAlarms[] arts = TFCommonLibrary.Util.GetAlertsArray(vehicle.EmailAlerts);

                                        foreach (AvlAlarms art in arts)
                                        {
                                            // As with SMS, one e-mail is sent at most, even if
                                            // OffHire repeats in the list.
                                            if (art == AvlAlarms.OffHire)
                                            {
                                                IAsyncResult arEmail = EmailCommunicatorProxy.BeginSendEmail(vehicle.Email, string.Format("{0} Booking Confirmation", textBoxRegNumber.Text), message, message, Convert.ToInt64(textBoxVehicleID.Text), null, null);

                                                while (arEmail.IsCompleted == false)
                                                {
                                                    Application.DoEvents();
                                                    Thread.Sleep(5);
                                                }

                                                EmailCommunicatorProxy.EndSendEmail(arEmail);

                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #region close proxies
                        // Each channel is closed in its own try block, so a failure closing one
                        // does not stop the others. The faulted handlers are removed first so a
                        // close that faults does not run them.
                        try
                        {
                            if (m_VehiclesProxy != null)
                            {
                                ((ICommunicationObject)m_VehiclesProxy).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
                                ((ICommunicationObject)m_VehiclesProxy).Close();
                                m_VehiclesProxy = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_SmsSentProxy != null)
                            {
                                ((ICommunicationObject)m_SmsSentProxy).Faulted -= new EventHandler(m_SmsSentProxy_Faulted);
                                ((ICommunicationObject)m_SmsSentProxy).Close();
                                m_SmsSentProxy = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_EmailCommunicatorProxy != null)
                            {
                                ((ICommunicationObject)m_EmailCommunicatorProxy).Faulted -= new EventHandler(m_EmailCommunicatorProxy_Faulted);
                                ((ICommunicationObject)m_EmailCommunicatorProxy).Close();
                                m_EmailCommunicatorProxy = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_MemberGroups != null)
                            {
                                ((ICommunicationObject)m_MemberGroups).Faulted -= new EventHandler(m_MemberGroups_Faulted);
                                ((ICommunicationObject)m_MemberGroups).Close();
                                m_MemberGroups = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_CitiesProxy != null)
                            {
                                ((ICommunicationObject)m_CitiesProxy).Faulted -= new EventHandler(m_CitiesProxy_Faulted);
                                ((ICommunicationObject)m_CitiesProxy).Close();
                                m_CitiesProxy = null;
                            }
                        }
                        catch { }

                        try
                        {
                            if (m_BookingProxy != null)
                            {
                                ((ICommunicationObject)m_BookingProxy).Faulted -= new EventHandler(xBookingProxy_Faulted);
                                ((ICommunicationObject)m_BookingProxy).Abort();
                                m_BookingProxy = null;
                            }
                        }
                        catch { }
                        #endregion

                        xSetStatus(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully);
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully, TFUtil.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        // Closing the form raises FormClosing. Every field cleared above makes
                        // that cleanup skip the matching channel.
                        m_IsSaving = false;
                        this.Close();
                    }
                    else
                    {
                        xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, TFUtil.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception ex)
            {
                // Conversion errors, service faults and notification failures all land here. The
                // message is shown to the user and the stack trace is logged. If the save itself
                // succeeded (a notification failed), the status says the booking is stored and the
                // form closes, so a retry cannot store it twice.
                xSetStatus(saved ? TFControlsLibrary.Util.StandardMessages.SavedSuccessfully : TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(ex.Message, TFUtil.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.Write(String.Format("{0} - {1} - {2}",
                    DateTime.Now.ToLocalTime(), TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
                m_IsSaving = false;
                if (saved) this.Close();
            }
            finally
            {
                m_IsSaving = false;
            }
        }

        private void FormAddBooking_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues the loading until after Load returns, so the form can appear
            // before the service calls start.
            BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
        }

        /// <summary>
        /// Runs on every close path, including after a successful save, and refuses the close while
        /// a save waits. Channels that are still open are unhooked and shut. Errors are swallowed so
        /// they never block closing.
        /// </summary>
        private void FormAddBooking_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_IsSaving)
            {
                e.Cancel = true;
                return;
            }
            #region close proxies
            try
            {
                if (m_VehiclesProxy != null)
                {
                    ((ICommunicationObject)m_VehiclesProxy).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
                    ((ICommunicationObject)m_VehiclesProxy).Close();
                    m_VehiclesProxy = null;
                }
            }
            catch { }

            try
            {
                if (m_SmsSentProxy != null)
                {
                    ((ICommunicationObject)m_SmsSentProxy).Faulted -= new EventHandler(m_SmsSentProxy_Faulted);
                    ((ICommunicationObject)m_SmsSentProxy).Close();
                    m_SmsSentProxy = null;
                }
            }
            catch { }

            try
            {
                if (m_EmailCommunicatorProxy != null)
                {
                    ((ICommunicationObject)m_EmailCommunicatorProxy).Faulted -= new EventHandler(m_EmailCommunicatorProxy_Faulted);
                    ((ICommunicationObject)m_EmailCommunicatorProxy).Close();
                    m_EmailCommunicatorProxy = null;
                }
            }
            catch { }

            try
            {
                if (m_MemberGroups != null)
                {
                    ((ICommunicationObject)m_MemberGroups).Faulted -= new EventHandler(m_MemberGroups_Faulted);
                    ((ICommunicationObject)m_MemberGroups).Close();
                    m_MemberGroups = null;
                }
            }
            catch { }

            try
            {
                if (m_CitiesProxy != null)
                {
                    ((ICommunicationObject)m_CitiesProxy).Faulted -= new EventHandler(m_CitiesProxy_Faulted);
                    ((ICommunicationObject)m_CitiesProxy).Close();
                    m_CitiesProxy = null;
                }
            }
            catch { }

            try
            {
                if (m_BookingProxy != null)
                {
                    ((ICommunicationObject)m_BookingProxy).Faulted -= new EventHandler(xBookingProxy_Faulted);
                    ((ICommunicationObject)m_BookingProxy).Abort();
                    m_BookingProxy = null;
                }
            }
            catch { }
            #endregion

            // Forces a collection once the channels are released.
            GC.Collect();
        }

        /// <summary>
        /// With secondList false, both city lists are reloaded from one fetch. With true, only the
        /// "to" list is replaced, which keeps the current "from" selection.
        /// </summary>
        private void ReloadCities(bool secondList = false)
        {
            try
            {
                // fetch new locations lists
                xSetStatus(String.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "cities"));

                IAsyncResult ar = xCitiesProxy.BeginGetAllCitiesList(true, null, null);

                while (ar.IsCompleted == false)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }

                ClsListObject[] countries = xCitiesProxy.EndGetAllCitiesList(ar);

                // A separate array for the "to" list, so the two combos do not share a binding
                // position.
                ClsListObject[] toCities = countries.ToArray();

                if (!secondList)
                {
                    comboBoxFromCity.DataSource = countries;
                    comboBoxFromCity.DisplayMember = "DisplayValue";
                    comboBoxFromCity.ValueMember = "Key";
                }

                comboBoxToCity.DataSource = toCities;
                comboBoxToCity.DisplayMember = "DisplayValue";
                comboBoxToCity.ValueMember = "Key";

                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "cities"), TFUtil.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                xSetStatus(String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "cities"));
                Logger.Write(String.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "cities"),
                        ex.Message));
            }
        }
        #endregion

        private void linkLabelFromStation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReloadCities();
        }

        private void linkLabelToStation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reloads only the destination list.
            ReloadCities(true);
        }

        #region designer
        /// <summary>
        /// Disposes the designer components, such as the tooltip and error provider, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddBooking));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelLongitude = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxLongitudeRegion = new System.Windows.Forms.TextBox();
            this.textBoxLongitude = new System.Windows.Forms.TextBox();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxRegNumber = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxCost = new System.Windows.Forms.TextBox();
            this.textBoxPassenger = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxPassengerId = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxPassengerCell = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.dateTimePickerBookingTime = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.textBoxSpeed = new System.Windows.Forms.TextBox();
            this.textBoxOdometer = new System.Windows.Forms.TextBox();
            this.textBoxConfirmOdometer = new System.Windows.Forms.TextBox();
            this.textBoxCompleteOdometer = new System.Windows.Forms.TextBox();
            this.textBoxStay = new System.Windows.Forms.TextBox();
            this.textBoxDistance = new System.Windows.Forms.TextBox();
            this.textBoxDriver = new System.Windows.Forms.TextBox();
            this.textBoxDriverCell = new System.Windows.Forms.TextBox();
            this.checkBoxConfirmed = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.checkBoxComplete = new System.Windows.Forms.CheckBox();
            this.checkBoxCancelled = new System.Windows.Forms.CheckBox();
            this.checkBoxReturnBooking = new System.Windows.Forms.CheckBox();
            this.comboBoxBranchGroups = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelLatitude = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxLatitudeRegion = new System.Windows.Forms.TextBox();
            this.textBoxLatitude = new System.Windows.Forms.TextBox();
            this.linkLabelFromStation = new System.Windows.Forms.LinkLabel();
            this.linkLabelToStation = new System.Windows.Forms.LinkLabel();
            this.comboBoxFromCity = new System.Windows.Forms.ComboBox();
            this.comboBoxToCity = new System.Windows.Forms.ComboBox();
            this.textBoxCompletionLongitude = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxCompletionLatitude = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePickerCompletionTime = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxCompletionLocation = new System.Windows.Forms.TextBox();
            this.toolTipForm = new System.Windows.Forms.ToolTip(this.components);
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelLongitude.SuspendLayout();
            this.tableLayoutPanelLatitude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // xPnlBottom
            // 
            resources.ApplyResources(this.xPnlBottom, "xPnlBottom");
            // 
            // xPnlTop
            // 
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelLongitude, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label19, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVehicleID, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRegNumber, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label23, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label22, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label12, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLocation, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label9, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.label10, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCost, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPassenger, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.label13, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPassengerId, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.label14, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPassengerCell, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.label36, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label11, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label31, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label16, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerBookingTime, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label24, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.label21, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.label35, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.label33, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.label17, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.label34, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.label20, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.label29, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.textBoxStatus, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSpeed, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOdometer, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxConfirmOdometer, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCompleteOdometer, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxStay, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDistance, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDriver, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDriverCell, 6, 10);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxConfirmed, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.label27, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.label25, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxComplete, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCancelled, 6, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxReturnBooking, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxBranchGroups, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelLatitude, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.linkLabelFromStation, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.linkLabelToStation, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFromCity, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxToCity, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCompletionLongitude, 6, 12);
            this.tableLayoutPanel1.Controls.Add(this.label15, 5, 12);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCompletionLatitude, 4, 12);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerCompletionTime, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.label18, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.label26, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCompletionLocation, 2, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanelLongitude
            // 
            resources.ApplyResources(this.tableLayoutPanelLongitude, "tableLayoutPanelLongitude");
            this.tableLayoutPanelLongitude.Controls.Add(this.textBoxLongitudeRegion, 1, 0);
            this.tableLayoutPanelLongitude.Controls.Add(this.textBoxLongitude, 0, 0);
            this.tableLayoutPanelLongitude.Name = "tableLayoutPanelLongitude";
            // 
            // textBoxLongitudeRegion
            // 
            resources.ApplyResources(this.textBoxLongitudeRegion, "textBoxLongitudeRegion");
            this.textBoxLongitudeRegion.Name = "textBoxLongitudeRegion";
            this.toolTipForm.SetToolTip(this.textBoxLongitudeRegion, resources.GetString("textBoxLongitudeRegion.ToolTip"));
            // 
            // textBoxLongitude
            // 
            resources.ApplyResources(this.textBoxLongitude, "textBoxLongitude");
            this.textBoxLongitude.Name = "textBoxLongitude";
            this.toolTipForm.SetToolTip(this.textBoxLongitude, resources.GetString("textBoxLongitude.ToolTip"));
            // 
            // textBoxComments
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxComments, 5);
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.Name = "textBoxComments";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.toolTipForm.SetToolTip(this.textBoxVehicleID, resources.GetString("textBoxVehicleID.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxRegNumber
            // 
            resources.ApplyResources(this.textBoxRegNumber, "textBoxRegNumber");
            this.textBoxRegNumber.Name = "textBoxRegNumber";
            this.toolTipForm.SetToolTip(this.textBoxRegNumber, resources.GetString("textBoxRegNumber.ToolTip"));
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // textBoxLocation
            // 
            resources.ApplyResources(this.textBoxLocation, "textBoxLocation");
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxLocation, 3);
            this.textBoxLocation.Name = "textBoxLocation";
            this.toolTipForm.SetToolTip(this.textBoxLocation, resources.GetString("textBoxLocation.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBoxCost
            // 
            resources.ApplyResources(this.textBoxCost, "textBoxCost");
            this.textBoxCost.Name = "textBoxCost";
            this.toolTipForm.SetToolTip(this.textBoxCost, resources.GetString("textBoxCost.ToolTip"));
            // 
            // textBoxPassenger
            // 
            resources.ApplyResources(this.textBoxPassenger, "textBoxPassenger");
            this.textBoxPassenger.Name = "textBoxPassenger";
            this.toolTipForm.SetToolTip(this.textBoxPassenger, resources.GetString("textBoxPassenger.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textBoxPassengerId
            // 
            resources.ApplyResources(this.textBoxPassengerId, "textBoxPassengerId");
            this.textBoxPassengerId.Name = "textBoxPassengerId";
            this.toolTipForm.SetToolTip(this.textBoxPassengerId, resources.GetString("textBoxPassengerId.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // textBoxPassengerCell
            // 
            resources.ApplyResources(this.textBoxPassengerCell, "textBoxPassengerCell");
            this.textBoxPassengerCell.Name = "textBoxPassengerCell";
            this.toolTipForm.SetToolTip(this.textBoxPassengerCell, resources.GetString("textBoxPassengerCell.ToolTip"));
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.tableLayoutPanel1.SetColumnSpan(this.label36, 2);
            this.label36.Name = "label36";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.tableLayoutPanel1.SetColumnSpan(this.label31, 2);
            this.label31.Name = "label31";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // dateTimePickerBookingTime
            // 
            resources.ApplyResources(this.dateTimePickerBookingTime, "dateTimePickerBookingTime");
            this.dateTimePickerBookingTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBookingTime.Name = "dateTimePickerBookingTime";
            this.toolTipForm.SetToolTip(this.dateTimePickerBookingTime, resources.GetString("dateTimePickerBookingTime.ToolTip"));
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // textBoxStatus
            // 
            resources.ApplyResources(this.textBoxStatus, "textBoxStatus");
            this.textBoxStatus.Name = "textBoxStatus";
            this.toolTipForm.SetToolTip(this.textBoxStatus, resources.GetString("textBoxStatus.ToolTip"));
            // 
            // textBoxSpeed
            // 
            resources.ApplyResources(this.textBoxSpeed, "textBoxSpeed");
            this.textBoxSpeed.Name = "textBoxSpeed";
            this.toolTipForm.SetToolTip(this.textBoxSpeed, resources.GetString("textBoxSpeed.ToolTip"));
            // 
            // textBoxOdometer
            // 
            resources.ApplyResources(this.textBoxOdometer, "textBoxOdometer");
            this.textBoxOdometer.Name = "textBoxOdometer";
            this.toolTipForm.SetToolTip(this.textBoxOdometer, resources.GetString("textBoxOdometer.ToolTip"));
            // 
            // textBoxConfirmOdometer
            // 
            resources.ApplyResources(this.textBoxConfirmOdometer, "textBoxConfirmOdometer");
            this.textBoxConfirmOdometer.Name = "textBoxConfirmOdometer";
            this.toolTipForm.SetToolTip(this.textBoxConfirmOdometer, resources.GetString("textBoxConfirmOdometer.ToolTip"));
            // 
            // textBoxCompleteOdometer
            // 
            resources.ApplyResources(this.textBoxCompleteOdometer, "textBoxCompleteOdometer");
            this.textBoxCompleteOdometer.Name = "textBoxCompleteOdometer";
            this.toolTipForm.SetToolTip(this.textBoxCompleteOdometer, resources.GetString("textBoxCompleteOdometer.ToolTip"));
            // 
            // textBoxStay
            // 
            resources.ApplyResources(this.textBoxStay, "textBoxStay");
            this.textBoxStay.Name = "textBoxStay";
            this.toolTipForm.SetToolTip(this.textBoxStay, resources.GetString("textBoxStay.ToolTip"));
            // 
            // textBoxDistance
            // 
            resources.ApplyResources(this.textBoxDistance, "textBoxDistance");
            this.textBoxDistance.Name = "textBoxDistance";
            this.toolTipForm.SetToolTip(this.textBoxDistance, resources.GetString("textBoxDistance.ToolTip"));
            // 
            // textBoxDriver
            // 
            resources.ApplyResources(this.textBoxDriver, "textBoxDriver");
            this.textBoxDriver.Name = "textBoxDriver";
            this.toolTipForm.SetToolTip(this.textBoxDriver, resources.GetString("textBoxDriver.ToolTip"));
            // 
            // textBoxDriverCell
            // 
            resources.ApplyResources(this.textBoxDriverCell, "textBoxDriverCell");
            this.textBoxDriverCell.Name = "textBoxDriverCell";
            this.toolTipForm.SetToolTip(this.textBoxDriverCell, resources.GetString("textBoxDriverCell.ToolTip"));
            // 
            // checkBoxConfirmed
            // 
            resources.ApplyResources(this.checkBoxConfirmed, "checkBoxConfirmed");
            this.checkBoxConfirmed.Name = "checkBoxConfirmed";
            this.toolTipForm.SetToolTip(this.checkBoxConfirmed, resources.GetString("checkBoxConfirmed.ToolTip"));
            this.checkBoxConfirmed.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // checkBoxComplete
            // 
            resources.ApplyResources(this.checkBoxComplete, "checkBoxComplete");
            this.checkBoxComplete.Name = "checkBoxComplete";
            this.toolTipForm.SetToolTip(this.checkBoxComplete, resources.GetString("checkBoxComplete.ToolTip"));
            this.checkBoxComplete.UseVisualStyleBackColor = true;
            // 
            // checkBoxCancelled
            // 
            resources.ApplyResources(this.checkBoxCancelled, "checkBoxCancelled");
            this.checkBoxCancelled.Name = "checkBoxCancelled";
            this.toolTipForm.SetToolTip(this.checkBoxCancelled, resources.GetString("checkBoxCancelled.ToolTip"));
            this.checkBoxCancelled.UseVisualStyleBackColor = true;
            // 
            // checkBoxReturnBooking
            // 
            resources.ApplyResources(this.checkBoxReturnBooking, "checkBoxReturnBooking");
            this.checkBoxReturnBooking.Name = "checkBoxReturnBooking";
            this.toolTipForm.SetToolTip(this.checkBoxReturnBooking, resources.GetString("checkBoxReturnBooking.ToolTip"));
            this.checkBoxReturnBooking.UseVisualStyleBackColor = true;
            // 
            // comboBoxBranchGroups
            // 
            resources.ApplyResources(this.comboBoxBranchGroups, "comboBoxBranchGroups");
            this.comboBoxBranchGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBranchGroups.FormattingEnabled = true;
            this.comboBoxBranchGroups.Name = "comboBoxBranchGroups";
            // 
            // tableLayoutPanelLatitude
            // 
            resources.ApplyResources(this.tableLayoutPanelLatitude, "tableLayoutPanelLatitude");
            this.tableLayoutPanelLatitude.Controls.Add(this.textBoxLatitudeRegion, 1, 0);
            this.tableLayoutPanelLatitude.Controls.Add(this.textBoxLatitude, 0, 0);
            this.tableLayoutPanelLatitude.Name = "tableLayoutPanelLatitude";
            // 
            // textBoxLatitudeRegion
            // 
            resources.ApplyResources(this.textBoxLatitudeRegion, "textBoxLatitudeRegion");
            this.textBoxLatitudeRegion.Name = "textBoxLatitudeRegion";
            this.toolTipForm.SetToolTip(this.textBoxLatitudeRegion, resources.GetString("textBoxLatitudeRegion.ToolTip"));
            // 
            // textBoxLatitude
            // 
            resources.ApplyResources(this.textBoxLatitude, "textBoxLatitude");
            this.textBoxLatitude.Name = "textBoxLatitude";
            this.toolTipForm.SetToolTip(this.textBoxLatitude, resources.GetString("textBoxLatitude.ToolTip"));
            // 
            // linkLabelFromStation
            // 
            resources.ApplyResources(this.linkLabelFromStation, "linkLabelFromStation");
            this.linkLabelFromStation.Name = "linkLabelFromStation";
            this.linkLabelFromStation.TabStop = true;
            this.toolTipForm.SetToolTip(this.linkLabelFromStation, resources.GetString("linkLabelFromStation.ToolTip"));
            this.linkLabelFromStation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFromStation_LinkClicked);
            // 
            // linkLabelToStation
            // 
            resources.ApplyResources(this.linkLabelToStation, "linkLabelToStation");
            this.linkLabelToStation.Name = "linkLabelToStation";
            this.linkLabelToStation.TabStop = true;
            this.toolTipForm.SetToolTip(this.linkLabelToStation, resources.GetString("linkLabelToStation.ToolTip"));
            this.linkLabelToStation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelToStation_LinkClicked);
            // 
            // comboBoxFromCity
            // 
            resources.ApplyResources(this.comboBoxFromCity, "comboBoxFromCity");
            this.comboBoxFromCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFromCity.FormattingEnabled = true;
            this.comboBoxFromCity.Name = "comboBoxFromCity";
            this.toolTipForm.SetToolTip(this.comboBoxFromCity, resources.GetString("comboBoxFromCity.ToolTip"));
            // 
            // comboBoxToCity
            // 
            resources.ApplyResources(this.comboBoxToCity, "comboBoxToCity");
            this.comboBoxToCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxToCity.FormattingEnabled = true;
            this.comboBoxToCity.Name = "comboBoxToCity";
            this.toolTipForm.SetToolTip(this.comboBoxToCity, resources.GetString("comboBoxToCity.ToolTip"));
            // 
            // textBoxCompletionLongitude
            // 
            resources.ApplyResources(this.textBoxCompletionLongitude, "textBoxCompletionLongitude");
            this.textBoxCompletionLongitude.Name = "textBoxCompletionLongitude";
            this.toolTipForm.SetToolTip(this.textBoxCompletionLongitude, resources.GetString("textBoxCompletionLongitude.ToolTip"));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // textBoxCompletionLatitude
            // 
            resources.ApplyResources(this.textBoxCompletionLatitude, "textBoxCompletionLatitude");
            this.textBoxCompletionLatitude.Name = "textBoxCompletionLatitude";
            this.toolTipForm.SetToolTip(this.textBoxCompletionLatitude, resources.GetString("textBoxCompletionLatitude.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // dateTimePickerCompletionTime
            // 
            resources.ApplyResources(this.dateTimePickerCompletionTime, "dateTimePickerCompletionTime");
            this.dateTimePickerCompletionTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerCompletionTime.Name = "dateTimePickerCompletionTime";
            this.toolTipForm.SetToolTip(this.dateTimePickerCompletionTime, resources.GetString("dateTimePickerCompletionTime.ToolTip"));
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // textBoxCompletionLocation
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCompletionLocation, 5);
            resources.ApplyResources(this.textBoxCompletionLocation, "textBoxCompletionLocation");
            this.textBoxCompletionLocation.Name = "textBoxCompletionLocation";
            this.toolTipForm.SetToolTip(this.textBoxCompletionLocation, resources.GetString("textBoxCompletionLocation.ToolTip"));
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FormAddBooking
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormAddBooking";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddBooking_FormClosing);
            this.Load += new System.EventHandler(this.FormAddBooking_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelLongitude.ResumeLayout(false);
            this.tableLayoutPanelLongitude.PerformLayout();
            this.tableLayoutPanelLatitude.ResumeLayout(false);
            this.tableLayoutPanelLatitude.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
