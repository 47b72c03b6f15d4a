/*
 * A Windows Forms dialog for changing the route assigned to one vehicle, talking to two WCF
 * services through asynchronous channels. The constructor requires a logged-in member profile and
 * fills the read-only vehicle fields. Load checks the user's right and posts InitializeForm, which
 * fetches the geo-route list, binds it to the combo box and closes that channel. xUpdate validates
 * the inputs, sends the update with the route ID and stamp captured at construction, and closes
 * the form on success. Both channels are created lazily on first access and discarded when they
 * fault, so the next access builds a fresh one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TFCommonLibrary.Delegates;
using TFCommonLibrary.Validators;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ValteTra.Forms.VehicleRoutes
{
    public class FrmEditVehicleRoute : FrmUpdateStyle1
    {
        #region Fields

            /// <summary>
            /// Right tag checked by Util.IsAuthorized in the Load handler; without it the form
            /// closes before any route is loaded.
            /// </summary>
            private string m_rightTag = "v-routes";
            private string m_regNo;
            private long m_VehicleID = -1;
            /// <summary>
            /// Route key the vehicle had when the form opened: it preselects the combo box and is
            /// sent alongside the newly chosen key in the update.
            /// </summary>
            private string m_RouteID;
            /// <summary>
            /// Stamp received from the caller and passed back unchanged to the update call.
            /// </summary>
            private string m_TStamp;

            /// <summary>
            /// Null means no channel is open; the matching properties create one on demand and the
            /// faulted handlers and cleanup code reset these to null.
            /// </summary>
            private DaldaTra.GeoRoutes.IGeoRoutesAsync m_GeoRouteProxy;
            private DaldaTra.VehiclesManagement.VehicleRoutes.IVehicleRoutesAsync m_VehicleRoutesProxy;

        #endregion

        #region Constructor
            
            public FrmEditVehicleRoute(string lang, long vehicleID, string regNo, 
                                    int zoneNumber, string routeID, bool breached, bool autoKill, string comments, string tStamp)
                                        :base(lang)
            {
                // Without a profile the constructor throws before InitializeComponent, so no
                // controls are ever built.
                if (Util.MemberProfile != null)
                {
                    m_VehicleID = vehicleID;
                    m_regNo = regNo;
                    m_RouteID = routeID;
                    m_TStamp = tStamp;

                    // Controls exist only after InitializeComponent, so the text boxes and
                    // checkbox can be filled only after this call.
                    this.InitializeComponent();

                    textBoxVehicleID.Text = m_VehicleID.ToString();
                    textBoxRegNo.Text = m_regNo;
                    textBoxRouteNumber.Text = zoneNumber.ToString();
                    checkBoxAutokill.Checked = autoKill;
                    textBoxComments.Text = comments;
                }
                else
                {
                    throw new Exception(StandardMessages.YouAreNotAuthorized);
                }
            }        

        #endregion

        #region Properties

            /// <summary>
            /// Each access while the field is null creates a new channel from the factory and
            /// subscribes to its Faulted event.
            /// </summary>
            private DaldaTra.GeoRoutes.IGeoRoutesAsync GeoRoutesProxy
            {
                get
                {
                    if (m_GeoRouteProxy == null)
                    {
                        m_GeoRouteProxy = Util.GeoRoutesFactory.CreateChannel();
                        ((ICommunicationObject)m_GeoRouteProxy).Faulted += new EventHandler(m_GeoRoutesProxy_Faulted);
                    }
                    return m_GeoRouteProxy;
                }
            }

            /// <summary>
            /// A faulted channel cannot be closed gracefully, so it is aborted, unhooked and
            /// dropped so the next property access opens a new one.
            /// </summary>
            void m_GeoRoutesProxy_Faulted(object sender, EventArgs e)
            {
                ((ICommunicationObject)sender).Abort();
                ((ICommunicationObject)sender).Faulted -= new EventHandler(m_GeoRoutesProxy_Faulted);
                m_GeoRouteProxy = null;
            }

            private DaldaTra.VehiclesManagement.VehicleRoutes.IVehicleRoutesAsync VehicleRoutesProxy
            {
                get
                {
                    if (m_VehicleRoutesProxy == null)
                    {
                        m_VehicleRoutesProxy = Util.VehicleRoutesFactory.CreateChannel();
                        ((ICommunicationObject)m_VehicleRoutesProxy).Faulted += new System.EventHandler(m_VehicleRoutesProxy_Faulted);
                    }

                    return m_VehicleRoutesProxy;
                }
            }

            /// <summary>
            /// Same recovery as the geo-route handler: unhook, abort and clear, so
            /// VehicleRoutesProxy builds a fresh channel next time.
            /// </summary>
            void m_VehicleRoutesProxy_Faulted(object sender, EventArgs e)
            {
                ((ICommunicationObject)m_VehicleRoutesProxy).Faulted -= new System.EventHandler(m_VehicleRoutesProxy_Faulted);
                ((ICommunicationObject)sender).Abort();
                m_VehicleRoutesProxy = null;
            }
         
        #endregion
    
        #region Methods
    
            #region Control Methods
                            
                private void InitializeForm()
                {

                    // If called off the UI thread, the call is re-posted to the UI thread, because
                    // the method touches controls.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
                        return;
                    }

                    try
                    {
                        // The "NA" key passed here is the same key xIsValidForm rejects as "no
                        // route selected".
                        IAsyncResult iftResult = this.GeoRoutesProxy.BeginGetGeoRoutesList("NA", "Select Geo-Route", null, null);

                        this.xSetStatus(string.Format( StandardMessages.TryLoadingRecords, "routes"));
                        this.xShowProcessing();
                        // Polls every 5 ms while pumping the message loop, so the window keeps
                        // repainting and user input is still processed while the service call
                        // runs.
                        while (iftResult.IsCompleted == false)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }

                        this.xHideProcessing();

                        // EndGetGeoRoutesList rethrows any service error, which lands in the catch
                        // below and is logged.
                        DaldaTra.ClsListObject[] array =  this.GeoRoutesProxy.EndGetGeoRoutesList(iftResult);

                        comboBoxRoutes.DataSource = array;
                        comboBoxRoutes.DisplayMember = "DisplayValue";
                        comboBoxRoutes.ValueMember = "Key";
                        // Set after DataSource and ValueMember so the stored route key is matched
                        // against each item's Key.
                        if(m_RouteID != null)
                            comboBoxRoutes.SelectedValue = m_RouteID;

                        this.xSetStatus("Ready.");

                    }
                    catch (Exception ex)
                    {
                        this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "routes"));
                        Logger.Write(string.Format("{0} - {1} - {2}",
                        DateTime.Now.ToLocalTime(),
                        string.Format(StandardMessages.FaildLoadingRecords, "routes"),
                        ex.Message));
                    }
                    finally
                    {
                        // Runs on success and on failure, so every InitializeForm call ends with
                        // the geo-route channel closed and the field cleared.
                        if (m_GeoRouteProxy != null)
                        {
                            ((ICommunicationObject)m_GeoRouteProxy).Faulted -= new EventHandler(m_GeoRoutesProxy_Faulted);
                            ((ICommunicationObject)m_GeoRouteProxy).Close();
                            m_GeoRouteProxy = null;
                        }
                    }
                }

                /// <summary>
                /// Checks all three inputs without stopping at the first failure, so every error
                /// icon is set or cleared in one pass; for example, a route of "NA" plus blank
                /// comments marks two controls and returns false.
                /// </summary>
                private bool xIsValidForm()
                {
                    bool result = true;

                    try
                    {
                        if (Convert.ToString(comboBoxRoutes.SelectedValue).Equals("NA"))
                        {
                            this.xErrorProvider.SetError(this.comboBoxRoutes, "Select route.");
                            result = false;
                        }
                        else
                        {
                            this.xErrorProvider.SetError(this.comboBoxRoutes, "");
                        }

                        if (!InputValidator.IsValidDecimalNumber(textBoxRouteNumber.Text))
                        {
                            xErrorProvider.SetError(textBoxRouteNumber, "Enter valid route number here.");
                            result = false;
                        }
                        else
                        {
                            xErrorProvider.SetError(textBoxRouteNumber, "");
                        }


                        // Trim makes whitespace-only comments count as empty.
                        if (textBoxComments.Text.Trim().Length == 0)
                        {
                            // The error icon is attached to the comments label rather than to the
                            // text box.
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
                        MessageBox.Show(StandardMessages.ErrorOccured, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.ErrorOccured, ex.Message));
                    }

                    return result;
                }
            
            #endregion

            #region Form events

                /// <summary>
                /// Runs once when the form loads; authorization is checked here rather than in the
                /// constructor, which only checks for a profile.
                /// </summary>
                private void FrmEditVehicleRoute_Load(object sender, EventArgs e)
                {
                    if (Util.IsAuthorized(m_rightTag))
                    {
                        this.xSetStatus("Initializing ...");
                        // BeginInvoke defers loading until Load has returned, so the form can
                        // appear before the service call starts.
                        this.BeginInvoke(new dlg_ZeroParamDelgate(InitializeForm));
                    }
                    else
                    {
                        MessageBox.Show("You do not have sufficient rights to modify vehicle route.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Close();
                    }
                }

            #endregion
            
            #region overridden methods

                /// <summary>
                /// Base behaviour runs first; the save is attempted only if every field passes
                /// validation.
                /// </summary>
                protected override void xUpdate()
                {
                    base.xUpdate();
                    try
                    {
                        if(xIsValidForm())
                        {
                            this.xSetStatus(StandardMessages.Saving);
                            // Sends the new route key, route number, autokill flag, trimmed
                            // comments and member ID, then the vehicle ID with the route key and
                            // stamp from construction.
                            IAsyncResult iftResult = this.VehicleRoutesProxy.BeginUpdateVehicleRoute(
                                                        Convert.ToString(comboBoxRoutes.SelectedValue),
                                                        Convert.ToInt32(textBoxRouteNumber.Text),
                                                        checkBoxAutokill.Checked,
                                                        textBoxComments.Text.Trim(),
                                                        Util.MemberProfile.MemberID,
                                                        m_VehicleID,
                                                        m_RouteID,
                                                        m_TStamp,
                                                        null,
                                                        null
                                                        );

                            xPicBoxProcessing.Show();
                            while (iftResult.IsCompleted == false)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }
                            xPicBoxProcessing.Hide();

                            // A false result leaves the form and the channel open, so the user can
                            // correct input and save again on the same channel.
                            if (this.VehicleRoutesProxy.EndUpdateVehicleRoute(iftResult))
                            {
                                // The channel is closed only on a successful save, just before the
                                // form itself closes.
                                if (m_VehicleRoutesProxy != null)
                                {
                                    ((ICommunicationObject)m_VehicleRoutesProxy).Faulted -= new System.EventHandler(m_VehicleRoutesProxy_Faulted);
                                    ((ICommunicationObject)m_VehicleRoutesProxy).Close();
                                    m_VehicleRoutesProxy = null;
                                }

                                this.xSetStatus(StandardMessages.SavedSuccessfully);
                                MessageBox.Show(StandardMessages.SavedSuccessfully, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);

                                this.Close();
                            }
                            else
                            {
                                this.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                                MessageBox.Show(StandardMessages.FailedToSaveShortMsg, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Conversion, validation and service errors all end here; the stack trace,
                        // not the message, is written to the log.
                        this.xSetStatus(StandardMessages.FailedToSaveShortMsg);
                        MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedToSaveShortMsg, ex.Message), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
                    }
                }

            #endregion
    
        #endregion

        #region Member Dispose

            /// <summary>
            /// components owns the error provider and tooltip created in InitializeComponent.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        #endregion

        #region Designer

            /// <summary>
            /// Controls declared for this form; the panels, title, buttons and processing picture
            /// box used below come from FrmUpdateStyle1.
            /// </summary>
            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            private System.Windows.Forms.TextBox textBoxRegNo;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.Label label4;
            private System.Windows.Forms.Label label5;
            private System.Windows.Forms.Label label6;
            private System.Windows.Forms.Label labelComments;
            private System.Windows.Forms.CheckBox checkBoxAutokill;
            private System.Windows.Forms.TextBox textBoxVehicleID;
            private System.Windows.Forms.TextBox textBoxRouteNumber;
            private System.Windows.Forms.TextBox textBoxComments;
            private System.Windows.Forms.ComboBox comboBoxRoutes;
            private System.Windows.Forms.ErrorProvider xErrorProvider;
            private System.Windows.Forms.ToolTip xToolTip;

            /// <summary>
            /// Sizes, text and positions come from the form's resource file. The combo box is a
            /// drop-down list, so only loaded routes can be chosen, and the vehicle ID and
            /// registration boxes are read-only.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditVehicleRoute));
                this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
                this.textBoxRegNo = new System.Windows.Forms.TextBox();
                this.label3 = new System.Windows.Forms.Label();
                this.label4 = new System.Windows.Forms.Label();
                this.label5 = new System.Windows.Forms.Label();
                this.label6 = new System.Windows.Forms.Label();
                this.labelComments = new System.Windows.Forms.Label();
                this.textBoxVehicleID = new System.Windows.Forms.TextBox();
                this.textBoxRouteNumber = new System.Windows.Forms.TextBox();
                this.textBoxComments = new System.Windows.Forms.TextBox();
                this.comboBoxRoutes = new System.Windows.Forms.ComboBox();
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
                this.tableLayoutPanel1.Controls.Add(this.textBoxRouteNumber, 4, 2);
                this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 1, 5);
                this.tableLayoutPanel1.Controls.Add(this.comboBoxRoutes, 2, 2);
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
                // textBoxRouteNumber
                // 
                resources.ApplyResources(this.textBoxRouteNumber, "textBoxRouteNumber");
                this.xErrorProvider.SetIconAlignment(this.textBoxRouteNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxRouteNumber.IconAlignment"))));
                this.textBoxRouteNumber.Name = "textBoxRouteNumber";
                // 
                // textBoxComments
                // 
                this.tableLayoutPanel1.SetColumnSpan(this.textBoxComments, 4);
                resources.ApplyResources(this.textBoxComments, "textBoxComments");
                this.textBoxComments.Name = "textBoxComments";
                this.xToolTip.SetToolTip(this.textBoxComments, resources.GetString("textBoxComments.ToolTip"));
                // 
                // comboBoxRoutes
                // 
                resources.ApplyResources(this.comboBoxRoutes, "comboBoxRoutes");
                this.comboBoxRoutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBoxRoutes.FormattingEnabled = true;
                this.xErrorProvider.SetIconAlignment(this.comboBoxRoutes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxRoutes.IconAlignment"))));
                this.comboBoxRoutes.Name = "comboBoxRoutes";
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
                // FrmEditVehicleRoute
                // 
                resources.ApplyResources(this, "$this");
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.Name = "FrmEditVehicleRoute";
                this.Load += new System.EventHandler(this.FrmEditVehicleRoute_Load);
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
