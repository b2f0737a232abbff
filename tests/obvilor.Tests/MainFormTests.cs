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
                var form = new MainForm();
                form.Show();
                Application.DoEvents();

                var pages = form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text);
                Assert.Equal(new[] { "Настройки Канала Связи", "Настройки Подключений", "Таблица Соответствия", "USB диагностика" }, pages);
                foreach (var dir in new[] { MdmUpdater.ConfigRootPath, MdmUpdater.FirmwareRootPath, MdmUpdater.LogRootPath, MdmUpdater.ModemLogRootPath, MdmUpdater.USBLogRootPath })
                    Assert.True(Directory.Exists(dir), dir);

                // An M-series mode hides the USB tab
                ((ComboBox)form.Controls.Find("mCtlSystemTypeVal", true)[0]).SelectedIndex = 3;
                Assert.Equal(3, form.Controls.OfType<TabControl>().Single().TabPages.Count);

                form.Close();
                var cfg = JObject.Parse(File.ReadAllText("config.json"));
                Assert.Equal(39999, (int)cfg["DataService"]["Port"]);
                Assert.Equal(29999, (int)cfg["UpdateService"]["Port"]);
            }
        }
    }
}
