/*
 * Lets a user view and change which input or output setting is assigned to each of one vehicle's
 * twelve IO slots: four digital inputs, four digital outputs and four analog inputs, with each
 * analog input also carrying a free-text value and unit. On load the form fills its combo boxes
 * from three list services, then asks the vehicle IO service for the stored configuration and
 * selects the matching entries. Saving sends every selection and text field, plus the member ID
 * and the timestamp received on load, back to the vehicle IO service. Each service proxy is
 * created on first access by its property, dropped when it faults and closed after use. Every
 * remote call is started asynchronously and then waited on by polling its IAsyncResult on the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra;
using DaldaTra.AnalogInputs;
using DaldaTra.DigitalInputs;
using DaldaTra.DigitalOutputs;
using DaldaTra.VehiclesManagement.VehicleIO;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.Util;
using Util = ValteTra.Util;

namespace ValteTra.Forms.Vehicles
{
    /// <summary>
    /// Form for one vehicle's IO assignment. It can only be constructed while Util.MemberProfile is
    /// set, because that profile's MemberID is sent with every save.
    /// </summary>
    public class FrmConfigureIO : TFControlsLibrary.ParentForms.FrmAddStyle1
    {
        /// <summary>
        /// Identifies the vehicle whose configuration is both fetched in LoadConfiguration and
        /// written in xAdd; it is fixed for the life of the form.
        /// </summary>
        private long m_VehicleID;
        private string m_RegNo;
        /// <summary>
        /// Result of the last GetVehicleIO call. It stays null if the service returned nothing or
        /// the load failed, and in that case xAdd sends a null timestamp.
        /// </summary>
        private DaldaTra.VehiclesManagement.VehicleIO.VehicleIO m_LoadedConfiguration;

        /// <summary>
        /// Backing fields for the lazily created proxies. A null field means the next read of the
        /// matching property builds a fresh channel. Code that reads a field directly instead of
        /// its property gets no such creation.
        /// </summary>
        protected IVehicleIOAsync m_VehicleIOProxy;
        protected IDigitalInputsAsync m_DigitalInputsProxy;
        protected IDigitalOutputsAsync m_DigitalOutputsProxy;
        protected IAnalogInputsAsync m_AnalogInputsProxy;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private ComboBox comboBoxDIN1;
        private ComboBox comboBoxDIN2;
        private ComboBox comboBoxDIN3;
        private ComboBox comboBoxDIN4;
        private ComboBox comboBoxOUT1;
        private ComboBox comboBoxOUT2;
        private ComboBox comboBoxOUT3;
        private ComboBox comboBoxOUT4;
        private ComboBox comboBoxAIN1;
        private ComboBox comboBoxAIN2;
        private ComboBox comboBoxAIN3;
        private ComboBox comboBoxAIN4;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private TextBox textBoxAIN2V2U;
        private TextBox textBoxAIN2UNT;
        private TextBox textBoxAIN3V2U;
        private TextBox textBoxAIN3UNT;
        private TextBox textBoxAIN4V2U;
        private TextBox textBoxAIN4UNT;
        private TextBox textBoxAIN1V2U;
        private TextBox textBoxAIN1UNT;
        private Label label23;
        private Label labelVehicleID;
        private Label label25;
        private Label labelRegNo;

        /// <summary>
        /// Throws before any control is built if no member profile is present. Otherwise it stores
        /// the vehicle identity and shows it in the two read-only labels.
        /// </summary>
        public FrmConfigureIO(string lang, long vehicleID, string regNo) : base(lang)
        {
            if (Util.MemberProfile == null)
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            m_VehicleID = vehicleID;
            m_RegNo = regNo;
            InitializeComponent();
            labelVehicleID.Text = m_VehicleID.ToString();
            labelRegNo.Text = m_RegNo;
        }
        /// <summary>
        /// Creates the channel on first read and subscribes to its Faulted event. Later reads
        /// return the same instance until the Faulted handler or FormClosing clears the field.
        /// </summary>
        protected IVehicleIOAsync VehicleIOProxy
        {
            get
            {
                if (m_VehicleIOProxy == null)
                {
                    m_VehicleIOProxy = ValteTra.Util.VehicleIOFactory.CreateChannel();
                    ((ICommunicationObject)m_VehicleIOProxy).Faulted += m_VehicleIOProxy_Faulted;
                }
                return m_VehicleIOProxy;
            }
            set { m_VehicleIOProxy = value; }
        }
        /// <summary>
        /// A faulted WCF channel cannot be closed gracefully, so it is aborted. The field is nulled
        /// so the next VehicleIOProxy read builds a new channel. The handler is unsubscribed first
        /// so the discarded channel keeps no reference to the form.
        /// </summary>
        protected virtual void m_VehicleIOProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_VehicleIOProxy).Faulted -= m_VehicleIOProxy_Faulted;
            ((ICommunicationObject)m_VehicleIOProxy).Abort();
            m_VehicleIOProxy = null;
        }

        /// <summary>
        /// Same lazy create-and-subscribe pattern as VehicleIOProxy, used only by the digital
        /// inputs block of InitializeForm.
        /// </summary>
        protected IDigitalInputsAsync DigitalInputsProxy
        {
            get
            {
                if (m_DigitalInputsProxy == null)
                {
                    m_DigitalInputsProxy = ValteTra.Util.DigitalInputsFactory.CreateChannel();
                    ((ICommunicationObject)m_DigitalInputsProxy).Faulted += m_DigitalInputsProxy_Faulted;
                }
                return m_DigitalInputsProxy;
            }
            set { m_DigitalInputsProxy = value; }
        }
        /// <summary>
        /// Aborts and forgets the faulted digital inputs channel so a later property read can start
        /// over.
        /// </summary>
        protected virtual void m_DigitalInputsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_DigitalInputsProxy).Faulted -= m_DigitalInputsProxy_Faulted;
            ((ICommunicationObject)m_DigitalInputsProxy).Abort();
            m_DigitalInputsProxy = null;
        }

        /// <summary>
        /// Lazily created channel to the digital outputs list service, used only while
        /// InitializeForm fills the OUT combo boxes.
        /// </summary>
        protected IDigitalOutputsAsync DigitalOutputsProxy
        {
            get
            {
                if (m_DigitalOutputsProxy == null)
                {
                    m_DigitalOutputsProxy = ValteTra.Util.DigitalOutputsFactory.CreateChannel();
                    ((ICommunicationObject)m_DigitalOutputsProxy).Faulted += m_DigitalOutputsProxy_Faulted;
                }
                return m_DigitalOutputsProxy;
            }
            set { m_DigitalOutputsProxy = value; }
        }
        /// <summary>
        /// Aborts and forgets the faulted digital outputs channel.
        /// </summary>
        protected virtual void m_DigitalOutputsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_DigitalOutputsProxy).Faulted -= m_DigitalOutputsProxy_Faulted;
            ((ICommunicationObject)m_DigitalOutputsProxy).Abort();
            m_DigitalOutputsProxy = null;
        }

        /// <summary>
        /// Lazily created channel to the analog inputs list service, used only while InitializeForm
        /// fills the AIN combo boxes.
        /// </summary>
        protected IAnalogInputsAsync AnalogInputsProxy
        {
            get
            {
                if (m_AnalogInputsProxy == null)
                {
                    m_AnalogInputsProxy = ValteTra.Util.AnalogInputsFactory.CreateChannel();
                    ((ICommunicationObject)m_AnalogInputsProxy).Faulted += m_AnalogInputsProxy_Faulted;
                }
                return m_AnalogInputsProxy;
            }
            set { m_AnalogInputsProxy = value; }
        }
        /// <summary>
        /// Aborts and forgets the faulted analog inputs channel.
        /// </summary>
        protected virtual void m_AnalogInputsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_AnalogInputsProxy).Faulted -= m_AnalogInputsProxy_Faulted;
            ((ICommunicationObject)m_AnalogInputsProxy).Abort();
            m_AnalogInputsProxy = null;
        }
        /// <summary>
        /// Runs the list loading first and the configuration loading second. SelectedValue in
        /// LoadConfiguration can only match once the combo boxes have their data sources.
        /// </summary>
        private void FrmConfigureIO_Load(object sender, EventArgs e)
        {
            try
            {
                xSetStatus("Initializing form ...");
                // Posting InitializeForm to the form's own message queue and pumping with DoEvents
                // lets it run inside this loop. The loop ends once it returns, and the form can
                // repaint while the lists load.
                IAsyncResult asyncResult = this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                // EndInvoke rethrows any exception that escaped InitializeForm, so the catch below
                // logs it and shows the failure status.
                EndInvoke(asyncResult);
                xSetStatus("Ready.");
                // Queued rather than called, so LoadConfiguration runs after the Load event has
                // finished and the list bindings are in place.
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadConfiguration));
            }
            catch (Exception ex)
            {
                Util.Log("Failed to initialize vehicle IO configuration form. Make sure server is running.", ex);
                xSetStatus("Failed to initialize vehicle IO configuration form. Make sure server is running.");
            }
        }
        /// <summary>
        /// Fills all twelve combo boxes from three services in sequence: digital inputs, digital
        /// outputs, then analog inputs. Each block has its own try/catch, so a failure in one list
        /// is logged and the next list is still attempted. A call from another thread is reposted
        /// to the UI thread, and that call returns at once.
        /// </summary>
        private void InitializeForm()
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
                xHideProcessing();
                xSetStatus("Ready.");
                return;
            }

            // For each kind there is the array returned by the service plus three copies, one per
            // combo box beyond the first.
            ClsListObject[] digInputList = null;
            ClsListObject[] digInputList1 = null;
            ClsListObject[] digInputList2 = null;
            ClsListObject[] digInputList3 = null;
            ClsListObject[] digOutputList = null;
            ClsListObject[] digOutputList1 = null;
            ClsListObject[] digOutputList2 = null;
            ClsListObject[] digOutputList3 = null;
            ClsListObject[] anaInputList = null;
            ClsListObject[] anaInputList1 = null;
            ClsListObject[] anaInputList2 = null;
            ClsListObject[] anaInputList3 = null;
            xShowProcessing();
            try
            {
                // Starts the request without a callback; completion is detected by the polling
                // loop below.
                IAsyncResult asyncResult = DigitalInputsProxy.BeginGetList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "digital inputs list"));
                xShowProcessing();
                // DoEvents keeps the form responsive and Sleep(5) keeps the wait from spinning a
                // core. Other messages, including user clicks, can be handled while waiting.
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                xSetStatus("Ready.");
                // EndGetList returns the list or throws the service's error, which falls into the
                // catch below.
                digInputList = DigitalInputsProxy.EndGetList(asyncResult);
                // A null or empty list leaves the four combo boxes unbound and empty.
                if (digInputList != null && digInputList.Length > 0)
                {
                    // Each ComboBox needs its own array. Controls bound to the same DataSource
                    // share one CurrencyManager through the form's BindingContext, so picking an
                    // item in one would move the others. For example, a 5-entry list yields four
                    // distinct 5-entry arrays with equal Key and DisplayValue pairs.
                    digInputList1 = new ClsListObject[digInputList.Length];
                    digInputList2 = new ClsListObject[digInputList.Length];
                    digInputList3 = new ClsListObject[digInputList.Length];
                    for (int i = 0; i < digInputList.Length; i++)
                    {
                        digInputList1[i] = new ClsListObject(digInputList[i].Key, digInputList[i].DisplayValue);
                        digInputList2[i] = new ClsListObject(digInputList[i].Key, digInputList[i].DisplayValue);
                        digInputList3[i] = new ClsListObject(digInputList[i].Key, digInputList[i].DisplayValue);
                    }
                    // With ValueMember set to Key, SelectedValue reads and writes the entry's Key.
                    // LoadConfiguration assigns SelectedValue that way, and xAdd reads it back
                    // that way.
                    comboBoxDIN1.DataSource = digInputList;
                    comboBoxDIN1.DisplayMember = "DisplayValue";
                    comboBoxDIN1.ValueMember = "Key";
                    comboBoxDIN2.DataSource = digInputList1;
                    comboBoxDIN2.DisplayMember = "DisplayValue";
                    comboBoxDIN2.ValueMember = "Key";
                    comboBoxDIN3.DataSource = digInputList2;
                    comboBoxDIN3.DisplayMember = "DisplayValue";
                    comboBoxDIN3.ValueMember = "Key";
                    comboBoxDIN4.DataSource = digInputList3;
                    comboBoxDIN4.DisplayMember = "DisplayValue";
                    comboBoxDIN4.ValueMember = "Key";
                }
            }
            catch (Exception ex)
            {
                // The short message goes to the status bar, and the full message with local time
                // and the exception text goes to the Enterprise Library log.
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "digital inputs list"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "digital inputs list"), ex.Message));
            }
            finally
            {
                // The channel is used for one request only. It is unsubscribed, closed and nulled,
                // so any later DigitalInputsProxy read would create a new one.
                if (m_DigitalInputsProxy != null)
                {
                    ((ICommunicationObject)m_DigitalInputsProxy).Faulted -= m_DigitalInputsProxy_Faulted;
                    ((ICommunicationObject)m_DigitalInputsProxy).Close();
                    m_DigitalInputsProxy = null;
                }
            }

            // Same fetch, copy and bind sequence as the digital inputs block, applied to
            // comboBoxOUT1 to comboBoxOUT4.
            try
            {
                IAsyncResult asyncResult = DigitalOutputsProxy.BeginGetList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "digital outputs list"));
                xShowProcessing();
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                xSetStatus("Ready.");

                // Read through the property, which returns the same channel that began the call
                // because the field is only cleared by a fault or by the finally block.
                digOutputList = DigitalOutputsProxy.EndGetList(asyncResult);
                if (digOutputList != null && digOutputList.Length > 0)
                {
                    digOutputList1 = new ClsListObject[digOutputList.Length];
                    digOutputList2 = new ClsListObject[digOutputList.Length];
                    digOutputList3 = new ClsListObject[digOutputList.Length];
                    for (int i = 0; i < digOutputList.Length; i++)
                    {
                        digOutputList1[i] = new ClsListObject(digOutputList[i].Key, digOutputList[i].DisplayValue);
                        digOutputList2[i] = new ClsListObject(digOutputList[i].Key, digOutputList[i].DisplayValue);
                        digOutputList3[i] = new ClsListObject(digOutputList[i].Key, digOutputList[i].DisplayValue);
                    }
                    comboBoxOUT1.DataSource = digOutputList;
                    comboBoxOUT1.DisplayMember = "DisplayValue";
                    comboBoxOUT1.ValueMember = "Key";
                    comboBoxOUT2.DataSource = digOutputList1;
                    comboBoxOUT2.DisplayMember = "DisplayValue";
                    comboBoxOUT2.ValueMember = "Key";
                    comboBoxOUT3.DataSource = digOutputList2;
                    comboBoxOUT3.DisplayMember = "DisplayValue";
                    comboBoxOUT3.ValueMember = "Key";
                    comboBoxOUT4.DataSource = digOutputList3;
                    comboBoxOUT4.DisplayMember = "DisplayValue";
                    comboBoxOUT4.ValueMember = "Key";
                }
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "digital outputs list"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "digital outputs list"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)m_DigitalOutputsProxy).Faulted -= m_DigitalOutputsProxy_Faulted;
                ((ICommunicationObject)m_DigitalOutputsProxy).Close();
                m_DigitalOutputsProxy = null;
            }

            // Same sequence again for the analog input combo boxes. The status bar is not reset
            // here; the reset at the end of the method covers it.
            try
            {
                IAsyncResult asyncResult = AnalogInputsProxy.BeginGetList(true, null, null);
                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "analog inputs list"));
                xShowProcessing();
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                anaInputList = AnalogInputsProxy.EndGetList(asyncResult);
                if (anaInputList != null && anaInputList.Length > 0)
                {
                    anaInputList1 = new ClsListObject[anaInputList.Length];
                    anaInputList2 = new ClsListObject[anaInputList.Length];
                    anaInputList3 = new ClsListObject[anaInputList.Length];
                    for (int i = 0; i < anaInputList.Length; i++)
                    {
                        anaInputList1[i] = new ClsListObject(anaInputList[i].Key, anaInputList[i].DisplayValue);
                        anaInputList2[i] = new ClsListObject(anaInputList[i].Key, anaInputList[i].DisplayValue);
                        anaInputList3[i] = new ClsListObject(anaInputList[i].Key, anaInputList[i].DisplayValue);
                    }
                    comboBoxAIN1.DataSource = anaInputList;
                    comboBoxAIN1.DisplayMember = "DisplayValue";
                    comboBoxAIN1.ValueMember = "Key";
                    comboBoxAIN2.DataSource = anaInputList1;
                    comboBoxAIN2.DisplayMember = "DisplayValue";
                    comboBoxAIN2.ValueMember = "Key";
                    comboBoxAIN3.DataSource = anaInputList2;
                    comboBoxAIN3.DisplayMember = "DisplayValue";
                    comboBoxAIN3.ValueMember = "Key";
                    comboBoxAIN4.DataSource = anaInputList3;
                    comboBoxAIN4.DisplayMember = "DisplayValue";
                    comboBoxAIN4.ValueMember = "Key";
                }
            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "analog inputs list"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "analog inputs list"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)m_AnalogInputsProxy).Faulted -= m_AnalogInputsProxy_Faulted;
                ((ICommunicationObject)m_AnalogInputsProxy).Abort();
                m_AnalogInputsProxy = null;
            }

            // Runs after all three blocks whether they succeeded or not, leaving the form in its
            // idle state.
            xHideProcessing();
            xSetStatus("Ready.");
        }
        /// <summary>
        /// Returns true unconditionally, so xAdd sends whatever the controls hold without checking
        /// them first.
        /// </summary>
        private bool isValidForm()
        {
            return true;
        }
        /// <summary>
        /// Fetches the stored configuration for m_VehicleID and pushes each field into its control.
        /// It expects InitializeForm to have bound the combo boxes already.
        /// </summary>
        private void LoadConfiguration()
        {
            try
            {
                IAsyncResult asyncResult = VehicleIOProxy.BeginGetVehicleIO(m_VehicleID, null, null);
                // This wait sleeps without pumping messages, so the form does not repaint or
                // respond until the service answers.
                while (!asyncResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                m_LoadedConfiguration = VehicleIOProxy.EndGetVehicleIO(asyncResult);
                // When no configuration comes back, each bound combo box keeps its first list
                // item, the text boxes stay empty, and m_LoadedConfiguration stays null.
                if (m_LoadedConfiguration != null)
                {
                    // Each stored value is matched against the Key members of the bound list.
                    comboBoxDIN1.SelectedValue = m_LoadedConfiguration.DIN1;
                    comboBoxDIN2.SelectedValue = m_LoadedConfiguration.DIN2;
                    comboBoxDIN3.SelectedValue = m_LoadedConfiguration.DIN3;
                    comboBoxDIN4.SelectedValue = m_LoadedConfiguration.DIN4;

                    comboBoxOUT1.SelectedValue = m_LoadedConfiguration.DOUT1;
                    comboBoxOUT2.SelectedValue = m_LoadedConfiguration.DOUT2;
                    comboBoxOUT3.SelectedValue = m_LoadedConfiguration.DOUT3;
                    comboBoxOUT4.SelectedValue = m_LoadedConfiguration.DOUT4;

                    comboBoxAIN1.SelectedValue = m_LoadedConfiguration.AINP1;
                    // The analog value field is shown as text; xAdd later sends the box's text
                    // back as an unparsed string.
                    textBoxAIN1V2U.Text = Convert.ToString(m_LoadedConfiguration.AINP1EXP);
                    textBoxAIN1UNT.Text = m_LoadedConfiguration.AINP1UNIT;

                    comboBoxAIN2.SelectedValue = m_LoadedConfiguration.AINP2;
                    textBoxAIN2V2U.Text = Convert.ToString(m_LoadedConfiguration.AINP2EXP);
                    textBoxAIN2UNT.Text = m_LoadedConfiguration.AINP2UNIT;

                    comboBoxAIN3.SelectedValue = m_LoadedConfiguration.AINP3;
                    textBoxAIN3V2U.Text = Convert.ToString(m_LoadedConfiguration.AINP3EXP);
                    textBoxAIN3UNT.Text = m_LoadedConfiguration.AINP3UNIT;

                    comboBoxAIN4.SelectedValue = m_LoadedConfiguration.AINP4;
                    textBoxAIN4V2U.Text = Convert.ToString(m_LoadedConfiguration.AINP4EXP);
                    textBoxAIN4UNT.Text = m_LoadedConfiguration.AINP4UNIT;
                }
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                // The user sees the failure immediately. It is also logged and left in the status
                // bar, and the controls keep their list defaults.
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedLoading, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Failed to load vehicle configuration. Make sure server is running.", ex);
                xSetStatus("Failed to load vehicle configuration. Make sure server is running.");
            }
        }
        /// <summary>
        /// Collects every control value and sends it in one SetVehicleIO call. Success closes the
        /// form, while a refusal or an exception leaves it open for another attempt.
        /// </summary>
        protected override void xAdd()
        {
            try
            {
                if (isValidForm())
                {
                    // Analog value texts are passed to the service as raw strings, with no numeric
                    // conversion done on this side.
                    string aIN1EXP = null;
                    string aIN2EXP = null;
                    string aIN3EXP = null;
                    string aIN4EXP = null;
                    try { aIN1EXP = textBoxAIN1V2U.Text; }
                    catch { }
                    try { aIN2EXP = textBoxAIN2V2U.Text; }
                    catch { }
                    try { aIN3EXP = textBoxAIN3V2U.Text; }
                    catch { }
                    try { aIN4EXP = textBoxAIN4V2U.Text; }
                    catch { }
                    string timeStamp = null;
                    // If nothing was loaded, reading TStamp throws NullReferenceException, which
                    // is swallowed, and null is sent. Otherwise the timestamp received on load is
                    // sent back unchanged.
                    try { timeStamp = m_LoadedConfiguration.TStamp; }
                    catch { }
                    // Each selected Key is turned into a string, and a Key equal to "na" in any
                    // letter case is sent as null. For example, Key "NA" is sent as null and Key
                    // "12" as "12". An unbound combo box has a null SelectedValue, which
                    // Convert.ToString turns into "", so it is sent as an empty string. The last
                    // two nulls are the async callback and state.
                    IAsyncResult asyncResult = VehicleIOProxy.BeginSetVehicleIO
                        (
                        m_VehicleID,
                        Convert.ToString(comboBoxDIN1.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxDIN1.SelectedValue),
                        Convert.ToString(comboBoxDIN2.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxDIN2.SelectedValue),
                        Convert.ToString(comboBoxDIN3.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxDIN3.SelectedValue),
                        Convert.ToString(comboBoxDIN4.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxDIN4.SelectedValue),
                        Convert.ToString(comboBoxOUT1.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxOUT1.SelectedValue),
                        Convert.ToString(comboBoxOUT2.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxOUT2.SelectedValue),
                        Convert.ToString(comboBoxOUT3.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxOUT3.SelectedValue),
                        Convert.ToString(comboBoxOUT4.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxOUT4.SelectedValue),
                        Convert.ToString(comboBoxAIN1.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxAIN1.SelectedValue),
                        aIN1EXP, textBoxAIN1UNT.Text,
                        Convert.ToString(comboBoxAIN2.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxAIN2.SelectedValue),
                        aIN2EXP, textBoxAIN2UNT.Text,
                        Convert.ToString(comboBoxAIN3.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxAIN3.SelectedValue),
                        aIN3EXP, textBoxAIN3UNT.Text,
                        Convert.ToString(comboBoxAIN4.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase) ? null : Convert.ToString(comboBoxAIN4.SelectedValue),
                        aIN4EXP, textBoxAIN4UNT.Text,
                        Util.MemberProfile.MemberID,
                        timeStamp,
                        null, null);
                    // Pumps messages while waiting, so the user can still interact with the form
                    // until the save finishes.
                    while (!asyncResult.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    // The service reports the outcome as a bool. Only true closes the form, which
                    // in turn runs FrmConfigureIO_FormClosing.
                    if (VehicleIOProxy.EndSetVehicleIO(asyncResult))
                    {
                        xSetStatus("Vehicle IO configuration settings are set successfully.");
                        MessageBox.Show("Vehicle IO configuration settings are set successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                    else
                    {
                        // On a refusal the form stays open with the user's entries intact.
                        xSetStatus("Unable to set vehicle IO configuration.");
                        MessageBox.Show("Unable to set vehicle IO configuration.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures from starting, waiting for or ending the call. The form stays
                // open and the error is shown, logged and put in the status bar.
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToSaveShortMsg, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Failed to apply IO configurations. Make sure server is running.", ex);
                xSetStatus("Failed to apply IO configurations. Make sure server is running.");
            }
        }

        /// <summary>
        /// Releases the vehicle IO channel, which unlike the list channels lives for the whole
        /// form. Any exception raised while unsubscribing or closing is logged and does not stop
        /// the form from closing.
        /// </summary>
        private void FrmConfigureIO_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ((ICommunicationObject)m_VehicleIOProxy).Faulted -= m_VehicleIOProxy_Faulted;
                ((ICommunicationObject)m_VehicleIOProxy).Close();
                m_VehicleIOProxy = null;
            }
            catch (Exception ex)
            {
                Util.Log("Failed to close vehicle IO configuration proxy.", ex);
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing explicitly, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, places each in tableLayoutPanel1 by column and row, and applies
        /// texts, sizes and positions from the form's resources, including those of the inherited x
        /// panels and buttons. It also wires the Load and FormClosing handlers. Layout is suspended
        /// while the controls are added and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConfigureIO));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.comboBoxDIN1 = new ComboBox();
            this.comboBoxDIN2 = new ComboBox();
            this.comboBoxDIN3 = new ComboBox();
            this.comboBoxDIN4 = new ComboBox();
            this.comboBoxOUT1 = new ComboBox();
            this.comboBoxOUT2 = new ComboBox();
            this.comboBoxOUT3 = new ComboBox();
            this.comboBoxOUT4 = new ComboBox();
            this.comboBoxAIN1 = new ComboBox();
            this.comboBoxAIN2 = new ComboBox();
            this.comboBoxAIN3 = new ComboBox();
            this.comboBoxAIN4 = new ComboBox();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label22 = new Label();
            this.textBoxAIN2V2U = new TextBox();
            this.textBoxAIN2UNT = new TextBox();
            this.textBoxAIN3V2U = new TextBox();
            this.textBoxAIN3UNT = new TextBox();
            this.textBoxAIN4V2U = new TextBox();
            this.textBoxAIN4UNT = new TextBox();
            this.textBoxAIN1V2U = new TextBox();
            this.textBoxAIN1UNT = new TextBox();
            this.label23 = new Label();
            this.labelVehicleID = new Label();
            this.label25 = new Label();
            this.labelRegNo = new Label();
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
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
            // xBtnAdd
            // 
            resources.ApplyResources(this.xBtnAdd, "xBtnAdd");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // xBtnCancel
            // 
            resources.ApplyResources(this.xBtnCancel, "xBtnCancel");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label7, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label10, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.label11, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label12, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.label13, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDIN1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDIN2, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDIN3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDIN4, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOUT1, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOUT2, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOUT3, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOUT4, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxAIN1, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxAIN2, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxAIN3, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxAIN4, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.label14, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label15, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.label16, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.label17, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.label18, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.label19, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.label20, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.label21, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.label22, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAIN2V2U, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAIN2UNT, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAIN3V2U, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAIN3UNT, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAIN4V2U, 4, 12);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAIN4UNT, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAIN1V2U, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAIN1UNT, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.label23, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelVehicleID, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label25, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelRegNo, 4, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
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
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // comboBoxDIN1
            // 
            resources.ApplyResources(this.comboBoxDIN1, "comboBoxDIN1");
            this.comboBoxDIN1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDIN1.FormattingEnabled = true;
            this.comboBoxDIN1.Name = "comboBoxDIN1";
            // 
            // comboBoxDIN2
            // 
            resources.ApplyResources(this.comboBoxDIN2, "comboBoxDIN2");
            this.comboBoxDIN2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDIN2.FormattingEnabled = true;
            this.comboBoxDIN2.Name = "comboBoxDIN2";
            // 
            // comboBoxDIN3
            // 
            resources.ApplyResources(this.comboBoxDIN3, "comboBoxDIN3");
            this.comboBoxDIN3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDIN3.FormattingEnabled = true;
            this.comboBoxDIN3.Name = "comboBoxDIN3";
            // 
            // comboBoxDIN4
            // 
            resources.ApplyResources(this.comboBoxDIN4, "comboBoxDIN4");
            this.comboBoxDIN4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDIN4.FormattingEnabled = true;
            this.comboBoxDIN4.Name = "comboBoxDIN4";
            // 
            // comboBoxOUT1
            // 
            resources.ApplyResources(this.comboBoxOUT1, "comboBoxOUT1");
            this.comboBoxOUT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOUT1.FormattingEnabled = true;
            this.comboBoxOUT1.Name = "comboBoxOUT1";
            // 
            // comboBoxOUT2
            // 
            resources.ApplyResources(this.comboBoxOUT2, "comboBoxOUT2");
            this.comboBoxOUT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOUT2.FormattingEnabled = true;
            this.comboBoxOUT2.Name = "comboBoxOUT2";
            // 
            // comboBoxOUT3
            // 
            resources.ApplyResources(this.comboBoxOUT3, "comboBoxOUT3");
            this.comboBoxOUT3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOUT3.FormattingEnabled = true;
            this.comboBoxOUT3.Name = "comboBoxOUT3";
            // 
            // comboBoxOUT4
            // 
            resources.ApplyResources(this.comboBoxOUT4, "comboBoxOUT4");
            this.comboBoxOUT4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOUT4.FormattingEnabled = true;
            this.comboBoxOUT4.Name = "comboBoxOUT4";
            // 
            // comboBoxAIN1
            // 
            resources.ApplyResources(this.comboBoxAIN1, "comboBoxAIN1");
            this.comboBoxAIN1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAIN1.FormattingEnabled = true;
            this.comboBoxAIN1.Name = "comboBoxAIN1";
            // 
            // comboBoxAIN2
            // 
            resources.ApplyResources(this.comboBoxAIN2, "comboBoxAIN2");
            this.comboBoxAIN2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAIN2.FormattingEnabled = true;
            this.comboBoxAIN2.Name = "comboBoxAIN2";
            // 
            // comboBoxAIN3
            // 
            resources.ApplyResources(this.comboBoxAIN3, "comboBoxAIN3");
            this.comboBoxAIN3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAIN3.FormattingEnabled = true;
            this.comboBoxAIN3.Name = "comboBoxAIN3";
            // 
            // comboBoxAIN4
            // 
            resources.ApplyResources(this.comboBoxAIN4, "comboBoxAIN4");
            this.comboBoxAIN4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAIN4.FormattingEnabled = true;
            this.comboBoxAIN4.Name = "comboBoxAIN4";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // textBoxAIN2V2U
            // 
            resources.ApplyResources(this.textBoxAIN2V2U, "textBoxAIN2V2U");
            this.textBoxAIN2V2U.Name = "textBoxAIN2V2U";
            // 
            // textBoxAIN2UNT
            // 
            resources.ApplyResources(this.textBoxAIN2UNT, "textBoxAIN2UNT");
            this.textBoxAIN2UNT.Name = "textBoxAIN2UNT";
            // 
            // textBoxAIN3V2U
            // 
            resources.ApplyResources(this.textBoxAIN3V2U, "textBoxAIN3V2U");
            this.textBoxAIN3V2U.Name = "textBoxAIN3V2U";
            // 
            // textBoxAIN3UNT
            // 
            resources.ApplyResources(this.textBoxAIN3UNT, "textBoxAIN3UNT");
            this.textBoxAIN3UNT.Name = "textBoxAIN3UNT";
            // 
            // textBoxAIN4V2U
            // 
            resources.ApplyResources(this.textBoxAIN4V2U, "textBoxAIN4V2U");
            this.textBoxAIN4V2U.Name = "textBoxAIN4V2U";
            // 
            // textBoxAIN4UNT
            // 
            resources.ApplyResources(this.textBoxAIN4UNT, "textBoxAIN4UNT");
            this.textBoxAIN4UNT.Name = "textBoxAIN4UNT";
            // 
            // textBoxAIN1V2U
            // 
            resources.ApplyResources(this.textBoxAIN1V2U, "textBoxAIN1V2U");
            this.textBoxAIN1V2U.Name = "textBoxAIN1V2U";
            // 
            // textBoxAIN1UNT
            // 
            resources.ApplyResources(this.textBoxAIN1UNT, "textBoxAIN1UNT");
            this.textBoxAIN1UNT.Name = "textBoxAIN1UNT";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // labelVehicleID
            // 
            resources.ApplyResources(this.labelVehicleID, "labelVehicleID");
            this.labelVehicleID.BackColor = Color.White;
            this.labelVehicleID.BorderStyle = BorderStyle.Fixed3D;
            this.labelVehicleID.Name = "labelVehicleID";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // labelRegNo
            // 
            resources.ApplyResources(this.labelRegNo, "labelRegNo");
            this.labelRegNo.BackColor = Color.White;
            this.labelRegNo.BorderStyle = BorderStyle.Fixed3D;
            this.labelRegNo.Name = "labelRegNo";
            // 
            // FrmConfigureIO
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmConfigureIO";
            this.FormClosing += new FormClosingEventHandler(this.FrmConfigureIO_FormClosing);
            this.Load += new EventHandler(this.FrmConfigureIO_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
