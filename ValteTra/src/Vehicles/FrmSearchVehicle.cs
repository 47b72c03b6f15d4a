/*
 * Lets a signed-in user search vehicles by engine, chassis, SIM, IMEI and GPRS tag text, and shows
 * the matches in a grid. xFilter, which xRefresh also runs, turns the five text boxes into
 * patterns and widens the branch filter for administrators. It then calls the vehicles service
 * through the lazily created channel in xVehiclesProxy. That channel is reused across searches and
 * dropped when it faults, so the next search opens a new one. Results come back as
 * VehicleTechListItem arrays shown in seven designer-defined columns.
 */
using System;
using System.Windows.Forms;
using TFControlsLibrary;
using TFControlsLibrary.Util;
using DaldaTra.VehiclesManagement.Vehicles;

namespace ValteTra.Forms.Vehicles
{
    public class FrmSearchVehicle : TFControlsLibrary.ParentForms.FrmManagerStyle1
    {
        // proxies
        private IVehiclesAsync m_VehiclesProxy;

        public FrmSearchVehicle(string lang) : base(lang)
        {
            // Refuses to build the form when no member profile is loaded; xFilter later reads
            // BranchID, MemberID and Roles from that profile without checking it for null.
            if (Util.MemberProfile == null) throw new Exception(StandardMessages.YouAreNotAuthorized);
            InitializeComponent();
        }

        public event dlg_SelectVehicleByTag OnSelection;

        /// <summary>
        /// Raises OnSelection with the given vehicle fields only when a handler is attached; with
        /// no subscribers nothing happens.
        /// </summary>
        private void xFireSelectEvent(long vehicleID, string regNo, string engineNo, string chasisNo, string gprsTag)
        {
            if (OnSelection != null)
                OnSelection(vehicleID, regNo, engineNo, chasisNo, gprsTag);
        }

        /// <summary>
        /// Creates the channel on first access and subscribes to its Faulted event, so callers get
        /// either the live channel or a freshly built one.
        /// </summary>
        private IVehiclesAsync xVehiclesProxy
        {
            get
            {
                if (m_VehiclesProxy == null)
                {
                    m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)m_VehiclesProxy).Faulted += m_VehiclesProxy_Faulted;
                }

