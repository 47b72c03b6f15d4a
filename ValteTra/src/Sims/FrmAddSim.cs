/*
 * A Windows Forms dialog that collects a SIM number, account ID, GSM operator, package and status,
 * and sends them to a remote service to register the SIM. It can only be built when a member
 * profile exists. On Load it queues initialization through BeginInvoke; that step fills the
 * operator list from a service and the status list locally. Choosing an operator fetches that
 * operator's packages, and the add action validates the inputs and then calls the register
 * operation. Each remote call is started asynchronously, but the UI thread polls for completion
 * while pumping messages, so the handler waits while the window stays responsive.
 */
using TFControlsLibrary.Util;
namespace ValteTra.Forms.Sims
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Data;
    using System.ServiceModel;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using DaldaTra.GsmOperators;
    using DaldaTra.GsmOperators.MobileOperators;
    using DaldaTra.GsmOperators.MobileOperatorPackages;
    using TFCommonLibrary.Validators;
    using TFCommonLibrary.Delegates;
    using Microsoft.Practices.EnterpriseLibrary.Logging;

    /// <summary>
    /// An add form for SIM card.
    /// </summary>
    public class FrmAddSim : TFControlsLibrary.ParentForms.FrmAddStyle1
    {
        #region Class Variables
        /// <summary>
        /// Stores reference to proxy for <see cref="ISimsAsync"/> service.
        /// </summary>
        private ISimsAsync m_SimsProxy;
        /// <summary>
        /// Stores reference to proxy for <see cref="IMobileOperatorsAsync"/> service.
        /// </summary>
        private IMobileOperatorsAsync m_MobileOperatorsProxy;
        /// <summary>
        /// True while a save request is in flight.
        /// </summary>
        private bool m_IsSaving;
        /// <summary>
        /// Stores reference to proxy for <see cref="IMobileOperatorPackagesAsync"/> service.
        /// </summary>
        private IMobileOperatorPackagesAsync m_MobileOperatorPackagesProxy; 
        #endregion

        #region UI Controls
        /// <summary>
        /// Owns the ErrorProvider and ToolTip created in InitializeComponent; Dispose releases it
        /// and with it those components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxStatus;
        private System.Windows.Forms.ComboBox comboBoxPackage;
        private System.Windows.Forms.ComboBox comboBoxOperatorID;
        private System.Windows.Forms.TextBox textBoxAccountID;
        private System.Windows.Forms.TextBox textBoxSimNo;
        /// <summary>
        /// Shows validation messages beside the inputs; xIsValidForm sets a message on failure and
        /// an empty string to clear it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider xErrorProvider; 
        #endregion
        private ToolTip xToolTip;
        private TableLayoutPanel tableLayoutPanel1; 

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmAddSim"/> class.
        /// </summary>
        public FrmAddSim(string lang)
            : base(lang)
        {
            // Without a member profile the constructor throws before any controls are built; xAdd
            // later reads MemberID from this same profile.
            if (Util.MemberProfile != null)
            {
                this.InitializeComponent();
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }

        #region Proxies
        /// <summary>
        /// Gets the channel for <see cref="ISimsAsync"/> service.
        /// </summary>
        private ISimsAsync xSimsProxy
        {
            get
            {
                // The channel is created on first use and again after the fault handler or a close
                // has set the field back to null.
                if (m_SimsProxy == null)
                {
                    // A new channel comes from the shared factory, and its Faulted event is hooked
                    // so a broken channel is dropped instead of reused.
                    m_SimsProxy = Util.SimsFactory.CreateChannel();
                    ((ICommunicationObject)m_SimsProxy).Faulted += new EventHandler(this.m_SimsProxy_Faulted);
                }
                return m_SimsProxy;
            }
        }
        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="args">Event argument</param>
        private void m_SimsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            // A faulted WCF channel cannot be used again, so it is aborted and the field cleared;
            // the next property read then creates a new channel.
            m_SimsProxy = null;
        }
        /// <summary>
        /// Gets the channel for <see cref="IMobileOperatorsAsync"/> service.
        /// </summary>
        private IMobileOperatorsAsync xMobileOperatorsProxy
        {
            get
            {
                if (m_MobileOperatorsProxy == null)
                {
                    m_MobileOperatorsProxy = Util.MobileOperatorsFactory.CreateChannel();
                    ((ICommunicationObject)m_MobileOperatorsProxy).Faulted += new EventHandler(this.m_MobileOperatorsProxy_Faulted);
                }
                return m_MobileOperatorsProxy;
            }
        }
        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="args">Event argument</param>
        private void m_MobileOperatorsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            // Same as the SIM channel: abort, then clear, so the property makes a new channel on
            // next use.
            m_MobileOperatorsProxy = null;
        }
        /// <summary>
        /// Gets the channel for <see cref="IMobileOperatorPackagesAsync"/> service.
        /// </summary>
        private IMobileOperatorPackagesAsync xMobileOperatorPackagesProxy
        {
            get
            {
                if (m_MobileOperatorPackagesProxy == null)
                {
                    m_MobileOperatorPackagesProxy = Util.MobileOperatorPackagesFactory.CreateChannel();
                    ((ICommunicationObject)m_MobileOperatorPackagesProxy).Faulted += new EventHandler(this.m_MobileOperatorPackagesProxy_Faulted);
                }
                return m_MobileOperatorPackagesProxy;
            }
        }
        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="args">Event argument</param>
        private void m_MobileOperatorPackagesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            // Clearing the field lets the next operator selection create a new packages channel.
            m_MobileOperatorPackagesProxy = null;
        }
        #endregion

        /// <summary>
        /// Executes necessary initialization tasks
        /// </summary>
        private void xInitializeForm()
        {
            // When called from another thread, the work is posted back onto the UI thread, because
            // it binds combo boxes, and this call returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
                this.xSetStatus("Ready.");
                return;
            }        

            try
            {
                // Starts the operator list request; the result is collected below with the
                // matching End call on the same channel.
                IAsyncResult asyncResult = this.xMobileOperatorsProxy.BeginGetMobileOperatorsList(
                    true, null, null);
                this.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "operators"));
                this.xShowProcessing();
                // Polls the pending call on the UI thread: DoEvents keeps painting and input
                // going, and the 5 ms sleep keeps the loop from spinning a core. Other handlers,
                // such as a click on Add, can run inside this loop.
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                this.xHideProcessing();
                this.xSetStatus("Ready.");
               
                // End rethrows any service or transport error, which then lands in the catch below
                // and leaves the operator list unbound.
                DaldaTra.ClsListObject[] objs = this.xMobileOperatorsProxy.EndGetMobileOperatorsList(asyncResult);
                this.comboBoxOperatorID.DataSource = objs;
                // With these members set, SelectedValue returns the item's Key, which validation
                // and the register call both read.
                this.comboBoxOperatorID.DisplayMember = "DisplayValue";
                this.comboBoxOperatorID.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "GSM operators"));
                Logger.Write(string
                    .Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                    string.Format(StandardMessages.FaildLoadingRecords, "GSM operators"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)this.xMobileOperatorsProxy).Close();
                // Runs whether the load worked or failed. If the fault handler already cleared the
                // field, the property creates a new channel here, which is then closed.
                m_MobileOperatorsProxy = null;
            }

            try
            {
                #region Load statuses
                this.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "statuses"));
                this.xShowProcessing();
                
                // Statuses are built locally; the "NA" key is the placeholder that xIsValidForm
                // rejects, and "Active" or "Blocked" is what gets sent as the status.
                List<DaldaTra.ClsListObject> liStatuses = new List<DaldaTra.ClsListObject>();
                liStatuses.Add(new DaldaTra.ClsListObject("NA", "Select Status"));
                liStatuses.Add(new DaldaTra.ClsListObject("Active", "Active"));
                liStatuses.Add(new DaldaTra.ClsListObject("Blocked", "Blocked"));

                // Bound the same way as operators, so SelectedValue yields the Key string.
                this.comboBoxStatus.DataSource = liStatuses;
                this.comboBoxStatus.DisplayMember = "DisplayValue";
                this.comboBoxStatus.ValueMember = "Key";
                
                this.xHideProcessing();
                this.xSetStatus("Ready.");
                #endregion
            }
            catch (Exception ex)
            {
                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "statuses"));
                Logger.Write(string
                    .Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                    string.Format(StandardMessages.FaildLoadingRecords, "statuses"), ex.Message));
            }

            // Runs after both blocks, so it replaces any failure text set by the status catch
            // above.
            this.xSetStatus("Ready.");
        }

        /// <summary>
        /// Saves the new SIM through the SIM service once the form passes validation, then closes
        /// the form on success.
        /// </summary>
        protected override void  xAdd()
        {
            // The polling loop below pumps messages, so another Add click can reach this method
            // while a save is pending; the flag makes such a call return at once.
            if (m_IsSaving)
            {
                return;
            }

            // The base behaviour runs before validation and before the flag is set.
            base.xAdd();

            try
            {
                if (this.xIsValidForm())
                {
                    this.xSetStatus(StandardMessages.Saving);
                    // Set only after validation passes; the finally block clears it on every exit
                    // path, including exceptions.
                    m_IsSaving = true;

                    // Text boxes are sent as typed. Convert.ToString turns a null SelectedValue
                    // into an empty string instead of throwing, and the member ID comes from the
                    // profile checked in the constructor.
                    IAsyncResult asyncResult = this.xSimsProxy.BeginRegisterSim(
                        textBoxSimNo.Text, textBoxAccountID.Text, 
                        Convert.ToString(comboBoxOperatorID.SelectedValue),
                        Convert.ToString(comboBoxPackage.SelectedValue),
                        Convert.ToString(comboBoxStatus.SelectedValue),
                        Util.MemberProfile.MemberID, null, null);

                    this.xPicBoxProcessing.Show();
                    while (!asyncResult.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    this.xPicBoxProcessing.Hide();
                   
                    // The service answers with a bool: true closes the channel and the form, and
                    // false shows a failure message and leaves the form open for another try with
                    // the same channel.
                    if (this.xSimsProxy.EndRegisterSim(asyncResult))
                    {
                        // The field is checked because the fault handler may have set it to null
                        // while the call was pending.
                        if (m_SimsProxy != null)
                        {
                            ((ICommunicationObject)m_SimsProxy).Close();
                            m_SimsProxy = null;
                        }

                        this.xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully,
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        // Runs only after the user dismisses the success message.
                        this.Close();
                    }
                    else
                    {
                        this.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg,
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors from starting the request, from End and from validation. The log
                // entry holds the stack trace rather than the message.
                this.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(StandardMessages.FailedToSaveShortMsg,
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string
                        .Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
            finally
            {
                m_IsSaving = false;
            }
        }

        /// <summary>
        /// Checks every field instead of stopping at the first failure, so all errors show at once,
        /// and clears the mark on each field that passes. Only the SIM number and the three lists
        /// are checked; the account ID is sent as typed.
        /// </summary>
        private bool xIsValidForm()
        {
            bool isValid = true;
            try
            {
                // The rule for a valid SIM number lives in InputValidator.IsValidIntSimNo.
                if (!InputValidator.IsValidIntSimNo(textBoxSimNo.Text))
                {
                    this.xErrorProvider.SetError(this.textBoxSimNo, "Enter valid sim number here.");
                    isValid = false;
                }
              
                else
                {
                    this.xErrorProvider.SetError(this.textBoxSimNo, string.Empty);
                }

                // Convert.ToString is used so a null SelectedValue compares as an empty string
                // instead of raising an exception; "NA" is the placeholder key.
                if (Convert.ToString(this.comboBoxOperatorID.SelectedValue).Equals("NA"))
                {
                    this.xErrorProvider.SetError(this.comboBoxOperatorID, "Select GSM operator.");
                    isValid = false;
                }
                else
                {
                    this.xErrorProvider.SetError(this.comboBoxOperatorID, string.Empty);
                }

                if (Convert.ToString(this.comboBoxPackage.SelectedValue).Equals("NA"))
                {
                    this.xErrorProvider.SetError(this.comboBoxPackage, "Select package.");
                    isValid = false;
                }
                else
                {
                    this.xErrorProvider.SetError(this.comboBoxPackage, string.Empty);
                }

                if (Convert.ToString(this.comboBoxStatus.SelectedValue).Equals("NA"))
                {
                    this.xErrorProvider.SetError(this.comboBoxStatus, "Select status.");
                    isValid = false;
                }
                else
                {
                    this.xErrorProvider.SetError(this.comboBoxStatus, string.Empty);
                }                
            }
            catch (Exception ex)
            {
                // Any exception during the checks is shown as a generic error and logged with its
                // message, and the current value of isValid is returned.
                MessageBox.Show(StandardMessages.ErrorOccured,
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string
                    .Format("{0} - {1} - {2}", DateTime.Now,
                        StandardMessages.ErrorOccured, ex.Message));
            }

            return isValid;
        }

        /// <summary>
        /// Resets error provider
        /// </summary>
        private void xResetErrors()
        {
            // Clears the marks on all five inputs, including the account ID box, which
            // xIsValidForm never marks.
            xErrorProvider.SetError(this.textBoxSimNo, string.Empty);
            this.xErrorProvider.SetError(this.textBoxAccountID, string.Empty);
            this.xErrorProvider.SetError(this.comboBoxOperatorID, string.Empty);
            this.xErrorProvider.SetError(this.comboBoxPackage, string.Empty);
            this.xErrorProvider.SetError(this.comboBoxStatus, string.Empty);
        }

        #region Events
        /// <summary>
        /// Event handler for form's Load event
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event argument</param>
        private void FrmAddSim_Load(object sender, EventArgs e)
        {
            // The status text is set first; the posted initialization runs only after this handler
            // returns and the message loop reaches it.
            this.xSetStatus("Initializing ...");
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.xInitializeForm));
        }
        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event argument</param>
        private void comboBoxOperatorID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // if client has not selected gsm operator,
            // set datasource of packages to null
            if (this.comboBoxOperatorID.SelectedValue.ToString().Equals("NA"))
            {
                // With no operator chosen, the package list is emptied so packages of an earlier
                // operator no longer show.
                this.comboBoxPackage.DataSource = null;
            }
            else
            { 
                // Loads the packages of the chosen operator; its Key is passed as a string, along
                // with the flag value true.
                try
                {
                    // load packages for selected operator
                    IAsyncResult asyncResult = this.xMobileOperatorPackagesProxy.BeginGetMobileOperatorsList(
                        this.comboBoxOperatorID.SelectedValue.ToString(), true, null, null);

                    this.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "packages"));
                    this.xShowProcessing();
                    // Same polling pattern as the operator load, so other input can be handled
                    // while the packages load.
                    while (!asyncResult.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    this.xHideProcessing();
                    this.xSetStatus("Ready.");
                   
                    // End rethrows service errors into the catch, which leaves the previous
                    // package binding in place.
                    this.comboBoxPackage.DataSource = this.xMobileOperatorPackagesProxy
                        .EndGetMobileOperatorsList(asyncResult);
                    
                    this.comboBoxPackage.DisplayMember = "DisplayValue";
                    this.comboBoxPackage.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    this.xSetStatus(string
                        .Format(StandardMessages.FaildLoadingRecordsShortMsg, "packages"));
                    Logger.Write(string
                        .Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                         string.Format(StandardMessages.FaildLoadingRecords, "packages"), ex.Message));
                }
                finally
                {
                    ((ICommunicationObject)this.xMobileOperatorPackagesProxy).Close();
                    // Closed after every load, so each operator change opens its own channel.
                    m_MobileOperatorPackagesProxy = null;
                }
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Releases the components container, and with it the ErrorProvider and ToolTip, before the
        /// base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        } 
        #endregion

        /// <summary>
        /// Designer-built layout: text and sizes come from the form's resources, and the panels and
        /// buttons are inherited from FrmAddStyle1. The table puts labels in column 1 and inputs in
        /// column 2, in rows 1 to 5: SIM number, account ID, operator, package and status.
        /// SelectionChangeCommitted fires only on a user's choice, not when a DataSource is
        /// assigned, so binding the operator list does not trigger a package load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddSim));
            this.textBoxSimNo = new System.Windows.Forms.TextBox();
            this.textBoxAccountID = new System.Windows.Forms.TextBox();
            this.comboBoxOperatorID = new System.Windows.Forms.ComboBox();
            this.comboBoxPackage = new System.Windows.Forms.ComboBox();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).BeginInit();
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
            // textBoxSimNo
            // 
            resources.ApplyResources(this.textBoxSimNo, "textBoxSimNo");
            this.textBoxSimNo.Name = "textBoxSimNo";
            this.xToolTip.SetToolTip(this.textBoxSimNo, resources.GetString("textBoxSimNo.ToolTip"));
            // 
            // textBoxAccountID
            // 
            resources.ApplyResources(this.textBoxAccountID, "textBoxAccountID");
            this.textBoxAccountID.Name = "textBoxAccountID";
            this.xToolTip.SetToolTip(this.textBoxAccountID, resources.GetString("textBoxAccountID.ToolTip"));
            // 
            // comboBoxOperatorID
            // 
            resources.ApplyResources(this.comboBoxOperatorID, "comboBoxOperatorID");
            this.comboBoxOperatorID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperatorID.FormattingEnabled = true;
            this.comboBoxOperatorID.Name = "comboBoxOperatorID";
            this.xToolTip.SetToolTip(this.comboBoxOperatorID, resources.GetString("comboBoxOperatorID.ToolTip"));
            this.comboBoxOperatorID.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOperatorID_SelectionChangeCommitted);
            // 
            // comboBoxPackage
            // 
            resources.ApplyResources(this.comboBoxPackage, "comboBoxPackage");
            this.comboBoxPackage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPackage.FormattingEnabled = true;
            this.comboBoxPackage.Name = "comboBoxPackage";
            this.xToolTip.SetToolTip(this.comboBoxPackage, resources.GetString("comboBoxPackage.ToolTip"));
            // 
            // comboBoxStatus
            // 
            resources.ApplyResources(this.comboBoxStatus, "comboBoxStatus");
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Items.AddRange(new object[] {
            resources.GetString("comboBoxStatus.Items"),
            resources.GetString("comboBoxStatus.Items1"),
            resources.GetString("comboBoxStatus.Items2")});
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.xToolTip.SetToolTip(this.comboBoxStatus, resources.GetString("comboBoxStatus.ToolTip"));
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
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBoxSimNo, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxStatus, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.label7, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxPackage, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAccountID, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOperatorID, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FrmAddSim
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmAddSim";
            this.Load += new System.EventHandler(this.FrmAddSim_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
