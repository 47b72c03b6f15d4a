/*
 * Lists GSM SIM records from a remote service in a grid, filtered by SIM number, operator and
 * package, and lets authorized users add, edit and delete them or, in selection mode, pick one SIM
 * and pass its number to OnSelection subscribers. Three lazily created service channels supply
 * SIMs, operators and packages, and each is discarded and rebuilt after a fault. The Load handler
 * posts xInitializeForm to fill the operator list, choosing an operator loads that operator's
 * packages, and xFilter queries SIMs with the chosen values. Each remote call is started
 * asynchronously and then polled with DoEvents on the UI thread until it completes, so the window
 * keeps painting while it waits.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;
using DaldaTra;
using DaldaTra.GsmOperators;
using DaldaTra.GsmOperators.MobileOperatorPackages;
using DaldaTra.GsmOperators.MobileOperators;

namespace ValteTra.Forms.Sims
{
    /// <summary>
    /// Form to manage GSM SIMs.
    /// </summary>
    public partial class FrmManageSims : FrmManagerStyle1
    {
        /// <summary>
        /// Right tag
        /// </summary>
        private string m_rightTag = "sims";

        /// <summary>
        /// Set once in the constructor; when true, add and delete are hidden, xDelete does nothing,
        /// and a double-click raises OnSelection instead of opening the edit form.
        /// </summary>
        private bool m_selectForm = false;
        /// <summary>
        /// Channel fields start null and are filled on first use by the matching x...Proxy
        /// property; a Faulted handler or a close step sets them back to null so the next access
        /// builds a fresh channel.
        /// </summary>
        private ISimsAsync m_SimsProxy;
        private DaldaTra.GsmOperators.MobileOperators.IMobileOperatorsAsync m_MobileOperatorsProxy;
        private DaldaTra.GsmOperators.MobileOperatorPackages.IMobileOperatorPackagesAsync m_MobileOperatorPackagesProxy;
        /// <summary>
        /// Raise the event for received sim
        /// </summary>
        public event dlg_OnSelect OnSelection;

        /// <summary>
        /// The null check skips raising the event when nothing has subscribed, so a selection form
        /// opened without a handler just ignores double-clicks.
        /// </summary>
        private void xFireSelectEvent(string simNo)
        {
            if (OnSelection != null)
            {
                OnSelection(simNo);
            }
        }

        

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmManageSims(string lang, bool selectForm) : base(lang)
        {
            // InitializeComponent runs only when a member profile exists; otherwise the
            // constructor throws, so the form cannot be built before a profile is set.
            if (Util.MemberProfile != null)
            {
                InitializeComponent();

                m_selectForm = selectForm;

                if (m_selectForm)
                {
                    this.Text = "SIM Selection Form";
                    xLblFormTitle.Text = "Select SIM";

                    xBtnAdd.Enabled = false;
                    xBtnAdd.Visible = false;
                    xBtnDelete.Enabled = false;
                    xBtnDelete.Visible = false;

                    // Selection mode also narrows the window to 500 pixels and removes the
                    // maximize box.
                    this.Width = 500;
                    this.MaximizeBox = false;
                }
            }
            else
                throw new Exception(StandardMessages.YouAreNotAuthorized);
        }

        #region Proxies

        /// <summary>
        /// Creates the SIM channel from Util.SimsFactory when the field is null and hooks Faulted
        /// so a broken channel is replaced on the next access; this channel stays open across
        /// searches and deletes and is closed in FrmManageSims_FormClosing.
        /// </summary>
        private ISimsAsync xSimsProxy
        {
            get
            {
                if (m_SimsProxy == null)
                {
                    m_SimsProxy = Util.SimsFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)this.m_SimsProxy).Faulted += new EventHandler(m_SimsProxy_Faulted);
                }

                return m_SimsProxy;
            }
        }

        /// <summary>
        /// Unhooks itself first so the dead channel raises no further callbacks, then aborts it,
        /// because Close on a faulted WCF channel throws; clearing the field makes xSimsProxy
        /// create a new channel next time.
        /// </summary>
        void m_SimsProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_SimsProxy).Faulted -= new EventHandler(m_SimsProxy_Faulted);

            ((System.ServiceModel.ICommunicationObject)this.m_SimsProxy).Abort();

            m_SimsProxy = null;
        }

        /// <summary>
        /// Same lazy pattern as xSimsProxy, but xInitializeForm closes this channel after its
        /// single call, so each operator load opens a new one.
        /// </summary>
        private IMobileOperatorsAsync xMobileOperatorsProxy
        {
            get
            {
                if (m_MobileOperatorsProxy == null)
                {
                    m_MobileOperatorsProxy = Util.MobileOperatorsFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorsProxy).Faulted += new EventHandler(m_MobileOperatorsProxy_Faulted);
                }

                return m_MobileOperatorsProxy;
            }
        }

        void m_MobileOperatorsProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorsProxy).Faulted -= new EventHandler(m_MobileOperatorsProxy_Faulted);

            ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorsProxy).Abort();

            m_MobileOperatorsProxy = null;
        }

        /// <summary>
        /// Same lazy pattern; comboBoxOperatorID_SelectionChangeCommitted closes this channel after
        /// every package load.
        /// </summary>
        private IMobileOperatorPackagesAsync xMobileOperatorPackagesProxy
        {
            get
            {
                if (m_MobileOperatorPackagesProxy == null)
                {
                    m_MobileOperatorPackagesProxy = Util.MobileOperatorPackagesFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorPackagesProxy).Faulted += new EventHandler(m_MobileOperatorPackagesProxy_Faulted);
                }

                return m_MobileOperatorPackagesProxy;
            }
        }

        void m_MobileOperatorPackagesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorPackagesProxy).Faulted -= new EventHandler(m_MobileOperatorPackagesProxy_Faulted);

            ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorPackagesProxy).Abort();

            m_MobileOperatorPackagesProxy = null;

        }

        #endregion

        /// <summary>
        /// When called off the UI thread it re-posts itself with BeginInvoke and does no loading in
        /// that call. On the UI thread it fetches the operator list and binds it to
        /// comboBoxOperatorID, showing DisplayValue and using Key as the selected value; on any
        /// failure the status line and log get a message and the combo keeps its previous binding.
        /// </summary>
        private void xInitializeForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
            }
            else
            {
                try
                {
                    IAsyncResult getOperatorsAsyncRes = this.xMobileOperatorsProxy.BeginGetMobileOperatorsList(true, null, null);

                    this.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "operators"));

                    this.xShowProcessing();

                    // DoEvents keeps the form responsive while the call is pending, and Sleep(5)
                    // stops the loop from spinning a CPU core; other handlers, such as button
                    // clicks, can run inside this loop.
                    while (!getOperatorsAsyncRes.IsCompleted)
                    {
                        Application.DoEvents();

                        Thread.Sleep(5);
                    }

                    this.xHideProcessing();

                    // EndGetMobileOperatorsList rethrows a service-side failure, which lands in
                    // the catch below.
                    ClsListObject[] operatorsList = this.xMobileOperatorsProxy.EndGetMobileOperatorsList(getOperatorsAsyncRes);

                    comboBoxOperatorID.DataSource = operatorsList;
                    comboBoxOperatorID.DisplayMember = "DisplayValue";
                    comboBoxOperatorID.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "GSM operators"));

                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "GSM operators"), ex.Message));
                }
                finally
                {
                    // Runs after success or failure and closes the operator channel, unhooking
                    // Faulted first; the field is read directly so no new channel is created just
                    // to be closed, and if the Faulted handler already cleared it this block is
                    // skipped.
                    if (this.m_MobileOperatorsProxy != null)
                    {
                        ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorsProxy).Faulted -= new EventHandler(m_MobileOperatorsProxy_Faulted);

                        ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorsProxy).Close();

                        m_MobileOperatorsProxy = null;
                    }
                }
            }

            this.xSetStatus("Ready.");
        }

        /// <summary>
        /// Add Implementation
        /// </summary>
        protected override void xAdd()
        {
            // Requires the "sims" right; FrmAddSim is shown through the MDI parent and disposed by
            // the using block once that call returns.
            if (Util.IsAuthorized(this.m_rightTag))
            {
                base.xAdd();

                using (FrmAddSim l_frmAddSim = new FrmAddSim(this.m_LanguageCode))
                {
                    Util.MDIPraentRef.xShowChildForm(l_frmAddSim, this, true);                   
                }

                // BeginInvoke queues xRefresh to run after this method returns, so the grid
                // reloads with the current filter and picks up a newly added SIM.
                this.BeginInvoke(new dlg_ZeroParamDelgate(this.xRefresh));
            }
            else
            {
                MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delete Implementation.
        /// </summary>
        protected override void xDelete()
        {
            // Selection mode makes delete a no-op. Otherwise the user must hold the "sims" right
            // and confirm; any exception from here on, including a service failure, is shown and
            // logged by the catch.
            if (!m_selectForm)
            {
                if (Util.IsAuthorized(this.m_rightTag))
                {
                    base.xDelete();

                    try
                    {
                        if (MessageBox.Show(StandardMessages.AreYouSureToDeleted, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Column 1 is bound to VehicleID; deletion goes ahead only when that
                            // cell trims to empty, and Convert.ToString turns a null cell into an
                            // empty string. Example: a cell of " " trims to length 0 and the SIM
                            // is deleted, while "V12" shows the uninstall message and nothing is
                            // sent.
                            if (Convert.ToString(xGridView[1, xGridView.CurrentRow.Index].Value).Trim().Length == 0)
                            {


                                // Column 0 is bound to SimNo; the last column, which with the
                                // designer's column order is bound to TStamp, is read as the row
                                // identifier, and both go to BeginDeleteSim with the member's ID.
                                string l_SimNo = Convert.ToString(this.xGridView[0, this.xGridView.CurrentRow.Index].Value);
                                string l_RowID = Convert.ToString(this.xGridView[xGridView.Columns.Count - 1, this.xGridView.CurrentRow.Index].Value);

                                IAsyncResult deleteAsyncRes = this.xSimsProxy.BeginDeleteSim(l_SimNo, l_RowID, Util.MemberProfile.MemberID, null, null);

                                this.xSetStatus(StandardMessages.TryDeleteing);

                                while (!deleteAsyncRes.IsCompleted)
                                {
                                    Application.DoEvents();

                                    Thread.Sleep(5);
                                }

                                // EndDeleteSim returns a bool; true reports success and queues a
                                // refresh, false reports the failure and leaves the grid as it
                                // was.
                                if (this.xSimsProxy.EndDeleteSim(deleteAsyncRes))
                                {
                                    this.xSetStatus(StandardMessages.SucDeleted);

                                    MessageBox.Show(StandardMessages.SucDeleted, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);

                                    this.BeginInvoke(new dlg_ZeroParamDelgate(xRefresh));
                                }
                                else
                                {
                                    this.xSetStatus("Unable to delete SIM record.");

                                    MessageBox.Show("Unable to delete SIM record.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                            else
                            {
                                this.xSetStatus("Can't remove SIM, please uninstall SIM from vehicle to proceed.");
                                MessageBox.Show("Can't remove SIM, please uninstall SIM from vehicle to proceed.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("{0} {1}", StandardMessages.UnableToDelete, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.UnableToSave, ex.Message));
                    }
                }
                else
                {
                    MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        protected override void xEdit()
        {
            base.xEdit();
        }

        /// <summary>
        /// Filter the records.
        /// </summary>
        protected override void xFilter()
        {
            // When called off the UI thread it re-posts itself with BeginInvoke. Any exception
            // while building the criteria or calling the service is shown in a message box.
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(xFilter));
                }
                else
                {
                    // The grid is unbound before the search, so it stays empty if the search fails
                    // or finds nothing.
                    xGridView.DataSource = null;

                    // Criteria are built as patterns: SIM text "0771" becomes "%0771%", blank text
                    // becomes "%", and an operator or package value of "NA", compared in upper
                    // case, is also sent as "%".
                    string l_simNo = textBoxSimNo.Text.Trim().Length > 0 ? "%" + textBoxSimNo.Text.Trim() + "%" : "%";
                    string l_operatorID = Convert.ToString(comboBoxOperatorID.SelectedValue).ToUpper().Equals("NA") ? "%" : Convert.ToString(comboBoxOperatorID.SelectedValue);
                    string l_packageID = Convert.ToString(comboBoxPackageID.SelectedValue).ToUpper().Equals("NA") ? "%" : Convert.ToString(comboBoxPackageID.SelectedValue);

                    IAsyncResult getRecordsAsyncRes = this.xSimsProxy.BeginGetSims( l_simNo, l_operatorID, l_packageID, null, null);

                    this.xSetStatus("Searching ...");

                    this.xShowProcessing();

                    while (!getRecordsAsyncRes.IsCompleted)
                    {
                        Application.DoEvents();

                        Thread.Sleep(5);
                    }

                    this.xHideProcessing();

                    Sim[] simObjs = this.xSimsProxy.EndGetSims(getRecordsAsyncRes);

                    this.xSetStatus("Ready.");

                    // A null result and an empty array are handled the same way: the total shows 0
                    // and an information box appears.
                    if (simObjs != null)
                    {
                        if (simObjs.Length > 0)
                        {
                            // The Sim array replaces the designer's DsSims binding; because
                            // AutoGenerateColumns is false, only the designer's columns appear,
                            // each filled from the Sim property named by its DataPropertyName.
                            this.xGridView.DataSource = simObjs;
                            xLblTotalRecords.Text = "Total = " + simObjs.Length;
                        }
                        else
                        {
                            this.xLblTotalRecords.Text = "Total = 0";

                            MessageBox.Show("No record found as per your criteria.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        this.xLblTotalRecords.Text = "Total = 0";

                        MessageBox.Show("No record found as per your criteria.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}", StandardMessages.FailedLoading, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the base refresh and then xFilter, so a refresh repeats the search with whatever
        /// criteria are currently entered.
        /// </summary>
        protected override void xRefresh()
        {
            base.xRefresh();
            xFilter();
        }

        /// <summary>
        /// BeginInvoke defers xInitializeForm until after Load has returned, so the operator list
        /// is fetched once the form is on screen.
        /// </summary>
        private void FrmManageSims_Load(object sender, EventArgs e)
        {
            //Set Status
            this.xSetStatus("Initializing ...");

            this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
        }

        /// <summary>
        /// SelectionChangeCommitted is raised by user choices, not by setting DataSource in code.
        /// Choosing "NA" unbinds the package list; any other value fetches that operator's packages
        /// and binds them with DisplayValue shown and Key as value.
        /// </summary>
        private void comboBoxOperatorID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxOperatorID.SelectedValue.ToString().Equals("NA"))
            {
                comboBoxPackageID.DataSource = null;
            }
            else
            {
                try
                {
                    IAsyncResult getOperatorPackagesAsyncRes = this.xMobileOperatorPackagesProxy.BeginGetMobileOperatorsList(comboBoxOperatorID.SelectedValue.ToString(), true, null, null);

                    this.xSetStatus(string.Format(StandardMessages.TryLoadingRecords, "packages"));

                    this.xShowProcessing();

                    while (!getOperatorPackagesAsyncRes.IsCompleted)
                    {
                        Application.DoEvents();

                        Thread.Sleep(5);
                    }

                    this.xHideProcessing();

                    this.xSetStatus("Ready.");

                    comboBoxPackageID.DataSource = this.xMobileOperatorPackagesProxy.EndGetMobileOperatorsList(getOperatorPackagesAsyncRes);
                    comboBoxPackageID.DisplayMember = "DisplayValue";
                    comboBoxPackageID.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    this.xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "packages"));

                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(StandardMessages.FaildLoadingRecords, "packages"), ex.Message));
                }
                finally
                {
                    // Closes the package channel after success or failure, as xInitializeForm does
                    // for operators, so every operator change opens a fresh channel.
                    if (this.m_MobileOperatorPackagesProxy != null)
                    {
                        ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorPackagesProxy).Faulted -= new EventHandler(m_MobileOperatorPackagesProxy_Faulted);

                        ((System.ServiceModel.ICommunicationObject)this.m_MobileOperatorPackagesProxy).Close();

                        m_MobileOperatorPackagesProxy = null;
                    }
                }
            }
        }

        /// <summary>
        /// Ignores double-clicks when no row is current. In selection mode the row's SimNo from
        /// column 0 is sent to OnSelection subscribers; otherwise, for a user with the "sims"
        /// right, FrmEditSim opens for that SIM and a refresh is queued after it closes, and a user
        /// without the right gets no message.
        /// </summary>
        private void xGridView_DoubleClick(object sender, EventArgs e)
        {
            if (this.xGridView.CurrentRow != null && this.xGridView.CurrentRow.Index >= 0)
            {
                if (m_selectForm)
                {
                    string l_simNo = Convert.ToString(this.xGridView[0, this.xGridView.CurrentRow.Index].Value);
                    this.xFireSelectEvent(l_simNo);
                }
                else
                {
                    try
                    {
                        if (Util.IsAuthorized(this.m_rightTag))
                        {
                            string l_SimNo = Convert.ToString(this.xGridView[0, this.xGridView.CurrentRow.Index].Value);

                            using (FrmEditSim l_frrmEditSim = new FrmEditSim(this.m_LanguageCode, l_SimNo))
                            {
                                Util.MDIPraentRef.xShowChildForm(l_frrmEditSim, this, false);                         
                            }

                            this.BeginInvoke(new dlg_ZeroParamDelgate(this.xRefresh));
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(StandardMessages.FaildLoadingRecordsShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, StandardMessages.FaildLoadingRecords, ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Closes the SIM channel if one is open, unhooking Faulted first; the operator and package
        /// channels are already closed after each use. GC.Collect then forces a full garbage
        /// collection.
        /// </summary>
        private void FrmManageSims_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_SimsProxy != null)
            {
                ((System.ServiceModel.ICommunicationObject)this.m_SimsProxy).Faulted -= new EventHandler(m_SimsProxy_Faulted);

                ((System.ServiceModel.ICommunicationObject)this.m_SimsProxy).Close();

                this.m_SimsProxy = null;
            }

            GC.Collect();
        }
    }
}
