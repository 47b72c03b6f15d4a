namespace ValteTra.Forms.ParentForms
{
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    using Microsoft.Reporting.WinForms;

    using TFCommonLibrary;
    using TFInterface = DaldaTra.VehiclesManagement;
    using TFAlarmsInterface = DaldaTra.AlarmsManagement;
    using TFVehicleInfo = DaldaTra.VehiclesManagement.VehiclesInfo;
    using TFVehicleMaintenancePackInfo = DaldaTra.VehiclesMaintenance.VehiclesMaintenanceInfo;
    using TFVehicleAccountingInfo = DaldaTra.VehiclesManagement.VehiclesAccounting.VehiclesAccountingInfo;
    using TFVehicles = DaldaTra.VehiclesManagement.Vehicles;
    using TFBillMonitorsInterface = DaldaTra.BillMonitors;
    using TFControlsLibrary;
    using TFVehicleDuesInfo = DaldaTra.VehiclesMaintenance.VehiclesDues.VehiclesDuesInfo;
    using TFVehicleDebitsInfo = DaldaTra.VehiclesMaintenance.VehiclesDebits.VehiclesDebitsInfo;
    using TFVehicleReminderEventsInfo = DaldaTra.VehiclesMaintenance.VehicleReminderEvents.VehicleReminderEventsInfo;
    using TFVehicleMaintenanceEventsInfo = DaldaTra.VehiclesMaintenance.VehicleMaintenanceEvents.VehicleMaintenanceEventsInfo;

    using Util = Util.Util;
    using DaldaTra.ReportViewer;
    using TFRoles = DaldaTra.AutoData.Profiles.RolesManager;

    partial class FrmLayout1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLayout1));
            this.bindingSourceSMSDevices = new System.Windows.Forms.BindingSource(this.components);
            this.imageListLog = new System.Windows.Forms.ImageList(this.components);
            this.timerDBPoller = new System.Windows.Forms.Timer(this.components);
            this.tmrSelectAll = new System.Windows.Forms.Timer(this.components);
        }

        #endregion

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
