namespace ValteTra.Forms.ParentForms
{
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    using Microsoft.Reporting.WinForms;

    using TFCommonLibrary;
    using TFInterface = DaldaTra.VehiclesManagement;
    using TFAlarmsInterface = DaldaTra.AlarmsManagement;
    using TFVehicles = DaldaTra.VehiclesManagement.Vehicles;
    using TFBillMonitorsInterface = DaldaTra.BillMonitors;
    using TFControlsLibrary;

    using Util = Util.Util;

    partial class FrmLayout1
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The <see cref="TimerDBPoller"/>
        /// </summary>
        private System.Windows.Forms.Timer timerDBPoller;

        /// <summary>
        /// The <see cref="ImageListLog"/>
        /// </summary>
        private System.Windows.Forms.ImageList imageListLog;

        /// <summary>
        /// The <see cref="BindingSourceSMSDevices"/>
        /// </summary>
        private BindingSource bindingSourceSMSDevices;

        /// <summary>
        /// The <see cref="TmrSelectAll"/>
        /// </summary>
        private System.Windows.Forms.Timer tmrSelectAll;
    }
}
