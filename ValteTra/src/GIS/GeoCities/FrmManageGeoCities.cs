/*
 * Lists geo-city records in a grid and lets an authorized user add, edit and delete them through a
 * service channel. The channel is created lazily and rebuilt after a fault. Each service call uses
 * the same pattern: start the asynchronous call, pump the message loop until it completes, then
 * read the result. Country choices load once after the form is shown. Searches, and the reloads
 * after a dialog or a delete, run through xFilter, which rebinds the grid to the returned array.
 */
using System;
using System.Windows.Forms;
using TFControlsLibrary.Util;
using DaldaTra.GeoCities;
using TFCommonLibrary.Delegates;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra;
using System.Threading;

namespace ValteTra.Forms.GIS.GeoCities
{
    public partial class FrmManageGeoCities : TFControlsLibrary.ParentForms.FrmManagerStyle1
    {
        /// <summary>
        /// Right tag checked by Util.IsAuthorized before add, delete and the double-click edit.
        /// </summary>
        string m_rightTag = "geo-cities";
        /// <summary>
        /// Cached channel. It is null until first use, and set back to null after a fault or when
        /// the form closes.
        /// </summary>
        private IGeoCitiesAsync m_GeoCitiesProxy = null;


        public FrmManageGeoCities(String lang)
            : base(lang)
        {

            // Without a member profile the constructor throws before InitializeComponent runs, so
            // no usable form is ever built.
            if (Util.MemberProfile != null)
            {
                InitializeComponent();


            }
            else
            {
                throw new Exception(StandardMessages.YouAreNotAuthorized);
            }
        }

        /// <summary>
        /// Lazily creates the channel and hooks Faulted, so the next access after a fault builds a
        /// fresh channel instead of reusing the broken one.
        /// </summary>
        IGeoCitiesAsync xGeoCitiesProxy
        {
            get
            {
                if (m_GeoCitiesProxy == null)
                {
                    m_GeoCitiesProxy = Util.GeoCitiesFactory.CreateChannel();
                    m_GeoCitiesProxy.Faulted += new EventHandler(m_GeoCitiesProxy_Faulted);
                }
                return m_GeoCitiesProxy;

            }
        }





        /// <summary>
        /// Unhooks the handler and aborts the faulted channel. Clearing the field makes
        /// xGeoCitiesProxy create a new channel on its next call.
        /// </summary>
        void m_GeoCitiesProxy_Faulted(object sender, EventArgs args)
        {
            m_GeoCitiesProxy.Faulted -= new EventHandler(m_GeoCitiesProxy_Faulted);
            m_GeoCitiesProxy.Abort();
            m_GeoCitiesProxy = null;
        }

