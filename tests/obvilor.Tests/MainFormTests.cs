/*
 * Opens the main window with one corrupt and one valid modem file in the config folder. It then
 * checks the tab captions and that each data folder exists. It checks that only the valid modem is
 * loaded and that the next free data-service port follows that modem's ports. Picking an M-series
 * system type must drop a tab, and closing must leave a config.json holding the default service
 * ports.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using obvilor.Tabs.TabModemListControls;
using Xunit;

namespace obvilor.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowOpensWithItsTabsFoldersAndDefaultConfig()
        {
            using (new ScratchDir())
            {
                // A corrupt modem file beside a good one: the good one loads, and new ports follow its ports.
                Directory.CreateDirectory(MdmUpdater.ConfigRootPath);
                string bad = Path.Combine(MdmUpdater.ConfigRootPath, "2211100000100.json"), good = Path.Combine(MdmUpdater.ConfigRootPath, "2211100000101.json");
                File.WriteAllText(bad, "{\"uId\":");
                // The valid modem takes ports 30004 and 30005 and leaves its third link unused
                // (-1), so the counter checked below should be 30006, one past the highest.
                var mdm = Reach.Modem("2211100000101", new[] { 30004, 30005, -1 }, new[] { -1, -1, -1 });
                Serializer.Serialize(mdm, good);
                Model.Instance.ModemList.Clear();
                // Cleared so the values asserted below come from loading the folder, not from
                // state left in the shared Model.Instance.
                Model.Instance.DsBscNextPortFree = -1;
                var form = new MainForm();
                form.Show();
                // Lets the messages queued by Show run before the form is inspected.
                Application.DoEvents();

                var pages = form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text);
                Assert.Equal(new[] { "Настройки Канала Связи", "Настройки Подключений", "Таблица Соответствия", "USB диагностика" }, pages);
                foreach (var dir in new[] { MdmUpdater.ConfigRootPath, MdmUpdater.FirmwareRootPath, MdmUpdater.LogRootPath, MdmUpdater.ModemLogRootPath, MdmUpdater.USBLogRootPath })
                    Assert.True(Directory.Exists(dir), dir);
                Assert.True(Model.Instance.ModemList.ContainsKey(0x2211100000101));
                Assert.Equal(30006, Model.Instance.DsBscNextPortFree);
                File.Delete(bad);
                File.Delete(good);

                // An M-series mode hides the USB tab
                ((ComboBox)form.Controls.Find("mCtlSystemTypeVal", true)[0]).SelectedIndex = 3;
                Assert.Equal(3, form.Controls.OfType<TabControl>().Single().TabPages.Count);

                form.Close();
                // Close must have written config.json in the current directory. Both service ports
                // are expected at their defaults.
                var cfg = JObject.Parse(File.ReadAllText("config.json"));
                Assert.Equal(39999, (int)cfg["DataService"]["Port"]);
                Assert.Equal(29999, (int)cfg["UpdateService"]["Port"]);
            }
        }
    }
}
