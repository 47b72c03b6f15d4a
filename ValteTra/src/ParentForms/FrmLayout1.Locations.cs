/*
 * Fills the statistics tabs at the bottom of the main form with location data for the vehicle
 * picked in the vehicle tree. Each loader follows the same steps. It moves itself onto the UI
 * thread with BeginInvoke, reads the VehicleTag of the selected node and starts an asynchronous
 * service call through a proxy property. It then polls the call with DoEvents until it finishes,
 * binds or prints the result, and closes the proxy kept in the matching m_ field and sets that
 * field to null. xLoadStatistics picks the loader for the selected tab. xResetStatistics blanks
 * the shown values, and GenerateComplaintsPages builds the page list for the complaints navigator.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Security.AccessControl;
using System.Security.Principal;
using SystemSecurity = System.Security;
using ValteTra.Properties;
using DaldaTra.VehiclesManagement.Vehicles;
using TFCommonLibrary;
using TFControlsLibrary.Util;
using DaldaTra.HistoryManagement;
using DaldaTra.VehiclesManagement.RecentValidLocation;
using DaldaTra.VehiclesManagement.RecentInvalidLocation;
using DaldaTra.VehiclesManagement.RecentSMSLocation;
using DaldaTra.VehiclesManagement.RecentGPRSLocation;
using DaldaTra.GeoLocations;

using ValteTra.Forms.Miscllaneous;
using System.Web;
using Microsoft.Web.WebView2.WinForms;

namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : Form
    {
        #region Items Loading

        /// <summary>
        /// Loads the latest valid and invalid location of the selected vehicle into the Recent
        /// Location tab, one request after the other. When the valid fix has both coordinates, it
        /// also points the main map or street view at that vehicle, depending on which content tab
        /// is showing.
        /// </summary>
        protected virtual void xShowRecentLocations()
        {
            // Called from a worker thread, it queues itself on the UI thread and returns at once.
            // The load then runs later from the message loop, so callers cannot rely on the labels
            // being filled when this call returns.
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xShowRecentLocations));
                return;
            }

            // DoEvents in the wait loops below lets other queued calls run, including another
            // recent-locations load. This flag makes that second entry do nothing while a load is in
            // progress, so a vehicle picked meanwhile is not loaded and this load fills the labels
            // for the vehicle it started with. The finally clears the flag on every way out.
            if (m_LoadingRecentLocations)
                return;
            m_LoadingRecentLocations = true;
            try
            {
                // On the normal path xHideProcessing runs after both requests, and also when no
                // node or no tag is selected.
                xShowProcessing();

                TreeNode _Node = treeViewVehicles.SelectedNode;
                if (_Node != null)
                {
                    // The node's Tag must be a VehicleTag or null. A null tag skips both requests
                    // without any message.
                    VehicleTag _Tag = (VehicleTag)_Node.Tag;
                    if (_Tag != null)
                    {
                        try
                        {
                            xSetStatus("Loading recent locations...");
                            // Begin starts the request, and the loop polls IsCompleted every 5 ms
                            // while DoEvents keeps the window painting and handling input. End
                            // then returns the result, or rethrows the service error into the
                            // catch below.
                            IAsyncResult _AsyncValidLocation = xRecentValidLocationProxy.BeginGetRecentValidLocation(_Tag.VehicleID, null, null);
                            while (!_AsyncValidLocation.IsCompleted)
                            { Application.DoEvents(); Thread.Sleep(5); }
                            DaldaTra.VehiclesManagement.RecentValidLocation.RecentValidLocation _RecentValidLocation = xRecentValidLocationProxy.EndGetRecentValidLocation(_AsyncValidLocation);
                            // Times are converted to local time and shown with the day, short
                            // month name, four-digit year and 24-hour clock. If ServerTime or
                            // GPSTime holds no value, Value throws and the catch reports it. The
                            // fields after that point keep their previous text.
                            labelValidLocationSVRTime.Text = _RecentValidLocation.ServerTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                            labelValidLocationGPSTime.Text = _RecentValidLocation.GPSTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                            // A nullable coordinate with no value prints as an empty string, so a
                            // missing X or Y shows as a blank label.
                            labelValidLocationX.Text = _RecentValidLocation.X.ToString();
                            labelValidLocationY.Text = _RecentValidLocation.Y.ToString();
                            labelValidLocationSRC.Text = _RecentValidLocation.SRC;
                            textBoxValidLocation.Text = _RecentValidLocation.Location;
                            //Zoom in to this vehicle's location
                            if (_RecentValidLocation.X.HasValue && _RecentValidLocation.Y.HasValue) {
                                // The tab shown in tabControlContent decides what happens. The
                                // main map follows the vehicle, the optional map shows street
                                // view, and any other tab gets no navigation.
                                if (tabControlContent.SelectedTab == tabPageMainMap) {
                                    // The follow page receives the vehicle ID, the poll time from
                                    // the client settings and refresh=no, all taken from settings
                                    // and the tag.
                                    var mapFollowURL = $"{Util.ClientSettings.MapsURL}/secure/followvehicle.aspx?vehicleid={_Tag.VehicleID}&polltime={Util.ClientSettings.PollTime}&refresh=no";
                                    var mapFollowTitle = $"FOLLOW {_Tag.RegNo}";
                                    // With the check box set, each load opens one more topmost 450
                                    // by 350 browser window and does not reuse an earlier one.
                                    // Otherwise the embedded map view navigates in place.
                                    if (checkBoxNewMapWindow.Checked) {
                                        FrmIBrowser frm = new FrmIBrowser(mapFollowTitle, 450, 350, mapFollowURL);
                                        frm.TopMost = true;
                                        frm.Show();
                                    }
                                    else {
                                        webViewMapServer.Source = new Uri(mapFollowURL);
                                    }
                                }
                                else if (tabControlContent.SelectedTab == tabPageOptionalMap) {
                                    var strURL = $"{Util.ClientSettings.MapsURL}/secure/streetview.aspx?vehicleid={_Tag.VehicleID}";
                                    if (strURL != null) {
                                        // Errors from setting the street view source are handled
                                        // here: the user gets a warning box, a status message and
                                        // a log entry. They do not reach the catch below, so the
                                        // location labels stay filled.
                                        try {
                                            webViewStreetMap.Source = new Uri(strURL);
                                        }
                                        catch (Exception m) {
                                            MessageBox.Show(this,
                                                "Failed to load street view. Street view may not be available for this region.",
                                                Util.DefaultMsgBoxCaption,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);

                                            xSetStatus("Failed to load street view. Street view may not be available for this region.");
                                            Util.Log("Failed to load street view. Street view may not be available for this region.", m);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception _Exp)
                        {
                            // A failure here is only reported in the status bar and the log, and
                            // the invalid-location request below still runs.
                            xSetStatus("Failed to load recent valid location. " + _Exp.Message);
                            Util.Log("Failed to load recent valid location.", _Exp);
                        }
                        finally
                        {
                            // After every request, whatever the outcome, the proxy in
                            // m_RecentValidLocationProxy loses its Faulted handler, is closed and
                            // is cleared.
                            m_RecentValidLocationProxy.Faulted -= new EventHandler(m_RecentValidLocationProxy_Faulted);
                            m_RecentValidLocationProxy.Close();
                            m_RecentValidLocationProxy = null;
                        }

                        try
                        {
                            // Same start, poll and end steps as the valid location, for the most
                            // recent invalid location of the same vehicle.
                            IAsyncResult _AsyncInValidLocation = xRecentInvalidLocationProxy.BeginGetRecentInvalidLocation(_Tag.VehicleID, null, null);
                            while (!_AsyncInValidLocation.IsCompleted)
                            { Application.DoEvents(); Thread.Sleep(5); }
                            DaldaTra.VehiclesManagement.RecentInvalidLocation.RecentInvalidLocation _RecentInValidLocation = xRecentInvalidLocationProxy.EndGetRecentInvalidLocation(_AsyncInValidLocation);
                            labelInValidLocationSRVTime.Text = _RecentInValidLocation.ServerTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                            labelInValidLocationGPSTime.Text = _RecentInValidLocation.GPSTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                            labelInValidLocationX.Text = _RecentInValidLocation.X.ToString();
                            labelInValidLocationY.Text = _RecentInValidLocation.Y.ToString();
                            labelInValidLocationSRC.Text = _RecentInValidLocation.SRC;
                            textBoxInValidLocation.Text = _RecentInValidLocation.Location;

                            // Ready is set only when this second step succeeds. A failure message
                            // from the valid-location step is then replaced in the status bar, but
                            // the log still holds it.
                            xSetStatus("Ready");
                        }
                        catch (Exception _Exp)
                        {
                            xSetStatus("Failed to load recent invalid location. " + _Exp.Message);
                            Util.Log("Failed to load recent invalid location.", _Exp);
                        }
                        finally
                        {
                            // The invalid-location proxy is released the same way as the valid
                            // one, on success and on failure alike.
                            m_RecentInvalidLocationProxy.Faulted -= new EventHandler(m_RecentInvalidLocationProxy_Faulted);
                            m_RecentInvalidLocationProxy.Close();
                            m_RecentInvalidLocationProxy = null;
                        }
                    }
                }
                xHideProcessing();
            }
            finally
            {
                m_LoadingRecentLocations = false;
            }
        }
        
        /// <summary>
        /// Loads the latest SMS and GPRS locations of the selected vehicle into the Location
        /// Sources tab, one request after the other. It has the same structure as
        /// xShowRecentLocations but does no map navigation.
        /// </summary>
        protected virtual void xShowSourceLocations()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xShowSourceLocations));
                return;
            }

            // DoEvents in the wait loops below lets other queued calls run, including another
            // source-locations load. This flag makes that second entry do nothing while a load is in
            // progress, so a vehicle picked meanwhile is not loaded and this load fills the labels
            // for the vehicle it started with. The finally clears the flag on every way out.
            if (m_LoadingSourceLocations)
                return;
            m_LoadingSourceLocations = true;
            try
            {
                xShowProcessing();

                TreeNode _Node = treeViewVehicles.SelectedNode;
                if (_Node != null)
                {
                    VehicleTag _Tag = (VehicleTag)_Node.Tag;
                    if (_Tag != null)
                    {
                        try
                        {
                            // The status text is the same as the recent-locations load, so the two
                            // loads cannot be told apart in the status bar.
                            xSetStatus("Loading recent locations...");
                            IAsyncResult _AsyncSMSLocation = xRecentSMSLocationProxy.BeginGetRecentSMSLocation(_Tag.VehicleID, null, null);
                            while (!_AsyncSMSLocation.IsCompleted)
                            { Application.DoEvents(); Thread.Sleep(5); }
                            DaldaTra.VehiclesManagement.RecentSMSLocation.RecentSMSLocation _RecentSMSLocation = xRecentSMSLocationProxy.EndGetRecentSMSLocation(_AsyncSMSLocation);
                            // As with the other location groups, an empty ServerTime or GPSTime
                            // throws into the catch and leaves the rest of the SMS fields
                            // unchanged.
                            labelSMSLocationSVRTime.Text = _RecentSMSLocation.ServerTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                            labelSMSLocationGPSTime.Text = _RecentSMSLocation.GPSTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                            labelSMSLocationX.Text = _RecentSMSLocation.X.ToString();
                            labelSMSLocationY.Text = _RecentSMSLocation.Y.ToString();
                            // These two sources carry a Status string, which is shown where the
                            // valid and invalid groups show SRC.
                            labelSmsLocationStatus.Text = _RecentSMSLocation.Status;
                            textBoxSMSLocation.Text = _RecentSMSLocation.Location;
                        }
                        catch (Exception _Exp)
                        {
                            xSetStatus("Failed to load recent SMS location. " + _Exp.Message);
                            Util.Log("Failed to load recent SMS location.", _Exp);
                        }
                        finally
                        {
                            // The SMS proxy is unhooked, closed and cleared after every request,
                            // whatever the outcome.
                            m_RecentSMSLocationProxy.Faulted -= new EventHandler(m_RecentSMSLocationProxy_Faulted);
                            m_RecentSMSLocationProxy.Close();
                            m_RecentSMSLocationProxy = null;
                        }

                        try
                        {
                            // The GPRS request runs even when the SMS step failed, so each group
                            // can succeed on its own.
                            IAsyncResult _AsyncGPRSLocation = xRecentGPRSLocationProxy.BeginGetRecentGPRSLocation(_Tag.VehicleID, null, null);
                            while (!_AsyncGPRSLocation.IsCompleted)
                            { Application.DoEvents(); Thread.Sleep(5); }
                            DaldaTra.VehiclesManagement.RecentGPRSLocation.RecentGPRSLocation _RecentGPRSLocation = xRecentGPRSLocationProxy.EndGetRecentGPRSLocation(_AsyncGPRSLocation);
                            labelGPRSLocationSVRTime.Text = _RecentGPRSLocation.ServerTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                            labelGPRSLocationGPSTime.Text = _RecentGPRSLocation.GPSTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                            labelGPRSLocationX.Text = _RecentGPRSLocation.X.ToString();
                            labelGPRSLocationY.Text = _RecentGPRSLocation.Y.ToString();
                            labelGPRSLocationStatus.Text = _RecentGPRSLocation.Status;
                            textBoxGPRSLocation.Text = _RecentGPRSLocation.Location;
                            // Ready is set only here, so it can replace an SMS failure message in
                            // the status bar.
                            xSetStatus("Ready");
                        }
                        catch (Exception _Exp)
                        {
                            xSetStatus("Failed to load recent GPRS location. " + _Exp.Message);
                            Util.Log("Failed to load recent GPRS location.", _Exp);
                        }
                        finally
                        {
                            // The GPRS proxy is released the same way, on success and on failure
                            // alike.
                            m_RecentGPRSLocationProxy.Faulted -= new EventHandler(m_RecentGPRSLocationProxy_Faulted);
                            m_RecentGPRSLocationProxy.Close();
                            m_RecentGPRSLocationProxy = null;
                        }
                    }
                }
                xHideProcessing();
            }
            finally
            {
                m_LoadingSourceLocations = false;
            }
        }

        /// <summary>
        /// Blanks every field of the four location groups and unbinds the history and
        /// nearest-location grids, so no figures from the previous load remain. The gauges,
        /// odometer, latest location and bsDashboard are not touched here.
        /// </summary>
        protected virtual void xResetStatistics()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xResetStatistics));
                return;
            }
            
            xShowProcessing();
            
            labelValidLocationSVRTime.Text = "";
            labelValidLocationGPSTime.Text = "";
            labelValidLocationX.Text = "";
            labelValidLocationY.Text = "";
            labelValidLocationSRC.Text = "";
            textBoxValidLocation.Text = "";

            labelInValidLocationSRVTime.Text = "";
            labelInValidLocationGPSTime.Text = "";
            labelInValidLocationX.Text = "";
            labelInValidLocationY.Text = "";
            labelInValidLocationSRC.Text = "";
            textBoxInValidLocation.Text = "";

            labelSMSLocationSVRTime.Text = "";
            labelSMSLocationGPSTime.Text = "";
            labelSMSLocationX.Text = "";
            labelSMSLocationY.Text = "";
            labelSmsLocationStatus.Text = "";
            textBoxSMSLocation.Text = "";

            labelGPRSLocationSVRTime.Text = "";
            labelGPRSLocationGPSTime.Text = "";
            labelGPRSLocationX.Text = "";
            labelGPRSLocationY.Text = "";
            labelGPRSLocationStatus.Text = "";
            textBoxGPRSLocation.Text = "";

            // Setting DataSource to null empties whatever grid is bound to these binding sources.
            bsHistoryLocations.DataSource  = null;
            bsNearestLocations.DataSource = null;

            xHideProcessing();
        }

        /// <summary>
        /// Fetches up to five of the latest history records of the selected vehicle into the
        /// history grid, and sets the gauges from the first record. Unlike the recent-location
        /// loaders it has no reentry flag, and it warns with a message box when no vehicle is
        /// selected.
        /// </summary>
        private void ShowRecentHistoryLocations()
        {            
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowRecentHistoryLocations));
                return;
            }
            try
            {
                xShowProcessing();

                TreeNode _Node = treeViewVehicles.SelectedNode;
                if (_Node != null)
                {
                    VehicleTag _Tag = (VehicleTag)_Node.Tag;
                    if (_Tag != null)
                    {
                        try
                        {
                            // Unbinding first leaves the grid empty while the request is pending,
                            // and it stays empty if the request fails.
                            bsHistoryLocations.DataSource = null;
                            // The 5 is the number of history records asked for.
                            IAsyncResult _Result = xVehiclesWeeklyProxy.BeginGetLatestHistoryLocations(_Tag.VehicleID, 5, null, null);
                            xShowProcessing();
                            while (!_Result.IsCompleted)
                            { Application.DoEvents(); Thread.Sleep(5); }

                            DaldaTra.HistoryManagement.History[] _History = xVehiclesWeeklyProxy.EndGetLatestHistoryLocations(_Result);
                            bsHistoryLocations.DataSource = _History;

                            if (_History != null && _History.Length != 0)
                            {
                                // Element 0 supplies the gauges: speed, direction and the two
                                // analogue input values, AINP1VAL and AINP2VAL.
                                aGaugeSpeed.Value = _History[0].Speed;
                                aGaugeDirection.Value = _History[0].Direction;
                                aGaugeFuel.Value = _History[0].AINP1VAL;
                                aGaugeTemprature.Value = _History[0].AINP2VAL;

                                List<DaldaTra.ClsListObject> _StatusObjects = new List<DaldaTra.ClsListObject>
                                { 
                                    new DaldaTra.ClsListObject("IGNITION", (_History[0].DINP1 == true ? "ON" : "OFF")),
                                    new DaldaTra.ClsListObject("ENGINE", (_History[0].DOUT1 == true ? "DISABLED" : "ENABLED")),
                                    new DaldaTra.ClsListObject("GEO-FENCE", (_History[0].Geofence == true ? "YES" : "NO")),
                                    new DaldaTra.ClsListObject("OVERSPEED", (_History[0].OverSpeed == true ? "YES" : "NO")),
                                    new DaldaTra.ClsListObject("DOOR", (_History[0].DINP2 == true ? "OPENED" : "CLOSED"))
                                }; 
                            }
                            // With more than four records the bottom panel is set to 180 pixels
                            // high. Nothing here shrinks it again, so later loads keep that
                            // height.
                            if (_History != null && _History.Length > 4)
                            {
                                panelBottom.Height = 180;
                            }
                        }
                        catch (Exception _Exp)
                        {
                            // Service errors show a message box and are logged. Errors outside
                            // this inner try, such as a failed Tag cast, go to the outer catch and
                            // only reach the status bar and the log.
                            MessageBox.Show("Failed to load history locations. " + _Exp.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Util.Log("Failed to load history locations.", _Exp);
                        }
                    }
                    else
                        MessageBox.Show("Select vehicle to load history locations.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show("Select vehicle to load history locations.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning); 

                // This runs after the warning boxes as well, but not when the outer catch is
                // taken.
                xHideProcessing();
            }
            catch (Exception _Exp)
            {
                xSetStatus("Failed to load history. " + _Exp.Message);
                Util.Log("Failed to load history.", _Exp);
            }
        }

        /// <summary>
        /// Loads only the single latest history record and shows it on the dashboard tab: the
        /// gauges, the odometer, the latest location text and a five-row status list bound to
        /// bsDashboard.
        /// </summary>
        private void ShowDashboardHistoryLocation()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowDashboardHistoryLocation));
                return;
            }

            try
            {
                // While a load waits in the DoEvents loop, a second call finds the flag set and
                // does nothing, because the whole body sits inside this check.
                if (m_LoadingDashboard == false)
                {
                    m_LoadingDashboard = true;
                    xShowProcessing();

                    TreeNode _Node = treeViewVehicles.SelectedNode;
                    if (_Node != null)
                    {
                        VehicleTag _Tag = (VehicleTag)_Node.Tag;
                        if (_Tag != null)
                        {
                            try
                            {
                                bsHistoryLocations.DataSource = null;
                                // Only one record is asked for, because the dashboard shows just
                                // the current state.
                                IAsyncResult _Result = xVehiclesWeeklyProxy.BeginGetLatestHistoryLocations(_Tag.VehicleID, 1, null, null);
                                xShowProcessing();
                                while (!_Result.IsCompleted)
                                { Application.DoEvents(); Thread.Sleep(5); }

                                DaldaTra.HistoryManagement.History[] _History = xVehiclesWeeklyProxy.EndGetLatestHistoryLocations(_Result);
                                bsHistoryLocations.DataSource = _History;

                                if (_History != null && _History.Length != 0)
                                {
                                    // Any failure while setting a gauge or label is ignored, so
                                    // the status list below is still built and bound.
                                    try
                                    {
                                        aGaugeSpeed.Value = _History[0].Speed;
                                        aGaugeDirection.Value = _History[0].Direction;
                                        aGaugeFuel.Value = _History[0].AINP1VAL;
                                        aGaugeTemprature.Value = _History[0].AINP2VAL;
                                        // The odometer is rounded to a whole number with no
                                        // decimals.
                                        labelOdometer.Text = _History[0].Odometer.ToString("0");
                                        labelLatestLocation.Text = _History[0].Location;
                                    }
                                    catch
                                    {
                                        // Ignore
                                    }

                                    // Each flag becomes a name and text pair, and anything other
                                    // than true gives the second text. For example, DOUT1 true
                                    // shows ENGINE DISABLED, while false or null shows ENABLED.
                                    List<DaldaTra.ClsListObject> _StatusObjects = new List<DaldaTra.ClsListObject>
                                    { 
                                        new DaldaTra.ClsListObject("IGNITION", (_History[0].DINP1 == true ? "ON" : "OFF")),
                                        new DaldaTra.ClsListObject("ENGINE", (_History[0].DOUT1 == true ? "DISABLED" : "ENABLED")),
                                        new DaldaTra.ClsListObject("GEO-FENCE", (_History[0].Geofence == true ? "YES" : "NO")),
                                        new DaldaTra.ClsListObject("OVERSPEED", (_History[0].OverSpeed == true ? "YES" : "NO")),
                                        new DaldaTra.ClsListObject("DOOR", (_History[0].DINP2 == true ? "OPENED" : "CLOSED"))
                                    };
                                    // Binding a new list replaces the previous rows. The panel is
                                    // set to 180 pixels whenever a record arrives.
                                    bsDashboard.DataSource = _StatusObjects;                               
                            panelBottom.Height = 180;
                                }
                            }
                            catch (Exception _Exp)
                            {
                                MessageBox.Show("Failed to load dashboard location. " + _Exp.Message, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Util.Log("Failed to load dashboard location.", _Exp);
                            }
                        }
                        else
                            MessageBox.Show("Select vehicle to load dashboard location.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        MessageBox.Show("Select vehicle to load dashboard locations", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning); 

                    xHideProcessing();
                    // The flag is cleared here on the normal path and in the outer catch.
                    m_LoadingDashboard = false;
                }
            }
            catch (Exception _Exp)
            {
                xSetStatus("Failed to load dashboard. " + _Exp.Message);
                Util.Log("Failed to load dashboard.", _Exp);
                xHideProcessing();
                m_LoadingDashboard = false;
            }
        }

        /// <summary>
        /// Finds the five nearest geo locations for the selected vehicle and binds them to the
        /// nearest-locations grid.
        /// </summary>
        private void ShowNearestLocations()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowNearestLocations));
                return;
            }
            try
            {
                xShowProcessing();

                TreeNode _Node = treeViewVehicles.SelectedNode;
                if (_Node != null)
                {
                    VehicleTag _Tag = (VehicleTag)_Node.Tag;
                    if (_Tag != null)
                    {
                        bsNearestLocations.DataSource = null;
                        // The 5 is the number of nearest locations asked for.
                        IAsyncResult _Result = GeoLocationsProxy.BeginFindNearestLocations(_Tag.VehicleID, 5, null, null);
                        while (!_Result.IsCompleted)
                        { Application.DoEvents(); Thread.Sleep(5); }

                        // End returns the list or throws. On success the proxy is unhooked, closed
                        // and cleared right away.
                        bsNearestLocations.DataSource = GeoLocationsProxy.EndFindNearestLocations(_Result);
                        m_GeoLocationsProxy.Faulted -= new EventHandler(m_GeoLocationsProxy_Faulted);
                        m_GeoLocationsProxy.Close();
                        m_GeoLocationsProxy = null;
                    }
                    else
                        MessageBox.Show("Select vehicle to load nearest locations.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show("Select vehicle to load nearest locations.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }
            catch (Exception _Exp)
            {
                xSetStatus("Failed to load nearest location. " + _Exp.Message);
                Util.Log("Failed to load nearest location.", _Exp);
            }
            finally
            {
                try
                {
                    // If the request failed before the proxy was cleared, it is closed here unless
                    // it is already closed. Close on a faulted channel throws, and the empty catch
                    // absorbs that, so xHideProcessing still runs.
                    if (m_GeoLocationsProxy != null && m_GeoLocationsProxy.State != CommunicationState.Closed)
                    {
                        m_GeoLocationsProxy.Faulted -= new EventHandler(m_GeoLocationsProxy_Faulted);
                        m_GeoLocationsProxy.Close();
                        m_GeoLocationsProxy = null;
                    }
                }
                catch { }

                xHideProcessing();
            }
        }

        #endregion

        #region Load Maps

        /// <summary>
        /// Does nothing while the bottom panel is hidden, so collapsed statistics cause no service
        /// calls. Each loader is queued with BeginInvoke, so this returns before the load starts,
        /// and the load runs once the current message is handled. A tab not listed here loads
        /// nothing.
        /// </summary>
        protected virtual void xLoadStatistics()
        {
            if (panelBottom.Visible == true)
            {
                TabPage _SelectedTab = tabControlStatistics.SelectedTab;
                if (_SelectedTab != null)
                {
                    if (_SelectedTab == tabPageDashboad)
             BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowDashboardHistoryLocation));
                    else if (_SelectedTab == tabPageRecentLocation)
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xShowRecentLocations));
                    else if (_SelectedTab == tabPageLocationSources)
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xShowSourceLocations));
                    else if (_SelectedTab == tabPageNearestLocations)
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowNearestLocations));
                    else if (_SelectedTab == tabPageHistoryLocations)
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowRecentHistoryLocations));
                }
            }
        }

        #endregion
        
        
        /// <summary>
        /// Rebuilds the complaints navigator's page list from m_ComplaintsRecordCount and the page
        /// size chosen in the tool strip combo box.
        /// </summary>
        private void GenerateComplaintsPages()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(GenerateComplaintsPages));
                return;
            }
            
            // All three bindings are cleared first. When there are no pages the navigator is left
            // unbound and shows no pages.
            bindingSourceComplaints.DataSource = null;
            bnComplaints.BindingSource = null;
            bsbnComplaints.DataSource = null;
            
            if (toolStripComboBoxComplaints.SelectedIndex >= 0)
            {
                // The combo items must parse as integers. With nothing selected, the previous
                // m_ComplaintsPageSize is kept.
                m_ComplaintsPageSize = int.Parse(toolStripComboBoxComplaints.SelectedItem.ToString()); 
            }
            // Rounds the page count up. For example, 23 records at 10 per page gives 23 / 10 = 2,
            // plus 1 for the remainder of 3, so 3 pages. 20 records gives exactly 2 pages, and 0
            // records gives 0 pages.
            int iTotalPages = m_ComplaintsRecordCount / m_ComplaintsPageSize + (m_ComplaintsRecordCount % m_ComplaintsPageSize > 0 ? 1 : 0);

            if (iTotalPages > 0)
            {
                List<NavItem> NavItems = new List<NavItem>();
                // Pages are numbered from 1, so for 3 pages the navigator lists NavItem 1, 2 and
                // 3.
                for (int iPage = 0; iPage < iTotalPages; iPage++)
                    NavItems.Add(new NavItem(iPage + 1));

                bsbnComplaints.DataSource = NavItems;
                bnComplaints.BindingSource = bsbnComplaints;
            }
        }
    }
}
