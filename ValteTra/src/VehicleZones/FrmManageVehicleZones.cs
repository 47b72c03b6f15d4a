/*
 * Shows the zones attached to one vehicle in a read-only grid and lets an authorized user add,
 * edit or delete them through a remote vehicle-zones service. Loading, refreshing, filtering and
 * the form's Load event all queue LoadZones with BeginInvoke. Add and grid double-click open modal
 * dialogs and then queue a reload, while delete asks for confirmation, calls the service and
 * reloads. Each service call is a Begin/End pair, and the form waits for it in a loop that keeps
 * pumping window messages. The channel field is created lazily by VehicleZonesProxy, dropped when
 * it faults and closed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Util;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.ParentForms;

namespace ValteTra.Forms.VehicleZones
{
	/// <summary>
	/// Plugs into the base manager form by overriding its xAdd, xEdit, xDelete, xFilter and
	/// xRefresh hooks; the toolbar buttons and panels used here (xBtnAdd, xPnlFill and the rest)
	/// are inherited.
	/// </summary>
	public class FrmManageVehicleZones : FrmManagerStyle1
	{
        /// <summary>
        /// Registration number shown read-only and passed unchanged to the add and edit dialogs.
        /// </summary>
        private string m_RegNo;
        /// <summary>
        /// Right checked with Util.IsAuthorized on Load to hide buttons, and again on each add,
        /// edit and delete.
        /// </summary>
        private string m_rightTag = "v-zones";
        /// <summary>
        /// Stays -1 only if the constructor throws; otherwise it is the key for every get and
        /// delete call.
        /// </summary>
        private long m_VehicleID = -1;
        /// <summary>
        /// Cached service channel; null until first use through VehicleZonesProxy and again after a
        /// fault or after the form closes.
        /// </summary>
        private DaldaTra.VehiclesManagement.VehicleZones.IVehicleZonesAsync m_VehicleZonesProxy;
        private IContainer components;
        protected DataGridView xGridView;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label7;
        private Label label8;
        private TextBox textBoxVehicleID;
        private TableLayoutPanel tableLayoutPanel2;
        private ComboBox comboBoxPackageID;
        private Label label6;
        private Label label5;
        private TextBox textBoxRegNo;
        private BindingSource bindingSourceVehicleZones;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn AppliedOn_Local;
        private DataGridViewTextBoxColumn AppliedBy;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

        public FrmManageVehicleZones(string lang, long vehicleID, string regNo)
            : base(lang)
		{
            // No member profile means the form is refused before InitializeComponent runs, so no
            // controls are ever built.
            if (Util.MemberProfile != null)
            {
                this.InitializeComponent();
                this.m_VehicleID = vehicleID;
                m_RegNo = regNo;
                this.textBoxVehicleID.Text = this.m_VehicleID.ToString();
                this.textBoxRegNo.Text = m_RegNo;
            }
            else
            {
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
		}
        /// <summary>
        /// Creates the channel on first access and hooks Faulted, so a broken channel is discarded
        /// and the next access builds a fresh one.
        /// </summary>
        private DaldaTra.VehiclesManagement.VehicleZones.IVehicleZonesAsync VehicleZonesProxy
        {
            get
            {
                if (this.m_VehicleZonesProxy == null)
                {
                    this.m_VehicleZonesProxy = Util.VehicleZonesFactory.CreateChannel();
                    ((ICommunicationObject)this.m_VehicleZonesProxy).Faulted += new EventHandler(this.m_VehicleZonesProxy_Faulted);
                }
                return this.m_VehicleZonesProxy;
            }

        }
        /// <summary>
        /// A faulted channel is aborted rather than closed because Close on a faulted channel
        /// throws; unhooking first stops a second notification from reaching this handler.
        /// </summary>
        private void m_VehicleZonesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)this.m_VehicleZonesProxy).Faulted -= new EventHandler(this.m_VehicleZonesProxy_Faulted);
            ((ICommunicationObject)(sender)).Abort();
            this.m_VehicleZonesProxy = null;
        }
        #region privateMembers
        private void LoadZones()
        {
            // Marshals to the UI thread because the method touches the binding source and status
            // bar.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(this.LoadZones));
            }
            else
            {
                try
                {
                    // Empties the grid so stale rows are not shown while the call is running or
                    // after it fails.
                    this.bindingSourceVehicleZones.DataSource = null;
                    IAsyncResult asR = this.VehicleZonesProxy.BeginGetVehicleZones(this.m_VehicleID, null, null);
                    base.xShowProcessing();
                    // Busy-waits for the async result; DoEvents keeps the form repainting and the
                    // processing indicator visible, and the 5 ms sleep stops the loop from using a
                    // full core.
                    while (asR.IsCompleted == false)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    base.xHideProcessing();
                    // End rethrows any service or communication error raised during the call,
                    // which the catch below reports.
                    DaldaTra.VehiclesManagement.VehicleZones.VehicleZone[] zones = this.VehicleZonesProxy.EndGetVehicleZones(asR);
                    this.bindingSourceVehicleZones.DataSource = zones;
                    base.xSetStatus("Ready.");
                }
                catch (Exception exp)
                {
                    // On failure the grid stays empty, since the source was cleared before the
                    // call.
                    base.xSetStatus(String.Format("{0} {1}", TFControlsLibrary.Util.StandardMessages.FailedLoading, exp.Message));
                    Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), String.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "vehicle zones"), exp.Message));
                }
            }
        }
		#endregion

		#region ToolStripButtonEvenets
        protected override void xAdd()
		{
			base.xAdd();
            try
            {
                if (Util.IsAuthorized(this.m_rightTag))
                {
                    // The dialog is disposed after it closes, and the reload is queued whatever
                    // the dialog's result was.
                    using (FrmAddVehicleZone frmAddVehicleZone = new FrmAddVehicleZone(m_LanguageCode, m_VehicleID, m_RegNo))
                    {
                        frmAddVehicleZone.ShowDialog(this);
                        System.GC.Collect();
                    }
                    // BeginInvoke queues the reload so it runs after this handler has returned.
                    this.BeginInvoke(new dlg_ZeroParamDelgate(this.LoadZones));
                }
                else
                {
                    MessageBox.Show("You do not have sufficient rights to perform this action.",
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    base.xSetStatus("You do not have sufficient rights to perform this action.");
                    Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "You do not have sufficient rights to perform this action.", ""));
                }
            }
            catch (System.Exception ex)
            {
                base.xSetStatus("Failed to add zone.");
                Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to add zone.", ex.Message));
            }
		}
        protected override void xEdit()
		{
			base.xEdit();

		}
        protected override void xDelete()
		{
            try
            {
                // Does nothing when no row is selected, for example when the grid is empty.
                if ((this.xGridView.CurrentRow != null) && (this.xGridView.CurrentRow.Index >= 0))
                {
                    try
                    {
                        if (Util.IsAuthorized(this.m_rightTag))
                        {
                            DialogResult dlgRes = MessageBox.Show("Are you sure to delete selected record?",
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (dlgRes == DialogResult.Yes)
                            {
                                // Cell positions follow the AddRange order in InitializeComponent:
                                // index 2 is bound to ZoneID, and the last index (8 of 9 columns)
                                // is bound to TStamp. Reordering or adding columns there changes
                                // what is sent here.
                                string zoneName = Convert.ToString(this.xGridView[2, this.xGridView.CurrentRow.Index].Value);
                                string uid = Convert.ToString(this.xGridView[this.xGridView.Columns.Count - 1, this.xGridView.CurrentRow.Index].Value);
                                IAsyncResult asr = this.VehicleZonesProxy.BeginDeleteVehicleZone(
                                    this.m_VehicleID, zoneName, uid, Util.MemberProfile.MemberID, null, null);
                                while (asr.IsCompleted == false)
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(5);
                                }
                                // The service reports the outcome as a bool. False gives a failure
                                // message, while an exception goes to the inner catch.
                                if (this.VehicleZonesProxy.EndDeleteVehicleZone(asr))
                                {
                                    base.xSetStatus("Vehicle zone deleted successfully.");
                                    MessageBox.Show("Vehicle zone deleted successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    base.xSetStatus("Failed to delete vehicle zone.");
                                    MessageBox.Show("Failed to delete vehicle zone.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                                }
                                // The grid is reloaded after either outcome so it matches the
                                // server.
                                this.BeginInvoke(new dlg_ZeroParamDelgate(this.LoadZones));
                            }
                        }
                        else
                        {
                            MessageBox.Show("You do not have sufficient rights to perform this action.",
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            base.xSetStatus("You do not have sufficient rights to perform this action.");
                            Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "You do not have sufficient rights to perform this action.", ""));
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Catches authorization, dialog and service errors. The outer catch only
                        // sees errors from the row check itself.
                        MessageBox.Show(String.Format("{0} {1}",
                            TFControlsLibrary.Util.StandardMessages.UnableToDelete, ex.Message),
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        base.xSetStatus("Failed to edit zone.");
                        Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to edit zone.", ex.Message));
                    }
                }
            }
            catch (System.Exception ex)
            {
                base.xSetStatus("Failed to delete zone.");
                Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to edit zone.", ex.Message));
            }
		}
        /// <summary>
        /// Filtering reads no criteria and simply reloads every zone for m_VehicleID, the same as
        /// Refresh.
        /// </summary>
        protected override void xFilter()
		{
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.LoadZones));
		}
        protected override void xRefresh()
		{
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.LoadZones));
		}
		#endregion
        private void FrmManageVehicleZones_Load(object sender, EventArgs e)
        {
            // Hides the add and delete buttons for users without the right; the double-click edit
            // path still runs its own check.
            if (!Util.IsAuthorized(this.m_rightTag))
            {
                this.xBtnAdd.Visible = false;
                this.xBtnDelete.Visible = false;
            }
            base.xSetStatus("Initializing ...");
            // Queued so the form finishes showing before the load's wait loop starts.
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.LoadZones));
        }

        private void FrmManageVehicleZones_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If no channel was ever created, the first statement throws on the null field and the
            // empty catch absorbs it. Errors while closing are ignored the same way, so closing
            // the form never fails.
            try
            {
                ((ICommunicationObject)this.m_VehicleZonesProxy).Faulted -= new EventHandler(this.m_VehicleZonesProxy_Faulted);
                ((ICommunicationObject)this.m_VehicleZonesProxy).Close();
                this.m_VehicleZonesProxy = null;
            }
            catch{}
        }

        private void xGridView_DoubleClick(object sender, EventArgs e)
        {
            if ((this.xGridView.CurrentRow != null) && (this.xGridView.CurrentRow.Index >= 0))
            {
                try
                {
                    if (Util.IsAuthorized(this.m_rightTag))
                    {
                        // Positions as in AddRange: index 1 is bound to ZoneNumber, 2 to ZoneID, 3
                        // to AutoKillBreach, 4 to Comments and the last to TStamp. Convert.ToInt32
                        // throws on non-numeric data, and that error goes to the catch below.
                        int zoneID = Convert.ToInt32(this.xGridView[1, this.xGridView.CurrentRow.Index].Value);
                        string zoneName = Convert.ToString(this.xGridView[2, this.xGridView.CurrentRow.Index].Value);
                        bool autoKillBreach = Convert.ToBoolean( this.xGridView[3, this.xGridView.CurrentRow.Index].Value);
                        string comments = Convert.ToString(this.xGridView[4, this.xGridView.CurrentRow.Index].Value);
                        string uid = Convert.ToString(this.xGridView[this.xGridView.Columns.Count - 1, this.xGridView.CurrentRow.Index].Value);
                        
                        using (FrmEditVehicleZone frmEditVehicleZone = 
                            new FrmEditVehicleZone(m_LanguageCode, m_VehicleID, m_RegNo, zoneID, zoneName, false, autoKillBreach, comments, uid))
                        {
                            frmEditVehicleZone.ShowDialog(this);
                            System.GC.Collect();
                        }
                        // The reload runs after the edit dialog closes, whether or not anything
                        // was saved.
                        this.BeginInvoke(new dlg_ZeroParamDelgate(this.LoadZones));
                    }
                    else
                    {
                        MessageBox.Show("You do not have sufficient rights to perform this action.",
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        base.xSetStatus("You do not have sufficient rights to perform this action.");
                        Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "You do not have sufficient rights to perform this action.", ""));
                    }
                }
                catch (System.Exception ex)
                {
                    base.xSetStatus("Failed to edit zone.");
                    Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), "Failed to edit zone.", ex.Message));
                }
            }
        }

        /// <summary>
        /// Disposes only designer-created components such as the binding source; the channel is
        /// released in the FormClosing handler.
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
        /// Builds the grid with AutoGenerateColumns off, so only the nine columns added here
        /// appear, in this order. Their DataPropertyNames bind to VehicleZone members through
        /// bindingSourceVehicleZones. Layout, text and sizes for each control come from the form's
        /// resources through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageVehicleZones));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppliedOn_Local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppliedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceVehicleZones = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxPackageID = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxRegNo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFilter.SuspendLayout();
            this.xPnlCriteria.SuspendLayout();
            this.xPnlSearchButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVehicleZones)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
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
            this.xPnlFill.Controls.Add(this.xGridView);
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
            // xBtnClose
            // 
            resources.ApplyResources(this.xBtnClose, "xBtnClose");
            // 
            // xBtnRefresh
            // 
            resources.ApplyResources(this.xBtnRefresh, "xBtnRefresh");
            // 
            // xBtnDelete
            // 
            resources.ApplyResources(this.xBtnDelete, "xBtnDelete");
            // 
            // xPnlFilter
            // 
            this.xPnlFilter.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.xPnlFilter, "xPnlFilter");
            // 
            // xBtnSearch
            // 
            resources.ApplyResources(this.xBtnSearch, "xBtnSearch");
            // 
            // xPnlCriteria
            // 
            resources.ApplyResources(this.xPnlCriteria, "xPnlCriteria");
            // 
            // xPnlSearchButton
            // 
            resources.ApplyResources(this.xPnlSearchButton, "xPnlSearchButton");
            // 
            // buttonReport
            // 
            resources.ApplyResources(this.buttonReport, "buttonReport");
            // 
            // xGridView
            // 
            this.xGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.xGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.xGridView.AutoGenerateColumns = false;
            this.xGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.xGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.xGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewCheckBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.AppliedOn_Local,
            this.AppliedBy,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7});
            this.xGridView.DataSource = this.bindingSourceVehicleZones;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xGridView.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.xGridView, "xGridView");
            this.xGridView.EnableHeadersVisualStyles = false;
            this.xGridView.GridColor = System.Drawing.Color.PaleGoldenrod;
            this.xGridView.MultiSelect = false;
            this.xGridView.Name = "xGridView";
            this.xGridView.ReadOnly = true;
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.xGridView.DoubleClick += new System.EventHandler(this.xGridView_DoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "ZoneNumber";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ZoneID";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "AutoKillBreach";
            resources.ApplyResources(this.dataGridViewCheckBoxColumn2, "dataGridViewCheckBoxColumn2");
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Comments";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // AppliedOn_Local
            // 
            this.AppliedOn_Local.DataPropertyName = "AppliedOn_Local";
            dataGridViewCellStyle4.Format = "dd-MMM-yyyy hh:mm:ss tt";
            this.AppliedOn_Local.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.AppliedOn_Local, "AppliedOn_Local");
            this.AppliedOn_Local.Name = "AppliedOn_Local";
            this.AppliedOn_Local.ReadOnly = true;
            // 
            // AppliedBy
            // 
            this.AppliedBy.DataPropertyName = "AppliedBy";
            resources.ApplyResources(this.AppliedBy, "AppliedBy");
            this.AppliedBy.Name = "AppliedBy";
            this.AppliedBy.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "UID";
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "TStamp";
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // bindingSourceVehicleZones
            // 
            this.bindingSourceVehicleZones.DataSource = typeof(DaldaTra.VehiclesManagement.VehicleZones.VehicleZone);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.comboBoxPackageID, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // comboBoxPackageID
            // 
            resources.ApplyResources(this.comboBoxPackageID, "comboBoxPackageID");
            this.comboBoxPackageID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPackageID.FormattingEnabled = true;
            this.comboBoxPackageID.Name = "comboBoxPackageID";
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBoxRegNo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVehicleID, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBoxRegNo
            // 
            resources.ApplyResources(this.textBoxRegNo, "textBoxRegNo");
            this.textBoxRegNo.Name = "textBoxRegNo";
            this.textBoxRegNo.ReadOnly = true;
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
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.textBoxVehicleID.ReadOnly = true;
            // 
            // FrmManageVehicleZones
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmManageVehicleZones";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmManageVehicleZones_FormClosing);
            this.Load += new System.EventHandler(this.FrmManageVehicleZones_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFilter.ResumeLayout(false);
            this.xPnlCriteria.ResumeLayout(false);
            this.xPnlSearchButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVehicleZones)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
