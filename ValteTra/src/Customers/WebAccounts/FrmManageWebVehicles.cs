/*
 * Shows two grids for one web account: the vehicles belonging to a customer, and the vehicles
 * already published under a web ID. The user can publish a selected customer vehicle to that web
 * ID, or stop publishing a selected web vehicle. Data comes from two WCF service channels that are
 * created on first use and thrown away when they fault, so the next access builds a new one. Each
 * service call is started with the Begin/End async pattern, but the UI thread waits for it in a
 * DoEvents polling loop while a processing indicator is shown. Both grids are reloaded when the
 * form loads and after every successful add or remove.
 */
using System;

using System.Resources;
using System.ComponentModel;
using System.ServiceModel;
using System.Windows.Forms;

using TFControlsLibrary.Util;

using static ValteTra.Util;

using DaldaTra.CustomersManagement.WebVehicles;
using DaldaTra.VehiclesManagement.Vehicles;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using System.Net.Mail;

namespace ValteTra.Forms.Customers.WebAccounts
{
    public class FrmManageWebVehicles : TFControlsLibrary.ParentForms.FrmStyle1
    {
        #region Private Members

        /// <summary>
        /// Web ID given to the constructor. Every web-vehicle service call and both confirmation
        /// prompts use it.
        /// </summary>
        private string m_WebID;
        private IWebVehiclesAsync m_WebVehiclesProxy;
        /// <summary>
        /// Creates the channel from the shared factory the first time it is read and caches it.
        /// Hooking Faulted lets a broken channel be discarded so the next read creates a fresh one.
        /// </summary>
        IWebVehiclesAsync WebVehiclesProxy
        {
            get
            {
                if (m_WebVehiclesProxy == null)
                {
                    m_WebVehiclesProxy = Util.Util.WebVehiclesFactory.CreateChannel();

                    ((ICommunicationObject)m_WebVehiclesProxy).Faulted += new EventHandler(m_WebVehiclesProxy_Faulted);
                }

                return m_WebVehiclesProxy;
            }
        }
        /// <summary>
        /// A faulted WCF channel can no longer be used or closed normally, so it is unhooked,
        /// aborted and set to null. A call that is waiting on it fails in End, and the caller's
        /// catch block handles that.
        /// </summary>
        void m_WebVehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_WebVehiclesProxy).Faulted -= new EventHandler(m_WebVehiclesProxy_Faulted);
            ((ICommunicationObject)m_WebVehiclesProxy).Abort();
            m_WebVehiclesProxy = null;
        }

        private IVehiclesAsync m_VehiclesProxy;
        /// <summary>
        /// Same lazy-create and discard-on-fault behaviour as WebVehiclesProxy, but for the
        /// vehicles service.
        /// </summary>
        IVehiclesAsync VehiclesProxy
        {
            get
            {
                if (m_VehiclesProxy == null)
                {
                    m_VehiclesProxy = Util.Util.VehiclesFactory.CreateChannel();

                    ((ICommunicationObject)m_VehiclesProxy).Faulted += new EventHandler(m_VehiclesProxy_Faulted);
                }

                return m_VehiclesProxy;
            }
        }
        /// <summary>
        /// Unhooks, aborts and clears the faulted vehicles channel so VehiclesProxy builds a new
        /// one on its next read.
        /// </summary>
        void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_VehiclesProxy).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
            ((ICommunicationObject)m_VehiclesProxy).Abort();
            m_VehiclesProxy = null;
        }

        /// <summary>
        /// Starts at -1, but the constructor either sets it or throws, so a form that was built
        /// successfully never keeps -1.
        /// </summary>
        private long m_CustomerID = -1;

        #endregion Private Members

        /// <summary>
        /// Throws before InitializeComponent when no member profile is signed in, so the form is
        /// never built without one. MemberProfile.MemberID is read later by every service call.
        /// </summary>
        public FrmManageWebVehicles(string lang, string webID, long customerID)
            : base(lang)
        {
            if (Util.Util.MemberProfile != null)
            {
                m_WebID = webID;
                m_CustomerID = customerID;

                InitializeComponent();

                labelID.Text = string.Format("Web ID: {0}", webID);
            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }

        #region Private Methods

        /// <summary>
        /// When called off the UI thread, it re-posts itself to the UI thread and returns; all grid
        /// and label work below therefore runs on the UI thread.
        /// </summary>
        private void LoadCustomerVehicles()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadCustomerVehicles));
                return;
            }
            try
            {
                // The grid is cleared first, so it stays empty while the call is pending and
                // remains empty if the call fails.
                bsCustomerVehicles.DataSource = null;

                // No callback is passed; completion is found by polling result.IsCompleted below.
                IAsyncResult result = VehiclesProxy.BeginGetCustomerVehiclesList(m_CustomerID, Util.Util.MemberProfile.MemberID, m_WebID, null, null);
                this.xShowProcessing();

                // DoEvents keeps the window painting during the wait. Other queued messages and
                // clicks can also run here, including the other posted grid load.
                while (!result.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                // EndGetCustomerVehiclesList rethrows any service or communication error, which
                // the catch below turns into a message box and a log entry.
                DaldaTra.ClsListObject[] lst = VehiclesProxy.EndGetCustomerVehiclesList(result);

                // A null result is treated as an unknown customer. An empty array still binds and
                // shows "Total = 0".
                if (lst != null)
                {
                    bsCustomerVehicles.DataSource = lst;
                    labelCustomerVehicleCount.Text = string.Format("Total = {0}", lst.LongLength);
                }
                else
                {
                    MessageBox.Show("Not a valid customer or customer does not exist.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "customer vehicles"), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "customer vehicles"));

                // The log entry joins the local time, the long failure message and the stack
                // trace, separated by " - ".
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "customer vehicles"), exc.StackTrace));
            }
            finally
            {
                // Runs on success, null result and exception alike, so the processing indicator
                // never stays visible after the call.
                this.xHideProcessing();
            }
        }

        /// <summary>
        /// Same flow as LoadCustomerVehicles, but only the web ID is sent, and the result binds to
        /// the web vehicles grid.
        /// </summary>
        private void LoadWebVehicles()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadWebVehicles));
                return;
            }
            try
            {
                bsWebVehicles.DataSource = null;

                IAsyncResult result = WebVehiclesProxy.BeginGetWebVehicles(m_WebID, null, null);
                this.xShowProcessing();

                while (!result.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                // A WebVehicle array whose properties match the DataPropertyName of each web grid
                // column.
                WebVehicle[] lst = WebVehiclesProxy.EndGetWebVehicles(result);

                if (lst != null)
                {
                    bsWebVehicles.DataSource = lst;
                    labelWebVehicleCount.Text = string.Format("Total = {0}", lst.LongLength);
                }
                else
                {
                    // A null result is taken to mean the web ID is invalid; the grid was already
                    // cleared above.
                    MessageBox.Show("Not a valid web account or web account does not exist.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "web vehicles"), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "web vehicles"));

                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "web vehicles"), exc.StackTrace));
            }
            finally
            {
                this.xHideProcessing();
            }
        }

        #endregion Private Methods

        #region Event Handlers

        /// <summary>
        /// Both loads are posted rather than called, so they run after Load returns and the form
        /// can appear first. Because the wait loops pump messages, the second load can start while
        /// the first is still waiting.
        /// </summary>
        private void FrmManageWebVehicles_Load(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadCustomerVehicles));
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadWebVehicles));
        }

        /// <summary>
        /// Only acts when a current row exists. Column 0 is bound to Key and is read as the vehicle
        /// ID; column 1 is bound to DisplayValue and is read as the registration shown in the
        /// prompt.
        /// </summary>
        private void buttonAddVehicle_Click(object sender, EventArgs e)
        {
            if (GridViewCustomerVehicles.Rows.Count > 0 && GridViewCustomerVehicles.CurrentRow.Index >= 0)
            {
                long vehicleID = Convert.ToInt64(GridViewCustomerVehicles[0, GridViewCustomerVehicles.CurrentRow.Index].Value);
                string regNo = Convert.ToString(GridViewCustomerVehicles[1, GridViewCustomerVehicles.CurrentRow.Index].Value);

                // The prompt offers Yes, No and Cancel; only Yes goes on, and the other two do
                // nothing.
                if (MessageBox.Show(this, string.Format("Are you sure to publish vehicle ({0}) over web with web id ({1}).", regNo, m_WebID), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        IAsyncResult result = WebVehiclesProxy.BeginAddWebVehicle(m_WebID, vehicleID, Util.Util.MemberProfile.MemberID, null, null);
                        this.xShowProcessing();

                        while (!result.IsCompleted)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        // A false result ends silently, with no reload and no message. Only true
                        // refreshes both grids.
                        if (WebVehiclesProxy.EndAddWebVehicle(result))
                        {
                            // The reloads are posted, so the success message below is shown before
                            // either grid refreshes.
                            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadCustomerVehicles));
                            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadWebVehicles));

                            MessageBox.Show(this, "Vehicle published successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception exc)
                    {
                        // The error box appends the exception message, while the log entry records
                        // FailedToSave with the stack trace.
                        MessageBox.Show(string.Format("{0} {1}", StandardMessages.UnableToPerform, exc.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        this.xSetStatus("Error occured while performing requested operation. Make sure you're connected to the server.");

                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSave, exc.StackTrace));
                    }
                    finally
                    {
                        this.xHideProcessing();
                    }
                }
            }
        }

        /// <summary>
        /// Reads from the current row of the web grid. Column 1 is bound to VehicleID and column 2
        /// to VehicleRegNo, matching the column order set in InitializeComponent.
        /// </summary>
        private void buttonRemoveVehicle_Click(object sender, EventArgs e)
        {
            if (GridViewWebVehicles.Rows.Count > 0 && GridViewWebVehicles.CurrentRow.Index >= 0)
            {
                string webID = Convert.ToString(GridViewWebVehicles[0, GridViewWebVehicles.CurrentRow.Index].Value);
                long vehicleID = Convert.ToInt64(GridViewWebVehicles[1, GridViewWebVehicles.CurrentRow.Index].Value);
                string regNo = Convert.ToString(GridViewWebVehicles[2, GridViewWebVehicles.CurrentRow.Index].Value);
                string uid = Convert.ToString(GridViewWebVehicles[(GridViewWebVehicles.ColumnCount - 1), GridViewWebVehicles.CurrentRow.Index].Value);

                if (MessageBox.Show(this, string.Format("Are you sure to stop publishing vehicle ({0}) over web with web id ({1}).", regNo, m_WebID), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The web ID sent is m_WebID. The vehicle ID, the value read from the last
                        // grid column and the member ID go with it.
                        IAsyncResult result = WebVehiclesProxy.BeginDeleteWebVehicle(m_WebID, vehicleID, uid, Util.Util.MemberProfile.MemberID, null, null);
                        this.xShowProcessing();

                        while (!result.IsCompleted)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        // As with adding, a false result gives no feedback and does not refresh
                        // the grids.
                        if (WebVehiclesProxy.EndDeleteWebVehicle(result))
                        {
                            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadCustomerVehicles));
                            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadWebVehicles));

                            MessageBox.Show(this, "Vehicle removed from web successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(string.Format("{0} {1}", StandardMessages.UnableToPerform, exc.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        this.xSetStatus("Error occured while performing requested operation. Make sure you're connected to the server.");

                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSave, exc.StackTrace));
                    }
                    finally
                    {
                        this.xHideProcessing();
                    }
                }
            }
        }

        #endregion Event Handlers

        #region Windows Form Designer generated fields

        /// <summary>
        /// Both grids are read by column index in the button handlers, so reordering their columns
        /// changes which values are sent to the service.
        /// </summary>
        protected System.Windows.Forms.DataGridView GridViewWebVehicles;
        protected System.Windows.Forms.DataGridView GridViewCustomerVehicles;
        private IContainer components;

        private Panel panelBottom;
        private Button buttonClose;
        private Panel panelContent;
        private Panel panelWebVehicles;
        private Panel panelActions;
        private Panel panelCustomerVehicles;
        private Panel panelWebTitle;
        private Button buttonRemoveVehicle;
        private Button buttonAddVehicle;
        /// <summary>
        /// Typed to ClsListObject at design time so the Key and DisplayValue columns can bind. At
        /// runtime LoadCustomerVehicles replaces it with the array returned by the service.
        /// </summary>
        private BindingSource bsCustomerVehicles;
        /// <summary>
        /// Typed to WebVehicle at design time. At runtime LoadWebVehicles replaces it with the
        /// returned array.
        /// </summary>
        private BindingSource bsWebVehicles;
        private Label labelCustomerVehicleCount;
        private Label labelWebVehicleCount;
        private Label label4;
        private Label labelID;
        private Panel panel2;
        private Panel panel1;
        private GroupBox groupBoxWebVehicles;
        private GroupBox groupBoxAvailVehicles;
        private Panel panelCustomerTitle;
        private Panel panel4;
        private Panel panel3;
        private DataGridViewTextBoxColumn keyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn displayValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn webIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn VehicleRegNo;
        private DataGridViewTextBoxColumn createdOnDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn;

        #endregion Windows Form Designer generated fields

        #region Windows Form Designer generated methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the two binding sources, so disposing it releases them together with
            // the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, with sizes and text taken from the resource file. Both grids have
        /// AutoGenerateColumns turned off, so only the declared columns appear, in the order the
        /// button handlers rely on. Load and the two button Click handlers are wired here, and
        /// buttonClose closes the form as its CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::ValteTra.Forms.Customers.WebAccounts.FrmManageWebVehicles));
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelActions = new System.Windows.Forms.Panel();
            this.buttonRemoveVehicle = new System.Windows.Forms.Button();
            this.buttonAddVehicle = new System.Windows.Forms.Button();
            this.panelWebVehicles = new System.Windows.Forms.Panel();
            this.groupBoxWebVehicles = new System.Windows.Forms.GroupBox();
            this.GridViewWebVehicles = new System.Windows.Forms.DataGridView();
            this.webIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vehicleIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VehicleRegNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdOnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsWebVehicles = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelWebVehicleCount = new System.Windows.Forms.Label();
            this.panelWebTitle = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelCustomerVehicles = new System.Windows.Forms.Panel();
            this.groupBoxAvailVehicles = new System.Windows.Forms.GroupBox();
            this.GridViewCustomerVehicles = new System.Windows.Forms.DataGridView();
            this.keyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsCustomerVehicles = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelCustomerVehicleCount = new System.Windows.Forms.Label();
            this.panelCustomerTitle = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.panelWebVehicles.SuspendLayout();
            this.groupBoxWebVehicles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewWebVehicles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWebVehicles)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelCustomerVehicles.SuspendLayout();
            this.groupBoxAvailVehicles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewCustomerVehicles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomerVehicles)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xLblFormTitle
            // 
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.panelContent);
            this.xPnlFill.Controls.Add(this.panelBottom);
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            // 
            // xPnlTop
            // 
            this.xPnlTop.Controls.Add(this.labelID);
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            this.xPnlTop.Controls.SetChildIndex(this.labelID, 0);
            this.xPnlTop.Controls.SetChildIndex(this.xLblFormTitle, 0);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.label4);
            this.panelBottom.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelActions);
            this.panelContent.Controls.Add(this.panelWebVehicles);
            this.panelContent.Controls.Add(this.panel4);
            this.panelContent.Controls.Add(this.panelCustomerVehicles);
            this.panelContent.Controls.Add(this.panel3);
            resources.ApplyResources(this.panelContent, "panelContent");
            this.panelContent.Name = "panelContent";
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.buttonRemoveVehicle);
            this.panelActions.Controls.Add(this.buttonAddVehicle);
            resources.ApplyResources(this.panelActions, "panelActions");
            this.panelActions.Name = "panelActions";
            // 
            // buttonRemoveVehicle
            // 
            resources.ApplyResources(this.buttonRemoveVehicle, "buttonRemoveVehicle");
            this.buttonRemoveVehicle.Name = "buttonRemoveVehicle";
            this.buttonRemoveVehicle.UseVisualStyleBackColor = true;
            this.buttonRemoveVehicle.Click += new System.EventHandler(this.buttonRemoveVehicle_Click);
            // 
            // buttonAddVehicle
            // 
            resources.ApplyResources(this.buttonAddVehicle, "buttonAddVehicle");
            this.buttonAddVehicle.Name = "buttonAddVehicle";
            this.buttonAddVehicle.UseVisualStyleBackColor = true;
            this.buttonAddVehicle.Click += new System.EventHandler(this.buttonAddVehicle_Click);
            // 
            // panelWebVehicles
            // 
            this.panelWebVehicles.Controls.Add(this.groupBoxWebVehicles);
            this.panelWebVehicles.Controls.Add(this.panelWebTitle);
            resources.ApplyResources(this.panelWebVehicles, "panelWebVehicles");
            this.panelWebVehicles.Name = "panelWebVehicles";
            // 
            // groupBoxWebVehicles
            // 
            this.groupBoxWebVehicles.Controls.Add(this.GridViewWebVehicles);
            this.groupBoxWebVehicles.Controls.Add(this.panel2);
            resources.ApplyResources(this.groupBoxWebVehicles, "groupBoxWebVehicles");
            this.groupBoxWebVehicles.Name = "groupBoxWebVehicles";
            this.groupBoxWebVehicles.TabStop = false;
            // 
            // GridViewWebVehicles
            // 
            this.GridViewWebVehicles.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = global::System.Drawing.Color.Beige;
            dataGridViewCellStyle1.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle1.SelectionBackColor = global::System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = global::System.Drawing.Color.Black;
            this.GridViewWebVehicles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GridViewWebVehicles.AutoGenerateColumns = false;
            this.GridViewWebVehicles.BackgroundColor = global::System.Drawing.Color.WhiteSmoke;
            this.GridViewWebVehicles.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.GridViewWebVehicles.ColumnHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = global::System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new global::System.Drawing.Font("Arial Narrow", 8.25F, global::System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = global::System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewWebVehicles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GridViewWebVehicles.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.webIDDataGridViewTextBoxColumn,
            this.vehicleIDDataGridViewTextBoxColumn,
            this.VehicleRegNo,
            this.createdOnDataGridViewTextBoxColumn,
            this.createdByDataGridViewTextBoxColumn,
            this.uIDDataGridViewTextBoxColumn,
            this.tStampDataGridViewTextBoxColumn});
            this.GridViewWebVehicles.DataSource = this.bsWebVehicles;
            dataGridViewCellStyle3.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new global::System.Drawing.Font("Arial Narrow", 8.25F, global::System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = global::System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
            this.GridViewWebVehicles.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.GridViewWebVehicles, "GridViewWebVehicles");
            this.GridViewWebVehicles.EnableHeadersVisualStyles = false;
            this.GridViewWebVehicles.GridColor = global::System.Drawing.Color.PaleGoldenrod;
            this.GridViewWebVehicles.MultiSelect = false;
            this.GridViewWebVehicles.Name = "GridViewWebVehicles";
            this.GridViewWebVehicles.ReadOnly = true;
            this.GridViewWebVehicles.RowHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = global::System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new global::System.Drawing.Font("Arial Narrow", 8.25F, global::System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = global::System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewWebVehicles.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GridViewWebVehicles.RowHeadersVisible = false;
            // 
            // webIDDataGridViewTextBoxColumn
            // 
            this.webIDDataGridViewTextBoxColumn.DataPropertyName = "WebID";
            resources.ApplyResources(this.webIDDataGridViewTextBoxColumn, "webIDDataGridViewTextBoxColumn");
            this.webIDDataGridViewTextBoxColumn.Name = "webIDDataGridViewTextBoxColumn";
            this.webIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // vehicleIDDataGridViewTextBoxColumn
            // 
            this.vehicleIDDataGridViewTextBoxColumn.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn, "vehicleIDDataGridViewTextBoxColumn");
            this.vehicleIDDataGridViewTextBoxColumn.Name = "vehicleIDDataGridViewTextBoxColumn";
            this.vehicleIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // VehicleRegNo
            // 
            this.VehicleRegNo.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.VehicleRegNo.DataPropertyName = "VehicleRegNo";
            resources.ApplyResources(this.VehicleRegNo, "VehicleRegNo");
            this.VehicleRegNo.Name = "VehicleRegNo";
            this.VehicleRegNo.ReadOnly = true;
            // 
            // createdOnDataGridViewTextBoxColumn
            // 
            this.createdOnDataGridViewTextBoxColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.createdOnDataGridViewTextBoxColumn.DataPropertyName = "CreatedOnLocalTime";
            dataGridViewCellStyle5.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.createdOnDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.createdOnDataGridViewTextBoxColumn, "createdOnDataGridViewTextBoxColumn");
            this.createdOnDataGridViewTextBoxColumn.Name = "createdOnDataGridViewTextBoxColumn";
            this.createdOnDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // createdByDataGridViewTextBoxColumn
            // 
            this.createdByDataGridViewTextBoxColumn.DataPropertyName = "CreatedBy";
            resources.ApplyResources(this.createdByDataGridViewTextBoxColumn, "createdByDataGridViewTextBoxColumn");
            this.createdByDataGridViewTextBoxColumn.Name = "createdByDataGridViewTextBoxColumn";
            this.createdByDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            resources.ApplyResources(this.uIDDataGridViewTextBoxColumn, "uIDDataGridViewTextBoxColumn");
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tStampDataGridViewTextBoxColumn
            // 
            this.tStampDataGridViewTextBoxColumn.DataPropertyName = "TStamp";
            resources.ApplyResources(this.tStampDataGridViewTextBoxColumn, "tStampDataGridViewTextBoxColumn");
            this.tStampDataGridViewTextBoxColumn.Name = "tStampDataGridViewTextBoxColumn";
            this.tStampDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsWebVehicles
            // 
            this.bsWebVehicles.DataSource = typeof(DaldaTra.CustomersManagement.WebVehicles.WebVehicle);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelWebVehicleCount);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // labelWebVehicleCount
            // 
            resources.ApplyResources(this.labelWebVehicleCount, "labelWebVehicleCount");
            this.labelWebVehicleCount.Name = "labelWebVehicleCount";
            // 
            // panelWebTitle
            // 
            resources.ApplyResources(this.panelWebTitle, "panelWebTitle");
            this.panelWebTitle.Name = "panelWebTitle";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panelCustomerVehicles
            // 
            this.panelCustomerVehicles.Controls.Add(this.groupBoxAvailVehicles);
            this.panelCustomerVehicles.Controls.Add(this.panelCustomerTitle);
            resources.ApplyResources(this.panelCustomerVehicles, "panelCustomerVehicles");
            this.panelCustomerVehicles.Name = "panelCustomerVehicles";
            // 
            // groupBoxAvailVehicles
            // 
            this.groupBoxAvailVehicles.Controls.Add(this.GridViewCustomerVehicles);
            this.groupBoxAvailVehicles.Controls.Add(this.panel1);
            resources.ApplyResources(this.groupBoxAvailVehicles, "groupBoxAvailVehicles");
            this.groupBoxAvailVehicles.Name = "groupBoxAvailVehicles";
            this.groupBoxAvailVehicles.TabStop = false;
            // 
            // GridViewCustomerVehicles
            // 
            this.GridViewCustomerVehicles.AllowUserToAddRows = false;
            dataGridViewCellStyle8.BackColor = global::System.Drawing.Color.Beige;
            dataGridViewCellStyle8.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle8.SelectionBackColor = global::System.Drawing.Color.Khaki;
            dataGridViewCellStyle8.SelectionForeColor = global::System.Drawing.Color.Black;
            this.GridViewCustomerVehicles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.GridViewCustomerVehicles.AutoGenerateColumns = false;
            this.GridViewCustomerVehicles.BackgroundColor = global::System.Drawing.Color.WhiteSmoke;
            this.GridViewCustomerVehicles.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.GridViewCustomerVehicles.ColumnHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = global::System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle9.Font = new global::System.Drawing.Font("Arial Narrow", 8.25F, global::System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle9.ForeColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = global::System.Drawing.Color.Khaki;
            dataGridViewCellStyle9.SelectionForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewCustomerVehicles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.GridViewCustomerVehicles.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.keyDataGridViewTextBoxColumn,
            this.displayValueDataGridViewTextBoxColumn});
            this.GridViewCustomerVehicles.DataSource = this.bsCustomerVehicles;
            dataGridViewCellStyle6.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new global::System.Drawing.Font("Arial Narrow", 8.25F, global::System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle6.ForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = global::System.Drawing.Color.Khaki;
            dataGridViewCellStyle6.SelectionForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
            this.GridViewCustomerVehicles.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.GridViewCustomerVehicles, "GridViewCustomerVehicles");
            this.GridViewCustomerVehicles.EnableHeadersVisualStyles = false;
            this.GridViewCustomerVehicles.GridColor = global::System.Drawing.Color.PaleGoldenrod;
            this.GridViewCustomerVehicles.MultiSelect = false;
            this.GridViewCustomerVehicles.Name = "GridViewCustomerVehicles";
            this.GridViewCustomerVehicles.ReadOnly = true;
            this.GridViewCustomerVehicles.RowHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = global::System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle7.Font = new global::System.Drawing.Font("Arial Narrow", 8.25F, global::System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle7.ForeColor = global::System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = global::System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewCustomerVehicles.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.GridViewCustomerVehicles.RowHeadersVisible = false;
            // 
            // keyDataGridViewTextBoxColumn
            // 
            this.keyDataGridViewTextBoxColumn.DataPropertyName = "Key";
            resources.ApplyResources(this.keyDataGridViewTextBoxColumn, "keyDataGridViewTextBoxColumn");
            this.keyDataGridViewTextBoxColumn.Name = "keyDataGridViewTextBoxColumn";
            this.keyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // displayValueDataGridViewTextBoxColumn
            // 
            this.displayValueDataGridViewTextBoxColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.displayValueDataGridViewTextBoxColumn.DataPropertyName = "DisplayValue";
            resources.ApplyResources(this.displayValueDataGridViewTextBoxColumn, "displayValueDataGridViewTextBoxColumn");
            this.displayValueDataGridViewTextBoxColumn.Name = "displayValueDataGridViewTextBoxColumn";
            this.displayValueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsCustomerVehicles
            // 
            this.bsCustomerVehicles.DataSource = typeof(DaldaTra.ClsListObject);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelCustomerVehicleCount);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelCustomerVehicleCount
            // 
            resources.ApplyResources(this.labelCustomerVehicleCount, "labelCustomerVehicleCount");
            this.labelCustomerVehicleCount.Name = "labelCustomerVehicleCount";
            // 
            // panelCustomerTitle
            // 
            resources.ApplyResources(this.panelCustomerTitle, "panelCustomerTitle");
            this.panelCustomerTitle.Name = "panelCustomerTitle";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // labelID
            // 
            resources.ApplyResources(this.labelID, "labelID");
            this.labelID.Name = "labelID";
            // 
            // FrmManageWebVehicles
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonClose;
            this.Name = "FrmManageWebVehicles";
            this.Load += new System.EventHandler(this.FrmManageWebVehicles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelActions.ResumeLayout(false);
            this.panelWebVehicles.ResumeLayout(false);
            this.groupBoxWebVehicles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewWebVehicles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWebVehicles)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelCustomerVehicles.ResumeLayout(false);
            this.groupBoxAvailVehicles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewCustomerVehicles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomerVehicles)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated methods
    }
}