        /// <summary>
        /// Fills the country combo box from the service. If called off the UI thread, it re-posts
        /// itself to the UI thread, because it touches controls.
        /// </summary>
        void xInitializeForm()
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
            }
            else
            {
                try
                {
                    IAsyncResult result = xGeoCitiesProxy.BeginGetCountries(true, null, null);

                    xSetStatus(String.Format(StandardMessages.TryLoadingRecords, "countries"));
                    xShowProcessing();

                    // Polls every 5 ms while pumping messages, so the form keeps repainting during
                    // the call. End* must only be called after this loop ends.
                    while (result.IsCompleted == false)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    xHideProcessing();

                    ClsListObject[] countries = xGeoCitiesProxy.EndGetCountries(result);

                    // DataSource is set before DisplayMember and ValueMember, so SelectedValue
                    // yields each item's Key, which xFilter reads.
                    comboBoxCountry.DataSource = countries;
                    comboBoxCountry.DisplayMember = "DisplayValue";
                    comboBoxCountry.ValueMember = "Key";
                }
                catch (Exception ex)
                {
                    xSetStatus(String.Format(StandardMessages.FaildLoadingRecordsShortMsg, "countries"));

                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(),
                        String.Format(StandardMessages.FaildLoadingRecords, "countries"),
                        ex.Message));
                }
            }
            // Reached after both the try and the catch, so the status line ends as Ready either
            // way.
            xSetStatus("Ready.");
        }

        private void FrmManageGeoCities_Load(object sender, EventArgs e)
        {
            // Posting the call defers loading until the Load handler returns and the form can be
            // shown.
            this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
           
        }



        /// <summary>
        /// Runs the add dialog only for authorized users. Any result other than Cancel triggers a
        /// reload.
        /// </summary>
        protected override void xAdd()
        {
            if (Util.IsAuthorized(m_rightTag))
            {
                base.xAdd();

                using (FrmAddGeoCity frmAddGeoCity = new FrmAddGeoCity(m_LanguageCode))
                {
                    DialogResult Dr = frmAddGeoCity.ShowDialog(this);
                    // Forces a collection after the modal dialog closes, before its using block
                    // disposes it.
                    GC.Collect();

                    if (Dr != DialogResult.Cancel)
                    {
                        // Queued with BeginInvoke, so the reload runs after this method and the
                        // dialog's disposal finish.
                        this.BeginInvoke(new dlg_ZeroParamDelgate(xFilter));
                    }
                }
            }
            else
            {
                MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.", 
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }

            
        }

        protected override void xEdit()
        {
            base.xEdit();
        }

        /// <summary>
        /// Asks for confirmation, reads the current row, calls the delete service, and reloads the
        /// grid only when the service returns true.
        /// </summary>
        protected override void xDelete()
        {
            if (Util.IsAuthorized(m_rightTag))
            {
                base.xDelete();

                try
                {
                    DialogResult Dr = MessageBox.Show(StandardMessages.AreYouSureToDeleted, Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (Dr == DialogResult.Yes)
                    {
                        // Cells are located by counting back from the last grid column. Adding,
                        // removing or reordering columns changes which values are read. This
                        // throws if no row is current, which the catch below reports.
                        String x = Convert.ToString(xGridView[xGridView.Columns.Count - 3, xGridView.CurrentRow.Index].Value);
                        String y = Convert.ToString(xGridView[xGridView.Columns.Count - 2, xGridView.CurrentRow.Index].Value);
                        String cityName = Convert.ToString(xGridView[xGridView.Columns.Count - 1, xGridView.CurrentRow.Index].Value);



                        // The current member's ID is passed along with the row values.
                        IAsyncResult result = xGeoCitiesProxy.BeginDeleteGeoCity(cityName, y, x, Util.MemberProfile.MemberID, null, null);
                        xSetStatus(StandardMessages.TryDeleteing);

                        while (result.IsCompleted == false)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        // A false result means the service refused the delete. That case shows a
                        // warning, not an error.
                        bool bResult = xGeoCitiesProxy.EndDeleteGeoCity(result);

                        xSetStatus("Ready.");


                        if (bResult == true)
                        {
                            xSetStatus(StandardMessages.SucDeleted);

                            MessageBox.Show(StandardMessages.SucDeleted, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                            this.BeginInvoke(new dlg_ZeroParamDelgate(xFilter));
                        }
                        else
                        {
                            xSetStatus("Unable to delete Geo-City record.");

                            MessageBox.Show("Unable to delete Geo-City record.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("{0} {1}", StandardMessages.UnableToDelete, ex.Message), Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now,
                    StandardMessages.UnableToSave, ex.Message));
                }
            }
            else
            {
                MessageBox.Show("You're not authorized to perform this function. Contact administrator for further information and help.",
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }

            
        }

        /// <summary>
        /// Builds LIKE-style patterns from the filter controls and rebinds the grid to the matches.
        /// Add, edit, delete and refresh all reuse it.
        /// </summary>
        protected override void xFilter()
        {
            base.xFilter();

            try
            {
                if (this.InvokeRequired == true)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(xFilter));
                }
                else
                {
                    // The grid is cleared first, so a failed or empty search leaves no stale rows
                    // visible.
                    xGridView.DataSource = null;

                    // An empty box matches everything. For example, " Lyon " is trimmed and
                    // wrapped to "%Lyon%".
                    String cityName = "%";
                    if (textBoxCity.Text.Trim().Length > 0)
                        cityName = "%" + textBoxCity.Text.Trim() + "%";

                    String country = "%";

                    // A value of NA in any letter case keeps the wildcard. If nothing is selected,
                    // Convert.ToString of null gives an empty string, which is sent as the
                    // country.
                    if (Convert.ToString(comboBoxCountry.SelectedValue).ToUpper().Equals("NA") == false)
                        country = Convert.ToString(comboBoxCountry.SelectedValue);


                    // The second pattern argument is always "%".
                    IAsyncResult result = xGeoCitiesProxy.BeginGetGeoCities(country, "%", cityName, null, null);

                    xSetStatus("Searching ...");
                    xShowProcessing();

                    while (result.IsCompleted == false)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    xHideProcessing();

                    DaldaTra.GeoCities.GeoCity[] result2 = xGeoCitiesProxy.EndGetGeoCities(result);



                    xSetStatus("Ready.");


                    // A null array and an empty array are handled the same way: the total is set
                    // to 0 and a notice is shown.
                    if (result2 != null)
                    {
                        if (result2.Length > 0)
                        {
                            xGridView.DataSource = result2;

                            xLblTotalRecords.Text = "Total = " + result2.Length;
                        }
                        else
                        {
                            xLblTotalRecords.Text = "Total = 0";
                            MessageBox.Show("No record found as per your criteria.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        }
                    }
                    else
                    {

                        xLblTotalRecords.Text = "Total = 0";
                        MessageBox.Show("No record found as per your criteria.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("{0} {1}", StandardMessages.FailedLoading, ex.Message),
                    Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Runs the base refresh, then repeats the current search with the same filter values.
        /// </summary>
        protected override void xRefresh()
        {
            base.xRefresh();

            xFilter();
        }

        /// <summary>
        /// Tears down the channel the same way the fault handler does. The null check skips this
        /// when no call was ever made.
        /// </summary>
        private void FrmManageGeoCities_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_GeoCitiesProxy != null)
            {
                m_GeoCitiesProxy.Faulted -= new EventHandler(m_GeoCitiesProxy_Faulted);
                m_GeoCitiesProxy.Abort();
                m_GeoCitiesProxy = null;
            }
        }

        /// <summary>
        /// Double-clicking a row opens the edit dialog, seeded from the row's cells. Unauthorized
        /// users get no message here, unlike add and delete.
        /// </summary>
        private void xGridView_DoubleClick(object sender, EventArgs e)
        {
            if (xGridView.CurrentRow != null)
            {
                if (xGridView.CurrentRow.Index >= 0)
                {
                    try
                    {
                        if (Util.IsAuthorized(m_rightTag))
                        {
                            // Uses the same offsets from the last column as xDelete, so both
                            // depend on the designer's column order.
                            String x = Convert.ToString(xGridView[xGridView.Columns.Count - 3, xGridView.CurrentRow.Index].Value);
                            String y = Convert.ToString(xGridView[xGridView.Columns.Count - 2, xGridView.CurrentRow.Index].Value);
                            String cityName = Convert.ToString(xGridView[xGridView.Columns.Count - 1, xGridView.CurrentRow.Index].Value);

                            // The three cell values are passed to the edit dialog in the order
                            // cityName, y, x.
                            using (FrmEditGeoCity frmEditGeoCity = new FrmEditGeoCity(m_LanguageCode, cityName, y, x))
                            {
                                DialogResult Dr = frmEditGeoCity.ShowDialog(this);
                                GC.Collect();

                                if (Dr != DialogResult.Cancel)
                                {
                                    this.BeginInvoke(new dlg_ZeroParamDelgate(xFilter));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(StandardMessages.FaildLoadingRecordsShortMsg,
                            Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now,
                        StandardMessages.FaildLoadingRecords, ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container before the base class disposes the rest of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
