/*
 * Drives the modem list tab, hosted in a plain form. Menu clicks open modal settings forms, which
 * a timer fills in from inside their message loop. Results are checked in the JSON files of the
 * config folder, in the list view rows and in Model.Instance. One test covers, for a Client
 * system, create, edit, clone, a refused ID, sorting, name filtering, the IMEI export, IP lookup
 * and delete. The other creates modem pools for AutoModem and checks one file per ID with distinct
 * ports, leaving existing files unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using obvilor.Tabs;
using obvilor.Tabs.TabModemListControls;
using Xunit;

namespace obvilor.Tests
{
    public class ModemTableTests
    {
        /// <summary>
        /// Clicks something that opens a modal window, acts on the first open window matching
        /// the predicate from a timer tick inside that window's loop, and rethrows what act threw.
        /// </summary>
        static void Drive(Action click, Func<Form, bool> match, Action<Form> act)
        {
            // Written by the tick handler and read only after click returns, when the modal loop
            // has ended.
            Exception error = null;
            bool done = false;
            var timer = new Timer { Interval = 50 };
            // The tick fires on the UI thread inside the modal window's loop, because click
            // doesn't return until that window closes.
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                // Stopped first so a later tick can't act on the same or a following window while
                // act runs.
                timer.Stop();
                done = true;
                try { act(form); }
                catch (Exception ex) { error = ex; form.Close(); }
            };
            timer.Start();
            click();
            timer.Dispose();
            // done is still false if click returned without a matching window ever showing.
            Assert.True(done, "no modal window");
            if (error != null)
                throw error;
        }

        /// <summary>
        /// Matches any open form whose type name contains MessageBox.
        /// </summary>
        static bool IsMessageBox(Form f) => f.GetType().Name.Contains("MessageBox");

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result.
        /// </summary>
        static Action<Form> Answer(DialogResult result) => f => f.DialogResult = result;

        static void Click(TabModemList tab, string item) => Reach.Field<ToolStripMenuItem>(tab, item).PerformClick();

        /// <summary>Fills the modem form with an ID, a name and a SIM number, then saves and closes it.</summary>
        static Action<Form> Fill(string id, string name, string tel) => f =>
        {
            // The masked box takes the ID as typed with its spaces, e.g. "221 11 000001 01", which
            // becomes the file name 2211100000101.
            Reach.Field<MaskedTextBox>(f, "mCtlModemIdVal").Text = id;
            // A null name or phone leaves the value already in the form, as the edit and clone
            // steps need.
            if (name != null)
                Reach.Field<TextBox>(f, "mCtlModemNameVal").Text = name;
            if (tel != null)
                Reach.Field<MaskedTextBox>(Reach.Field<Control>(f, "mCtlSim1Settings"), "mCtlTel").Text = tel;
            Reach.Field<Button>(f, "mCtlSave").PerformClick();
            f.Close();
        };

        static TabModemList Open(JsonCfg._SystemType systemType, out Form host)
        {
            // A fresh config, an empty modem list and a recreated folder keep each test
            // independent of the shared Model.Instance.
            Model.Instance.Config = new JsonCfg();
            Model.Instance.Config.InitDefault();
            Model.Instance.Config.SystemType = (byte)systemType;
            Model.Instance.ModemList.Clear();
            // Port counters as the program sets them at start with an empty modem folder.
            Model.Instance.UpdateDsBscNextPortFree();
            Model.Instance.UpdateDsAddNextPortFree();
            if (Directory.Exists(MdmUpdater.ConfigRootPath))
                Directory.Delete(MdmUpdater.ConfigRootPath, true);
            Directory.CreateDirectory(MdmUpdater.ConfigRootPath);

            // The tab is hosted in a visible form so its controls get handles and can open owned
            // modal windows.
            var tab = new TabModemList { Dock = DockStyle.Fill };
            host = new Form { Width = 1200, Height = 600 };
            host.Controls.Add(tab);
            host.Show();
            tab.LoadConfig();
            tab.PartyLoadConfig();
            Application.DoEvents();
            return tab;
        }

        static string Json(string abch) => Path.Combine(MdmUpdater.ConfigRootPath, abch + ".json");

        /// <summary>
        /// Row names start with the 13-digit ABCH; anything after it is dropped.
        /// </summary>
        static string[] Rows(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Name.Substring(0, 13)).ToArray();

        /// <summary>
        /// Single throws unless exactly one row starts with the ABCH.
        /// </summary>
        static void Focus(ListView list, string abch) => list.FocusedItem = list.Items.Cast<ListViewItem>().Single(i => i.Name.StartsWith(abch));

        [Fact]
        public void ModemTableCreatesEditsClonesSortsFiltersExportsAndDeletes()
        {
            using (new ScratchDir())
            {
                var tab = Open(JsonCfg._SystemType.Client, out Form host);
                var list = Reach.Field<ListView>(tab, "mCtlModemList");
                try
                {
                    // The first modem created gets port 30000, the start of the free-port range.
                    Drive(() => Click(tab, "mCtlMiModemCreate"), f => f is ModemSettingsForm, Fill("221 11 000001 01", "Котельная", "+79001234567"));
                    var created = JObject.Parse(File.ReadAllText(Json("2211100000101")));
                    Assert.Equal("Котельная", (string)created["ModemName"]);
                    Assert.Equal("+79001234567", (string)created["Sim"][0]["Tel"]);
                    Assert.Equal(30000, (int)created["LinkPorts"][0]);
                    Assert.Equal(new[] { "2211100000101" }, Rows(list));

                    Focus(list, "2211100000101");
                    Drive(() => Click(tab, "mCtlMiModemProperties"), f => f is ModemSettingsForm, Fill("221 11 000001 01", "Насосная", null));
                    Assert.Equal("Насосная", (string)JObject.Parse(File.ReadAllText(Json("2211100000101")))["ModemName"]);
                    Assert.Equal("Насосная", list.Items[0].Text);

                    // With no name given, the clone is named after the ID's six-digit group,
                    // "000002", and gets a port of its own.
                    Drive(() => Click(tab, "mCtlMiModemClone"), f => f is ModemSettingsForm, Fill("100 00 000002 00", null, "+79001234568"));
                    var clone = JObject.Parse(File.ReadAllText(Json("1000000000200")));
                    Assert.Equal("000002", (string)clone["ModemName"]);
                    Assert.NotEqual((int)created["LinkPorts"][0], (int)clone["LinkPorts"][0]);

                    // A logger ID with a channel nibble outside _LinkChannel's SMS/GPRS is refused.
                    Drive(() => Click(tab, "mCtlMiModemCreate"), f => f is ModemSettingsForm, f =>
                    {
                        Reach.Field<MaskedTextBox>(f, "mCtlModemIdVal").Text = "231 11 000003 01";
                        Assert.False(Reach.Field<Button>(f, "mCtlSave").Enabled);
                        f.Close();
                    });
                    // Only the created and cloned modems have files; the refused ID wrote none.
                    Assert.Equal(2, Directory.GetFiles(MdmUpdater.ConfigRootPath, "*.json").Length);

                    // SIM settings hidden (as for M-series modems) and shown again reach the password box.
                    var sim = new SimSettings();
                    sim.SetVisible(false);
                    sim.SetVisible(true);
                    Assert.True(sim.Height >= Reach.Field<Control>(sim, "mCtlPassword").Bottom);

                    // A third modem is added so the sort checks below order three rows.
                    Drive(() => Click(tab, "mCtlMiModemCreate"), f => f is ModemSettingsForm, Fill("221 11 000004 01", "Водозабор", null));

                    var byId = Reach.Field<Button>(tab, "mCtlTitle2ModemID");
                    byId.PerformClick();
                    // The first click sorts ascending by ID, the second descending.
                    Assert.Equal(new[] { "1000000000200", "2211100000101", "2211100000401" }, Rows(list));
                    byId.PerformClick();
                    Assert.Equal(new[] { "2211100000401", "2211100000101", "1000000000200" }, Rows(list));

                    // Only the row whose name contains the filter text stays listed.
                    Reach.Field<TextBox>(tab, "mCtlModemNameFilter").Text = "Н";
                    Assert.Equal(new[] { "2211100000101" }, Rows(list));

                    // The export runs on a pool thread and reports through a message box there.
                    string imei = Path.Combine(MdmUpdater.ExecPath, "IMEItable.txt");
                    File.Delete(imei);
                    Click(tab, "mCtlMiModemSaveToFile");
                    Form box = null;
                    // Polls up to 100 times at 50 ms, about 5 seconds, because the box opens on
                    // another thread.
                    for (int i = 0; i < 100 && box == null; i++)
                    {
                        System.Threading.Thread.Sleep(50);
                        box = Application.OpenForms.Cast<Form>().FirstOrDefault(IsMessageBox);
                    }
                    Assert.NotNull(box);
                    // The close runs through Invoke on the box's own thread, which owns that
                    // window.
                    box.Invoke(new MethodInvoker(() => box.DialogResult = DialogResult.OK));
                    // With the filter still set, the file holds a single line, for the one modem
                    // left visible.
                    Assert.Equal(new[] { "2211100000101000;;+79001234567;;30000;30001;Насосная;" }, File.ReadAllLines(imei));
                    File.Delete(imei);

                    // A modem whose SIM has no address doesn't stop looking up another's.
                    Model.Instance.ModemList[0x2211100000401].Sim[0].Ip = null;
                    Model.Instance.ModemList[0x2211100000101].Sim[0].Ip = "10.0.0.7";
                    Assert.Equal(0x2211100000101UL, Model.Instance.GetModemIDOnIp("10.0.0.7", 0, false));
                    Assert.Null(Model.Instance.GetModemIDOnIp("10.0.0.8", 0, false));

                    // Cleared so every row is back and the clone can be focused.
                    Reach.Field<TextBox>(tab, "mCtlModemNameFilter").Text = "";
                    Focus(list, "1000000000200");
                    // Delete asks first; answering Yes must remove the file, the model entry and
                    // the row.
                    Drive(() => Click(tab, "mCtlMiModemDelete"), IsMessageBox, Answer(DialogResult.Yes));
                    Assert.False(File.Exists(Json("1000000000200")));
                    Assert.False(Model.Instance.ModemList.ContainsKey(0x1000000000200));
                    Assert.Equal(new[] { "2211100000401", "2211100000101" }, Rows(list));
                }
                finally
                {
                    tab.Dispose();
                    host.Close();
                    // Removes the folder so later tests start without these files.
                    Directory.Delete(MdmUpdater.ConfigRootPath, true);
                }
            }
        }

        [Fact]
        public void ModemPoolCreatesOneFilePerIdWithFreePortsAndSkipsExisting()
        {
            using (new ScratchDir())
            {
                var tab = Open(JsonCfg._SystemType.AutoModem, out Form host);
                try
                {
                    // asks tells whether Save is expected to raise a confirmation box, which is
                    // then answered Yes inside the form's loop.
                    Action<Form> range(string first, string last, bool asks) => f =>
                    {
                        Reach.Field<MaskedTextBox>(f, "mCtlModemIdVal").Text = first;
                        Reach.Field<MaskedTextBox>(f, "mCtlModemIdLastVal").Text = last;
                        var save = Reach.Field<Button>(f, "mCtlSave");
                        if (asks)
                            Drive(save.PerformClick, IsMessageBox, Answer(DialogResult.Yes));
                        else
                            save.PerformClick();
                    };
                    Drive(() => Click(tab, "mCtlModemPoolCreate"), f => f is ModemPoolSettingsForm, range("221 11 000010 11", "221 11 000011 11", false));
                    string old = File.ReadAllText(Json("2211100001011"));

                    // This range overlaps 000011, which is already created, so Save asks before
                    // going on; four files result in all.
                    Drive(() => Click(tab, "mCtlModemPoolCreate"), f => f is ModemPoolSettingsForm, range("221 11 000011 11", "221 11 000013 11", true));

                    var ids = new[] { "2211100001011", "2211100001111", "2211100001211", "2211100001311" };
                    Assert.Equal(ids, Directory.GetFiles(MdmUpdater.ConfigRootPath, "*.json").Select(Path.GetFileNameWithoutExtension).OrderBy(x => x));
                    // The file of the first pool, 000010, must be left untouched by the second
                    // run.
                    Assert.Equal(old, File.ReadAllText(Json("2211100001011")));
                    var ports = ids.Select(id => (int)JObject.Parse(File.ReadAllText(Json(id)))["LinkPorts"][0]).ToList();
                    Assert.Equal(4, ports.Distinct().Count());
                    // 39999 is the default data-service port, as MainFormTests checks; pool ports
                    // must avoid it as well as 39998.
                    Assert.All(ports, p => Assert.True(p >= 30000 && p != 39999 && p != 39998));
                    // Each file written is also added to the model, one entry per ID.
                    Assert.Equal(4, Model.Instance.ModemList.Count);
                }
                finally
                {
                    tab.Dispose();
                    host.Close();
                    Directory.Delete(MdmUpdater.ConfigRootPath, true);
                }
            }
        }
    }
}
