/*
 * Main window that ties the settings tabs to the shared Model singleton. On load it creates the
 * working directories, reads config.json or falls back to defaults, and loads each modem's JSON
 * file into Model.ModemList while deriving the next free DS ports. It then fills the tabs from the
 * config and starts the version controller. The constructor chains the system tab's change
 * delegates to the other tabs, so a DS or system type change reloads the services tab, updates the
 * modem list and shows or hides the USB diagnostics page. Switching tabs and closing the form
 * write all tabs back to config.json.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace obvilor
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();

            //привязанные доделегаты
            mCtlTabSystemSettings.DsTypeOrSystemTypeChanged += mCtlTabServicesSettings.LoadConfig;
            // Handlers run in the order they are added. After a DS or system type change, the
            // services tab therefore reloads before the modem list and the USB page visibility are
            // updated.
            mCtlTabSystemSettings.FwSSChanged += mCtlTabServicesSettings.LoadConfig;
            mCtlTabSystemSettings.DsTypeOrSystemTypeChanged += mCtlTabModemList.DsTypeOrSystemTypeChanged;
            mCtlTabSystemSettings.DsTypeOrSystemTypeChanged += SystemTypeChanged;
        }

        void SystemTypeChanged()
        {
            // The delegate can fire before MainForm_Load has set Config, so a null model or config
            // is ignored.
            JsonCfg jsonCfg = Model.Instance?.Config;
            if(jsonCfg is null)
                return;

            if (!jsonCfg.AutoModemAny())
            {
                // The Contains checks keep the page from being added twice, or removed when it is
                // already absent.
                if (!mCtlPages.TabPages.Contains(m_ctlTabUsbDiagPage))
                    mCtlPages.TabPages.Add(m_ctlTabUsbDiagPage);
            }
            else
            {
                if (mCtlPages.TabPages.Contains(m_ctlTabUsbDiagPage))
                    mCtlPages.TabPages.Remove(m_ctlTabUsbDiagPage);
            }
        }

        private void LoadSettingsFromConfig()
        {
            mCtlTabModemList.PartyLoadConfig();
            mCtlTabSystemSettings.LoadConfig();
            mCtlTabServicesSettings.LoadConfig();
        }

        private bool SaveConfig()
        {
            // The services tab is validated first. If it rejects its values, nothing is applied or
            // written and the caller gets false.
            if (!mCtlTabServicesSettings.ApplyConfig())
            {
                return false;
            }
            mCtlTabSystemSettings.ApplyConfig();
            mCtlTabModemList.ApplyConfig();
            // применить конфиг в файл
            Serializer.Serialize(Model.Instance.Config, @"config.json");

            return true;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The directories are created before GetModemList enumerates ConfigRootPath. A missing
            // folder would make the enumeration throw and leave the modem list empty.
            if (!Directory.Exists(obvilor.Tabs.TabModemListControls.MdmUpdater.ConfigRootPath))
                Directory.CreateDirectory(obvilor.Tabs.TabModemListControls.MdmUpdater.ConfigRootPath);

            if (!Directory.Exists(obvilor.Tabs.TabModemListControls.MdmUpdater.FirmwareRootPath))
                Directory.CreateDirectory(obvilor.Tabs.TabModemListControls.MdmUpdater.FirmwareRootPath);

            if (!Directory.Exists(obvilor.Tabs.TabModemListControls.MdmUpdater.LogRootPath))
                Directory.CreateDirectory(obvilor.Tabs.TabModemListControls.MdmUpdater.LogRootPath);

            if (!Directory.Exists(obvilor.Tabs.TabModemListControls.MdmUpdater.ModemLogRootPath))
                Directory.CreateDirectory(obvilor.Tabs.TabModemListControls.MdmUpdater.ModemLogRootPath);

            if (!Directory.Exists(obvilor.Tabs.TabModemListControls.MdmUpdater.USBLogRootPath))
                Directory.CreateDirectory(obvilor.Tabs.TabModemListControls.MdmUpdater.USBLogRootPath);

            // GetModel must run first, because GetModemList reads the connecting rules from
            // model.Config to seed the port counters.
            Model model = GetModel();
            model.RemoteUpdater.StartListener();
            GetModemList(model);

            model.LoadUpdateStatus();

            mCtlTabServicesSettings.DiagConnectStatusChanged += mCtlTabModemList.DiagConnectStatusChanged;

            mCtlTabModemList.LoadConfig();
            LoadSettingsFromConfig();

            mCtlPages.SelectedIndex = (int)ESheetName.Conformity;
            model.mVersionController.Start(this, model.Config.SS);

            this.Text = string.Format("{0} {1}", FactoryStylized.getTitleLabel(), model.mVersionController.GSMConfigVersion);

            // USB monitoring starts only when AutoModemAny is false, the same condition under
            // which SystemTypeChanged shows the USB page.
            if(!model.Config.AutoModemAny())
                mCtlTabUsbDiag.StartMonitoring();
        }

        /// <summary>
        /// Only files whose name is 13 characters of the form five hex digits followed by eight
        /// decimal digits are loaded; a file that fails to deserialize or is empty is skipped, any
        /// other exception stops the scan and leaves the ports already computed as they are.
        /// </summary>
        static private void GetModemList(Model model)
        {
            try
            {
                IEnumerable<string> files = Directory.EnumerateFiles(obvilor.Tabs.TabModemListControls.MdmUpdater.ConfigRootPath, "*.json", SearchOption.TopDirectoryOnly);
                foreach(string file in files)
                {
                    string fileName = Path.GetFileNameWithoutExtension(file);
                    // The match is case-sensitive, so "1A2B312345678" is loaded while
                    // "1a2b312345678" is skipped.
                    if (fileName.Length == 13 && System.Text.RegularExpressions.Regex.IsMatch(fileName, @"([A-F]|[0-9]){5}\d{8}"))
                    {
                        // десериализовать
                        JsonModemCfg item = null;
                        try { item = Serializer.Deserialize<JsonModemCfg>(file); }
                        catch (Exception ex) { Console.WriteLine(ex.Message); }
                        if (item == null) continue;
                        // Resets the update status of each loaded modem: its id is set to _Id,
                        // state to None, result to Ok and timestamp to DateTime.MaxValue.
                        item.UpStatus.id = item._Id;
                        item.UpStatus.state = UpdateStatus.State.None;
                        item.UpStatus.result = UpdateStatus.Result.Ok;
                        item.UpStatus.ts = DateTime.MaxValue;
                        // Ensures exactly three entries so the loop below can index 0..2. A -1
                        // entry never raises a counter.
                        if (item.LinkPorts == null || item.LinkPorts.Length != 3) item.LinkPorts = new int[3] { -1, -1, -1 };
                        if (item.LinkPortsAdd == null || item.LinkPortsAdd.Length != 3) item.LinkPortsAdd = new int[3] { -1, -1, -1 };
                        
                        // TryAdd keeps the first file seen for a given ABCH. A later file with the
                        // same id is not added, but its ports still feed the counters below.
                        model.ModemList.TryAdd(item._Id.ABCH, item);
                        
                        for (int i = 0; i < 3; i++)
                        {
                            // Each counter ends as the largest port found across all loaded
                            // modems.
                            if (model.DsBscNextPortFree < item.LinkPorts[i])
                                model.DsBscNextPortFree = item.LinkPorts[i];// вычисляем минимальный не профиксированный порт из диапазона linkPort
                            if (model.DsAddNextPortFree < item.LinkPortsAdd[i])
                                model.DsAddNextPortFree = item.LinkPortsAdd[i]; // вычисляем минимальный не профиксированный порт из диапазона linkPortAdd
                        }
                    }
                }
                // If the counter is still -1 after the scan, it starts at the rule's BegPort.
                // Otherwise it is one past the largest port, so ports 5001 and 5003 give 5004.
                if (model.DsBscNextPortFree == -1) model.DsBscNextPortFree = model.Config.DsConnectingRule.BegPort;
                else model.DsBscNextPortFree++;
                if (model.DsAddNextPortFree == -1) model.DsAddNextPortFree = model.Config.DsAddConnectingRule.BegPort;
                else model.DsAddNextPortFree++;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        private Model GetModel()
        {
            Model model = Model.Instance;
            JsonCfg config = null;
            if (File.Exists("config.json"))
            {
                try
                { // десериализовать конфиг
                    config = Serializer.Deserialize<JsonCfg>("config.json");
                }
                catch (Exception ex) { Console.Write(ex.Message); }
            }
            // A missing file, a failed read or a null result all lead to a fresh JsonCfg filled by
            // InitDefault.
            if (config == null)
            {
                config = new JsonCfg();
                config.InitDefault();
            }
            model.Config = config;

            return model;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shutdown runs in this order: USB monitoring is closed, the modem list is flagged as
            // disposed, update status is saved, then the config. SaveConfig's result is not
            // checked, so the form closes even when the services tab rejects its values.
            mCtlTabUsbDiag.Close();

            mCtlTabModemList._disposed = true;
            Model.Instance.SaveUpdateStatus(true);

            SaveConfig(); // применить конфиг в файл
        }

        private void mCtlPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // During Selecting, SelectedIndex still names the page being left. Leaving the system
            // settings page calls SaveConfig and goes ahead whatever it returns. Leaving any other
            // page cancels the switch if SaveConfig fails. Every switch that goes ahead then
            // reloads all tabs from the config.
            if (mCtlPages.SelectedIndex == (int)ESheetName.SystemSettings) SaveConfig();// применить конфиг в файл
            else if (!SaveConfig()) { e.Cancel = true; return; } // ошибка настроек, находимся на вкладке настроек - возвращаемся на вкладку настроек
            LoadSettingsFromConfig();// перезагружаем конфиг на вкладке настроек (выполняем преобразование)
        }
    }
}
