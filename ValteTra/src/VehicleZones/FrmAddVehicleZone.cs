/*
 * A WinForms dialog that attaches a geo-zone to one vehicle. The constructor refuses to build the
 * form without a member profile, and the Load handler checks the right tag before queuing
 * InitializeForm, which fetches the zone list over a WCF channel and binds it to the combo box.
 * xAdd validates the inputs, calls the vehicle-zones service and pumps the message loop while the
 * asynchronous call runs, then closes the form on success. Each service channel is created lazily
 * by its property and dropped on fault; the geo-zone channel is closed after loading and the
 * vehicle-zone channel after a successful save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.ServiceModel;
using TFControlsLibrary.Util;
using TFCommonLibrary.Validators;
using TFCommonLibrary.Delegates;
using DaldaTra.GeoZones;
using DaldaTra.VehiclesManagement.VehicleZones;

namespace ValteTra.Forms.VehicleZones
{
    public partial class FrmAddVehicleZone : TFControlsLibrary.ParentForms.FrmAddStyle1
    {
        private string m_regNo;
        /// <summary>
        /// Right tag checked by ValteTra.Util.IsAuthorized in the Load handler; if the check fails
        /// the form closes.
        /// </summary>
        private string m_rightTag = "v-zones";
        private DaldaTra.GeoZones.IGeoZonesAsync m_GeoZoneProxy;
        private DaldaTra.VehiclesManagement.VehicleZones.IVehicleZonesAsync m_VehicleZonesProxy;

        /// <summary>
        /// Stays -1 until the constructor stores the vehicle passed in; it is the vehicle id sent
        /// when saving.
        /// </summary>
        private long m_VehicleID = -1;
        /// <summary>
        /// Re-entry guard for xAdd: Application.DoEvents in its wait loop can process another Add
        /// click while the first save is still pending.
        /// </summary>
        private bool m_isSaving = false;

        public FrmAddVehicleZone(string lang, long vehicleID, string regNo) : base(lang)
        {
            // The profile is also needed later, because xAdd sends MemberProfile.MemberID; without
            // it the exception is thrown before InitializeComponent runs.
            if (ValteTra.Util.MemberProfile != null)
            {
                m_VehicleID = vehicleID;
                m_regNo = regNo;
                InitializeComponent();

                textBoxVehicleID.Text = m_VehicleID.ToString();
                textBoxRegNo.Text = m_regNo;
            }
            else
                throw new Exception(StandardMessages.YouAreNotAuthorized);
        }

        #region Services

        private DaldaTra.GeoZones.IGeoZonesAsync GeoZonesProxy
        {
            get
            {
                // A new channel is created on first use, or after a fault handler or a close has
                // reset the field to null, so each channel gets its Faulted handler attached once.
                if (m_GeoZoneProxy == null)
                {
                    m_GeoZoneProxy = ValteTra.Util.GeoZonesFactory.CreateChannel();
                    ((ICommunicationObject)m_GeoZoneProxy).Faulted += new EventHandler(m_GeoZonesProxy_Faulted);
                }

                return m_GeoZoneProxy;
            }
        }

        /// <summary>
        /// Aborts the faulted channel and unhooks the handler, then clears the field so the next
        /// GeoZonesProxy access builds a fresh channel.
        /// </summary>
        private void m_GeoZonesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)(sender)).Abort();
            ((ICommunicationObject)(sender)).Faulted -= new EventHandler(m_GeoZonesProxy_Faulted);
            m_GeoZoneProxy = null;
        }

        #endregion

        private DaldaTra.VehiclesManagement.VehicleZones.IVehicleZonesAsync VehicleZonesProxy
        {
            get
            {
                if (m_VehicleZonesProxy == null)
                {
                    m_VehicleZonesProxy = ValteTra.Util.VehicleZonesFactory.CreateChannel();
                    ((ICommunicationObject)m_VehicleZonesProxy).Faulted += new EventHandler(m_VehicleZonesProxy_Faulted);
                }

                return m_VehicleZonesProxy;
            }
        }

        /// <summary>
        /// Clears the field after aborting, so the next VehicleZonesProxy access creates a new
        /// channel.
        /// </summary>
        void m_VehicleZonesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_VehicleZonesProxy).Faulted -= new EventHandler(m_VehicleZonesProxy_Faulted);
            ((ICommunicationObject)(sender)).Abort();
            m_VehicleZonesProxy = null;
        }

        private void InitializeForm()
        {
            // When called from a worker thread, the call is re-posted to the UI thread, because
            // the combo box and status must be touched there.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
                return;
            }

            try
            {
                // xIsValidForm treats a selected value of "NA", the same string passed here, as no
                // zone chosen.
                IAsyncResult async = GeoZonesProxy.BeginGetGeoZonesList("NA", "Select Geo-Zone", null, null);
                xSetStatus( String.Format(StandardMessages.TryLoadingRecords, "zones"));
                xShowProcessing();
                // Waits on the UI thread but keeps the form responsive by pumping messages every 5
                // ms until the call completes.
                while (!async.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                xHideProcessing();
                // EndGetGeoZonesList surfaces any service failure as an exception, which the catch
                // below logs.
                DaldaTra.ClsListObject[] list = GeoZonesProxy.EndGetGeoZonesList(async);
                // Binding: the combo shows each item's DisplayValue, and its SelectedValue returns
                // the item's Key, which xAdd sends as the zone.
                comboBoxZones.DataSource = list;
                comboBoxZones.DisplayMember = "DisplayValue";
                comboBoxZones.ValueMember = "Key";
                xSetStatus("Ready.");
            }
            catch (Exception ex)
            {
                xSetStatus( String.Format(StandardMessages.FaildLoadingRecordsShortMsg, "zones"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), String.Format(StandardMessages.FaildLoadingRecords, "zones"), ex.Message));
            }
            finally
            {
                // Runs on success and on failure; the field may already be null if the fault
                // handler ran, and it is nulled either way so later loads open a new channel.
                if (m_GeoZoneProxy != null)
                {
                    ((ICommunicationObject)m_GeoZoneProxy).Faulted -= m_GeoZonesProxy_Faulted;
                    ((ICommunicationObject)m_GeoZoneProxy).Close();
                }
                m_GeoZoneProxy = null;
            }
        }

        #region Validations
        /// <summary>
        /// Runs all three checks without stopping at the first failure, so every bad field is
        /// marked at once; setting an empty error string removes an earlier mark.
        /// </summary>
        private bool xIsValidForm()
        {
            bool result = true;

            try
            {
                if (comboBoxZones.SelectedValue == null || Convert.ToString(comboBoxZones.SelectedValue).Equals("NA"))
                {
                    xErrorProvider.SetError(comboBoxZones, "Select zone.");
                    result = false;
                }
                else
                {
                    xErrorProvider.SetError(comboBoxZones, "");
                }

                // The text must pass InputValidator.IsValidDecimalNumber; xAdd later parses it
                // with Convert.ToInt32.
                if (!InputValidator.IsValidDecimalNumber(textBoxZoneNumber.Text))
                {
                    xErrorProvider.SetError(textBoxZoneNumber, "Enter valid zone number here.");
                    result = false;
                }
                else
                {
                    xErrorProvider.SetError(textBoxZoneNumber, "");
                }

                if (textBoxComments.Text.Trim().Length == 0)
                {
                    // The error icon is attached to the comments label rather than the text box.
                    xErrorProvider.SetError(labelComments, "Enter comments here.");
                    result = false;
                }
                else
                {
                    xErrorProvider.SetError(labelComments, "");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Authorization is checked first; InitializeForm is queued with BeginInvoke so the form
        /// finishes loading and shows before the zones are fetched.
        /// </summary>
        private void FrmAddVehicleZone_Load(object sender, EventArgs e)
        {
            if (ValteTra.Util.IsAuthorized(m_rightTag))
            {
                xSetStatus( "Initializing ...");
                this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
            }
            else
            {
                MessageBox.Show("You do not have sufficient rights to add vehicle zone.", 
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
        }

        #region Actions
        protected override void xAdd()
        {
            // Ignores an Add while a save is in progress, including one raised from inside the
            // DoEvents loop below.
            if (m_isSaving)
                return;

            base.xAdd();

            try
            {
                if (xIsValidForm())
                {
                    m_isSaving = true;
                    xSetStatus( StandardMessages.Saving);
                    // Sends the vehicle id, the selected zone key, the zone number as an int, the
                    // autokill flag, the trimmed comments and the current member's id.
                    IAsyncResult async = VehicleZonesProxy.BeginAddVehicleZone(m_VehicleID, Convert.ToString(comboBoxZones.SelectedValue),
                        Convert.ToInt32(textBoxZoneNumber.Text), checkBoxAutokill.Checked, textBoxComments.Text.Trim(), ValteTra.Util.MemberProfile.MemberID, null, null);
                    xPicBoxProcessing.Show();
                    while (!async.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    xPicBoxProcessing.Hide();
                    // A false result means the service did not save; exceptions from the call go
                    // to the catch block instead.
                    bool result = VehicleZonesProxy.EndAddVehicleZone(async);

                    if (result)
                    {
                        // The channel is closed only on success; after a false result it stays
                        // open, and the next Add reuses it.
                        if (m_VehicleZonesProxy != null)
                        {
                            ((ICommunicationObject)m_VehicleZonesProxy).Close();
                            m_VehicleZonesProxy = null;
                        }

                        xSetStatus( StandardMessages.SavedSuccessfully);
                        MessageBox.Show(StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                        this.Close();
                    }
                    else
                    {
                        xSetStatus( StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                xSetStatus( StandardMessages.FailedToSaveShortMsg);
                MessageBox.Show(StandardMessages.FailedToSaveShortMsg + " " + ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Logs the stack trace, while the user sees the exception message.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
            }
            finally
            {
                // Reset even after an exception, so the Add action works again.
                m_isSaving = false;
            }
        }

        #endregion

        #region Designer generated Code

        /// <summary>
        /// Releases the designer's component container, which owns the error provider and tooltip,
        /// before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelComments;
        private System.Windows.Forms.TextBox textBoxRegNo;
        private System.Windows.Forms.TextBox textBoxVehicleID;
        private System.Windows.Forms.TextBox textBoxZoneNumber;
        private System.Windows.Forms.TextBox textBoxComments;
        private System.Windows.Forms.ComboBox comboBoxZones;
        private System.Windows.Forms.ErrorProvider xErrorProvider;
        private System.Windows.Forms.ToolTip xToolTip;
        private System.Windows.Forms.CheckBox checkBoxAutokill;
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddVehicleZone));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxRegNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelComments = new System.Windows.Forms.Label();
            this.textBoxVehicleID = new System.Windows.Forms.TextBox();
            this.textBoxZoneNumber = new System.Windows.Forms.TextBox();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.comboBoxZones = new System.Windows.Forms.ComboBox();
            this.checkBoxAutokill = new System.Windows.Forms.CheckBox();
            this.xErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.xToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.xPnlBottom.SuspendLayout();
            this.xPnlFill.SuspendLayout();
            this.xPnlCloseRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.textBoxRegNo, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelComments, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVehicleID, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxZoneNumber, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxZones, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAutokill, 4, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBoxRegNo
            // 
            resources.ApplyResources(this.textBoxRegNo, "textBoxRegNo");
            this.textBoxRegNo.BackColor = System.Drawing.Color.White;
            this.textBoxRegNo.Name = "textBoxRegNo";
            this.textBoxRegNo.ReadOnly = true;
            this.xToolTip.SetToolTip(this.textBoxRegNo, resources.GetString("textBoxRegNo.ToolTip"));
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
            // labelComments
            // 
            resources.ApplyResources(this.labelComments, "labelComments");
            this.labelComments.Name = "labelComments";
            // 
            // textBoxVehicleID
            // 
            resources.ApplyResources(this.textBoxVehicleID, "textBoxVehicleID");
            this.textBoxVehicleID.BackColor = System.Drawing.Color.White;
            this.textBoxVehicleID.Name = "textBoxVehicleID";
            this.textBoxVehicleID.ReadOnly = true;
            this.xToolTip.SetToolTip(this.textBoxVehicleID, resources.GetString("textBoxVehicleID.ToolTip"));
            // 
            // textBoxZoneNumber
            // 
            resources.ApplyResources(this.textBoxZoneNumber, "textBoxZoneNumber");
            this.textBoxZoneNumber.Name = "textBoxZoneNumber";
            this.xToolTip.SetToolTip(this.textBoxZoneNumber, resources.GetString("textBoxZoneNumber.ToolTip"));
            // 
            // textBoxComments
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxComments, 4);
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.Name = "textBoxComments";
            this.xToolTip.SetToolTip(this.textBoxComments, resources.GetString("textBoxComments.ToolTip"));
            // 
            // comboBoxZones
            // 
            resources.ApplyResources(this.comboBoxZones, "comboBoxZones");
            this.comboBoxZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZones.FormattingEnabled = true;
            this.comboBoxZones.Name = "comboBoxZones";
            this.xToolTip.SetToolTip(this.comboBoxZones, resources.GetString("comboBoxZones.ToolTip"));
            // 
            // checkBoxAutokill
            // 
            resources.ApplyResources(this.checkBoxAutokill, "checkBoxAutokill");
            this.checkBoxAutokill.Name = "checkBoxAutokill";
            this.xToolTip.SetToolTip(this.checkBoxAutokill, resources.GetString("checkBoxAutokill.ToolTip"));
            this.checkBoxAutokill.UseVisualStyleBackColor = true;
            // 
            // xErrorProvider
            // 
            this.xErrorProvider.ContainerControl = this;
            // 
            // FrmAddVehicleZone
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmAddVehicleZone";
            this.Load += new System.EventHandler(this.FrmAddVehicleZone_Load);
            this.xPnlBottom.ResumeLayout(false);
            this.xPnlFill.ResumeLayout(false);
            this.xPnlCloseRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
