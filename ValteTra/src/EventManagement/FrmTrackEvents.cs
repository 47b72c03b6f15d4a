/*
 * Holds the state of a Windows Forms form, FrmTrackEvents, which derives from Form. The state has
 * four parts: four System.Timers timers with boolean flags beside them; a group of asynchronous
 * service proxies for vehicles, events, alarms, locations, commands, SMS logs, complaints, member
 * logs and geolocations; the designer-style control fields for panels, tab pages, data grids and
 * binding sources; and two gauges and two WebView2 browsers. No member here carries behavior. The
 * only initializers are the "en" language code, the five-second constant and a null container.
 * Every other field starts at its default, so reference fields are null and bools are false until
 * something assigns them.
 */
#region Libraries

using Gauges;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using ValteTra.Properties;
using TFCommonLibrary;
using DaldaTra.BillMonitors;
using DaldaTra.CommandLogs;
using DaldaTra.CustomersManagement.ComplaintStatuses;
using DaldaTra.CustomersManagement.ComplaintTypes;
using DaldaTra.CustomersManagement.CustomerComplaints;
using DaldaTra.EventManagement;
using DaldaTra.GeoLocations;
using DaldaTra.VehiclesManagement.VehicleConfiguration;
using DaldaTra.VehiclesManagement.Vehicles;
using Timer = System.Timers.Timer;

#endregion

namespace ValteTra.Forms.EventManagement
{
    public partial class FrmTrackEvents : Form
    {
        /// <summary>
        /// Starts as "en". It is a protected instance field, so a derived form can set another code
        /// before the form uses it. Nothing else in this part assigns it.
        /// </summary>
        protected string m_LanguageCode = "en";

        //Status Reporter
        protected Timer m_TmrStatusReporter;

        /// <summary>
        /// Plain bool, so it starts false. Being protected, derived forms can read and set it
        /// directly.
        /// </summary>
        protected bool m_RefreshStatus;

        /// <summary>
        /// A const, so its value of 5 is copied into any code that reads it when that code is
        /// compiled, and changing it means rebuilding those readers. System.Timers.Timer.Interval
        /// is in milliseconds, so using this value as an interval takes a multiplication: 5 * 1000
        /// gives 5000 ms.
        /// </summary>
        protected const int m_RefreshingPeriodInSecs = 5;
        /// <summary>
        /// Timer resolves to System.Timers.Timer through the alias in the using block. The alias is
        /// needed because System.Threading and System.Windows.Forms, both imported, also declare a
        /// type named Timer. A System.Timers.Timer raises Elapsed on a thread-pool thread unless
        /// its SynchronizingObject is set, so an Elapsed handler that touches this form's controls
        /// must marshal back to the UI thread.
        /// </summary>
        protected Timer m_TmrAlarmsLoader;
        protected Timer m_DashboardTimer;
        /// <summary>
        /// Protected, while the three loading flags that follow are private, so a derived form sees
        /// only this one. All four start false.
        /// </summary>
        protected bool m_LoadingDashboard;
        protected Timer m_TmrAutoRefreshStatus;
        /// <summary>
        /// Private, like the two location flags after it, so only this class can read or write
        /// them.
        /// </summary>
        private bool m_LoadingStatus;
        private bool m_LoadingRecentLocations;
        private bool m_LoadingSourceLocations;

        /// <summary>
        /// First of the service proxies. Each is typed as an interface with an Async-style suffix
        /// and is null until assigned. The vehicles proxy is protected, while the four
        /// event-related proxies that follow are private.
        /// </summary>
        protected IVehiclesAsync m_VehiclesProxy;
        /// <summary>
        /// Private, like the notes and units proxies, so a derived form reaches the event services
        /// only through members of this class.
        /// </summary>
        private IEventsAsync m_EventsProxy;
        private IEventNotesAsync m_EventNotesProxy;
        private IEventUnitsAsync m_EventUnitsProxy;

