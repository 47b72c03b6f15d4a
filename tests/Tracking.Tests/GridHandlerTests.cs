using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using System.Windows.Forms;
using DaldaTra;
using DaldaTra.AlarmsManagement;
using DaldaTra.CommandLogs;
using DaldaTra.LogsManagement;
using DaldaTra.SmsLogs;
using ValteTra.Forms.ParentForms;
using Xunit;

namespace Tracking.Tests
{
    /// <summary>
    /// The grids' row-header double-clicks, which Mono's DataGridView never raises: each test raises
    /// the grid's event on a bound row and checks the window opened or the service call made.
    /// </summary>
    public class GridHandlerTests
    {
        /// <summary>A service channel that records the Begin calls it gets and answers true.</summary>
        private class Channel : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
        {
            public readonly Dictionary<string, object[]> Calls = new Dictionary<string, object[]>();
            public Channel(Type contract) : base(contract) { }
            public string TypeName { get; set; }
            public bool CanCastTo(Type type, object o) { return true; }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                if (call.MethodName.StartsWith("Begin"))
                    Calls[call.MethodName] = call.Args;
                object result = returns == typeof(IAsyncResult) ? Task.FromResult(0) : returns == typeof(bool) ? (object)true : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        public GridHandlerTests()
        {
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}").Close();
            ValteTra.Util.MemberProfile = new ClsMemberProfile("operator", "pw", "1", "B1", new[] { "G1" }, new[] { "operator" }, new[] { "alerts", "texting" });
        }

