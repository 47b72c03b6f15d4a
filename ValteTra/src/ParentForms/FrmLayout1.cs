/*
 * Declares the state of a Windows Forms window, FrmLayout1. The window combines a vehicle tree,
 * several content tabs, a statistics area, dashboard gauges, two WebView2 browsers and a status
 * strip, and holds a set of asynchronous service proxies from the DaldaTra namespaces. Apart from
 * one constant, no field has an initializer, so every timer, proxy and control reads as null,
 * every count as zero and every flag as false until something assigns it. Protected members can be
 * reached from forms that derive from this class; private members can be reached only from this
 * class's own code. Timers resolve to System.Timers.Timer through the alias, so their Elapsed
 * events run on thread pool threads unless SynchronizingObject is set, and any handler that
 * touches these controls must marshal back to the UI thread.
 */
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.ServiceModel;
using System.Timers;
using DaldaTra.BillMonitors;
using DaldaTra.CommandLogs;
using DaldaTra.GeoLocations;
using DaldaTra.SmsLogs;
using DaldaTra.VehiclesManagement.RecentValidLocation;
using DaldaTra.VehiclesManagement.Vehicles;
using Timer = System.Timers.Timer;
using DaldaTra;
using DaldaTra.AlarmsManagement;
using DaldaTra.VehiclesManagement.VehicleConfiguration;
using DaldaTra.CustomersManagement.CustomerComplaints;
using DaldaTra.CustomersManagement.ComplaintStatuses;
using DaldaTra.CustomersManagement.ComplaintTypes;
using DaldaTra.LogsManagement;
using DaldaTra.VehiclesManagement.RecentInvalidLocation;
using DaldaTra.VehiclesManagement.RecentSMSLocation;
using DaldaTra.VehiclesManagement.RecentGPRSLocation;
using System.Net.NetworkInformation;
using DaldaTra.Hubs;
using ValteTra.Properties;
using TFCommonLibrary;
using ValteTra.Forms.Vehicles;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using DaldaTra.CustomersManagement.WebAccounts;
using Microsoft.VisualBasic;
using System.Web;

namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : Form
    {
        #region Variables

        /// <summary>
        /// Protected and without an initializer, so it reads as null until assigned, and a derived
        /// form can both read and replace it.
        /// </summary>
        protected string m_WindowID;
        #region Timers
        /// <summary>
        /// System.Windows.Forms and System.Timers both define a type named Timer, and an alias wins
        /// over a namespace import, so the alias makes this field and every other Timer field the
        /// System.Timers type. Its Interval is a double in milliseconds, and as an IDisposable each
        /// instance keeps its underlying timer until Dispose is called.
        /// </summary>
        protected Timer m_TmrStatusReporter;
        /// <summary>
        /// A plain bool with no lock or volatile marker, so its meaning depends entirely on the
        /// code that sets and reads it; it starts false.
        /// </summary>
        protected bool m_RefreshStatus;        
        /// <summary>
        /// As a const, the value 5 is copied into every place that reads it, including derived
        /// forms compiled in other assemblies, which must be rebuilt if it changes. The name is in
        /// seconds, but System.Timers.Timer.Interval takes milliseconds, so a 5 second period is 5
        /// * 1000 = 5000.
        /// </summary>
        protected const int m_RefreshingPeriodInSecs = 5;
        /// <summary>
        /// Protected like the other timer fields, so a derived form can create, start, stop or
        /// replace it; it is null until assigned, so members such as Start or Stop throw a
        /// NullReferenceException if called first.
        /// </summary>
        protected Timer m_TmrAlarmsLoader;
        protected Timer m_SynchronizationTimer;
        /// <summary>
        /// Private, unlike the protected timer beside it, so a derived form can stop or restart
        /// m_TmrAlarmsLoader but cannot read or reset this flag.
        /// </summary>
        private bool m_IsLoadingAlarms;
        /// <summary>
        /// Another System.Timers timer; like the others, its Elapsed handler runs off the UI
        /// thread, so gauge and grid updates from it need Invoke or BeginInvoke.
        /// </summary>
        protected Timer m_DashboardTimer;
        /// <summary>
        /// The only loading flag that is protected; the others next to timers are private, so
        /// derived forms can read or set this one directly.
        /// </summary>
        protected bool m_LoadingDashboard;
        protected Timer m_TmrSMSAlertsLoader;
        /// <summary>
        /// Private and paired by position with the protected SMS alerts timer; it defaults to
        /// false, so the first tick sees it cleared.
        /// </summary>
        private bool m_LoadingSMSAlerts;
        protected Timer m_TmrGPRSAlertsLoader;
        /// <summary>
        /// Same arrangement as the SMS flag: a private bool next to a protected timer, false until
        /// set.
        /// </summary>
        private bool m_LoadingGPRSAlerts;
        protected Timer m_TmrAutoRefreshStatus;
        /// <summary>
        /// Private bool declared after m_TmrAutoRefreshStatus; it is a separate field from
        /// m_RefreshStatus, and the two are not linked by any declaration.
        /// </summary>
        private bool m_LoadingStatus;
        /// <summary>
        /// Neither this flag nor the next one has a timer field beside it, so whatever sets them is
        /// not tied to a particular timer by type or position.
        /// </summary>
        private bool m_LoadingRecentLocations;
        private bool m_LoadingSourceLocations;
        /// <summary>
        /// Each proxy field from here on is declared through an interface and starts null. Many are
        /// written with full namespace paths, which keeps their types fixed no matter which of the
        /// long list of using directives also supply a type of the same name.
        /// </summary>
        protected DaldaTra.VehiclesManagement.Vehicles.IVehiclesAsync m_VehiclesProxy;
        protected DaldaTra.HistoryManagement.IVehiclesWeeklyHistoryAsync m_VehiclesWeeklyProxy;
        /// <summary>
        /// Typed by the same interface as m_VehicleAlertsProxy; the two are separate references, so
        /// they can point at one shared instance or at two distinct ones.
        /// </summary>
        protected DaldaTra.AlarmsManagement.IVehicleAlarmsAsyc m_VehicleAlarmsProxy;
        /// <summary>
        /// Shares its interface type with m_VehicleAlarmsProxy; the name is the only difference
        /// between them in these declarations.
        /// </summary>
        protected DaldaTra.AlarmsManagement.IVehicleAlarmsAsyc m_VehicleAlertsProxy;
        /// <summary>
        /// The recent location proxies (valid, invalid, SMS and GPRS) each have their own interface
        /// from a separate namespace, so none of them can be assigned to another's field.
        /// </summary>
        protected DaldaTra.VehiclesManagement.RecentValidLocation.IRecentValidLocationAsync m_RecentValidLocationProxy;
        protected DaldaTra.VehiclesManagement.RecentInvalidLocation.IRecentInvalidLocationAsync m_RecentInvalidLocationProxy;
        protected DaldaTra.VehiclesManagement.RecentSMSLocation.IRecentSMSLocationAsync m_RecentSMSLocationProxy;
        protected DaldaTra.VehiclesManagement.RecentGPRSLocation.IRecentGPRSLocationAsync m_RecentGPRSLocationProxy;
        /// <summary>
        /// The command and SMS log proxies come in pairs, one for the sent direction and one for
        /// the received direction, each with its own interface.
        /// </summary>
        protected DaldaTra.CommandLogs.ICommandsSentAsync m_CommandsSentProxy;
        protected DaldaTra.SmsLogs.ISmsSentLogAsync m_SmsSentProxy;
        /// <summary>
        /// The GPRS and SMS monitor proxies both come from the BillMonitors namespace but are typed
        /// by different interfaces.
        /// </summary>
        protected DaldaTra.BillMonitors.IGPRSMonitorAsync m_GPRSMonitorProxy;
        protected DaldaTra.BillMonitors.ISMSMonitorAsync m_SMSMonitorProxy;
        protected DaldaTra.CommandLogs.ICommandsRepliesAsync m_CommandsRepliesProxy;
        protected DaldaTra.SmsLogs.ISmsRecievedLogAsync m_SmsRecievedProxy;
        /// <summary>
        /// Protected, so derived forms can call the configuration service through it once it has
        /// been assigned.
        /// </summary>
        protected DaldaTra.VehiclesManagement.VehicleConfiguration.IVehicleConfigurationAsync m_VehicleConfigurationProxy;
        /// <summary>
        /// The complaint proxies for complaints, statuses and types are three separate references,
        /// each null until assigned.
        /// </summary>
        protected DaldaTra.CustomersManagement.CustomerComplaints.ICustomerComplaintsAsync m_CustomerComplaintsProxy;
        protected DaldaTra.CustomersManagement.ComplaintStatuses.IComplaintStatusesAsync m_ComplaintStatusesProxy;
        protected DaldaTra.CustomersManagement.ComplaintTypes.IComplaintTypesAsync m_ComplaintTypesProxy;
        /// <summary>
        /// Protected proxy for member logs; like the others, it is typed only by its interface, so
        /// any implementation of IMemberLogsAsync can be placed here.
        /// </summary>
        protected DaldaTra.LogsManagement.IMemberLogsAsync m_MemberLogsProxy;
        /// <summary>
        /// Geo location proxy, fully qualified like most of the others and null until assigned.
        /// </summary>
        protected DaldaTra.GeoLocations.IGeoLocationsAsync m_GeoLocationsProxy;
        /// <summary>
        /// Private, unlike the protected proxies, so forms that derive from this class cannot reach
        /// the web accounts service through this field.
        /// </summary>
        private IWebAccountsAsync m_WebAccountsProxy;
        /// <summary>
        /// Also private; its interface is named without a namespace and resolves through the using
        /// directive for DaldaTra.Hubs.
        /// </summary>
        private IHubsAsync m_HubsProxy;
        //Complaint Types Mode
        private int m_ComplaintTypesMode;
        #endregion
        
        //records count
        private int m_ComplaintsRecordCount;
        /// <summary>
        /// Each record count is an int that starts at 0 and can hold up to 2,147,483,647; all of
        /// them are private, so derived forms cannot read them directly.
        /// </summary>
        private int m_AlertsHistoryRecordCount;
        /// <summary>
        /// Like the alerts count, a private int starting at zero; no declaration ties it to a
        /// specific grid or navigator.
        /// </summary>
        private int m_CommandsRecordCount;
        private int m_RepliesRecordCount;
        private int m_SentSMSRecordCount;
        private int m_SMSRCVRecordCount;
        /// <summary>
        /// Last of the record counts; together with the complaints count declared earlier, this
        /// gives seven private counters.
        /// </summary>
        private int m_LogsRecordCount;

        //map management
        private bool m_RefreshMap;

        /// <summary>
        /// Vehicles here resolves through the enclosing ValteTra.Forms namespace to
        /// ValteTra.Forms.Vehicles, because a using directive imports a namespace's types but not
        /// its name. A form that has been closed after Show is disposed, so a kept reference should
        /// be checked with IsDisposed before reuse.
        /// </summary>
        private Vehicles.FrmNewVehicleWizard m_FrmNewVehicleWizard;

        #endregion

        #region Controls

        /// <summary>
        /// IContainer for components that are not child controls; disposing the container disposes
        /// every component that was added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A Splitter resizes the control docked just before it on the same edge, so its place in
        /// the parent's Controls order decides which panel it drags.
        /// </summary>
        private System.Windows.Forms.Splitter splitterDetail;
        /// <summary>
        /// Panels from here on are only layout containers; their Dock and order settings, not these
        /// declarations, decide how the window divides.
        /// </summary>
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelFillContent;
        /// <summary>
        /// Second splitter; the same docking-order rule decides which neighbour it resizes.
        /// </summary>
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panelFillContentHd;
        private System.Windows.Forms.Panel panelLeftFill;
        /// <summary>
        /// Protected tab control on the vehicle side, so derived forms can add, remove or select
        /// its pages.
        /// </summary>
        protected System.Windows.Forms.TabControl tabControlVehicles;
        protected System.Windows.Forms.TabPage tabPageVehicles;
        protected System.Windows.Forms.Panel panelFillContentBody;
        private System.Windows.Forms.Panel panelLeftBottom;
        private System.Windows.Forms.Panel panelLeftHd;
        /// <summary>
        /// Protected TextBox whose name is spelled as it stands; its Text is a string, so a numeric
        /// value read from it must be parsed and can fail on empty or non-digit input.
        /// </summary>
        protected System.Windows.Forms.TextBox textBoxVehileID;
        private System.Windows.Forms.ToolStripPanel toolStripPanelStatus;
        /// <summary>
        /// Protected status strip, while the label inside it is private, so derived forms can reach
        /// the strip but not that label field.
        /// </summary>
        protected System.Windows.Forms.StatusStrip xStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel xStatusBarText;
        /// <summary>
        /// An ImageList gives images by index or key, so anything that uses it depends on the order
        /// of its images.
        /// </summary>
        private System.Windows.Forms.ImageList imageListArrows;
        /// <summary>
        /// A Label used as a clickable element relies on its Click event, since labels do not take
        /// focus.
        /// </summary>
        private System.Windows.Forms.Label labelShowHideLeft;
        /// <summary>
        /// Protected tab control holding the alarms, commands, replies, logs, complaints, summary,
        /// SMS and alerts pages declared below; SelectedIndex follows the order of TabPages.
        /// </summary>
        protected System.Windows.Forms.TabControl tabControlContent;
        private System.Windows.Forms.TabPage tabPageAlarms;
        private System.Windows.Forms.TabPage tabPageCommands;
        private System.Windows.Forms.TabPage tabPageCommandReplies;
        private System.Windows.Forms.TabPage tabPageLogs;
        private System.Windows.Forms.TabPage tabPageComplaints;
        private System.Windows.Forms.TabPage tabPageSummary;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelBotContent;
        /// <summary>
        /// Protected tab control for the bottom area; its pages include recent locations, location
        /// sources, nearest and history locations.
        /// </summary>
        protected System.Windows.Forms.TabControl tabControlStatistics;
        private System.Windows.Forms.TabPage tabPageRecentLocation;
        /// <summary>
        /// The valid and invalid location panels have matching layouts: four value labels, one text
        /// box, four caption labels and a header panel with its own labels.
        /// </summary>
        private System.Windows.Forms.Panel panelValidLocation;
        private System.Windows.Forms.Panel panelLocation;
        private System.Windows.Forms.Label labelValidLocationY;
        private System.Windows.Forms.Label labelValidLocationX;
        private System.Windows.Forms.Label labelValidLocationSVRTime;
        private System.Windows.Forms.Label labelValidLocationGPSTime;
        /// <summary>
        /// The location text boxes are separate from their X, Y and time labels, so each must be
        /// updated on its own.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxValidLocation;
        /// <summary>
        /// Labels with generic numbered names, such as label6 and label5, carry only their designer
        /// order, not their meaning.
        /// </summary>
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelValidLocationHD;
        private System.Windows.Forms.Label labelValidLocationSRC;
        private System.Windows.Forms.Label labelValidLocationHD;
        /// <summary>
        /// Splitter between the valid and invalid location panels, subject to the same
        /// docking-order rule as the other splitters.
        /// </summary>
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panelInvalidLocation;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelInValidLocationY;
        private System.Windows.Forms.Label labelInValidLocationX;
        private System.Windows.Forms.Label labelInValidLocationSRVTime;
        private System.Windows.Forms.Label labelInValidLocationGPSTime;
        private System.Windows.Forms.TextBox textBoxInValidLocation;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelInValidLocationSRC;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Second page in the statistics control, holding the SMS and GPRS location panels, which
        /// repeat the valid location layout.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageLocationSources;
        private System.Windows.Forms.Panel panelSMSLocation;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelSMSLocationY;
        private System.Windows.Forms.Label labelSMSLocationX;
        private System.Windows.Forms.Label labelSMSLocationSVRTime;
        private System.Windows.Forms.Label labelSMSLocationGPSTime;
        private System.Windows.Forms.TextBox textBoxSMSLocation;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Status label for the SMS source; the GPRS panel has a matching status label.
        /// </summary>
        private System.Windows.Forms.Label labelSmsLocationStatus;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// Splitter between the SMS and GPRS location panels.
        /// </summary>
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel panelGPRSLocation;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label labelGPRSLocationY;
        private System.Windows.Forms.Label labelGPRSLocationX;
        private System.Windows.Forms.Label labelGPRSLocationSVRTime;
        private System.Windows.Forms.Label labelGPRSLocationGPSTime;
        private System.Windows.Forms.TextBox textBoxGPRSLocation;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label labelGPRSLocationStatus;
        private System.Windows.Forms.Label label40;
        /// <summary>
        /// Nearest and history location pages; each is paired with a grid and a binding source
        /// declared further down.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageNearestLocations;
        private System.Windows.Forms.TabPage tabPageHistoryLocations;
        private System.Windows.Forms.Panel panelBottomHead;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Second show-or-hide label, for the bottom panel, paired by name with the one for the
        /// left side.
        /// </summary>
        private System.Windows.Forms.Label labelShowHideBot;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Image list for the vehicle tree; a TreeNode uses its ImageIndex or ImageKey to pick an
        /// image from the tree's ImageList.
        /// </summary>
        private System.Windows.Forms.ImageList imageListVehicles;
        /// <summary>
        /// Protected TreeView; derived forms can fill and read its nodes. Changing nodes off the UI
        /// thread is not allowed, like any other control change.
        /// </summary>
        protected System.Windows.Forms.TreeView treeViewVehicles;
        private System.Windows.Forms.TabPage tabPageSMSSent;
        private System.Windows.Forms.TabPage tabPageSMSRecieved;
        private System.Windows.Forms.Panel pnlAlarmsActions;
        /// <summary>
        /// Protected alarms grid; when it is bound through a BindingSource, changes to the source's
        /// list appear in the grid without setting rows by hand.
        /// </summary>
        protected System.Windows.Forms.DataGridView gvAlarms;
        /// <summary>
        /// Protected PictureBox that derived forms can show or hide directly.
        /// </summary>
        protected System.Windows.Forms.PictureBox xPicBoxProcessing;
        /// <summary>
        /// Context menu for the vehicle tree; its items and separators are the menu item fields
        /// declared after it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuVehicles;
        private System.Windows.Forms.ToolStripMenuItem reloadVehiclesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem sendSMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendCommandToolStripMenuItem;
        /// <summary>
        /// The alarm action controls are a pick button, a similar-alarms check box and a reload
        /// button; a CheckBox's Checked state holds until code or the user changes it.
        /// </summary>
        private System.Windows.Forms.Button buttonPickAlarm;
        private System.Windows.Forms.CheckBox checkBoxSimilarAlarms;
        private System.Windows.Forms.Button buttonReloadAlarms;
        private System.Windows.Forms.Panel panelCommands;
        private System.Windows.Forms.Panel panelCommandReplies;
        private System.Windows.Forms.Panel panelSms;
        private System.Windows.Forms.Panel panelSmsRecieved;
        /// <summary>
        /// Protected grids for commands, replies, sent SMS and received SMS, each with its own
        /// panel, check box, button and date picker nearby.
        /// </summary>
        protected System.Windows.Forms.DataGridView gvCommands;
        private System.Windows.Forms.Button buttonCommands;
        private System.Windows.Forms.CheckBox checkBoxCommands;
        protected System.Windows.Forms.DataGridView gvCommandReplies;
        protected System.Windows.Forms.DataGridView gvSMS;
        protected System.Windows.Forms.DataGridView gvSMSRecieved;
        private System.Windows.Forms.CheckBox checkBoxReplies;
        private System.Windows.Forms.Button buttonReplies;
        private System.Windows.Forms.CheckBox checkBoxSmsSent;
        private System.Windows.Forms.Button buttonSmsSent;
        private System.Windows.Forms.Button buttonSmsRecieved;
        /// <summary>
        /// The Value of a DateTimePicker is a DateTime with Kind Local, so comparing it with UTC
        /// timestamps needs a conversion.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerCommands;
        /// <summary>
        /// A BindingSource stands between a data source and a grid. Its Position is -1 and its
        /// Count is 0 while the list is empty.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceAlarms;
        private System.Windows.Forms.BindingSource bindingSourceSmsSent;
        private System.Windows.Forms.BindingSource bindingSourceSMSRecieved;
        private System.Windows.Forms.DateTimePicker dateTimePickerCommandReplies;
        private System.Windows.Forms.DateTimePicker dateTimePickerSmsSent;
        private System.Windows.Forms.DateTimePicker dateTimePickerSmsRecieved;
        /// <summary>
        /// The all-commands, all-replies and all-SMS-sent check boxes are separate controls, with
        /// no link between them at declaration level.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAllCommands;
        private System.Windows.Forms.CheckBox checkBoxAllCommandReplies;
        private System.Windows.Forms.CheckBox checkBoxAllSMSSent;
        /// <summary>
        /// Command and reply binding sources; their bsbn counterparts further down are separate
        /// BindingSource instances.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCommands;
        private System.Windows.Forms.BindingSource bsReplies;
        private System.Windows.Forms.Label labelAlarmsCount;
        /// <summary>
        /// More menu items for the vehicle context menu; what each does is set by its Click
        /// handler.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem configureGeoFenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMaintenanceNoteToolStripMenuItem;
        /// <summary>
        /// Main and optional map pages are protected, so derived forms can place content on them.
        /// </summary>
        protected System.Windows.Forms.TabPage tabPageMainMap;
        protected System.Windows.Forms.TabPage tabPageOptionalMap;
        private System.Windows.Forms.Panel panelComplaintsActions;
        protected System.Windows.Forms.DataGridView dataGridViewComplaints;
        private System.Windows.Forms.Splitter splitterComplaintAndHistory;
        private System.Windows.Forms.BindingSource bindingSourceComplaints;
        private System.Windows.Forms.Panel panelComplaintSummary;
        /// <summary>
        /// Complaint detail text box, placed next to the complaints grid through the splitter
        /// declared before it.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxComplaintDetail;
        /// <summary>
        /// Complaint menu items; each has its own Click event.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem newComplaintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showComplaintsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem showVehicleComplaintsToolStripMenuItem;
        private System.Windows.Forms.Panel panelLogActions;
        /// <summary>
        /// Log action controls are a total label, a date picker and a load button, placed above the
        /// protected logs grid.
        /// </summary>
        private System.Windows.Forms.Label labelTotalLogs;
        private System.Windows.Forms.DateTimePicker dateTimePickerLogs;
        private System.Windows.Forms.Button buttonLoadLogs;
        protected System.Windows.Forms.DataGridView dataGridViewLogs;
        /// <summary>
        /// Two generically named text columns, numbers 4 and 5; their content is set by their
        /// DataPropertyName, not by these names.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.BindingSource bindingSourceUserLogs;
        private System.Windows.Forms.ToolStripMenuItem logActionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem verifyPincodeToolStripMenuItem;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Summary load button and protected grid, bound through bsSummary.
        /// </summary>
        private System.Windows.Forms.Button buttonLoadSummary;
        protected System.Windows.Forms.DataGridView dataGridViewSummary;
        private System.Windows.Forms.BindingSource bsSummary;
        /// <summary>
        /// History and nearest location grids are protected and each has its own binding source.
        /// </summary>
        private System.Windows.Forms.BindingSource bsHistoryLocations;
        protected System.Windows.Forms.DataGridView dataGridViewHistoryLocations;
        protected System.Windows.Forms.DataGridView dataGridViewNearestLocations;
        private System.Windows.Forms.BindingSource bsNearestLocations;
        /// <summary>
        /// Another ImageList; images are looked up by index or key, as with the other image lists.
        /// </summary>
        private System.Windows.Forms.ImageList imageListMapActions;
        /// <summary>
        /// Protected label; derived forms can write the vehicle count into it directly.
        /// </summary>
        protected System.Windows.Forms.Label labelVehicleCount;
        /// <summary>
        /// SMS and GPRS alert pages, each with a protected grid and its own binding source.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageSMSAlerts;
        private System.Windows.Forms.TabPage tabPageGPRSAlerts;
        private System.Windows.Forms.BindingSource bsSMSAlerts;
        protected System.Windows.Forms.DataGridView dataGridViewSMSAlerts;
        protected System.Windows.Forms.DataGridView dataGridViewGPRSAlerts;
        private System.Windows.Forms.BindingSource bsGPRSAlerts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Start and end pickers for loading complaints by time; each holds its own Value, and
        /// nothing in the declarations forces the start to be earlier than the end.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpComplaintSTime;
        private System.Windows.Forms.DateTimePicker dtpComplaintETime;
        private System.Windows.Forms.Button buttonLoadComplaintsByTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// The logo PictureBox sits among layout panels; its image comes from wherever it is
        /// assigned.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// IO configuration item, one more entry in the vehicle menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem configureIOToolStripMenuItem;
        /// <summary>
        /// Alerts page holding a history panel with a date picker, load button, two filter check
        /// boxes and a protected grid.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageAlerts;
        private System.Windows.Forms.Panel panelAlertsHistory;
        private System.Windows.Forms.DateTimePicker dateTimePickerAlerts;
        private System.Windows.Forms.Button buttonLoadAlerts;
        private System.Windows.Forms.CheckBox checkBoxShowAllAlerts;
        private System.Windows.Forms.CheckBox checkBoxAlertsVehicleFilter;
        protected System.Windows.Forms.DataGridView gridviewAlertsHistory;
        private System.Windows.Forms.BindingSource bsAlertsHistory;
        /// <summary>
        /// Search item for the vehicle menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem searchVehicleMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn2;
        /// <summary>
        /// Dashboard page (its name is spelled as it stands) holding fuel, speed, temperature and
        /// direction gauges, odometer labels and a grid.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageDashboad;
        private System.Windows.Forms.Panel panelFuel;
        private System.Windows.Forms.Panel panelDashboardSpeed;
        /// <summary>
        /// Gauges.AGauge comes from the Gauges namespace; four instances are declared: speed, fuel,
        /// temperature and direction.
        /// </summary>
        private Gauges.AGauge aGaugeSpeed;
        private System.Windows.Forms.Panel panelDashboardActions;
        private System.Windows.Forms.Panel panelFuelGauge;
        private System.Windows.Forms.Panel panelTemGauge;
        private Gauges.AGauge aGaugeFuel;
        private Gauges.AGauge aGaugeTemprature;
        private Gauges.AGauge aGaugeDirection;
        private System.Windows.Forms.Panel panelOdometer;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// The odometer and trip meter each have a caption label and a separate value label; only
        /// the value labels need updating with new readings.
        /// </summary>
        private System.Windows.Forms.Label labelOdometer;
        private System.Windows.Forms.Label labelTripmeterCaption;
        private System.Windows.Forms.Label labelTripmeter;
        private System.Windows.Forms.BindingSource bsDashboard;
        /// <summary>
        /// Protected dashboard grid with key and display value columns, bound through bsDashboard.
        /// </summary>
        protected System.Windows.Forms.DataGridView dataGridDashboard;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayValueDataGridViewTextBoxColumn1;
        /// <summary>
        /// Dashboard update check box; Checked defaults to false unless set otherwise.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxUpdateDashboard;
        /// <summary>
        /// Edit, reports and history report menu items.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditVehicle;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReports;
        private System.Windows.Forms.ToolStripMenuItem historyReportToolStripMenuItem;
        /// <summary>
        /// Map options panel holding radio buttons, a new-window check box and load buttons.
        /// </summary>
        private System.Windows.Forms.Panel panelMapOptions;
        /// <summary>
        /// Default view and nearby radio buttons; radio buttons exclude each other only when they
        /// share a parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonDefaultView;
        private System.Windows.Forms.CheckBox checkBoxNewMapWindow;
        /// <summary>
        /// Street view options are a new-window check box and a clear button; the street view
        /// browser is webViewStreetMap.
        /// </summary>
        private System.Windows.Forms.Panel panelStreetViewOptions;
        private System.Windows.Forms.CheckBox checkBoxOpenStreetInNewWindow;
        private System.Windows.Forms.Button buttonClearStreeView;
        private System.Windows.Forms.Button buttonMap;
        private System.Windows.Forms.Button buttonLoadMap;
        private System.Windows.Forms.Button buttonLoadStreet;
        private System.Windows.Forms.RadioButton radioButtonNearby;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Its Value is a decimal clamped between Minimum and Maximum; setting a value outside that
        /// range throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownNearbyDistance;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayValueDataGridViewTextBoxColumn;
        /// <summary>
        /// Complaint grid columns, covering IDs, time, ticket, customer, subject, detail, contact,
        /// type, status, completion and an emailed check box.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn customerIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn complaintTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ticketNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn subjectDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn complaintTypeIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComplaintTypeTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn webIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fleetAccountIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn memberIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn completionTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn emailedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn2;
        /// <summary>
        /// Nearest location columns: Y, X, distance in two units, and place name fields from road
        /// up to country.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn yDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn distanceKmDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn distanceMetersDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn roadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn areaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn districtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn countryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn3;
        /// <summary>
        /// History location columns start here and continue through the status flag and IO columns
        /// to the sRC column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn historyTimeLocalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gPSTimeLocalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Latitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn nSDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Longitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn eWDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn speedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn directionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn odometerDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn;
        /// <summary>
        /// Each DataGridViewCheckBoxColumn shows a Boolean value as a check box; Jammer, SOS and
        /// the flags after it are all of this type.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Jammer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SOS;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Idle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OverSpeed;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Geofence;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Towing;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ArmDoorOpened;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ArmIgnitioned;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LowBattery;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PowerRemoved;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SimChanged;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UnauthorizedSMS;
        /// <summary>
        /// Each DINPn and DOUTn, for n from 1 to 4, pairs a Tag text column with a check box
        /// column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn DINP1Tag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DINP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DINP2Tag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DINP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DINP3Tag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DINP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn DINP4Tag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DINP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn DOUT1Tag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DOUT1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DOUT2Tag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DOUT2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DOUT3Tag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DOUT3;
        private System.Windows.Forms.DataGridViewTextBoxColumn DOUT4Tag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DOUT4;
        /// <summary>
        /// Each AINPn, for n from 1 to 4, has three text columns: Tag, VAL and Unit.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP1Tag;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP1VAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP1Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP2Tag;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP2VAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP2Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP3Tag;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP3VAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP3Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP4Tag;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP4VAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn AINP4Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SettingsTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn sRCDataGridViewTextBoxColumn;
        /// <summary>
        /// Columns for the SMS reply grid; names with the gvSMSReply prefix are kept as they stand.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSReplySmsTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSReplyMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSReplyUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSReplytStamp;
        private System.Windows.Forms.Label labelLatestLocation;
        /// <summary>
        /// Views combo box, plus the sound and auto-zoom check boxes; a ComboBox's SelectedIndex is
        /// -1 when nothing is selected.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxViews;
        private System.Windows.Forms.CheckBox checkBoxSound;
        private System.Windows.Forms.CheckBox checkBoxAutoZoom;
        /// <summary>
        /// Visit check and route configuration items for the vehicle menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCheckVisit;
        private System.Windows.Forms.ToolStripMenuItem configureRoutesToolStripMenuItem;
        /// <summary>
        /// A BindingNavigator moves the Position of the BindingSource assigned to it. Its first,
        /// previous, next and last buttons, position box and count label take their roles from its
        /// MoveFirstItem and related properties.
        /// </summary>
        private System.Windows.Forms.BindingNavigator bnAlertsHistory;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.Panel panel11;
        /// <summary>
        /// The ToolStripComboBox inside each navigator group is a separate control; the navigator
        /// does not fill it or react to it on its own.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxAlertHistory;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel19;
        /// <summary>
        /// Count and range labels for alert history; they are plain ToolStripLabels, so their Text
        /// changes only when code sets it.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel labelAlertsCount;
        /// <summary>
        /// Binding source whose name ties it to bnAlertsHistory; the link exists only once it is
        /// assigned to the navigator's BindingSource property.
        /// </summary>
        private System.Windows.Forms.BindingSource bsbnAlertsHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel labelAlertsRecRange;
        /// <summary>
        /// Same group layout for commands; because the buttons and text box have generic numbered
        /// names, which one is first, previous, next or last is set only by the navigator's Move
        /// and Position item properties.
        /// </summary>
        private System.Windows.Forms.BindingNavigator bnCommands;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxCommands;
        private System.Windows.Forms.ToolStripLabel labelCommandsCount;
        private System.Windows.Forms.ToolStripLabel labelCommandsRecRange;
        /// <summary>
        /// Replies navigator with the same layout; its buttons are numbered 5 to 8.
        /// </summary>
        private System.Windows.Forms.BindingNavigator bnReplies;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxReplies;
        private System.Windows.Forms.ToolStripLabel labelRepliesCount;
        private System.Windows.Forms.ToolStripLabel labelRepliesRecRange;
        /// <summary>
        /// Sent SMS navigator; buttons 9 to 12 and text box 3.
        /// </summary>
        private System.Windows.Forms.BindingNavigator bnSmsSent;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripLabel toolStripLabel12;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxSmsSent;
        private System.Windows.Forms.ToolStripLabel labelSMSSentCount;
        private System.Windows.Forms.ToolStripLabel labelSMSRecRange;
        /// <summary>
        /// Received SMS navigator; buttons 13 to 16 and text box 4.
        /// </summary>
        private System.Windows.Forms.BindingNavigator bnSmsRecieved;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripLabel toolStripLabel15;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxMsgRecieved;
        private System.Windows.Forms.ToolStripLabel labelSMSRcvCount;
        private System.Windows.Forms.ToolStripLabel labelSMSRcvRecRange;
        /// <summary>
        /// Logs navigator; buttons 17 to 20 and text box 5.
        /// </summary>
        private System.Windows.Forms.BindingNavigator bnLogs;
        private System.Windows.Forms.ToolStripLabel toolStripLabel18;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton toolStripButton19;
        private System.Windows.Forms.ToolStripButton toolStripButton20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripLabel toolStripLabel19;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxLogs;
        private System.Windows.Forms.ToolStripLabel labelLogsCount;
        private System.Windows.Forms.ToolStripLabel labelLogsRecRange;
        private System.Windows.Forms.Panel panel20;
        /// <summary>
        /// Complaints navigator; buttons 21 to 24 and text box 6, with its own combo box, count
        /// label and range label.
        /// </summary>
        private System.Windows.Forms.BindingNavigator bnComplaints;
        private System.Windows.Forms.ToolStripLabel toolStripLabel22;
        private System.Windows.Forms.ToolStripButton toolStripButton21;
        private System.Windows.Forms.ToolStripButton toolStripButton22;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripButton toolStripButton23;
        private System.Windows.Forms.ToolStripButton toolStripButton24;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripLabel toolStripLabel23;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxComplaints;
        private System.Windows.Forms.ToolStripLabel labelComplaintsCount;
        private System.Windows.Forms.ToolStripLabel labelComplaintsRecRange;
        /// <summary>
        /// Navigator binding sources for complaints, sent SMS and received SMS; each is a separate
        /// instance from the grid binding sources with similar names.
        /// </summary>
        private System.Windows.Forms.BindingSource bsbnComplaints;
        private System.Windows.Forms.BindingSource bsbnSmsSent;
        private System.Windows.Forms.BindingSource bsbnSmsRecieved;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel22;
        /// <summary>
        /// Navigator binding sources for commands and replies, separate from bsCommands and
        /// bsReplies.
        /// </summary>
        private System.Windows.Forms.BindingSource bsbnCommands;
        private System.Windows.Forms.BindingSource bsbnReplies;
        private System.Windows.Forms.Panel panel23;
        /// <summary>
        /// Two vehicle filter check boxes for logs; their Checked states are independent unless
        /// code links them.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxLogsVehicle;
        private System.Windows.Forms.CheckBox checkBoxLogsVehicleAll;
        /// <summary>
        /// Navigator binding source for logs.
        /// </summary>
        private System.Windows.Forms.BindingSource bsbnLogs;
        /// <summary>
        /// Vehicle registration menu item, placed among more separators.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRegisterVehicle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        /// <summary>
        /// Maintenance report menu item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem maintenanceReportToolStripMenuItem;
        /// <summary>
        /// Alarm grid columns covering UID, vehicle, group, times, registration number, detail,
        /// picking, type and time stamp.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmUIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gPSTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmDetailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pickingTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pickedByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn;
        /// <summary>
        /// A column named AlarmUID begins the next set, which uses local times and adds
        /// processed-on and processed-by columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn localAlarmTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn localGPSTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmDetailDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pickingTimeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pickedByDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn processedOnDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn processedByDataGridViewTextBoxColumn;
        /// <summary>
        /// Command grid columns, including gateway, medium, priority, status and user.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn LogUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TStamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocalCommandTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gateway;
        private System.Windows.Forms.DataGridViewTextBoxColumn Medium;
        private System.Windows.Forms.DataGridViewTextBoxColumn priorityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn1;
        /// <summary>
        /// Reply grid columns, with the gvReplies suffix kept as it stands, plus two generically
        /// named columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDgvReplies;
        private System.Windows.Forms.DataGridViewTextBoxColumn replyTimegvReplies;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNogvReplies;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellNogvReplies;
        private System.Windows.Forms.DataGridViewTextBoxColumn messagegvReplies;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn uidgvReplies;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampgvReplies;
        /// <summary>
        /// Sent SMS grid columns with the gvSMSSent prefix and one generic column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDgvSMSSent;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSSentSmsTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSSentregNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSSentcellNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSSentMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSSentPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSSentstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSSentuserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSSentUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn gvSMSSenttStamp;
        /// <summary>
        /// Another column set, including an alarm UID, a time stamp and generic columns 6 to 13.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmUIDDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellNoDataGridViewTextBoxColumn1;
        /// <summary>
        /// SMS alert columns: vehicle, registration number and an SMS count.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn sMSCountDataGridViewTextBoxColumn;
        /// <summary>
        /// GPRS alert columns: a tag, vehicle, registration number and three byte count columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn gprsTagDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn bytesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kBytesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mBytesDataGridViewTextBoxColumn;
        /// <summary>
        /// TableLayoutPanel that places controls by row and column instead of by docking order.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVehicleSelector;
        /// <summary>
        /// Protected member group combo box, so derived forms can fill it and react to its
        /// selection.
        /// </summary>
        protected System.Windows.Forms.ComboBox comboBoxMemberGroups;
        /// <summary>
        /// Protected ToolTip; one instance can show tips for any number of controls through
        /// SetToolTip.
        /// </summary>
        protected System.Windows.Forms.ToolTip toolTipParentForm;
        /// <summary>
        /// Protected auto-refresh check box that derived forms can read or set.
        /// </summary>
        protected System.Windows.Forms.CheckBox checkBoxAutorefresh;
        /// <summary>
        /// Protected WebView2 for the map. Its CoreWebView2 is null until EnsureCoreWebView2Async
        /// completes or setting Source starts initialization, and its members must be used from the
        /// UI thread.
        /// </summary>
        protected Microsoft.Web.WebView2.WinForms.WebView2 webViewMapServer;
        /// <summary>
        /// Private WebView2 for street view; the same initialization and UI thread rules apply as
        /// for the map browser.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 webViewStreetMap;
        /// <summary>
        /// App page holding a stats panel and a users panel.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageApp;
        private System.Windows.Forms.Panel panelAPPStats;
        private System.Windows.Forms.Panel panelAppUsers;
        /// <summary>
        /// Refresh and send message items, with a separator between them.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripMenuItem sendMessageToolStripMenuItem;
        /// <summary>
        /// App user controls are protected: the image list, context menu, tree and the offline,
        /// online and total labels.
        /// </summary>
        protected System.Windows.Forms.ImageList imageListAppUsers;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStripAppUsers;
        protected System.Windows.Forms.TreeView treeViewAppUsers;
        protected System.Windows.Forms.Label labelOfflineAppUsers;
        protected System.Windows.Forms.Label labelOnlineAppUsers;
        protected System.Windows.Forms.Label labelTotalAppUsers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        /// <summary>
        /// Status synchronization menu item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem synchronizeStatusToolStripMenuItem;
        /// <summary>
        /// Complaints context menu, with edit, app message, SMS and apply status items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripComplaints;
        private System.Windows.Forms.ToolStripMenuItem editComplaintsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripMenuItem sendAppMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripMenuItem sendSMSToolStripMenuItem1;
        /// <summary>
        /// Last menu item of the complaints context menu; like the others, what it does depends on
        /// the Click handler attached to it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem applyStatusToolStripMenuItem;

        #endregion
    }
}
