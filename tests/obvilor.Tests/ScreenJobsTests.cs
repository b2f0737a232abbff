/*
 * Drives the program's windows as a user would and checks what they save and show: the channel
 * tab's firmware choice and type settings with the About box, the diagnostic period dialog, the
 * modem settings form's file button and the USB monitor, plus one offline activation-frame round
 * trip. Private handlers are run by reflection through Call, and fields are read through
 * Reach.Field. A handler that opens a dialog or message box blocks in its modal loop, so OnModal's
 * timer, which ticks inside that loop, answers the window. Asserts then read config.json or files
 * under the MdmUpdater paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ConversionExtensions;
using Newtonsoft.Json.Linq;
using Protocol.Frame.Mux;
using obvilor.Tabs;
using obvilor.Tabs.TabModemListControls;
using Xunit;

namespace obvilor.Tests
{
    public class ScreenJobsTests
    {
        /// <summary>
        /// Looks up the method by name among non-public instance methods only; an exception thrown
        /// inside it reaches the test wrapped in TargetInvocationException.
        /// </summary>
        static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Returns the first match anywhere below c; a missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        static Control Find(Control c, string name) => c.Controls.Find(name, true)[0];

        // Runs the acts in turn, each on the next modal window (a dialog or a message box) that
        // opens, until Dispose.
        static Timer OnModal(params Action<Form>[] acts)
        {
            // Forms already open at the call are marked seen, so only windows that open later are
            // answered, newest first.
            var seen = Application.OpenForms.Cast<Form>().ToList();
            var todo = new Queue<Action<Form>>(acts);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && !seen.Contains(x));
                if (f == null)
                    return;
                seen.Add(f);
                var act = todo.Dequeue();
                // The timer disposes itself as the last act is taken and before that act runs, so
                // a nested OnModal inside the act is the only watcher left for the windows it
                // opens.
                if (todo.Count == 0)
                    timer.Dispose();
                // An act that throws closes its window, so the handler blocked on that window can
                // return.
                try { act(f); }
                catch { f.Close(); }
            };
            timer.Start();
            return timer;
        }

        // Mono's open-file dialog is a form: the path goes into its name box, then Open is pressed.
        static Action<Form> Pick(string path) => dlg =>
        {
            // The name box is taken to be the first editable combo box placed directly on the
            // dialog.
            dlg.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)dlg.AcceptButton).PerformClick();
        };

        /// <summary>
        /// Writes a text firmware file carrying v&lt;ss&gt; under FirmwareRootPath and returns its
        /// full path; callers delete it.
        /// </summary>
        static string Firmware(string name, int ss)
        {
            Directory.CreateDirectory(MdmUpdater.FirmwareRootPath);
            File.WriteAllText(Path.Combine(MdmUpdater.FirmwareRootPath, name), $"ProModemGSM: v{ss} firmware");
            return Path.Combine(MdmUpdater.FirmwareRootPath, name);
        }

        // The main window over a config.json whose update service listens on a free port (every
        // main window starts a listener that stays open).
        static MainForm StartMain(Action<JsonCfg> tune = null)
        {
            var cfg = new JsonCfg();
            cfg.InitDefault();
            cfg.UpdateService.Port = (ushort)Reach.FreePort();
            // tune runs after the defaults and the free port are set and before config.json is
            // written, so it can override either.
            tune?.Invoke(cfg);
            Serializer.Serialize(cfg, "config.json");
            Model.Instance.ModemList.Clear();
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ChannelTabSavesTypesAndFirmwareAndAboutShowsVersions()
        {
            using (new ScratchDir())
            {
                string fw80 = Firmware("scr80.bin", 80), fw70 = Firmware("scr70.bin", 70);
                var form = StartMain();
                var pages = form.Controls.OfType<TabControl>().Single();
                var tab = Reach.Field<TabComnSystem>(form, "mCtlTabSystemSettings");
                pages.SelectedIndex = (int)ESheetName.SystemSettings;

                // Pick answers the file dialog, and the second act closes the box shown after it.
                // The choice is stored as a bare file name with SS 80.
                using (OnModal(Pick(fw80), box => box.Close()))
                    Call(tab, "mCtlMdmFw_Click", null, EventArgs.Empty);
                Assert.Equal("scr80.bin", Model.Instance.Config.FwFileName);
                Assert.Equal(80, Model.Instance.Config.SS);

                // A custom data service refuses firmware below 75.
                Reach.Field<ComboBox>(tab, "mCtlSystemTypeVal").SelectedIndex = 1;
                // With system type index 1 set above, these two choices are what the saved config
                // later shows as Server and UserNoneAuthentication.
                Reach.Field<ComboBox>(tab, "mCtlDsTypeVal").SelectedIndex = 1;
                string refused = null;
                using (OnModal(Pick(fw70), box => { refused = box.Text; box.Close(); }))
                    Call(tab, "mCtlMdmFw_Click", null, EventArgs.Empty);
                Assert.Equal("Ошибка!", refused);
                // The refused file leaves the firmware label at 80.
                Assert.Equal("80", Find(tab, "mCtlMdmFwInfo").Text);

                // config.json is read right after the page switch, which is expected to have saved
                // these choices.
                pages.SelectedIndex = 1; // "Настройки Подключений"
                var json = JObject.Parse(File.ReadAllText("config.json"));
                Assert.Equal((int)JsonCfg._SystemType.Server, (int)json["SystemType"]);
                Assert.Equal((int)JsonCfg._DsType.UserNoneAuthentication, (int)json["DsType"]);
                Assert.Equal("scr80.bin", (string)json["FwFileName"]);

                string[] about = null;
                using (OnModal(f => { about = new[] { Find(f, "mCtlProductName").Text, Find(f, "mCtlVersionFw").Text }; f.Close(); }))
                    Call(tab, "mCtlHelpButton_Click", null, EventArgs.Empty);
                Assert.Contains("версия: " + Model.Instance.mVersionController.GSMConfigVersion, about[0]);
                Assert.Contains("версия: v80", about[1]);

                form.Close();
                File.Delete(fw80);
                File.Delete(fw70);
            }
        }

        [Fact]
        public void DiagnosticPeriodIsSavedAndTooShortRefused()
        {
            using (new ScratchDir())
            {
                var form = StartMain();
                string refused = null;
                bool openAfterRefusal = false;
                using (OnModal(dlg =>
                {
                    var period = Find(dlg, "mCtlCheckConnectStatusTimeoutVal");
                    var save = (Button)Find(dlg, "mCtlSaveButton");
                    period.Text = "5";
                    // The outer watcher is already gone, so this inner one alone answers the
                    // refusal box that Save opens.
                    using (OnModal(box => { refused = box.Text; box.Close(); }))
                        save.PerformClick();
                    // The dialog must still be open after the refusal, so the second Save with 30
                    // goes to the same dialog.
                    openAfterRefusal = dlg.Visible;
                    period.Text = "30";
                    save.PerformClick();
                }))
                    Call(Reach.Field<TabModemList>(form, "mCtlTabModemList"), "OpenModemDiagnosticSetting");
                Assert.Equal("Ошибка", refused);
                Assert.True(openAfterRefusal);

                form.Close();
                // config.json is read only after the main window has closed.
                Assert.Equal(30, (int)JObject.Parse(File.ReadAllText("config.json"))["connectStatusDiagnostic"]["CheckConnectStatusTimeout"]);
            }
        }

        [Fact]
        public void FileButtonWritesImageSizedByFirmware()
        {
            const string id = "2211100000915";
            string fw72 = Firmware("scr72.bin", 72), fw80 = Firmware("scr80.bin", 80);
            string json = Path.Combine(MdmUpdater.ConfigRootPath, id + ".json");
            using (new ScratchDir())
            {
                // A file left over from an earlier run would trigger the existing-ID refusal.
                File.Delete(json);
                var main = StartMain(c => { c.DataService.Ip = "127.0.0.1"; c.FwFileName = "scr72.bin"; });
                var form = new ModemSettingsForm(null, _ModemType.Any, TabModemList.TypeModemSettings.Create, null);
                form.Show();
                Find(form, "mCtlModemIdVal").Text = id;
                ((CheckBox)Find(Find(form, "mCtlSim1Settings"), "mCtlAutoApnEn")).Checked = true;
                // Presses "Файл" and returns the text of the message box it shows.
                string SendFile()
                {
                    string shown = null;
                    // msgbox_text is read by reflection from the message box form.
                    using (OnModal(box => { shown = Reach.Field<string>(box, "msgbox_text"); box.Close(); }))
                        Call(form, "mCtlSend_Click", Find(form, "mCtlSendFile"), EventArgs.Empty);
                    return shown;
                }

                // An ID that already has a file is refused, and nothing is sent.
                File.WriteAllText(json, "{}");
                Assert.Contains("уже существует", SendFile());
                File.Delete(json);

                // With no firmware chosen the form names the missing file and writes no image.
                Model.Instance.Config.FwFileName = null;
                Assert.Contains("* Не найден файл прошивки", SendFile());
                Assert.Empty(Directory.GetFiles(MdmUpdater.ConfigRootPath, id + "*.bin"));

                // Each image is named id, then SS as two hex digits, then 1. scr72.bin gives
                // 2211100000915481.bin of 435 bytes, and scr80.bin gives 2211100000915501.bin of
                // 948 bytes; in both, all bytes sum to 0xFF modulo 256.
                foreach (var (fw, ss, size) in new[] { ("scr72.bin", 0x48, 435), ("scr80.bin", 0x50, 948) })
                {
                    Model.Instance.Config.FwFileName = fw;
                    SendFile();
                    var bin = File.ReadAllBytes(Path.Combine(MdmUpdater.ConfigRootPath, $"{id}{ss:X2}1.bin"));
                    Assert.Equal(size, bin.Length);
                    Assert.Equal(0xFF, bin.Sum(b => b) & 0xFF);
                    File.Delete(Path.Combine(MdmUpdater.ConfigRootPath, $"{id}{ss:X2}1.bin"));
                }
                Assert.True(File.Exists(json));
                form.Close();
                main.Close();
                File.Delete(json);
            }
            File.Delete(fw72);
            File.Delete(fw80);
        }

        [Fact]
        public void UsbMonitorColoursLinesShowsBytesAndLogs()
        {
            using (new ScratchDir())
            {
                // Logging starts off, and the colour words are OK for green and ERROR for red, as
                // the selection colour checks below expect.
                File.WriteAllText("settings.ini", "[devmon]\r\nlog=0\r\ngreen=OK\r\nred=ERROR\r\n");
                Directory.CreateDirectory(MdmUpdater.USBLogRootPath);
                var host = new Form();
                var tab = new TabUsbDiag();
                host.Controls.Add(tab);
                host.Show();
                try
                {
                    var ports = Reach.Field<ComboBox>(tab, "mCtlComPortValue");
                    Call(tab, "mCtlComPortValue_DropDown", null, EventArgs.Empty);
                    // The drop-down is refilled from SerialPort.GetPortNames in the same order.
                    Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>());

                    var log = Reach.Field<CheckBox>(tab, "cbLog");
                    log.Checked = true;
                    // A fresh GUID marks this run's line, since today's log file may already hold
                    // earlier lines.
                    string mark = Guid.NewGuid().ToString("N");
                    // ERROR arrives split across two calls and must still come out as one line.
                    // The two 0x7E-delimited chunks must appear as a byte count followed by their
                    // bytes in hex.
                    tab.DevMonitorDataReceived(Encoding.ASCII.GetBytes("OK " + mark + "\r\nER"));
                    tab.DevMonitorDataReceived(Encoding.ASCII.GetBytes("ROR\r\n"));
                    tab.DevMonitorDataReceived(new byte[] { 0x7E, 0x00, 0x01, 0x7E });
                    tab.DevMonitorDataReceived(new byte[] { 0x7E, 0xFF, 0x7E });
                    log.Checked = false;

                    var box = Reach.Field<RichTextBox>(tab, "mCtlMonitor");
                    Assert.Equal(new[] { "OK " + mark, "ERROR", "4 bytes: 7E 00 01 7E", "3 bytes: 7E FF 7E" }, box.Lines.Where(s => s != "").ToArray());
                    box.Select(0, 2);
                    Assert.Equal(Color.Green.ToArgb(), box.SelectionColor.ToArgb());
                    box.Select(box.Text.IndexOf("ERROR"), 5);
                    Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
                    Assert.Contains("OK " + mark, File.ReadAllText(Path.Combine(MdmUpdater.USBLogRootPath, $"usb_{DateTime.Now:yyyy_MM_dd}.txt")));
                }
                finally
                {
                    tab.Close();
                    host.Close();
                    // The colour lists live in static fields of Settings, so they are cleared for
                    // the tests that follow.
                    Settings.lstGreen = Settings.lstRed = null;
                }
            }
        }

        [Fact]
        public void ActivationFrameCarriesKeyAndParsesBack()
        {
            byte[] uid = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray();
            byte[] imei = Encoding.ASCII.GetBytes("359876543210987");
            // The 13 digits, padded with zeros to 16 hex characters, give an 8-byte id.
            byte[] id = "2211100000915".PadRight(16, '0').StrHEX2Bin();
            uint key = ActivationFrame.CalcActivationKey(uid, imei, id);
            // CRC-32 of UID, IMEI, ID and 64 zero bytes.
            Assert.Equal(0x51029192u, key);

            // Create, ToBytes and Parse_ in turn must give back the id, function 5 and the key.
            var frame = ActivationFrame.Parse_(ActivationFrame.Create(id, 5, key).ToBytes());
            Assert.Equal(id, frame.setupID);
            Assert.Equal(5, frame.setupFunc);
            Assert.Equal(key, frame.activationKey);
        }
    }
}
