/*
 * Lets a user view and change which groups are published under one web ID. The form uses two
 * lazily created WCF channels: the groups channel lists the groups available to the web ID, and
 * the web-groups channel lists, adds and removes the groups already assigned to it. Both lists are
 * queued for reload through BeginInvoke on load and after each successful add or remove. Each
 * service call works the same way: it starts an asynchronous Begin call, shows the processing
 * indicator, polls IsCompleted while pumping UI messages, calls End, and hides the indicator in a
 * finally block.
 */
using System;
using System.Windows.Forms;
using TFControlsLibrary.Util;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Security.Principal;
using TFCommonLibrary.Delegates;
using System.ServiceModel;
using DaldaTra.CustomersManagement.WebGroups;
using System.Collections.Generic;
using DaldaTra;
using DaldaTra.MembersManagement;

namespace ValteTra.Forms.Customers.WebAccounts
{
	/// <summary>
	/// Builds on FrmStyle1, which supplies xShowProcessing, xHideProcessing, xSetStatus and the top
	/// and fill panels used here.
	/// </summary>
	public class FrmManageWebGroups : TFControlsLibrary.ParentForms.FrmStyle1
	{
        /// <summary>
        /// The web ID whose groups this form manages. It is passed to every list, add and delete
        /// call and is shown in labelID.
        /// </summary>
        private string m_WebID;
        /// <summary>
        /// Backing field for WebGroupsProxy. It stays null until first use and is reset to null
        /// when the channel faults.
        /// </summary>
        private IWebGroupAsync m_WebGroupsProxy;
        /// <summary>
        /// Backing field for GroupsProxy, with the same lifecycle: created on first use and reset
        /// when the channel faults.
        /// </summary>
        private DaldaTra.MembersManagement.IGroupsAsync m_GroupsProxy;

