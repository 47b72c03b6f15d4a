using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariZa;
using BrariZa.VehiclesManagement.VehicleIO;
using BrariZa.VehiclesManagement.VehicleManufacturers;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TFAdmin.Forms;
using TFAdmin.Forms.DataEntry.Colors;
using TFAdmin.Forms.Miscllaneous;
using TFControlsLibrary.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Admin.Tests
{
    // The admin client against a new catalog of the SQL Server stand-in (App.config), logged in
    // as the seeded database login. Message boxes are answered by a timer, as a user would.
    public class AdminTests : IDisposable
    {
        private const string User = "tfadmin", Password = "TfAdmin#2026";
        private static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "AdminTests.log");

        public AdminTests()
        {
            DxUtil.CoreDBServerType = ConfigurationManager.AppSettings["CoreDBServerType"];
            DxUtil.CoreDBConnectionFormat = ConfigurationManager.AppSettings["CoreDBConnectionFormat"];
            DxUtil.CoreServer = ConfigurationManager.AppSettings["CoreServer"];
            DxUtil.CoreCatalog = ConfigurationManager.AppSettings["CoreCatalog"];
            DxUtil.CoreUser = User;
            DxUtil.CorePassword = Password;
            DeleteCatalog();
        }

        public void Dispose()
        {
            DeleteCatalog();
        }

        private static void DeleteCatalog()
        {
            string file = SqlServer.StandIn.SqlServerConnection.CatalogFile(DxUtil.CoreServer, ConfigurationManager.AppSettings["CoreCatalog"]);
            foreach (string f in Directory.Exists(Path.GetDirectoryName(file)) ? Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file) + "*") : new string[0])
                File.Delete(f);
        }

        private static object Sql(string sql)
        {
            Database db = DxUtil.GetCoreDatabase();
            var cmd = db.GetSqlStringCommand(sql);
            try { return db.ExecuteScalar(cmd); }
            finally { cmd.Connection.Close(); }
        }

        private static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        private static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        private static bool AnswerBox(string answer, List<string> shown)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null) return false;
            shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
            if (button != null) button.PerformClick(); else box.Close();
            return true;
        }

        private static bool Loaded(Form form)
        {
            return Field<Label>(form, "xLblStatus").Text.Contains("loaded successfully. Total Records");
        }

        // Adds a row with the form's Add button and types each value as a person does: the current
        // cell on the new (last) row, then in each of its cells begin edit, text into the editing
        // control, end edit. A null value leaves its cell as it is.
        private static void TypeNewRow(Form form, params string[] values)
        {
            Field<Button>(form, "xBtnAllowAddition").PerformClick();
            DataGridView grid = Field<DataGridView>(form, "xGridView");
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == null) continue;
                grid.CurrentCell = grid.CurrentRow.Cells[i];
                grid.BeginEdit(true);
                if (grid.EditingControl != null) grid.EditingControl.Text = values[i];
                grid.EndEdit();
            }
        }

        [Fact]
        public void StartRefusesAWrongPasswordOpensTheMainWindowWhoseFormSavesAndLogsOut()
        {
            List<string> shown = new List<string>();
            bool formListed = false, formsClosed = false, keyLocked = false;
            string saved = null;
            if (File.Exists(LogFile)) File.Delete(LogFile);
            Stopwatch watch = Stopwatch.StartNew();
            int step = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (AnswerBox("Yes", shown)) return;
                if (watch.Elapsed.TotalSeconds > 60) { Application.Exit(); return; }
                FrmLogin login = Open<FrmLogin>();
                FrmApplication main = Open<FrmApplication>();
                switch (step)
                {
                    case 0:
                    case 1:
                        if (login == null || shown.Count != step) return;
                        Field<TextBox>(login, "xTxtUsername").Text = User;
                        Field<TextBox>(login, "xTxtPassword").Text = step == 0 ? "wrong" : Password;
                        login.BeginInvoke(new Action(Field<Button>(login, "xBtnLogin").PerformClick));
                        break;
                    case 2:
                        if (main == null) return;
                        Field<MenuStrip>(main, "xMenu").Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).First(i => i.Text == "Colors").PerformClick();
                        break;
                    case 3:
                        FrmColors colors = Open<FrmColors>();
                        if (colors == null || !Loaded(colors)) return;
                        formListed = colors.MdiParent == main;
                        TypeNewRow(colors, "TL", "Teal");
                        colors.BeginInvoke(new Action(Field<Button>(colors, "xBtnSave").PerformClick));
                        break;
                    case 4:
                        if (!Loaded(Open<FrmColors>())) return;
                        saved = Convert.ToString(Sql("SELECT Name FROM Colors WHERE ColorID='TL';"));
                        DataGridView grid = Field<DataGridView>(Open<FrmColors>(), "xGridView");
                        grid.CurrentCell = grid.Rows[0].Cells[1];
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        keyLocked = !grid.BeginEdit(true);
                        TypeNewRow(Open<FrmColors>(), null, "Nameless");
                        Open<FrmColors>().BeginInvoke(new Action(Field<Button>(Open<FrmColors>(), "xBtnSave").PerformClick));
                        break;
                    case 5:
                        if (Field<Label>(Open<FrmColors>(), "xLblStatus").Text != StandardMessages.FailedToSaveShortMsg) return;
                        Field<MenuStrip>(main, "xMenu").Items.OfType<ToolStripMenuItem>().First().DropDownItems[0].PerformClick();
                        break;
                    case 6:
                        if (login == null) return;
                        formsClosed = Open<FrmColors>() == null && main == null;
                        login.Close();
                        break;
                    default:
                        return;
                }
                step++;
            };
            timer.Start();
            typeof(FrmApplication).Assembly.GetType("TFAdmin.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Stop();

            Assert.Equal(new[] { "Login failed for user tfadmin.", StandardMessages.AreYouSureToSaveChanges, StandardMessages.AreYouSureToSaveChanges, StandardMessages.FailedToSave }, shown);
            Assert.Equal(7, step);
            Assert.Equal(ConfigurationManager.AppSettings["CoreCatalog"], DxUtil.CoreCatalog);
            Assert.True(formListed);
            Assert.Equal("Teal", saved);
            Assert.True(keyLocked);
            Assert.Contains(StandardMessages.FailedToSaveShortMsg + " - Abort due to constraint violation", File.ReadAllText(LogFile));
            Assert.Contains("NOT NULL constraint failed: Colors.ColorID", File.ReadAllText(LogFile));
            Assert.True(formsClosed);
        }

        // A blank name typed over a saved colour is refused by the grid (the edit stays open until
        // Escape), so Save finds nothing to send and the stored name stays.
        [Fact]
        public void ColorsGridRefusesABlankNameSoItIsNeverSaved()
        {
            List<string> shown = new List<string>();
            object saved = null;
            FrmColors colors = new FrmColors();
            DataGridView grid = Field<DataGridView>(colors, "xGridView");
            DataSet ds = Field<DataSet>(colors, "ds");
            Stopwatch watch = Stopwatch.StartNew();
            int step = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (AnswerBox("Yes", shown)) return;
                if (watch.Elapsed.TotalSeconds > 60) { colors.Close(); return; }
                if (!Loaded(colors)) return;
                switch (step)
                {
                    case 0:
                        TypeNewRow(colors, "TL", "Teal");
                        colors.BeginInvoke(new Action(Field<Button>(colors, "xBtnSave").PerformClick));
                        break;
                    case 1:
                        if (ds.HasChanges()) return;
                        colors.BeginInvoke(new Action(() =>
                        {
                            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => "TL".Equals(r.Cells[0].Value)).Cells[1];
                            grid.BeginEdit(true);
                            grid.EditingControl.Text = "";
                            grid.EndEdit();
                            grid.CancelEdit();
                            Field<Button>(colors, "xBtnSave").PerformClick();
                        }));
                        break;
                    case 2:
                        if (shown.Count < 3 || ds.HasChanges()) return;
                        saved = Sql("SELECT Name FROM Colors WHERE ColorID='TL';");
                        colors.Close();
                        break;
                    default:
                        return;
                }
                step++;
            };
            timer.Start();
            Application.Run(colors);
            timer.Stop();

            Assert.Equal(new[] { StandardMessages.AreYouSureToSaveChanges, StandardMessages.EnterValidData, StandardMessages.NoChangesDetectedToSave }, shown);
            Assert.Equal("Teal", saved);
        }

        private static bool SetDin1(DxVehicleIO io, string din1, string stamp)
        {
            return io.xSetVehicleIO(7, din1, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "op", stamp);
        }

        [Fact]
        public void VehicleIOSavedWithAStaleStampIsRefused()
        {
            DxVehicleIO io = new DxVehicleIO();
            Assert.True(SetDin1(io, "IGN", null));
            string stamp = io.xGetVehicleIO(7).TStamp;
            Assert.True(SetDin1(io, "DOOR", stamp));

            Assert.False(SetDin1(io, "AC", stamp));
            Assert.Equal("DOOR", io.xGetVehicleIO(7).DIN1);
        }

        [Fact]
        public void ManufacturersSaveStoresNoRowWhenOneOfThemFails()
        {
            DxVehicleManufacturers manufacturers = new DxVehicleManufacturers();
            DataTable table = manufacturers.xGetAllRecords();
            table.Rows.Add("TY", "Toyota", "");
            table.Rows.Add(null, "Nameless", "");

            Assert.ThrowsAny<Exception>(() => manufacturers.xSaveRecords(table.DataSet));
            Assert.Equal(0, manufacturers.xGetAllRecords().Rows.Count);
        }
    }
}
