/*
 * A Windows Forms dialog that edits one SIM record through WCF service channels. On load it fills
 * the operator list from a service and builds a fixed status list. It then fetches the SIM whose
 * number was passed to the constructor and fills the fields, loading that operator's packages
 * before it selects the package. Choosing another operator reloads the package list. Update
 * validates the fields, sends the edited values with the stored timestamp and member ID, and
 * closes the form on success; every service call is started asynchronously, but the UI thread
 * polls with DoEvents until it completes.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;
using TFCommonLibrary;
using TFCommonLibrary.Delegates;
using TFCommonLibrary.Validators;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra;
using DaldaTra.GsmOperators;
using DaldaTra.GsmOperators.MobileOperators;
using DaldaTra.GsmOperators.MobileOperatorPackages;
using Microsoft.Practices.EnterpriseLibrary.Logging;




namespace ValteTra.Forms.Sims
{
    /// <summary>
    /// The panels, buttons, status and processing helpers and the overridable xUpdate used here are
    /// inherited from FrmUpdateStyle1, since this class is not partial and does not declare them.
    /// </summary>
    public class FrmEditSim : FrmUpdateStyle1
    {

        /// <summary>
        /// Set only by the constructor; xLoadSimRecord uses it as the key when it fetches the
        /// record.
        /// </summary>
        private String m_SimNo;
        /// <summary>
        /// Copied from the loaded Sim and passed back unchanged to BeginUpdateSim; it stays null if
        /// the SIM was not found or the load failed.
        /// </summary>
        private String m_TStamp;



        #region Proxies

        private ISimsAsync m_SimsProxy;
        /// <summary>
        /// Creates the channel lazily on first access and hooks Faulted, so after a fault the next
        /// access builds a fresh channel.
        /// </summary>
        private ISimsAsync xSimsProxy
        {
            get
            {
                if (m_SimsProxy == null)
                {
                    m_SimsProxy = Util.SimsFactory.CreateChannel();
                    ((ICommunicationObject)m_SimsProxy).Faulted += new EventHandler(m_SimsProxy_Faulted);
                }
                return m_SimsProxy;
            }
        }
        /// <summary>
        /// A faulted channel cannot be closed normally, so it is aborted, and clearing the field
        /// makes xSimsProxy create a new one next time.
        /// </summary>
        void m_SimsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_SimsProxy = null;
        }


        private IMobileOperatorsAsync m_MobileOperatorsProxy;
        /// <summary>
        /// Same lazy-create and reset-on-fault pattern as xSimsProxy, for the operator list
        /// service.
        /// </summary>
        private IMobileOperatorsAsync xMobileOperatorsProxy
        {
            get
            {
                if (m_MobileOperatorsProxy == null)
                {
                    m_MobileOperatorsProxy = Util.MobileOperatorsFactory.CreateChannel();
                    ((ICommunicationObject)m_MobileOperatorsProxy).Faulted += new EventHandler(m_MobileOperatorsProxy_Faulted);
                }
                return m_MobileOperatorsProxy;
            }
        }
        void m_MobileOperatorsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_MobileOperatorsProxy = null;
        }


        private IMobileOperatorPackagesAsync m_MobileOperatorPackagesProxy;
        /// <summary>
        /// Same lazy-create and reset-on-fault pattern, for the package list service used by both
        /// package loads.
        /// </summary>
        private IMobileOperatorPackagesAsync xMobileOperatorPackagesProxy
        {
            get
            {
                if (m_MobileOperatorPackagesProxy == null)
                {
                    m_MobileOperatorPackagesProxy = Util.MobileOperatorPackagesFactory.CreateChannel();
                    ((ICommunicationObject)m_MobileOperatorPackagesProxy).Faulted += new EventHandler(m_MobileOperatorPackagesProxy_Faulted);
                }
                return m_MobileOperatorPackagesProxy;
            }
        }
        void m_MobileOperatorPackagesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Abort();
            m_MobileOperatorPackagesProxy = null;
        }

        #endregion



        #region Processing Routines -------------------

        /// <summary>
        /// Re-queues itself on the UI thread when called from another thread. Operators and
        /// statuses load in separate try blocks, so the status list is still built if the operator
        /// call fails.
        /// </summary>
        private void xInitializeForm()
        {
            if (InvokeRequired == true)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
            }
            else
            {

                try
                {

                    // The call is started before the status text is shown. The loop below blocks
                    // this method but pumps messages so the form stays responsive, and the 5 ms
                    // sleep keeps it from spinning at full CPU.
                    IAsyncResult IAR = xMobileOperatorsProxy.BeginGetMobileOperatorsList(true, null, null);

                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "operators"));
                    xShowProcessing();


                    while (IAR.IsCompleted == false)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }


                    xHideProcessing();
                    xSetStatus("Ready.");


                    // EndGetMobileOperatorsList rethrows any service error, which the catch below
                    // logs.
                    ClsListObject[] aList = xMobileOperatorsProxy.EndGetMobileOperatorsList(IAR);
                    // Items show DisplayValue and expose Key as SelectedValue, which is what
                    // validation and the update call read.
                    comboBoxOperatorID.DataSource = aList;
                    comboBoxOperatorID.DisplayMember = "DisplayValue";
                    comboBoxOperatorID.ValueMember = "Key";


                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "GSM operators"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "GSM operators"), ex.Message));
                }
                finally
                {
                    ((ICommunicationObject)xMobileOperatorsProxy).Close();
                    // The channel is closed and the field cleared after each lookup, so every
                    // later call opens a new channel.
                    m_MobileOperatorsProxy = null;
                }


                try
                {

                    xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "statuses"));
                    xShowProcessing();


                    // The "NA" key is the placeholder that xIsValidForm rejects; the other keys
                    // are the status values sent on update.
                    List<ClsListObject> aList = new List<ClsListObject>();
                    aList.Add(new ClsListObject("NA", "Select Status"));
                    aList.Add(new ClsListObject("Active", "Active"));
                    aList.Add(new ClsListObject("Blocked", "Blocked"));

                    comboBoxStatus.DataSource = aList;
                    comboBoxStatus.DisplayMember = "DisplayValue";
                    comboBoxStatus.ValueMember = "Key";


                    xHideProcessing();
                    xSetStatus("Ready.");

                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "statuses"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "statuses"), ex.Message));
                }

            }

            xSetStatus("Ready.");
        }


        /// <summary>
        /// Checks every field and sets or clears each error icon, so all problems show at once
        /// rather than stopping at the first one. For example, a valid SIM number with status left
        /// on "NA" returns false and marks only the status box. Account ID is not checked. If an
        /// exception occurs, a message is shown and the result reached so far is returned.
        /// </summary>
        private bool xIsValidForm()
        {
            bool isValid = true;

            try
            {

                #region Simno

                if (InputValidator.IsValidIntSimNo(textBoxSimNo.Text) == false)
                {
                    xErrorProvider.SetError(textBoxSimNo, "Enter valid sim number here.");
                    isValid = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxSimNo, "");
                }

                #endregion


                #region Operator

                // Convert.ToString turns a null SelectedValue into an empty string, which does not
                // equal "NA", so a combo with no selection passes this check.
                if (Convert.ToString(comboBoxOperatorID.SelectedValue).Equals("NA") == true)
                {
                    xErrorProvider.SetError(comboBoxOperatorID, "Select GSM operator.");
                    isValid = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxOperatorID, "");
                }

                #endregion


                #region Package

                if (Convert.ToString(comboBoxPackage.SelectedValue).Equals("NA") == true)
                {
                    xErrorProvider.SetError(comboBoxPackage, "Select package.");
                    isValid = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxPackage, "");
                }

                #endregion


                #region Status

                if (Convert.ToString(comboBoxStatus.SelectedValue).Equals("NA") == true)
                {
                    xErrorProvider.SetError(comboBoxStatus, "Select status.");
                    isValid = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxStatus, "");
                }

                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
            }

            return isValid;
        }


        /// <summary>
        /// Clears the icons on all five inputs, including account ID, which xIsValidForm never
        /// marks.
        /// </summary>
        private void xResetErrors()
        {
            xErrorProvider.SetError(textBoxSimNo, "");
            xErrorProvider.SetError(textBoxAccountID, "");

            xErrorProvider.SetError(comboBoxOperatorID, "");
            xErrorProvider.SetError(comboBoxPackage, "");
            xErrorProvider.SetError(comboBoxStatus, "");
        }


        /// <summary>
        /// Re-queues itself on the UI thread and returns. It then loads the SIM. The operator is
        /// selected first so that its package list can be fetched and bound before PackageID is
        /// selected; otherwise the package would have no item to match.
        /// </summary>
        private void xLoadSimRecord()
        {

            if (InvokeRequired == true)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadSimRecord));
                return;
            }


            try
            {

                IAsyncResult IAR = xSimsProxy.BeginGetSim(m_SimNo, null, null);

                while (IAR.IsCompleted == false)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                Sim oSim = xSimsProxy.EndGetSim(IAR);

                if (oSim != null)
                {

                    textBoxSimNo.Text = oSim.SimNo;
                    textBoxAccountID.Text = oSim.OprAccID;

                    // Setting SelectedValue in code does not raise SelectionChangeCommitted, so
                    // the packages for this operator are loaded explicitly below.
                    comboBoxOperatorID.SelectedValue = oSim.OperatorID;


                    try
                    {

                        // If OperatorID matched no item, SelectedValue is null and ToString
                        // throws. The inner catch logs that error, and the remaining fields are
                        // still filled.
                        IAsyncResult IARMobileOperatorPackage = xMobileOperatorPackagesProxy.BeginGetMobileOperatorsList(comboBoxOperatorID.SelectedValue.ToString(), true, null, null);

                        xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "packages"));
                        xShowProcessing();


                        while (IARMobileOperatorPackage.IsCompleted == false)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }


                        xHideProcessing();
                        xSetStatus("Ready.");


                        comboBoxPackage.DataSource = xMobileOperatorPackagesProxy.EndGetMobileOperatorsList(IARMobileOperatorPackage);
                        comboBoxPackage.DisplayMember = "DisplayValue";
                        comboBoxPackage.ValueMember = "Key";


                    }
                    catch (Exception ex)
                    {
                        xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "packages"));
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "packages"), ex.Message));
                    }
                    finally
                    {
                        ((ICommunicationObject)xMobileOperatorPackagesProxy).Close();
                        m_MobileOperatorPackagesProxy = null;
                    }


                    // Runs after the inner finally, so it works on whatever package list was
                    // bound, or on none if loading failed.
                    comboBoxPackage.SelectedValue = oSim.PackageID;

                    comboBoxStatus.SelectedValue = oSim.OprStatus;
                    
                    m_TStamp = oSim.TStamp;
                }
                else
                {
                    // A null result means the service found no SIM for m_SimNo. The fields stay as
                    // they are, and m_TStamp stays unset.
                    MessageBox.Show("Not a valid SIM or SIM does not exist.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "sim"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "sim"), ex.Message));
            }
        }

        #endregion



        #region Ctor ------------------------

        /// <summary>
        /// Requires a logged-in member profile; without one it throws before InitializeComponent,
        /// so no controls are built. It only stores the SIM number, and loading happens in the Load
        /// handler.
        /// </summary>
        public FrmEditSim(String lang, String simNo)
            : base(lang)
        {
            if (Util.MemberProfile != null)
            {

                InitializeComponent();


                m_SimNo = simNo;

                return;
            }

            throw new Exception(StandardMessages.YouAreNotAuthorized);
        }

        #endregion



        #region Commands ------------------

        /// <summary>
        /// Fires only when the user commits a choice. The "NA" placeholder clears the package list.
        /// Any other operator replaces the list with that operator's packages, which drops the
        /// earlier package selection, and the channel is closed afterwards as with every lookup.
        /// </summary>
        private void comboBoxOperatorID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxOperatorID.SelectedValue.ToString().Equals("NA") == true)
            {
                comboBoxPackage.DataSource = null;
                return;
            }


            try
            {

                IAsyncResult IARMobileOperatorPackage = xMobileOperatorPackagesProxy.BeginGetMobileOperatorsList(comboBoxOperatorID.SelectedValue.ToString(), true, null, null);

                xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "packages"));
                xShowProcessing();


                while (IARMobileOperatorPackage.IsCompleted == false)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }


                xHideProcessing();
                xSetStatus("Ready.");


                comboBoxPackage.DataSource = xMobileOperatorPackagesProxy.EndGetMobileOperatorsList(IARMobileOperatorPackage);
                comboBoxPackage.DisplayMember = "DisplayValue";
                comboBoxPackage.ValueMember = "Key";


            }
            catch (Exception ex)
            {
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "packages"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "packages"), ex.Message));
            }
            finally
            {
                ((ICommunicationObject)xMobileOperatorPackagesProxy).Close();
                m_MobileOperatorPackagesProxy = null;
            }

        }

        #endregion

        #region FormMethods ---------------
        /// <summary>
        /// Refreshes the form
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
        }

        #endregion

        #region AbstractMethodImplementations 

        /// <summary>
        /// Calls the base implementation first and sends nothing unless every check passes. The
        /// arguments go in this order: account, operator, package, status, SIM number, timestamp
        /// and member ID. A true result closes the form. A false result keeps it open so the user
        /// can retry. Exceptions log the stack trace.
        /// </summary>
        protected override void xUpdate()
        {
            base.xUpdate();

            try
            {

                if (xIsValidForm() == true)
                {

                    xSetStatus(StandardMessages.Saving);

                    IAsyncResult IAR = xSimsProxy.BeginUpdateSim(textBoxAccountID.Text, Convert.ToString(comboBoxOperatorID.SelectedValue), Convert.ToString(comboBoxPackage.SelectedValue), Convert.ToString(comboBoxStatus.SelectedValue), textBoxSimNo.Text, m_TStamp, Util.MemberProfile.MemberID, null, null);


                    xPicBoxProcessing.Show();


                    while (IAR.IsCompleted == false)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }


                    xPicBoxProcessing.Hide();

                    // Polling has finished, so EndUpdateSim returns at once, or rethrows a service
                    // error into the catch below.
                    if (xSimsProxy.EndUpdateSim(IAR) == true)
                    {

                        // Reads the field rather than xSimsProxy, because going through the
                        // property after the Faulted handler cleared it would open a new channel
                        // only to close it.
                        if (m_SimsProxy != null)
                        {
                            ((ICommunicationObject)m_SimsProxy).Close();
                            m_SimsProxy = null;
                        }


                        xSetStatus(StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        this.Close();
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
                MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }

        }

        #endregion

        /// <summary>
        /// Queues xInitializeForm on this UI thread and pumps messages until it has run, so the
        /// operator and status lists are bound before xLoadSimRecord selects values in them.
        /// xLoadSimRecord is then queued to run after Load returns.
        /// </summary>
        private void FrmEditSim_Load(object sender, EventArgs e)
        {

            xSetStatus("Initializing ...");

            IAsyncResult IAR = this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
            while (IAR.IsCompleted == false)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            // EndInvoke would rethrow an exception escaping xInitializeForm, though that method
            // catches its own service errors.
            EndInvoke(IAR);


            BeginInvoke(new dlg_ZeroParamDelgate(xLoadSimRecord));
        }



        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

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
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the labels in column 1 and the inputs in column 2 across rows 1 to 5. The SIM
        /// number box is read-only, so the number is only displayed. Besides Load, only the
        /// operator combo has an event handler wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditSim));
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.comboBoxPackage = new System.Windows.Forms.ComboBox();
            this.comboBoxOperatorID = new System.Windows.Forms.ComboBox();
            this.textBoxAccountID = new System.Windows.Forms.TextBox();
            this.textBoxSimNo = new System.Windows.Forms.TextBox();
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
            // xBtnUpdate
            // 
            resources.ApplyResources(this.xBtnUpdate, "xBtnUpdate");
            // 
            // xPnlCloseRefresh
            // 
            resources.ApplyResources(this.xPnlCloseRefresh, "xPnlCloseRefresh");
            // 
            // xBtnCancel
            // 
            resources.ApplyResources(this.xBtnCancel, "xBtnCancel");
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // comboBoxPackage
            // 
            resources.ApplyResources(this.comboBoxPackage, "comboBoxPackage");
            this.comboBoxPackage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPackage.FormattingEnabled = true;
            this.comboBoxPackage.Name = "comboBoxPackage";
            this.xToolTip.SetToolTip(this.comboBoxPackage, resources.GetString("comboBoxPackage.ToolTip"));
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
            // textBoxAccountID
            // 
            resources.ApplyResources(this.textBoxAccountID, "textBoxAccountID");
            this.textBoxAccountID.Name = "textBoxAccountID";
            this.xToolTip.SetToolTip(this.textBoxAccountID, resources.GetString("textBoxAccountID.ToolTip"));
            // 
            // textBoxSimNo
            // 
            resources.ApplyResources(this.textBoxSimNo, "textBoxSimNo");
            this.textBoxSimNo.Name = "textBoxSimNo";
            this.textBoxSimNo.ReadOnly = true;
            this.xToolTip.SetToolTip(this.textBoxSimNo, resources.GetString("textBoxSimNo.ToolTip"));
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxStatus, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.label7, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSimNo, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxPackage, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAccountID, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOperatorID, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FrmEditSim
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmEditSim";
            this.Load += new System.EventHandler(this.FrmEditSim_Load);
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

        #endregion

    }
}