        /// <summary>
        /// Same interface type as m_EventUnitsProxy but a separate field, so the two can hold
        /// different instances or the same one. Code must choose the field by name, because the
        /// type alone does not tell them apart.
        /// </summary>
        private IEventUnitsAsync m_EventReachProxy;
        /// <summary>
        /// Written with its full namespace because DaldaTra.HistoryManagement is not among the
        /// imported namespaces. The alarm, recent-location, SMS-log and member-log proxies below
        /// are qualified for the same reason.
        /// </summary>
        protected DaldaTra.HistoryManagement.IVehiclesWeeklyHistoryAsync m_VehiclesWeeklyProxy;
        /// <summary>
        /// The type is spelled IVehicleAlarmsAsyc, as declared. m_VehicleAlertsProxy on the next
        /// line uses the same type, so alarms and alerts are two fields over one contract.
        /// </summary>
        protected DaldaTra.AlarmsManagement.IVehicleAlarmsAsyc m_VehicleAlarmsProxy;
        protected DaldaTra.AlarmsManagement.IVehicleAlarmsAsyc m_VehicleAlertsProxy;
        /// <summary>
        /// The four recent-location proxies (valid, invalid, SMS and GPRS) each have their own
        /// interface in a separate DaldaTra.VehiclesManagement sub-namespace, so none of them can
        /// stand in for another.
        /// </summary>
        protected DaldaTra.VehiclesManagement.RecentValidLocation.IRecentValidLocationAsync
            m_RecentValidLocationProxy;

        protected DaldaTra.VehiclesManagement.RecentInvalidLocation.IRecentInvalidLocationAsync
            m_RecentInvalidLocationProxy;

        protected DaldaTra.VehiclesManagement.RecentSMSLocation.IRecentSMSLocationAsync m_RecentSMSLocationProxy;

        protected DaldaTra.VehiclesManagement.RecentGPRSLocation.IRecentGPRSLocationAsync
            m_RecentGPRSLocationProxy;

        /// <summary>
        /// ICommandsSentAsync comes from the imported DaldaTra.CommandLogs and needs no qualifier.
        /// The sent and received SMS log proxies, by contrast, spell out DaldaTra.SmsLogs in full.
        /// </summary>
        protected ICommandsSentAsync m_CommandsSentProxy;
        protected DaldaTra.SmsLogs.ISmsSentLogAsync m_SmsSentProxy;
        /// <summary>
        /// The GPRS and SMS monitor interfaces come from the imported DaldaTra.BillMonitors
        /// namespace.
        /// </summary>
        protected IGPRSMonitorAsync m_GPRSMonitorProxy;
        protected ISMSMonitorAsync m_SMSMonitorProxy;
        protected ICommandsRepliesAsync m_CommandsRepliesProxy;
        protected DaldaTra.SmsLogs.ISmsRecievedLogAsync m_SmsRecievedProxy;

        /// <summary>
        /// The configuration, complaint, complaint-status and complaint-type proxies all come from
        /// imported namespaces and are protected.
        /// </summary>
        protected IVehicleConfigurationAsync m_VehicleConfigurationProxy;
        protected ICustomerComplaintsAsync m_CustomerComplaintsProxy;
        protected IComplaintStatusesAsync m_ComplaintStatusesProxy;
        protected IComplaintTypesAsync m_ComplaintTypesProxy;
        /// <summary>
        /// Fully qualified because DaldaTra.LogsManagement is not imported.
        /// </summary>
        protected DaldaTra.LogsManagement.IMemberLogsAsync m_MemberLogsProxy;
        protected IGeoLocationsAsync m_GeoLocationsProxy;

        private bool m_IsLoadingAlarms;
        private bool m_RefreshMap;
        /// <summary>
        /// Typed with the full System.Windows.Forms.Form name, which is the same type as Form in
        /// the class header. It starts null.
        /// </summary>
        private System.Windows.Forms.Form m_ParentForm;

        /// <summary>
        /// Has no access modifier, so it is private, and it starts null. IContainer is where
        /// Windows Forms components are registered so that they can be disposed together.
        /// </summary>
        IContainer components = null;