                return m_VehiclesProxy;
            }
        }

        /// <summary>
        /// On a fault the handler detaches itself, aborts the faulted channel and clears the field,
        /// so the next xVehiclesProxy read builds a new channel.
        /// </summary>
        private void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)m_VehiclesProxy).Faulted -= m_VehiclesProxy_Faulted;
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            m_VehiclesProxy = null;
        }
        //----------------------------------------------------
        protected override void xFilter()
        {
            try
            {
                // When called off the UI thread, the method re-posts itself to the UI thread and
                // returns, because the text boxes and grid may only be touched there.
                if (InvokeRequired)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xFilter));
                }
                else
                {
                    xGridView.DataSource = null;

                    // Each criterion becomes its trimmed text plus a trailing %, or a lone % when
                    // blank; for example " AB12 " becomes "AB12%".
                    string engineNo = (xTxtEngineNo.Text.Trim().Length > 0) ? xTxtEngineNo.Text.Trim() + "%" : "%";
                    string chasisNo = (xTxtChasisNo.Text.Trim().Length > 0) ? xTxtChasisNo.Text.Trim() + "%" : "%";
                    string simNo = (xTxtSIMNO.Text.Trim().Length > 0) ? xTxtSIMNO.Text.Trim() + "%" : "%";
                    string imeiNo = (xTxtIMEI.Text.Trim().Length > 0) ? xTxtIMEI.Text.Trim() + "%" : "%";
                    string gprsTag = (xTxtGPRSTAG.Text.Trim().Length > 0) ? xTxtGPRSTAG.Text.Trim() + "%" : "%";

                    string branchID = Util.MemberProfile.BranchID;
                    string memberID = Util.MemberProfile.MemberID;

                    // A user counts as administrator when any role equals Administrator, ignoring
                    // case; null or empty Roles leave isAdmin false. Administrators send % in
                    // place of their own BranchID.
                    bool isAdmin = false;
                    if (Util.MemberProfile.Roles != null && Util.MemberProfile.Roles.Length > 0)
                    {
                        foreach (string role in Util.MemberProfile.Roles)
                        {
                            if (role.Equals("Administrator", StringComparison.OrdinalIgnoreCase))
                            {
                                isAdmin = true;
                            }
                        }
                    }
                    if (isAdmin)
                        branchID = "%";

                    // The patterns are built first, but the service is called only when at least
                    // one box has non-blank text; five blank boxes show a prompt and leave the
                    // grid cleared.
                    if (xTxtEngineNo.Text.Trim().Length == 0 && xTxtChasisNo.Text.Trim().Length == 0
                        && xTxtSIMNO.Text.Trim().Length == 0 && xTxtIMEI.Text.Trim().Length == 0
                        && xTxtGPRSTAG.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Please select or type in at least one criteria field.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Starts the call with no callback or state, then polls IsCompleted,
                        // pumping messages with DoEvents and sleeping 5 ms between checks so the
                        // form keeps repainting while the processing indicator shows.
                        IAsyncResult ar = xVehiclesProxy.BeginSearchVehicles(engineNo, chasisNo, simNo, imeiNo, gprsTag,
                            branchID, memberID, null, null);

                        xSetStatus("Loading vehicles ...");
                        xShowProcessing();

                        while (!ar.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        xHideProcessing();

                        // Any exception from this call or the earlier steps lands in the catch
                        // below and is reported after StandardMessages.FailedLoading.
                        VehicleTechListItem[] items = xVehiclesProxy.EndSearchVehicles(ar);

                        xSetStatus("Ready.");
                        // A null array and an empty array are handled alike: the total reads 0 and
                        // the user is told no record matched.
                        if (items != null)
                        {
                            if (items.Length > 0)
                            {
                                xGridView.DataSource = items;
                                xLblTotalRecords.Text = "Total = " + items.Length.ToString();
                            }
                            else
                            {
                                xLblTotalRecords.Text = "Total = 0";
                                MessageBox.Show("No record found as per your criteria.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            xLblTotalRecords.Text = "Total = 0";
                            MessageBox.Show("No record found as per your criteria.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                }
            }
            catch (Exception xcp)
            {
                MessageBox.Show(string.Format("{0} {1}",StandardMessages.FailedLoading,xcp.Message),TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
        }

        protected override void xAdd()
        {
            base.xAdd();
        }

        protected override void xDelete()
        {
            base.xDelete();
        }

        protected override void xEdit()
        {
            base.xEdit();
        }

        protected override void xRefresh()
        {
            xFilter();
        }

        private void FrmSearchVehicle_Load(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel xTblPnlCriteria;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox xTxtIMEI;
        private System.Windows.Forms.TextBox xTxtSIMNO;
        private System.Windows.Forms.TextBox xTxtEngineNo;
        private System.Windows.Forms.TextBox xTxtChasisNo;
        private System.Windows.Forms.TextBox xTxtGPRSTAG;
        protected System.Windows.Forms.DataGridView xGridView;
        private System.Windows.Forms.BindingSource bsList;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn engineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn chasisNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn simNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn imeiNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gprsTagDataGridViewTextBoxColumn;

        /// <summary>
        /// Disposing the designer container also disposes bsList, which was created inside it.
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
        /// Places labels in row 0 and text boxes in row 1 of the five-column criteria table.
        /// AutoGenerateColumns is off, so the grid shows only the seven columns bound by
        /// DataPropertyName. bsList, typed to VehicleTechListItem, is the grid's source until
        /// xFilter assigns a result array directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSearchVehicle));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.xTblPnlCriteria = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.xTxtGPRSTAG = new System.Windows.Forms.TextBox();
            this.xTxtSIMNO = new System.Windows.Forms.TextBox();
            this.xTxtEngineNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.xTxtIMEI = new System.Windows.Forms.TextBox();
            this.xTxtChasisNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.xGridView = new System.Windows.Forms.DataGridView();
            this.vehicleIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.engineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chasisNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.simNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imeiNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gprsTagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsList = new System.Windows.Forms.BindingSource(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFilter.SuspendLayout();
            this.xPnlCriteria.SuspendLayout();
            this.xPnlSearchButton.SuspendLayout();
            this.xTblPnlCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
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
            this.xPnlFilter.Controls.Add(this.xTblPnlCriteria);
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
            // xTblPnlCriteria
            // 
            resources.ApplyResources(this.xTblPnlCriteria, "xTblPnlCriteria");
            this.xTblPnlCriteria.Controls.Add(this.label7, 4, 0);
            this.xTblPnlCriteria.Controls.Add(this.xTxtGPRSTAG, 4, 1);
            this.xTblPnlCriteria.Controls.Add(this.xTxtSIMNO, 2, 1);
            this.xTblPnlCriteria.Controls.Add(this.xTxtEngineNo, 0, 1);
            this.xTblPnlCriteria.Controls.Add(this.label5, 2, 0);
            this.xTblPnlCriteria.Controls.Add(this.label6, 0, 0);
            this.xTblPnlCriteria.Controls.Add(this.xTxtIMEI, 3, 1);
            this.xTblPnlCriteria.Controls.Add(this.xTxtChasisNo, 1, 1);
            this.xTblPnlCriteria.Controls.Add(this.label4, 3, 0);
            this.xTblPnlCriteria.Controls.Add(this.label9, 1, 0);
            this.xTblPnlCriteria.Name = "xTblPnlCriteria";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // xTxtGPRSTAG
            // 
            resources.ApplyResources(this.xTxtGPRSTAG, "xTxtGPRSTAG");
            this.xTxtGPRSTAG.Name = "xTxtGPRSTAG";
            // 
            // xTxtSIMNO
            // 
            resources.ApplyResources(this.xTxtSIMNO, "xTxtSIMNO");
            this.xTxtSIMNO.Name = "xTxtSIMNO";
            // 
            // xTxtEngineNo
            // 
            resources.ApplyResources(this.xTxtEngineNo, "xTxtEngineNo");
            this.xTxtEngineNo.Name = "xTxtEngineNo";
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
            // xTxtIMEI
            // 
            resources.ApplyResources(this.xTxtIMEI, "xTxtIMEI");
            this.xTxtIMEI.Name = "xTxtIMEI";
            // 
            // xTxtChasisNo
            // 
            resources.ApplyResources(this.xTxtChasisNo, "xTxtChasisNo");
            this.xTxtChasisNo.Name = "xTxtChasisNo";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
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
            this.vehicleIDDataGridViewTextBoxColumn,
            this.regNoDataGridViewTextBoxColumn,
            this.engineNoDataGridViewTextBoxColumn,
            this.chasisNoDataGridViewTextBoxColumn,
            this.simNoDataGridViewTextBoxColumn,
            this.imeiNoDataGridViewTextBoxColumn,
            this.gprsTagDataGridViewTextBoxColumn});
            this.xGridView.DataSource = this.bsList;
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
            this.xGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            // 
            // vehicleIDDataGridViewTextBoxColumn
            // 
            this.vehicleIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.vehicleIDDataGridViewTextBoxColumn.DataPropertyName = "VehicleID";
            resources.ApplyResources(this.vehicleIDDataGridViewTextBoxColumn, "vehicleIDDataGridViewTextBoxColumn");
            this.vehicleIDDataGridViewTextBoxColumn.Name = "vehicleIDDataGridViewTextBoxColumn";
            // 
            // regNoDataGridViewTextBoxColumn
            // 
            this.regNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.regNoDataGridViewTextBoxColumn.DataPropertyName = "RegNo";
            resources.ApplyResources(this.regNoDataGridViewTextBoxColumn, "regNoDataGridViewTextBoxColumn");
            this.regNoDataGridViewTextBoxColumn.Name = "regNoDataGridViewTextBoxColumn";
            // 
            // engineNoDataGridViewTextBoxColumn
            // 
            this.engineNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.engineNoDataGridViewTextBoxColumn.DataPropertyName = "EngineNo";
            resources.ApplyResources(this.engineNoDataGridViewTextBoxColumn, "engineNoDataGridViewTextBoxColumn");
            this.engineNoDataGridViewTextBoxColumn.Name = "engineNoDataGridViewTextBoxColumn";
            // 
            // chasisNoDataGridViewTextBoxColumn
            // 
            this.chasisNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.chasisNoDataGridViewTextBoxColumn.DataPropertyName = "ChasisNo";
            resources.ApplyResources(this.chasisNoDataGridViewTextBoxColumn, "chasisNoDataGridViewTextBoxColumn");
            this.chasisNoDataGridViewTextBoxColumn.Name = "chasisNoDataGridViewTextBoxColumn";
            // 
            // simNoDataGridViewTextBoxColumn
            // 
            this.simNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.simNoDataGridViewTextBoxColumn.DataPropertyName = "SimNo";
            resources.ApplyResources(this.simNoDataGridViewTextBoxColumn, "simNoDataGridViewTextBoxColumn");
            this.simNoDataGridViewTextBoxColumn.Name = "simNoDataGridViewTextBoxColumn";
            // 
            // imeiNoDataGridViewTextBoxColumn
            // 
            this.imeiNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.imeiNoDataGridViewTextBoxColumn.DataPropertyName = "ImeiNo";
            resources.ApplyResources(this.imeiNoDataGridViewTextBoxColumn, "imeiNoDataGridViewTextBoxColumn");
            this.imeiNoDataGridViewTextBoxColumn.Name = "imeiNoDataGridViewTextBoxColumn";
            // 
            // gprsTagDataGridViewTextBoxColumn
            // 
            this.gprsTagDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.gprsTagDataGridViewTextBoxColumn.DataPropertyName = "GprsTag";
            resources.ApplyResources(this.gprsTagDataGridViewTextBoxColumn, "gprsTagDataGridViewTextBoxColumn");
            this.gprsTagDataGridViewTextBoxColumn.Name = "gprsTagDataGridViewTextBoxColumn";
            // 
            // bsList
            // 
            this.bsList.DataSource = typeof(DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem);
            // 
            // FrmSearchVehicle
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmSearchVehicle";
            this.Load += new System.EventHandler(this.FrmSearchVehicle_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFilter.ResumeLayout(false);
            this.xPnlCriteria.ResumeLayout(false);
            this.xPnlSearchButton.ResumeLayout(false);
            this.xTblPnlCriteria.ResumeLayout(false);
            this.xTblPnlCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