        private static FieldInfo Find(object form, string name)
        {
            Type t = form.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                t = t.BaseType;
            return t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        private static object Field(object form, string name) { return Find(form, name).GetValue(form); }

        private static void SetField(object form, string name, object value) { Find(form, name).SetValue(form, value); }

        /// <summary>Binds the rows to the form's grid and double-clicks the first row's header.</summary>
        private static void DoubleClickRowHeader(Form form, string grid, string bindingSource, object rows)
        {
            var view = (DataGridView)Field(form, grid);
            IntPtr handle = form.Handle;
            handle = view.Handle;
            ((BindingSource)Field(form, bindingSource)).DataSource = rows;
            view.CurrentCell = view.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            typeof(DataGridView).GetMethod("OnRowHeaderMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
            Application.DoEvents();
        }

        [Fact]
        public void LogAndAlarmRowsOpenTheirWindows()
        {
            var time = new DateTime(2026, 3, 5, 14, 7, 9);
            using (var form = new FrmLayout1())
            {
                DoubleClickRowHeader(form, "dataGridViewLogs", "bindingSourceUserLogs", new[] { new MemberLog(time.ToUniversalTime(), 7, "ABC-1", "Alarm", "Done",
                    "Called the driver", "Call", "Theft", "False alarm", "operator", null, null, null, Guid.NewGuid().ToString(), "1") });
                var info = Application.OpenForms.OfType<ValteTra.Forms.Miscllaneous.FrmInfo>().Single();
                var values = ((ClsListObject[])((DataGridView)info.Controls.Find("dataGridViewInfo", true)[0]).DataSource).ToDictionary(i => i.Key, i => i.DisplayValue);
                info.Close();
                Assert.Equal("05-Mar-2026 14:07:09", values["Time:"]);
                Assert.Equal("7", values["Vehicle ID:"]);
                Assert.Equal("Called the driver", values["Log Detail:"]);
                Assert.Equal("Theft", values["Reason:"]);
                Assert.Equal("operator", values["User:"]);
            }

            // The events window picks the alarm of the row's UID; the window opens with its log panel hidden.
            var alarm = new Alarm(Guid.NewGuid().ToString(), time, time, 24.8, 67.0, 1, "Input 1 ON", null, 7, "ABC-1", "G1", time, "operator", null, null, null, "5");
            using (var form = new ValteTra.Forms.EventManagement.FrmTrackEvents())
            {
                DoubleClickRowHeader(form, "gvAlarms", "bindingSourceAlarms", new[] { alarm, new Alarm(Guid.NewGuid().ToString(), time, time, 24.8, 67.0, 1, "Other", null, 7, "ABC-1", "G1", time, "operator", null, null, null, "4") });
                var process = Application.OpenForms.OfType<ValteTra.Forms.Alarms.FrmProcessAlarms>().Single();
                var picked = (Alarm[])Field(process, "m_Alarms");
                bool logShown = ((Control)Field(process, "panelLog")).Visible;
                string link = ((Control)Field(process, "linkLabelShowHide")).Text;
                process.Close();
                Assert.Same(alarm, picked.Single());
                Assert.False(logShown);
                Assert.Equal("Show Log Panel", link);
            }
        }

        [Fact]
        public void ResendScanAndVisitRowsCallWithTheRowValues()
        {
            // Resend and scan ask "Are you sure", then report the outcome: each box is answered Yes / OK.
            var answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes" || b.Text == "OK").PerformClick();
            };
            answer.Start();
            var commands = new Channel(typeof(ICommandsSentAsync));
            var sms = new Channel(typeof(ISmsSentLogAsync));
            using (var form = new FrmLayout1())
            {
                SetField(form, "m_CommandsSentProxy", commands.GetTransparentProxy());
                SetField(form, "m_SmsSentProxy", sms.GetTransparentProxy());
                DoubleClickRowHeader(form, "gvCommands", "bsCommands", new[] { new Command(DateTime.UtcNow, "03001234567", "*1234*STATUS#", 7, null, "ABC-1",
                    "HIGH", "SENT", "SMS", "GW1", null, null, "operator", Guid.NewGuid(), "9") });
                DoubleClickRowHeader(form, "gvSMS", "bindingSourceSmsSent", new[] { new SMS(DateTime.UtcNow, "03001234567", "Your car is parked.", 7, "ABC-1",
                    "LOW", "SENT", "GW1", null, null, "operator", Guid.NewGuid(), "9") });
            }
            var units = new Channel(typeof(DaldaTra.EventManagement.IEventUnitsAsync));
            var eventUID = Guid.NewGuid();
            using (var form = new ValteTra.Forms.EventManagement.FrmVehicleScanner("en", eventUID, "Rally"))
            {
                SetField(form, "m_EventUnitsProxy", units.GetTransparentProxy());
                SetField(form, "m_EventsProxy", new Channel(typeof(DaldaTra.EventManagement.IEventsAsync)).GetTransparentProxy());
                DoubleClickRowHeader(form, "xGridView", "bsScannedVehicles", new[] { new DaldaTra.EventManagement.ScannedVehicle(eventUID, 7, "ABC-1", null, 24.8, 67.0, 1.5, "VALID", DateTime.UtcNow) });
            }
            answer.Stop();
            long replayed = 0;
            using (var form = new ValteTra.Forms.Vehicles.FrmCheckVisit("en"))
            {
                form.OnHistoryReplay += (vehicleID, start, end) => replayed = vehicleID;
                form.Show();
                DoubleClickRowHeader(form, "dataGridViewHistory", "bsHistory", new[] { new DaldaTra.HistoryManagement.VisitSummary(7, "ABC-1", 3, 0.4) });
            }

            // QueueCommand(cellNo, command, vehicleID, regNo, priority, medium, sentBy, ...); SendSMS(vehicleID, regNo, sms, priority, sentBy, ...)
            Assert.Equal(new object[] { "03001234567", "*1234*STATUS#", 7L, "ABC-1", "HIGH", "SMS", "operator" }, commands.Calls["BeginQueueCommand"].Take(7));
            Assert.Equal(new object[] { 7L, "ABC-1", "Your car is parked.", "LOW", "operator" }, sms.Calls["BeginSendSMS"].Take(5));
            Assert.Equal(new object[] { eventUID, 7L, false, "operator" }, units.Calls["BeginRegisterEventVehicle"].Take(4));
            Assert.Equal(7, replayed);
        }
    }
}