        private IWebGroupAsync WebGroupsProxy
        {
            get
            {
                // Creates the channel only when none exists, and hooks Faulted so that a broken
                // channel is replaced instead of reused.
                if (m_WebGroupsProxy == null)
                {
                    m_WebGroupsProxy = Util.WebGroupsFactory.CreateChannel();
                    ((ICommunicationObject)m_WebGroupsProxy).Faulted += new EventHandler(m_WebGroupsProxy_Faulted);
                }
                return m_WebGroupsProxy;
            }
        }
        /// <summary>
        /// Unhooks itself, aborts the faulted channel and clears the field, so the next
        /// WebGroupsProxy read builds a new channel from WebGroupsFactory.
        /// </summary>
        private void m_WebGroupsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_WebGroupsProxy).Faulted -= new EventHandler(m_WebGroupsProxy_Faulted);
            ((ICommunicationObject)m_WebGroupsProxy).Abort();
            m_WebGroupsProxy = null;
        }
        private IGroupsAsync GroupsProxy
        {
            get
            {
                if (m_GroupsProxy == null)
                {
                    m_GroupsProxy = Util.GroupFactory.CreateChannel();
                    ((ICommunicationObject)m_GroupsProxy).Faulted += new EventHandler(m_GroupsProxy_Faulted);
                }
                return m_GroupsProxy;
            }
        }
        /// <summary>
        /// Does the same recovery as m_WebGroupsProxy_Faulted, but for the groups channel.
        /// </summary>
        private void m_GroupsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_GroupsProxy).Faulted -= new EventHandler(m_GroupsProxy_Faulted);
            ((ICommunicationObject)m_GroupsProxy).Abort();
            m_GroupsProxy = null;
        }

        /// <summary>
        /// Designer container for non-visual components such as the two BindingSources. Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelWebVehicles;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Panel panelCustomerVehicles;
        private System.Windows.Forms.Panel panelWebTitle;
        private System.Windows.Forms.Button buttonRemoveVehicle;
        private System.Windows.Forms.Button buttonAddVehicle;
        protected System.Windows.Forms.DataGridView GridViewWebVehicles;
        protected System.Windows.Forms.DataGridView GridViewCustomerVehicles;
        private System.Windows.Forms.BindingSource bsGroups;
        private System.Windows.Forms.BindingSource bsWebGroups;
        private System.Windows.Forms.Label labelCustomerVehicleCount;
        private System.Windows.Forms.Label labelWebVehicleCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxWebVehicles;
        private System.Windows.Forms.GroupBox groupBoxAvailVehicles;
        private System.Windows.Forms.Panel panelCustomerTitle;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn webIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayValueDataGridViewTextBoxColumn;
        /// <summary>
        /// Customer id passed to the constructor; it is -1 until then.
        /// </summary>
        private long m_CustomerID = -1;

		/// <summary>
		/// Throws with StandardMessages.YouAreNotAuthorized when Util.MemberProfile is null,
		/// because the add and remove handlers later read MemberProfile.MemberID. labelID is set
		/// after InitializeComponent because that is where the label is created.
		/// </summary>
		public FrmManageWebGroups(string lang, string webID, long customerID):base(lang)
        {
            if (Util.MemberProfile != null)
            {
                m_WebID = webID;
                m_CustomerID = customerID;
                InitializeComponent();
                labelID.Text = string.Format("Web ID: {0}", webID);
            }
            else throw new System.Exception(StandardMessages.YouAreNotAuthorized);
        }
        /// <summary>
        /// Fills the left grid with the groups that the groups service offers for m_WebID.
        /// </summary>
        private void LoadAvailableGroups()
        {
            // When called from another thread, this re-posts itself to the UI thread and returns,
            // since it touches bound controls.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadAvailableGroups));
                return;
            }
            try
            {
                // Clears the grid first, so that a null result or an exception leaves the grid
                // empty instead of showing old rows.
                bsGroups.DataSource = null;
                IAsyncResult AsyncRes = GroupsProxy.BeginGetAvailableWebGroups(m_WebID, null, null);

                //Display while loading data
                xShowProcessing();

                //wait
                while (!AsyncRes.IsCompleted)
                {
                    // Pumps UI messages so the window repaints and the indicator shows while the
                    // call runs. Other queued messages, such as the second load posted from Load,
                    // can also run here. The 5 ms sleep stops the poll loop from spinning at full
                    // speed.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                // End rethrows any error from the call, and the catch below reports it.
                ClsListObject[] Objs = GroupsProxy.EndGetAvailableWebGroups(AsyncRes);
                if (Objs != null)
                {
                    bsGroups.DataSource = Objs;
                    // The count comes from the array's LongLength; for example, three groups show
                    // "Total = 3".
                    labelCustomerVehicleCount.Text = string.Format("Total = {0}", Objs.LongLength);
                }
                else MessageBox.Show("No group exist.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                // A failure is reported three ways: a message box, the status bar, and a log entry
                // holding the local time, the long message and the stack trace.
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "available groups"),
                                  TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "available groups"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                                    string.Format(StandardMessages.FaildLoadingRecords, "available groups"), ex.StackTrace));
            }
            finally
            {
                //hide loading spinner  
                xHideProcessing();
            }
        }

        /// <summary>
        /// Works like LoadAvailableGroups for the right grid, asking the web-groups service for the
        /// groups already assigned to m_WebID. A null array is reported as an invalid or missing
        /// web account.
        /// </summary>
        private void LoadWebGroups()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadWebGroups));
                return;
            }
            try
            {
                bsWebGroups.DataSource = null;
                IAsyncResult AsyncRes = WebGroupsProxy.BeginGetWebGroups(m_WebID, null, null);

                //Display while loading data
                xShowProcessing();

                //wait
                while (!AsyncRes.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }

                WebGroup[] webGrps = WebGroupsProxy.EndGetWebGroups(AsyncRes);
                if (webGrps != null)
                {
                    bsWebGroups.DataSource = webGrps;
                    labelWebVehicleCount.Text = string.Format("Total = {0}", webGrps.LongLength);
                }
                else MessageBox.Show("Not a valid web account or web account does not exist.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "web groups"),
                                  TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "web groups"));
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                                    string.Format(StandardMessages.FaildLoadingRecords, "web groups"), ex.StackTrace));
            }
            finally
            {
                //hide loading spinner  
                xHideProcessing();
            }
        }

        /// <summary>
        /// Posts both loads instead of calling them, so the form finishes loading and appears
        /// first. The loads run on the UI thread in the order they were posted.
        /// </summary>
        private void FrmManageWebGroups_Load(object sender, System.EventArgs e)
		{
            BeginInvoke(new dlg_ZeroParamDelgate(LoadAvailableGroups));
            BeginInvoke(new dlg_ZeroParamDelgate(LoadWebGroups));
		}
        /// <summary>
        /// Assigns the selected available group to m_WebID after a Yes answer; No and Cancel do
        /// nothing.
        /// </summary>
        private void buttonAddVehicle_Click(object sender, EventArgs e)
        {
            // Reads the current row only when the grid has rows and the current row index is zero
            // or more.
            if (GridViewCustomerVehicles.Rows.Count > 0 && GridViewCustomerVehicles.CurrentRow.Index >= 0)
            {
                // Column 0 is bound to Key and column 1 to DisplayValue of ClsListObject. The key
                // is sent as the group id and the display value appears in the prompt, so
                // reordering the grid's columns changes what is sent.
                string groupID = Convert.ToString(GridViewCustomerVehicles[0, GridViewCustomerVehicles.CurrentRow.Index].Value);
                string groupname = Convert.ToString(GridViewCustomerVehicles[1, GridViewCustomerVehicles.CurrentRow.Index].Value);

                if (MessageBox.Show(this, string.Format("Are you sure to assign group ({0}) over web with web id ({1}).\n\nNote all vehicles in the group will be published.", groupname, m_WebID),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // Sends the acting member's id from Util.MemberProfile along with the
                        // assignment.
                        IAsyncResult AsyncRes = WebGroupsProxy.BeginAddWebGroup(m_WebID, groupID, Util.MemberProfile.MemberID, null, null);

                        //Display while loading data
                        xShowProcessing();

                        //wait
                        while (!AsyncRes.IsCompleted)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        // On true, both lists are queued for reload. On false nothing is shown and
                        // the grids keep their current rows.
                        if (WebGroupsProxy.EndAddWebGroup(AsyncRes))
                        {
                            BeginInvoke(new dlg_ZeroParamDelgate(LoadAvailableGroups));
                            BeginInvoke(new dlg_ZeroParamDelgate(LoadWebGroups));
                            // The modal success box pumps messages, so the queued reloads can run
                            // while it is open.
                            MessageBox.Show(this, "Group published successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Unlike the load failures, the text shown here includes the exception
                        // message, and the log entry uses StandardMessages.FailedToSave.
                        MessageBox.Show(string.Format("{0} {1}", StandardMessages.UnableToPerform, ex.Message),
                                  TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                        xSetStatus("Error occured while performing requested operation. Make sure you're connected to the server.");
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSave, ex.StackTrace));
                    }
                    finally
                    {
                        //hide loading spinner  
                        xHideProcessing();
                    }
                }
            }
        }
        /// <summary>
        /// Stops publishing the selected web group after a Yes answer; No and Cancel do nothing.
        /// </summary>
        private void buttonRemoveVehicle_Click(object sender, EventArgs e)
        {
            if (GridViewWebVehicles.Rows.Count > 0 && GridViewWebVehicles.CurrentRow.Index >= 0)
            {
                // Takes the name from column 1 and the id from the grid's last column, so the
                // column order set in InitializeComponent decides both values.
                string groupname = Convert.ToString(GridViewWebVehicles[1, GridViewWebVehicles.CurrentRow.Index].Value);
                string groupID = Convert.ToString(GridViewWebVehicles[GridViewWebVehicles.ColumnCount - 1, GridViewWebVehicles.CurrentRow.Index].Value);

                if (MessageBox.Show(this, string.Format("Are you sure to stop publishing group ({0}) over web with web id ({1}).", groupname, m_WebID),
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The delete call carries the group name, the group id and the acting
                        // member's id.
                        IAsyncResult AsyncRes = WebGroupsProxy.BeginDeleteWebGroup(m_WebID, groupname, groupID, Util.MemberProfile.MemberID, null, null);
                        //Display while loading data
                        xShowProcessing();
                        //wait
                        while (!AsyncRes.IsCompleted)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        // Uses the same refresh rule as adding: both lists are reloaded only on a
                        // true result.
                        if (WebGroupsProxy.EndDeleteWebGroup(AsyncRes))
                        {
                            BeginInvoke(new dlg_ZeroParamDelgate(LoadAvailableGroups));
                            BeginInvoke(new dlg_ZeroParamDelgate(LoadWebGroups));
                            MessageBox.Show(this, "Group removed from web successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("{0} {1}", StandardMessages.UnableToPerform, ex.Message),
                                  TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                        xSetStatus("Error occured while performing requested operation. Make sure you're connected to the server.");
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSave, ex.StackTrace));
                    }
                    finally
                    {
                        //hide loading spinner  
                        xHideProcessing();
                    }
                }
            }
        }
        /// <summary>
        /// Releases the designer container before the base form does its own cleanup.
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
        /// Builds the designer layout. Text, sizes and positions come from the form's resources
        /// through ApplyResources. Both grids are read-only and single-select, with
        /// AutoGenerateColumns off, so only the listed columns appear, each bound by
        /// DataPropertyName. The BindingSources start typed to WebGroup and ClsListObject until the
        /// load methods assign arrays. The Load event and the two button Click events are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageWebGroups));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.GroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsWebGroups = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelWebVehicleCount = new System.Windows.Forms.Label();
            this.panelWebTitle = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelCustomerVehicles = new System.Windows.Forms.Panel();
            this.groupBoxAvailVehicles = new System.Windows.Forms.GroupBox();
            this.GridViewCustomerVehicles = new System.Windows.Forms.DataGridView();
            this.keyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsGroups = new System.Windows.Forms.BindingSource(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.bsWebGroups)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelCustomerVehicles.SuspendLayout();
            this.groupBoxAvailVehicles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewCustomerVehicles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroups)).BeginInit();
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.GridViewWebVehicles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GridViewWebVehicles.AutoGenerateColumns = false;
            this.GridViewWebVehicles.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GridViewWebVehicles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridViewWebVehicles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewWebVehicles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GridViewWebVehicles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.webIDDataGridViewTextBoxColumn,
            this.GroupID,
            this.CreatedOn,
            this.createdByDataGridViewTextBoxColumn,
            this.uIDDataGridViewTextBoxColumn,
            this.tStampDataGridViewTextBoxColumn});
            this.GridViewWebVehicles.DataSource = this.bsWebGroups;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridViewWebVehicles.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.GridViewWebVehicles, "GridViewWebVehicles");
            this.GridViewWebVehicles.EnableHeadersVisualStyles = false;
            this.GridViewWebVehicles.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.GridViewWebVehicles.MultiSelect = false;
            this.GridViewWebVehicles.Name = "GridViewWebVehicles";
            this.GridViewWebVehicles.ReadOnly = true;
            this.GridViewWebVehicles.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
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
            // GroupID
            // 
            this.GroupID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GroupID.DataPropertyName = "GroupID";
            resources.ApplyResources(this.GroupID, "GroupID");
            this.GroupID.Name = "GroupID";
            this.GroupID.ReadOnly = true;
            // 
            // CreatedOn
            // 
            this.CreatedOn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CreatedOn.DataPropertyName = "CreatedOn";
            resources.ApplyResources(this.CreatedOn, "CreatedOn");
            this.CreatedOn.Name = "CreatedOn";
            this.CreatedOn.ReadOnly = true;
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
            // bsWebGroups
            // 
            this.bsWebGroups.DataSource = typeof(DaldaTra.CustomersManagement.WebGroups.WebGroup);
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
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.GridViewCustomerVehicles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.GridViewCustomerVehicles.AutoGenerateColumns = false;
            this.GridViewCustomerVehicles.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GridViewCustomerVehicles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridViewCustomerVehicles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewCustomerVehicles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.GridViewCustomerVehicles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.keyDataGridViewTextBoxColumn,
            this.displayValueDataGridViewTextBoxColumn});
            this.GridViewCustomerVehicles.DataSource = this.bsGroups;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridViewCustomerVehicles.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.GridViewCustomerVehicles, "GridViewCustomerVehicles");
            this.GridViewCustomerVehicles.EnableHeadersVisualStyles = false;
            this.GridViewCustomerVehicles.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.GridViewCustomerVehicles.MultiSelect = false;
            this.GridViewCustomerVehicles.Name = "GridViewCustomerVehicles";
            this.GridViewCustomerVehicles.ReadOnly = true;
            this.GridViewCustomerVehicles.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridViewCustomerVehicles.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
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
            this.displayValueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.displayValueDataGridViewTextBoxColumn.DataPropertyName = "DisplayValue";
            resources.ApplyResources(this.displayValueDataGridViewTextBoxColumn, "displayValueDataGridViewTextBoxColumn");
            this.displayValueDataGridViewTextBoxColumn.Name = "displayValueDataGridViewTextBoxColumn";
            this.displayValueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsGroups
            // 
            this.bsGroups.DataSource = typeof(DaldaTra.ClsListObject);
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
            // FrmManageWebGroups
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonClose;
            this.Name = "FrmManageWebGroups";
            this.Load += new System.EventHandler(this.FrmManageWebGroups_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.bsWebGroups)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelCustomerVehicles.ResumeLayout(false);
            this.groupBoxAvailVehicles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewCustomerVehicles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroups)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