        /// <summary>
        /// From here to the end are the control fields. They are private unless marked protected.
        /// The protected ones, reachable by derived forms, are the vehicle tree and tabs, the
        /// status strip, the content and statistics tab controls, the map tab pages, the processing
        /// picture box and the data grids.
        /// </summary>
        private Splitter splitterDetail;
        private Panel panelFill;
        private Panel panelLeft;

        private Panel panelFillContent;
        private Splitter splitter2;
        private Panel panelFillContentHd;
        private Panel panelLeftFill;
        protected TabControl tabControlVehicles;
        protected TabPage tabPageVehicles;
        protected Panel panelFillContentBody;
        private Panel panelLeftBottom;
        private Panel panelLeftHd;
        /// <summary>
        /// Protected text box, named textBoxVehileID as declared.
        /// </summary>
        protected TextBox textBoxVehileID;
        private ToolStripPanel toolStripPanelStatus;
        protected StatusStrip xStatusStrip;
        private ToolStripStatusLabel xStatusBarText;
        /// <summary>
        /// Each ImageList indexes its own images. imageListArrows, imageListVehicles and
        /// imageListMapActions are separate lists, so an image index valid in one says nothing
        /// about the others.
        /// </summary>
        private ImageList imageListArrows;
        private Label labelShowHideLeft;
        protected TabControl tabControlContent;
        private TabPage tabPageAlarms;
        private TabPage tabPageCommands;
        private TabPage tabPageCommandReplies;
        private Panel panelBottom;
        private Panel panelBotContent;
        protected TabControl tabControlStatistics;
        private TabPage tabPageRecentLocation;
        private Panel panelValidLocation;
        private Panel panelLocation;
        /// <summary>
        /// The valid-location block has X, Y, server-time and GPS-time value labels, a text box,
        /// four numbered caption labels and a header with a source label. The invalid, SMS and GPRS
        /// blocks below repeat the same set.
        /// </summary>
        private Label labelValidLocationY;
        private Label labelValidLocationX;
        private Label labelValidLocationSVRTime;
        private Label labelValidLocationGPSTime;
        private TextBox textBoxValidLocation;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Panel panelValidLocationHD;
        private Label labelValidLocationSRC;
        private Label labelValidLocationHD;
        private Splitter splitter3;
        /// <summary>
        /// The invalid-location labels spell their server-time label SRVTime, while the valid, SMS
        /// and GPRS blocks use SVRTime. A search by name has to cover both spellings.
        /// </summary>
        private Panel panelInvalidLocation;
        private Panel panel2;
        private Label labelInValidLocationY;
        private Label labelInValidLocationX;
        private Label labelInValidLocationSRVTime;
        private Label labelInValidLocationGPSTime;
        private TextBox textBoxInValidLocation;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Panel panel1;
        private Label labelInValidLocationSRC;
        private Label label12;
        private TabPage tabPageLocationSources;
        /// <summary>
        /// The SMS and GPRS blocks replace the source label with a status label
        /// (labelSmsLocationStatus, labelGPRSLocationStatus) but otherwise mirror the
        /// valid-location layout.
        /// </summary>
        private Panel panelSMSLocation;
        private Panel panel4;
        private Label labelSMSLocationY;
        private Label labelSMSLocationX;
        private Label labelSMSLocationSVRTime;
        private Label labelSMSLocationGPSTime;
        private TextBox textBoxSMSLocation;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Panel panel5;
        private Label labelSmsLocationStatus;
        private Label label30;
        private Splitter splitter4;
        private Panel panelGPRSLocation;
        private Panel panel7;
        private Label labelGPRSLocationY;
        private Label labelGPRSLocationX;
        private Label labelGPRSLocationSVRTime;
        private Label labelGPRSLocationGPSTime;
        private TextBox textBoxGPRSLocation;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Panel panel8;
        private Label labelGPRSLocationStatus;
        private Label label40;
        private TabPage tabPageNearestLocations;
        private TabPage tabPageHistoryLocations;
        private Panel panelBottomHead;
        private Label label2;
        private Label labelShowHideBot;
        private Label label1;
        private ImageList imageListVehicles;
        /// <summary>
        /// Protected, so derived forms can fill or read the vehicle tree. Its images, when
        /// assigned, index into whichever ImageList is attached to it.
        /// </summary>
        protected TreeView treeViewVehicles;
        private TabPage tabPageSMSSent;
        private TabPage tabPageSMSRecieved;
        private Panel pnlAlarmsActions;
        protected DataGridView gvAlarms;
        protected PictureBox xPicBoxProcessing;
        /// <summary>
        /// contextMenuVehicles and the ToolStripMenuItem fields near it are separate objects.
        /// Enabling, hiding or handling one item does not affect the others.
        /// </summary>
        private ContextMenuStrip contextMenuVehicles;
        private ToolStripMenuItem reloadVehiclesToolStripMenuItem;
        private ToolStripMenuItem sendSMSToolStripMenuItem;
        private ToolStripMenuItem sendCommandToolStripMenuItem;
        private Button buttonPickAlarm;
        private CheckBox checkBoxSimilarAlarms;
        private Button buttonReloadAlarms;
        private Panel panelCommands;
        private Panel panelCommandReplies;
        private Panel panelSms;
        private Panel panelSmsRecieved;
        protected DataGridView gvCommands;
        private Button buttonCommands;
        private CheckBox checkBoxCommands;
        protected DataGridView gvCommandReplies;
        protected DataGridView gvSMS;
        protected DataGridView gvSMSRecieved;
        private CheckBox checkBoxReplies;
        private Button buttonReplies;
        private CheckBox checkBoxSmsSent;
        private Button buttonSmsSent;
        private Button buttonSmsRecieved;
        /// <summary>
        /// Each history tab has its own DateTimePicker: commands, command replies, SMS sent, SMS
        /// received and alerts. Changing one picker does not move the others.
        /// </summary>
        private DateTimePicker dateTimePickerCommands;
        private BindingSource bindingSourceAlarms;
        private BindingSource bindingSourceSmsSent;
        private BindingSource bindingSourceSMSRecieved;
        private DateTimePicker dateTimePickerCommandReplies;
        private DateTimePicker dateTimePickerSmsSent;
        private DateTimePicker dateTimePickerSmsRecieved;
        /// <summary>
        /// The "all" check boxes exist for commands, command replies and SMS sent. The SMS received
        /// tab has a date picker and a button but no check box field.
        /// </summary>
        private CheckBox checkBoxAllCommands;
        private CheckBox checkBoxAllCommandReplies;
        private CheckBox checkBoxAllSMSSent;
        /// <summary>
        /// Binding sources use two prefixes, bindingSource and bs. Searching by one prefix misses
        /// the other.
        /// </summary>
        private BindingSource bsCommands;
        private BindingSource bsReplies;
        private Label labelAlarmsCount;
        private Label labelCommandsCount;
        private Label labelRepliesCount;
        private Label labelSMSCount;
        private Label labelSmsRecievedCount;
        /// <summary>
        /// Protected map tab pages, so a derived form can add content to either one.
        /// </summary>
        protected TabPage tabPageMainMap;
        protected TabPage tabPageOptionalMap;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private ToolStripSeparator toolStripSeparator5;
        private BindingSource bsHistoryLocations;
        protected DataGridView dataGridViewHistoryLocations;
        protected DataGridView dataGridViewNearestLocations;
        private BindingSource bsNearestLocations;
        private ImageList imageListMapActions;
        protected Label labelVehicleCount;
        private PictureBox pictureBoxLogo;
        private Panel panel6;
        private Panel panel9;
        private TabPage tabPageAlerts;
        private Panel panelAlertsHistory;
        private DateTimePicker dateTimePickerAlerts;
        private Button buttonLoadAlerts;
        private CheckBox checkBoxShowAllAlerts;
        private CheckBox checkBoxAlertsVehicleFilter;
        protected DataGridView gridviewAlertsHistory;
        private BindingSource bsAlertsHistory;
        private Label labelAlertsCount;
        private DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn2;
        private TabPage tabPageDashboad;
        private Panel panelDashboardSpeed;
        /// <summary>
        /// aGaugeSpeed and aGaugeFuel are AGauge controls from the Gauges library. The odometer and
        /// tripmeter are plain labels instead.
        /// </summary>
        private AGauge aGaugeSpeed;
        private Panel panelDashboardActions;
        private Panel panelFuelGauge;
        private AGauge aGaugeFuel;
        private Panel panelOdometer;
        private Label label14;
        private Label labelOdometer;
        private Label labelTripmeterCaption;
        private Label labelTripmeter;
        private BindingSource bsDashboard;
        /// <summary>
        /// The dashboard grid has two text columns, a key and a display value, so it shows one
        /// name-value pair per row.
        /// </summary>
        protected DataGridView dataGridDashboard;
        private DataGridViewTextBoxColumn keyDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn displayValueDataGridViewTextBoxColumn1;
        private CheckBox checkBoxUpdateDashboard;
        private Panel panelMapOptions;
        /// <summary>
        /// A Windows Forms RadioButton with AutoCheck clears the others only among buttons that
        /// share its parent. The default, follow-single, nearby and follow-all options are
        /// exclusive only if they sit in the same container.
        /// </summary>
        private RadioButton radioButtonDefaultView;
        private RadioButton radioButtonFollowSingle;
        private CheckBox checkBoxNewMapWindow;
        private Panel panelStreetViewOptions;
        private CheckBox checkBoxOpenStreetInNewWindow;
        private Button buttonClearStreeView;
        private Button buttonMap;
        private Button buttonLoadMap;
        private Button buttonLoadStreet;
        private RadioButton radioButtonNearby;
        private Label label15;
        /// <summary>
        /// NumericUpDown.Value is a decimal bounded by Minimum and Maximum, which default to 0 and
        /// 100. Assigning a value outside that range in code throws ArgumentOutOfRangeException.
        /// </summary>
        private NumericUpDown numericUpDownNearbyDistance;
        /// <summary>
        /// Nearest-location columns: y and x, distance in km and in meters, then location, road,
        /// area, city, district, state and country.
        /// </summary>
        private DataGridViewTextBoxColumn yDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn distanceKmDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn distanceMetersDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn roadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn areaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn districtDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn countryDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn historyTimeLocalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gPSTimeLocalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn2;
        /// <summary>
        /// In the history-location grid, the Latitude and Longitude columns each sit next to a
        /// separate nS or eW text column.
        /// </summary>
        private DataGridViewTextBoxColumn Latitude;
        private DataGridViewTextBoxColumn nSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Longitude;
        private DataGridViewTextBoxColumn eWDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Location;
        private DataGridViewTextBoxColumn speedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn directionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn odometerDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn;
        /// <summary>
        /// Twelve DataGridViewCheckBoxColumn fields, Jammer through UnauthorizedSMS. Each shows a
        /// check box per row, so the values bound to them must convert to bool.
        /// </summary>
        private DataGridViewCheckBoxColumn Jammer;
        private DataGridViewCheckBoxColumn SOS;
        private DataGridViewCheckBoxColumn Idle;
        private DataGridViewCheckBoxColumn OverSpeed;
        private DataGridViewCheckBoxColumn Geofence;
        private DataGridViewCheckBoxColumn Towing;
        private DataGridViewCheckBoxColumn ArmDoorOpened;
        private DataGridViewCheckBoxColumn ArmIgnitioned;
        private DataGridViewCheckBoxColumn LowBattery;
        private DataGridViewCheckBoxColumn PowerRemoved;
        private DataGridViewCheckBoxColumn SimChanged;
        private DataGridViewCheckBoxColumn UnauthorizedSMS;
        /// <summary>
        /// Digital inputs DINP1 to DINP4 and outputs DOUT1 to DOUT4 each pair a text Tag column
        /// with a check box column, giving eight pairs. Analog inputs AINP1 to AINP4 each take
        /// three text columns, Tag, VAL and Unit, giving four triples.
        /// </summary>
        private DataGridViewTextBoxColumn DINP1Tag;
        private DataGridViewCheckBoxColumn DINP1;
        private DataGridViewTextBoxColumn DINP2Tag;
        private DataGridViewCheckBoxColumn DINP2;
        private DataGridViewTextBoxColumn DINP3Tag;
        private DataGridViewCheckBoxColumn DINP3;
        private DataGridViewTextBoxColumn DINP4Tag;
        private DataGridViewCheckBoxColumn DINP4;
        private DataGridViewTextBoxColumn DOUT1Tag;
        private DataGridViewCheckBoxColumn DOUT1;
        private DataGridViewTextBoxColumn DOUT2Tag;
        private DataGridViewCheckBoxColumn DOUT2;
        private DataGridViewTextBoxColumn DOUT3Tag;
        private DataGridViewCheckBoxColumn DOUT3;
        private DataGridViewTextBoxColumn DOUT4Tag;
        private DataGridViewCheckBoxColumn DOUT4;
        private DataGridViewTextBoxColumn AINP1Tag;
        private DataGridViewTextBoxColumn AINP1VAL;
        private DataGridViewTextBoxColumn AINP1Unit;
        private DataGridViewTextBoxColumn AINP2Tag;
        private DataGridViewTextBoxColumn AINP2VAL;
        private DataGridViewTextBoxColumn AINP2Unit;
        private DataGridViewTextBoxColumn AINP3Tag;
        private DataGridViewTextBoxColumn AINP3VAL;
        private DataGridViewTextBoxColumn AINP3Unit;
        private DataGridViewTextBoxColumn AINP4Tag;
        private DataGridViewTextBoxColumn AINP4VAL;
        private DataGridViewTextBoxColumn AINP4Unit;
        private DataGridViewTextBoxColumn SettingsTag;
        private DataGridViewTextBoxColumn sRCDataGridViewTextBoxColumn;
        /// <summary>
        /// Received-SMS grid columns: SMS time, cell number, message, UID and tStamp, each with the
        /// gvSMSReply prefix except CellNo.
        /// </summary>
        private DataGridViewTextBoxColumn gvSMSReplySmsTime;
        private DataGridViewTextBoxColumn CellNo;
        private DataGridViewTextBoxColumn gvSMSReplyMessage;
        private DataGridViewTextBoxColumn gvSMSReplyUID;
        private DataGridViewTextBoxColumn gvSMSReplytStamp;
        private Label labelLatestLocation;
        private CheckBox checkBoxAutorefresh;
        private Panel panelLeftTop;
        /// <summary>
        /// Each DateTimePicker limits its Value only by its own MinDate and MaxDate, not by another
        /// picker. The controls themselves do not stop a start time later than the end time in
        /// dateTimePickerEndTime.
        /// </summary>
        private DateTimePicker dateTimePickerStartTime;
        private RadioButton radioButtonFollowAll;
        private TabPage tabPageEventNotes;
        private TabPage tabPageEventActivity;
        /// <summary>
        /// Protected grids for event notes and event activity. bsEventNotes and
        /// bsVehicleReachReport are the binding sources declared near them.
        /// </summary>
        protected DataGridView gvEventNotes;
        protected DataGridView gvEventActivity;
        private BindingSource bsVehicleReachReport;
        private ToolStripMenuItem toolStripMenuItemRegisterNewEvent;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemReplayEvent;
        private ToolStripMenuItem toolStripMenuItemEditEvent;
        private ToolStripMenuItem toolStripMenuItemCloseEvent;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItemScanVehicles;
        private ToolStripMenuItem toolStripMenuItemAddNote;
        private ToolStripSeparator toolStripSeparator6;
        private DateTimePicker dateTimePickerEndTime;
        private Panel panel3;
        private Label label8;
        private Label label7;
        private Panel panel13;
        private Panel panel14;
        /// <summary>
        /// Search box, named textBoxSearh as declared.
        /// </summary>
        private TextBox textBoxSearh;
        private Label label9;
        private Panel panel15;
        private Button buttonLoadEvents;
        private Panel panel10;
        private Panel panel12;
        private Panel panel11;
        private ToolStripMenuItem toolStripMenuItemRemoveVehicle;
        private Panel panelNotesBottom;
        private Label labelNotesCount;
        private BindingSource bsEventNotes;
        /// <summary>
        /// Sent-SMS grid columns: vehicle ID, SMS time, reg number, cell number, message, a generic
        /// text column, priority, status, user ID, UID and tStamp.
        /// </summary>
        private DataGridViewTextBoxColumn vehicleIDgvSMSSent;
        private DataGridViewTextBoxColumn gvSMSSentSmsTime;
        private DataGridViewTextBoxColumn gvSMSSentregNo;
        private DataGridViewTextBoxColumn gvSMSSentcellNo;
        private DataGridViewTextBoxColumn gvSMSSentMessage;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn gvSMSSentPriority;
        private DataGridViewTextBoxColumn gvSMSSentstatus;
        private DataGridViewTextBoxColumn gvSMSSentuserID;
        private DataGridViewTextBoxColumn gvSMSSentUID;
        private DataGridViewTextBoxColumn gvSMSSenttStamp;
        /// <summary>
        /// Command grid columns include Gateway and Medium between message and priority. Vehicle
        /// ID, reg number and tStamp take numbered names to avoid clashing with other grids'
        /// columns.
        /// </summary>
        private DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn LocalCommandTime;
        private DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn cellNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn messageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Gateway;
        private DataGridViewTextBoxColumn Medium;
        private DataGridViewTextBoxColumn priorityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn1;
        /// <summary>
        /// Reply grid columns carry a gvReplies suffix, apart from two generic
        /// dataGridViewTextBoxColumn entries.
        /// </summary>
        private DataGridViewTextBoxColumn vehicleIDgvReplies;
        private DataGridViewTextBoxColumn replyTimegvReplies;
        private DataGridViewTextBoxColumn regNogvReplies;
        private DataGridViewTextBoxColumn cellNogvReplies;
        private DataGridViewTextBoxColumn messagegvReplies;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn uidgvReplies;
        private DataGridViewTextBoxColumn tStampgvReplies;
        private Panel panelEventActivityBottom;
        private Button buttonGenEventActivityReport;
        private CheckBox checkBoxToggleWindow;
        /// <summary>
        /// Event activity columns run through event UID, title, vehicle, reg number, local start
        /// and entering times, time taken in seconds and in minutes, and an attended check box
        /// column that needs bool values.
        /// </summary>
        private DataGridViewTextBoxColumn eventUIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn StartTimeLocal;
        private DataGridViewTextBoxColumn EnteringTimeLocal;
        private DataGridViewTextBoxColumn timeTookInSecondsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn timeTookInMinutesDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn eventAttendedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn eventUIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn NoteTimeLocal;
        private DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn notedByDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn2;
        /// <summary>
        /// Alarm grid columns hold UTC-looking alarm and GPS times plus separate local-time
        /// columns. The alerts-history columns that follow add processedOn, processedBy and LogUID.
        /// </summary>
        private DataGridViewTextBoxColumn alarmUIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn groupIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn alarmTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gPSTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn alarmDetailDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pickingTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pickedByDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn alarmTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tStampDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn localAlarmTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn localGPSTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vehicleIDDataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn groupIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn regNoDataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn alarmDetailDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pickingTimeDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pickedByDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn processedOnDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn processedByDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn LogUID;
        /// <summary>
        /// WebView2.CoreWebView2 is null until EnsureCoreWebView2Async completes or setting Source
        /// finishes initialization. webViewStreetMap is a separate control, so each needs its own
        /// initialization before either is scripted.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 webViewMapServer;
        private Microsoft.Web.WebView2.WinForms.WebView2 webViewStreetMap;
    }
}
