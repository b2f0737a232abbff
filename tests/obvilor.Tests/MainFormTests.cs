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

                form.Close();
                var cfg = JObject.Parse(File.ReadAllText("config.json"));
                Assert.Equal(39999, (int)cfg["DataService"]["Port"]);
                Assert.Equal(29999, (int)cfg["UpdateService"]["Port"]);
            }
        }

        [Fact]
        public void ModemAndPoolFormsOpen()
        {
            using (new ScratchDir())
            {
                Model.Instance.Config = new JsonCfg();
                Model.Instance.Config.InitDefault();
                foreach (Form form in new Form[] { new ModemSettingsForm(null, _ModemType.Any, Tabs.TabModemList.TypeModemSettings.Create, null), new ModemPoolSettingsForm(null) })
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(form.Visible);
                    form.Close();
                }
            }
        }
    }
}
