/*
 * Creates a batch of modem configurations from a range of IDs that differ only in a six-digit
 * serial. The first-ID box fixes the prefix and suffix of the last-ID box; once the last ID is
 * complete, hex, and not below the first, free ports are fetched from the shared Model and their
 * first and last values are shown. Editing a port box revalidates it and recomputes the range from
 * that port. Save builds one entry per serial, hands out ports from PortsFree in order, asks
 * before skipping IDs already listed, then writes a JSON file for each new modem and reports it
 * through the delegate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using obvilor.Tabs.TabModemListControls;

namespace obvilor
{
    public partial class ModemPoolSettingsForm : Form
    {
        private JsonModemCfg mConfig;
        /// <summary>
        /// Set when the last ID is accepted, but not read anywhere in this form.
        /// </summary>
        private bool DispSoftPortAddEnabled;
        /// <summary>
        /// True while UpdatePortViewValue writes port boxes, so their TextChanged handler ignores
        /// those writes instead of revalidating and recomputing.
        /// </summary>
        private bool PortViewUpdated;
        /// <summary>
        /// Busy service ports, fetched once in LoadConfig and passed to GetNextFreePortBasic when
        /// the range is first computed.
        /// </summary>
        private List<int> ServicesPortsBusy;

        /// <summary>
        /// Free ports for the current range, read by PrepareSaveConfigPool; it is replaced whenever
        /// the last ID or a port box changes, so Save uses the latest computed list.
        /// </summary>
        private List<int> PortsFree;
        /// <summary>
        /// Called once for each configuration file actually written, with a null first argument,
        /// the new config and the Create kind.
        /// </summary>
        private Delegate mDelegate;

        // Constructor
        public ModemPoolSettingsForm(Delegate _delegate)
        {
            InitializeComponent();

            mDelegate = _delegate;
            // Failed validation keeps focus on the control.
            AutoValidate = AutoValidate.EnablePreventFocusChange;
            Load += ModemPoolSettingsForm_Load;

            // Load passes this to LoadConfig, which passes it to the view methods; neither view
            // method reads it.
            mConfig = null;
        }

        private void ModemPoolSettingsForm_Load(object sender, EventArgs e)
        {
            LoadConfig(mConfig);
        }

        /// <summary>
        /// Accepts only 0-9, a-f and A-F; an empty string has no characters to reject and returns
        /// true. The ID mask's 'a' positions allow any letter or digit, so this is the extra hex
        /// check.
        /// </summary>
        private static bool IsHex(string value)
        {
            foreach (var t in value)
            {
                if (t is not ((>= '0' and <= '9') or (>= 'a' and <= 'f') or (>= 'A' and <= 'F')))
                {
                    return false;
                }
            }
            return true;
        }

        // Methods

        public void LoadConfig(JsonModemCfg config)
        {
            // Busy ports are cached before either view is chosen so that UpdatePortView can use
            // them later.
            ServicesPortsBusy = Model.Instance.GetServicesPortsBusy();

            var cmnCfg = Model.Instance.Config;
            if (cmnCfg.AutoModem_2IP())
            {
                ViewForAutoModem_2IP(cmnCfg, config);
            }
            else
            {
                ViewForAutoModem(cmnCfg, config);
            }
        }

        private void ViewForAutoModem_2IP(JsonCfg cmnCfg, JsonModemCfg config)
        {
            mCtlDispSoftPortGroupLabel.Text = DenotationParameters.Title1ModemSettingsPrirotec;
            mCtlDispSoftPortGroupLabelBasic.Text = DenotationParameters.Title1RS1ModemSettingsLogger;
            mCtlDispSoftPortGroupLabelAdd.Text = DenotationParameters.Title1RS2ModemSettingsLogger;

            // Centres the caption over its box: a box at 201 with width 53 has its middle at 227,
            // so a 73-wide label moves to 227 - 36 = 191.
            mCtlDispSoftPortGroupLabelBasic.Left = (mCtlDispSoftPortBasicVal.Left + mCtlDispSoftPortBasicVal.Width / 2)
                                                    - mCtlDispSoftPortGroupLabelBasic.Width / 2;

            // Basic
            mCtlDispSoftPortGroup.Visible = true;

            mCtlDispSoftPortGroupLabelBasic.Visible = true;
            // Port boxes stay hidden until UpdatePortViewValue has real values to show.
            mCtlDispSoftPortBasicVal.Visible = false;
            mCtlDispSoftPortBasicLastVal.Visible = false;
            mCtlDispSoftPortGroupLabelBasic.Enabled = cmnCfg.DsbEn;
            mCtlDispSoftPortBasicVal.Enabled = cmnCfg.DsbEn;
            mCtlDispSoftPortBasicLastVal.Enabled = false;

            // Add
            mCtlDispSoftPortAddVal.Visible = false;
            mCtlDispSoftPortAddLastVal.Visible = false;
            mCtlDispSoftPortGroupLabelAdd.Visible = true;
            // In this view the add box can be edited only when basic ports are disabled.
            mCtlDispSoftPortAddVal.Enabled = !cmnCfg.DsbEn;
            mCtlDispSoftPortAddLastVal.Enabled = false;
            mCtlDispSoftPortGroupLabelAdd.Enabled = cmnCfg.DsaEn;

            mCtlDispSoftPortGroupLabelAdd.Left = (mCtlDispSoftPortAddVal.Left + mCtlDispSoftPortAddVal.Width / 2)
                                               - mCtlDispSoftPortGroupLabelAdd.Width / 2;
        }

        /// <summary>
        /// Single-connection view: the group shows only its title, and both column captions stay
        /// hidden.
        /// </summary>
        private void ViewForAutoModem(JsonCfg cmnCfg, JsonModemCfg config)
        {
            mCtlDispSoftPortGroupLabel.Text = DenotationParameters.Title1ModemSettingsPrirotec;
            mCtlDispSoftPortGroup.Visible = true;

            mCtlDispSoftPortGroupLabelBasic.Visible = false;
            mCtlDispSoftPortBasicVal.Visible = false;
            mCtlDispSoftPortBasicLastVal.Visible = false;
            mCtlDispSoftPortBasicVal.Enabled = true;
            mCtlDispSoftPortBasicLastVal.Enabled = false;

            mCtlDispSoftPortAddVal.Visible = false;
            mCtlDispSoftPortAddLastVal.Visible = false;
            mCtlDispSoftPortGroupLabelAdd.Visible = false;
        }

        /// <summary>
        /// Runs after a valid last ID is entered; it starts from the Model's next free basic port
        /// rather than from any typed value.
        /// </summary>
        private void UpdatePortView()
        {
            var startPort = Model.Instance.GetNextFreePortBasic(ServicesPortsBusy);

            PortsFree = GetPortsFree(startPort);
            UpdatePortViewValue(PortsFree);
        }

        private List<int> GetPortsFree(int startPort)
        {
            var idStartText = mCtlModemIdVal.Text.Replace(" ", "");
            var idEndText = mCtlModemIdLastVal.Text.Replace(" ", "");

            // With spaces removed the ID is 13 characters, and positions 5 to 10 hold the serial.
            // For example, ABC12000010F0 gives 10, and ABC12000014F0 as the last ID gives 14, so n
            // = 5. The mask makes these positions digits.
            var beg = int.Parse(idStartText.Substring(5, 6));
            var end = int.Parse(idEndText.Substring(5, 6));

            var n = end - beg + 1;

            return Model.Instance.GetPortFreeInterval(startPort, n);
        }

        /// <summary>
        /// With both port kinds enabled, the list is read as alternating basic and add ports. For
        /// [5000, 5001, 5002, 5003], basic shows 5000 to 5002 and add shows 5001 to 5003. With one
        /// kind enabled, it gets the whole list.
        /// </summary>
        private void UpdatePortViewValue(List<int> portsFree)
        {
            var n = portsFree.Count();
            if (n == 0)
            {
                // An empty list leaves Save and the boxes unchanged.
                return;
            }

            PortViewUpdated = true;

            var cmnCfg = Model.Instance.Config;
            mCtlSave.Enabled = true;

            if (cmnCfg.DsbEn && cmnCfg.DsaEn)
            {
                // With two or fewer ports the boxes are not filled, although Save is already
                // enabled.
                if (n > 2)
                {
                    mCtlDispSoftPortBasicVal.Text = portsFree[0].ToString();
                    mCtlDispSoftPortBasicLastVal.Text = portsFree[n - 2].ToString();
                    mCtlDispSoftPortBasicVal.Visible = true;
                    mCtlDispSoftPortBasicLastVal.Visible = true;

                    mCtlDispSoftPortAddVal.Text = portsFree[1].ToString();
                    mCtlDispSoftPortAddLastVal.Text = portsFree[n - 1].ToString();
                    mCtlDispSoftPortAddVal.Visible = true;
                    mCtlDispSoftPortAddLastVal.Visible = true;
                }
                PortViewUpdated = false;
            }
            else if (cmnCfg.DsbEn)
            {
                mCtlDispSoftPortBasicVal.Text = portsFree[0].ToString();
                mCtlDispSoftPortBasicLastVal.Text = portsFree[n - 1].ToString();
                mCtlDispSoftPortBasicVal.Visible = true;
                mCtlDispSoftPortBasicLastVal.Visible = true;

                PortViewUpdated = false;
            }
            else if (cmnCfg.DsaEn)
            {
                mCtlDispSoftPortAddVal.Text = portsFree[0].ToString();
                mCtlDispSoftPortAddLastVal.Text = portsFree[n - 1].ToString();
                mCtlDispSoftPortAddVal.Visible = true;
                mCtlDispSoftPortAddLastVal.Visible = true;

                PortViewUpdated = false;
            }
            else
            {
                PortViewUpdated = false;
            }
        }

        /// <summary>
        /// Like UpdatePortViewValue, but it leaves the typed first port untouched and does not set
        /// PortViewUpdated.
        /// </summary>
        private void UpdatePortViewLastValue(List<int> portsFree)
        {
            var cmnCfg = Model.Instance.Config;
            var n = portsFree.Count();
            if (n == 0)
            {
                return;
            }

            mCtlSave.Enabled = true;

            if (cmnCfg.DsbEn && cmnCfg.DsaEn)
            {
                if (n > 2)
                {
                    mCtlDispSoftPortBasicLastVal.Text = portsFree[n - 2].ToString();
                    mCtlDispSoftPortAddVal.Text = portsFree[1].ToString();
                    mCtlDispSoftPortAddLastVal.Text = portsFree[n - 1].ToString();
                }
            }
            else if (cmnCfg.DsbEn)
            {
                mCtlDispSoftPortBasicLastVal.Text = portsFree[n - 1].ToString();
            }
            else if (cmnCfg.DsaEn)
            {
                mCtlDispSoftPortAddLastVal.Text = portsFree[n - 1].ToString();
            }
        }

        private JsonModemCfg ApplyConfig(string id, int portBsc, int portAdd)
        {
            jId _id = default;
            // Three zero digits are appended to the 13-character ID before it is parsed.
            _id.Assign(id + "000");

            JsonModemCfg jModem = new();
            jModem.ModemIMEI = "";
            jModem.ModemName = "";
            jModem.Sim = new JsonModemCfg.sim[2];
            jModem.Sim[0].Default();
            jModem.Sim[1].Default();
            jModem.Uart = new JsonModemCfg.uart[2];
            jModem.Uart[0].Default();
            jModem.Uart[1].Default();
            jModem._Id = _id;
            // Clears the low 12 bits, which are the last three hex digits.
            jModem.UpStatus.id.Id = (jModem._Id.Id & 0xFFFFFFFFFFFFF000);
            jModem.bDiagnostic = mCtlDiagVal.Checked;


            // Both arrays are built with -1 in every slot when missing. Only slots 0 (basic port)
            // and 1 (add port) of LinkPorts are then filled, and only for the enabled kinds.
            if (jModem.LinkPorts == null)
            {
                jModem.LinkPorts = [-1, -1, -1];
            }
            if (jModem.LinkPortsAdd == null)
            {
                jModem.LinkPortsAdd = [-1, -1, -1];
            }


            if (Model.Instance.Config.DsbEn)
            {
                jModem.LinkPorts[0] = portBsc;
            }

            if (Model.Instance.Config.DsaEn)
            {
                jModem.LinkPorts[1] = portAdd;
            }

            return jModem;
        }

        private void ModemSettingsForm_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the first-ID box, the only ID box enabled at start.
            mCtlModemIdVal.Focus();
        }

        private void mCtlModemIdVal_TextChanged(object sender, EventArgs e)
        {
            var id = mCtlModemIdVal.Text.Replace(" ", "");
            // An incomplete first ID disables everything after it and restores the last-ID box's
            // free mask and normal colour.
            if (id.Length < 13)
            {
                mCtlModemIdLast.Enabled = mCtlModemIdLastVal.Enabled = false;
                mCtlDispSoftPortGroup.Enabled = mCtlDispSoftPortGroupLabel.Enabled = false;
                mCtlDiagGroup.Enabled = mCtlSave.Enabled = false;

                mCtlModemIdLastVal.ForeColor = SystemColors.WindowText;
                mCtlModemIdLastVal.Mask = ">aaa aa 000000 00";
                return;
            }

            // A complete but non-hex ID returns without changing the current enabled state.
            if (!IsHex(id))
            {
                return;
            }

            mCtlModemIdLast.Enabled = mCtlModemIdLastVal.Enabled = true;
            // Backslash-escaped characters become fixed literals. For first ID ABC12000010F0 the
            // mask becomes >\A\B\C \1\2 000000 \F\0, so only the serial can be typed.
            mCtlModemIdLastVal.Mask = string.Format(">\\{0}\\{1}\\{2} \\{3}\\{4} 000000 \\{5}\\{6}",
                    id[0], id[1], id[2], id[3], id[4], id[11], id[12]);
        }

        private void mCtlModemIdLastVal_TextChanged(object sender, EventArgs e)
        {
            var idStartText = mCtlModemIdVal.Text.Replace(" ", "");
            var idEndText = mCtlModemIdLastVal.Text.Replace(" ", "");

            // Until the last ID is complete, the port group, diagnostics and Save stay disabled.
            if (idEndText.Length < 13)
            {
                mCtlDispSoftPortGroup.Enabled = mCtlDispSoftPortGroupLabel.Enabled = false;
                mCtlDiagGroup.Enabled = mCtlSave.Enabled = false;

                mCtlModemIdLastVal.ForeColor = SystemColors.WindowText;
                return;
            }

            if (!IsHex(idEndText))
            {
                return;
            }

            var beg = int.Parse(idStartText.Substring(5, 6));
            var end = int.Parse(idEndText.Substring(5, 6));
            // A last serial below the first is shown in red, with the port group and Save disabled.
            if (beg > end)
            {
                mCtlDispSoftPortGroup.Enabled = mCtlDispSoftPortGroupLabel.Enabled = false;
                mCtlDiagGroup.Enabled = mCtlSave.Enabled = false;
                mCtlModemIdLastVal.ForeColor = Color.Red;
                return;
            }

            mCtlDispSoftPortGroup.Enabled = mCtlDispSoftPortGroupLabel.Enabled = true;
            mCtlDiagGroup.Enabled = true;
            // Only after the range is known are the ports computed; this replaces PortsFree and
            // fills the port boxes.
            DispSoftPortAddEnabled = Model.Instance.Config.AutoModem_2IP();

            UpdatePortView();
        }

        /// <summary>
        /// One planned modem: its ID, the ports assigned to it (0 for a disabled kind), and whether
        /// an existing modem already uses that ID.
        /// </summary>
        public class PrepareConfig
        {
            public string Uid { get; set; }
            public int PortBsc { get; set; }
            public int PortAdd { get; set; }
            public bool Skip { get; set; }
        }

        private List<PrepareConfig> PrepareSaveConfigPool()
        {
            var idStartText = mCtlModemIdVal.Text.Replace(" ", "");
            var idEndText = mCtlModemIdLastVal.Text.Replace(" ", "");

            // The five-character prefix and two-character suffix come from the first ID; the last
            // ID shares them through its mask.
            var devFix = idStartText.Substring(0, 5);
            var devType = idStartText.Substring(11, 2);

            var beg = int.Parse(idStartText.Substring(5, 6));
            var end = int.Parse(idEndText.Substring(5, 6));

            var prepareConfigs = new List<PrepareConfig>();
            // The index i advances once for each enabled port kind, including for skipped IDs.
            // With both kinds and serials 10 to 12, the modems take indices 0/1, 2/3 and 4/5, so
            // PortsFree must hold that many entries.
            for (int i = 0, sn = beg; sn <= end; sn++)
            {
                var id = $"{devFix}{sn:000000}{devType}";

                // Matches against the uId of every modem already in the Model's list.
                bool skip = Model.Instance.ModemList.Any(x => x.Value.uId.Equals(id));

                prepareConfigs.Add(new PrepareConfig
                {
                    Uid = id,
                    PortBsc = Model.Instance.Config.DsbEn ? PortsFree[i++] : 0,
                    PortAdd = Model.Instance.Config.DsaEn ? PortsFree[i++] : 0,
                    Skip = skip
                });
            }

            return prepareConfigs;
        }

        /// <summary>
        /// Returns true only when some IDs already exist and the user answers No. The message lists
        /// at most the first five such IDs, joined by "; ".
        /// </summary>
        private bool CheckIdExist(List<PrepareConfig> prepareConfigs)
        {
            List<string> ids = prepareConfigs.Where(pc => pc.Skip).Select(x => x.Uid).ToList();
            int skipModemCount = ids.Count();
            if (skipModemCount > 0)
            {
                var e = string.Join("; ", ids.Take(5));
                var m = $" Модемы с ID = {e}\r\n уже существуют. " +
                         "\r\n При продолжении, существующие конфигурации " +
                         "\r\n будут сохранены без изменений. " +
                         "\r\n Продолжить?";

                return MessageBox.Show(m, "Внимание", MessageBoxButtons.YesNo) == DialogResult.No;
            }

            return false;
        }

        private void SaveConfigPool(List<PrepareConfig> prepareConfigs)
        {
            foreach (var conf in prepareConfigs)
            {
                if (conf.Skip)
                {
                    continue;
                }

                SaveConfig(conf.Uid, conf.PortBsc, conf.PortAdd);
            }
        }

        private void SaveConfig(string id, int portBsc, int portAdd)
        {
            var jModem = ApplyConfig(id, portBsc, portAdd);

            // The file name is the ID value as 13 upper-case hex digits, zero-padded.
            var importJsonFullFilePath = Path.Combine(
                                            MdmUpdater.ConfigRootPath,
                                            jModem._Id.ABCH.ToString("X13") + ".json");

            // An existing file is left as it is, and the delegate is not called for it.
            if (File.Exists(importJsonFullFilePath))
            {
            }
            else
            {
                try
                {
                    Serializer.Serialize(jModem, importJsonFullFilePath);
                }
                catch (Exception e)
                {
                    // A failed write is reported, and that modem is not passed to the delegate;
                    // the loop in SaveConfigPool goes on to the next one.
                    MessageBox.Show("Error: " + e.Message);
                    return;
                }

                mDelegate?.DynamicInvoke(null, jModem, Tabs.TabModemList.TypeModemSettings.Create);
            }
        }

        private void mCtlSave_Click(object sender, EventArgs e)
        {
            var prepareConfigs = PrepareSaveConfigPool();
            // Declining keeps the form open with nothing written.
            if (CheckIdExist(prepareConfigs))
            {
                return;
            }

            SaveConfigPool(prepareConfigs);
            Close();
        }

        /// <summary>
        /// Shared by the basic and add first-port boxes, which are told apart by sender.
        /// </summary>
        private void mCtlDispSoftPortBasicVal_TextChanged(object sender, EventArgs e)
        {
            if (PortViewUpdated)
            {
                return;
            }

            var mTextObj = (MaskedTextBox)sender;
            // A disabled box is ignored, so only the box the user can edit drives recomputation.
            if (!mTextObj.Enabled)
            {
                return;
            }

            var res = CheckDispSoftPortInternal(mTextObj);
            if (res != Model.ResultCheckFreePortCode.Ok)
            {
                // An invalid or busy port turns the box red and blocks Save until a valid value is
                // typed.
                mTextObj.ForeColor = Color.Red;
                mCtlSave.Enabled = false;

                return;
            }

            if (!int.TryParse(mTextObj.Text, out var portStart))
            {
                mCtlSave.Enabled = false;
                return;
            }

            mTextObj.ForeColor = mTextObj.Parent.ForeColor;

            // The typed port becomes the start of a new interval; only the last-port boxes are
            // refreshed.
            PortsFree = GetPortsFree(portStart);
            UpdatePortViewLastValue(PortsFree);
        }

        private Model.ResultCheckFreePortCode CheckDispSoftPortInternal(MaskedTextBox mTextObj)
        {
            // With prompts and literals excluded, an empty box gives empty text, which fails to
            // parse and is reported as invalid.
            if (!int.TryParse(mTextObj.Text, out int newPort))
            {
                return Model.ResultCheckFreePortCode.InvalidValue;
            }

            // Zero is accepted without checking the Model.
            if (newPort == 0)
            {
                return Model.ResultCheckFreePortCode.Ok;
            }

            var dlrPort = -1;

            //get start port for check from json
            var beginPort = (mTextObj == this.mCtlDispSoftPortBasicVal)
                ? Model.Instance.Config.DsConnectingRule.BegPort
                : Model.Instance.Config.DsAddConnectingRule.BegPort;

            // Fetched again here, not taken from the cached list, so the check sees the current
            // busy ports.
            var servicesPortsBusy = Model.Instance.GetServicesPortsBusy();
            return Model.Instance.CheckFreePort(newPort, dlrPort, beginPort, false, servicesPortsBusy);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
