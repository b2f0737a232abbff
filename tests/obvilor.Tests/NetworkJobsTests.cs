/*
 * Runs the network jobs against helper executables started under mono and against a local HTTP
 * listener: connection status read from a data service and rated in the modem table, a
 * configuration upload, a modem calling the update listener, and the version check. Every test
 * works inside a ScratchDir and first installs a fresh JsonCfg through NewConfig, with ports taken
 * from Reach.FreePort. Helper processes live in StandIn objects that kill them on Dispose. Tests
 * that add to the shared ModemList take their modems out again in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using obvilor.Tabs;
using obvilor.Tabs.TabModemListControls;
using Xunit;

namespace obvilor.Tests
{
    public class NetworkJobsTests
    {
        // A stand-in from stubs/bin run under Mono; the data service is waited for until it listens.
        sealed class StandIn : IDisposable
        {
            public readonly Process P;

            /// <summary>
            /// Climbs from the test assembly's folder to the nearest ancestor that has a stubs
            /// directory, then runs stubs/bin/&lt;name&gt;.exe under mono. If no ancestor has one,
            /// dir ends as null and the loop throws. Only the exe path is quoted, so each argument
            /// must be free of spaces.
            /// </summary>
            public StandIn(string name, params object[] args)
            {
                var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(StandIn).Assembly.Location));
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                    dir = dir.Parent;
                string exe = Path.Combine(dir.FullName, "stubs", "bin", name + ".exe");
                P = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {string.Join(" ", args)}") { UseShellExecute = false, RedirectStandardOutput = true });
                // Only the DataService stub is waited for. The constructor blocks until the
                // child's first output line, or until ReadLine returns null if the child exits
                // first.
                if (name == "DataService")
                    P.StandardOutput.ReadLine();
            }

            public void Dispose()
            {
                if (!P.HasExited)
                    P.Kill();
                P.Dispose();
            }
        }

        /// <summary>
        /// Installs a default configuration with a free control port as Model.Instance.Config and
        /// returns that same object, which the tests keep changing after it is installed.
        /// </summary>
        static JsonCfg NewConfig()
        {
            var cfg = new JsonCfg();
            cfg.InitDefault();
            cfg.DataService.PortCtl = (ushort)Reach.FreePort();
            Model.Instance.Config = cfg;
            return cfg;
        }

        [Fact]
        public void ConnectionStatusComesFromTheDataService()
        {
            using (new ScratchDir())
            {
                var cfg = NewConfig();
                // Nothing listens on the new port before a stub runs, so Connect(0) must come back
                // with ConnectingErr.
                Assert.Equal(ConnectorToDs.RemoteConnectResult.ConnectingErr, ConnectorToDs.Connect(0).connectResult);

                // The assertion below expects three entries from these two lines: links 0 and 1 of
                // the first id on 30001 (up, 4 losses) and 30002 (down, 0 losses), then link 0 of
                // the second id on 30003. So link counts the ports within one id's line.
                File.WriteAllText("status.txt", "2000400000100451 30001 1 4 30002 0\n2000400000200452 30003 0 0\n");
                using (new StandIn("DataService", cfg.DataService.PortCtl, cfg.DataService.Id, "status.txt", "got.xml"))
                {
                    var res = ConnectorToDs.Connect(0);
                    Assert.Equal(ConnectorToDs.RemoteConnectResult.Ok, res.connectResult);
                    Assert.Equal(new[] { "0 2000400000100451 30001 True 4", "1 2000400000100451 30002 False 0", "0 2000400000200452 30003 False 0" },
                        res.data.Select(s => $"{s.link} {s.mdmjid.Id:X16} {s.port} {s.connected} {s.countConnectionLost}"));

                    // The modem table of a logger on two services, diagnostics switched on a second
                    // time: the main link is down, the additional one up, losing its connection.
                    cfg.SystemType = (byte)JsonCfg._SystemType.AutoModem_2IP;
                    // Port 39997 of the additional service is the one Answer reports as up; the
                    // main link is answered on 39999 as down.
                    cfg.DsaEn = true;
                    cfg.DataServiceAdd.Port = 39997;
                    var mdm = Reach.Modem("2000400000100", new[] { 30001, 30002, -1 }, new[] { -1, -1, -1 });
                    Model.Instance.ModemList.Clear();
                    Model.Instance.ModemList[mdm._Id.ABCH] = mdm;
                    // Today's log files are removed so that printed() sees only this run's output;
                    // the later Assert.Single depends on starting from none.
                    Directory.CreateDirectory(MdmUpdater.LogRootPath);
                    string today = DateTime.Now.ToString("yyyy_MM_dd");
                    foreach (var f in Directory.GetFiles(MdmUpdater.LogRootPath, today + "*"))
                        File.Delete(f);
                    // A file that throws IOException when read counts as empty, so the poll
                    // retries on its next pass instead of failing.
                    Func<string[]> printed = () => Directory.GetFiles(MdmUpdater.LogRootPath, today + "*").Select(f => { try { return File.ReadAllText(f); } catch (IOException) { return ""; } }).ToArray();
                    var tab = new TabModemList { Dock = DockStyle.Fill };
                    var host = new Form();
                    host.Controls.Add(tab);
                    host.Show();
                    // Makes up to 200 passes of DoEvents and a 50 ms sleep (about 10 s), then
                    // checks once more so that a timeout fails the test.
                    void Until(Func<bool> done) { for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); } Assert.True(done()); }
                    // Each served line is an id, a port, a connected flag and a loss count.
                    void Answer(int losses) => File.WriteAllText("status.txt", $"2000400000100451 39999 0 0\n2000400000100452 39997 1 {losses}\n");
                    // The answer is written before the reload is asked for, so the reload can only
                    // find the new loss count.
                    void Poll(int losses, Func<bool> done) { Answer(losses); tab.ReloadDataConnectStatus(); Until(done); }
                    // GetConnectStatus is private and is reached by reflection; the first Until
                    // waits for it to stop returning null for 39997.
                    Func<int, ConnectStatus> status = port => (ConnectStatus)typeof(TabModemList).GetMethod("GetConnectStatus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { mdm, 0, port });
                    try
                    {
                        tab.DiagConnectStatusChanged(true, 0);
                        tab.DiagConnectStatusChanged(false, 0);
                        tab.DiagConnectStatusChanged(true, 0);
                        Answer(0);
                        tab.LoadConfig();
                        Until(() => status(39997) != null && mdm.Statistic != null);
                        // Filtering the row leaves the main link's status as it came.
                        Assert.True(tab.ViewModemFiltered(mdm));
                        Assert.False(status(39999).connected);

                        // Lost connections raise the rating though the link is up at each poll.
                        Poll(30, () => printed().Length > 0);
                        Assert.Equal(StatisticStatus.Critical, mdm.Statistic[1].Current.status);

                        // The session's next print goes to the same day file.
                        Poll(31, () => printed().Any(t => t.Contains(";31;")));
                        Assert.Single(printed());
                    }
                    finally
                    {
                        tab.Dispose();
                        host.Close();
                        Model.Instance.ModemList.Clear();
                    }
                }
            }
        }

        [Fact]
        public void ConfigurationUploadReachesTheDataService()
        {
            using (new ScratchDir())
            {
                var cfg = NewConfig();
                Directory.CreateDirectory("modem");
                File.WriteAllText("modem/2000400000100.json", "{\"uId\":\"2000400000100\",\"LinkPorts\":[30001]}");
                File.WriteAllText("modem/2000400000200.json", "{\"uId\":\"2000400000200\",\"LinkPorts\":[30002]}");
                // The private SaveCfgSd, called with false, returns the path of the file that
                // every Update below sends; it runs after the two modem JSON files are written.
                var path = (string)typeof(TabServiceSettings).GetMethod("SaveCfgSd", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(new TabServiceSettings(), new object[] { false });

                using (new StandIn("DataService", cfg.DataService.PortCtl, cfg.DataService.Id, "status.txt", "got.xml"))
                {
                    Assert.Equal(DsRemoteUpdater.DsUpdateResult.Ok, DsRemoteUpdater.Update(path, 0));
                    // the file open for reading in another program is sent; held by it alone, the upload fails
                    foreach (var update in new Func<string>[] { () => DsRemoteUpdater.Update(path, 0).ToString(),
                        () => Tabs.TabServiceSettingsControls.DsRemoteUpdater.Update(path, 0).ToString() })
                    {
                        // The same checks run against two DsRemoteUpdater classes, with results
                        // compared as strings so one check serves both return types.
                        // FileShare.Read still lets the updater open the file for reading.
                        using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                            Assert.Equal("Ok", update());
                        // FileShare.None denies every other open, so the updater cannot read the
                        // file and must report IOErr.
                        using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None))
                            Assert.Equal("IOErr", update());
                    }
                }
                Assert.Contains("Terminal2", File.ReadAllText("got.xml"));
                Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes("got.xml"));

                cfg.DataService.PortCtl = (ushort)Reach.FreePort();
                // This stub gets an id other than cfg.DataService.Id on a fresh port, and the
                // upload must stop with RemVersErr.
                using (new StandIn("DataService", cfg.DataService.PortCtl, "2000200000100099", "status.txt", "got.xml"))
                    Assert.Equal(DsRemoteUpdater.DsUpdateResult.RemVersErr, DsRemoteUpdater.Update(path, 0));
            }
        }

        [Fact]
        public void ModemCallingBackGetsFirmwareAndConfiguration()
        {
            using (var scratch = new ScratchDir())
            {
                var cfg = NewConfig();
                // the gateway's call needs a serial port: with remote management on, the modem may call in by itself
                cfg.MdmRemMngEn = true;
                cfg.UpdateService.Port = (ushort)Reach.FreePort();
                cfg.AlarmTel = new[] { "+", "+", "+", "+" };
                cfg.SensorRaiseText = cfg.SensorFallText = "";
                cfg.DataService.Gateway = cfg.DataServiceAdd.Gateway = cfg.UpdateService.Gateway = new JsonCfg.Service.Gatway_ { Tel = "+", TelRsv = "+" };
                File.WriteAllText("fw.bin", "ProModemGSM: v72 firmware");
                cfg.FwFileName = Path.Combine(scratch.Dir, "fw.bin");
                Directory.CreateDirectory(MdmUpdater.ConfigRootPath);
                var mdm = Reach.Modem("2000400000100", new[] { -1 }, new[] { -1 });
                Model.Instance.ModemList[mdm._Id.ABCH] = mdm;
                try
                {
                    Model.Instance.RemoteUpdater.StartListener();
                    // S 70 (0x46) gets the firmware of S 72 (0x48); N moves from 1 to 2
                    using (var modem = new StandIn("Modem", cfg.UpdateService.Port, "2000400000100461"))
                        Assert.True(modem.P.WaitForExit(60000) && modem.P.ExitCode == 0);
                    // The stub can exit before the update is marked Complete, so the state is
                    // polled for up to about 5 s; the result is asserted either way.
                    for (int i = 0; i < 50 && mdm.UpStatus.state != UpdateStatus.State.Complete; i++)
                        Thread.Sleep(100);
                    Assert.Equal(UpdateStatus.Result.Ok, mdm.UpStatus.result);

                    Model.Instance.SaveUpdateStatus();
                    // A blank UpStatus before loading makes the asserts see only what
                    // SaveUpdateStatus stored.
                    mdm.UpStatus = new UpdateStatus();
                    Model.Instance.LoadUpdateStatus();
                    Assert.Equal(UpdateStatus.State.Complete, mdm.UpStatus.state);
                    Assert.Equal(0x2000400000100482UL, mdm.UpStatus.id.Id);
                }
                finally
                {
                    Model.Instance.ModemList.TryRemove(mdm._Id.ABCH, out _);
                    File.Delete(Path.Combine(MdmUpdater.ConfigRootPath, "2000400000100.bin"));
                }
            }
        }

        [Fact]
        public void VersionCheckOffersANewerVersionOrWaitsTillTomorrow()
        {
            using (new ScratchDir())
            {
                NewConfig();
                int port = Reach.FreePort();
                var http = new HttpListener();
                http.Prefixes.Add($"http://127.0.0.1:{port}/");
                http.Start();
                // Every request is served the current served.ini. When http.Close runs in finally,
                // GetContext throws, the catch swallows it, and IsListening ends the loop.
                new Thread(() =>
                {
                    while (http.IsListening)
                        try
                        {
                            var ctx = http.GetContext();
                            var b = File.ReadAllBytes("served.ini");
                            ctx.Response.OutputStream.Write(b, 0, b.Length);
                            ctx.Response.Close();
                        }
                        catch (Exception) { }
                }) { IsBackground = true }.Start();
                var form = new Form();
                form.Show();
                string shown = null;
                var answer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
                // The timer ticks only while messages are pumped. It records the texts of the
                // controls named mCtlUpdateInfo from the first FormUpdateInfo it finds and closes
                // that window; shown stays null if no such window opens.
                answer.Tick += (s, e) =>
                {
                    var info = Application.OpenForms.OfType<FormUpdateInfo>().FirstOrDefault();
                    if (info == null)
                        return;
                    shown = string.Join(" ", info.Controls.Find("mCtlUpdateInfo", true).Select(c => c.Text));
                    info.Close();
                };
                string tomorrow = "nextdate = " + DateTime.Now.Date.AddDays(1).ToString("dd.MM.yyyy");
                try
                {
                    // shown is never reset, so the 12.2 pass must run first. That pass expects no
                    // offer, and a v13.0 text left over from the other order would break it.
                    foreach (var config in new[] { "12.2", "13.0" })
                    {
                        File.WriteAllText("version.ini", $"[service]\nversion=1\ndate_version=01.01.2020\n[url]\npath=http://127.0.0.1:{port}/served.ini\n");
                        File.WriteAllText("served.ini", $"[config]\nversion={config}\n[service]\nversion=1\n[firmware]\nversion=0\n");
                        new VersionController().Start(form, 0);
                        // The check rewrites version.ini on a pool thread; a read that meets the open writer is retried.
                        string saved = "";
                        // Makes up to 100 passes of 50 ms, pumping messages so the timer can
                        // answer the window.
                        for (int i = 0; i < 100 && !saved.Contains(tomorrow); i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(50);
                            try { saved = File.ReadAllText("version.ini"); }
                            catch (IOException) { }
                        }
                        Assert.Contains(tomorrow, saved);
                        Assert.Equal(config == "13.0", shown != null && shown.Contains("v13.0"));
                    }
                }
                finally
                {
                    answer.Dispose();
                    form.Close();
                    http.Close();
                }
            }
        }
    }
}
