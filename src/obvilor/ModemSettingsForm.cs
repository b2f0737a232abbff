/*
 * Drives a dialog that creates or edits one modem's JSON configuration and sends it to the device.
 * The constructor stores the config, the mode and a callback. Load fills the controls through
 * LoadConfig, which picks one of the ViewFor* layouts from the shared Model.Instance.Config, and
 * subscribes to Model events that FormClosing removes again. Typing a complete modem ID runs
 * CheckId, which enables the editing groups and sets A1, B2, AAA, BB and DispSoftPortAddEnabled;
 * later layout, UART mirroring and port checks read these. Save and the three send buttons first
 * validate IP addresses and dispatcher ports; SaveConfig then builds the config with ApplyConfig,
 * writes it under MdmUpdater.ConfigRootPath and reports it through the callback, and a send
 * continues to a .bin file, a USB update task or a remote update.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Newtonsoft.Json;
using obvilor.Tabs.TabModemListControls;
using Util;
using Process = System.Diagnostics.Process;
using System.Drawing;
using System.Net;
using System.Text;
using static obvilor.Tabs.TabModemList;
using System.Collections.Generic;
using obvilor.Tabs;
using System.Linq;
using System.Threading.Tasks;

namespace obvilor
{
    public partial class ModemSettingsForm : Form
    {
        /// <summary>
        /// The config being edited, or null when the form opens for a new modem. SaveConfig
        /// replaces it with the object ApplyConfig returned, so after a successful save it holds
        /// what was just written to disk.
        /// </summary>
        JsonModemCfg mConfig = null;
        /// <summary>
        /// Mode passed by the caller. SaveConfig switches it to Edit after the first successful
        /// save, so a second save with the same ID overwrites that file instead of failing the
        /// duplicate-file check.
        /// </summary>
        Tabs.TabModemList.TypeModemSettings mTypeModemSettings;
        /// <summary>
        /// Modem type chosen by the caller. With _ModemType.AutoModem it selects the auto-modem
        /// layout, IMEI placeholder and port rules even when the shared config is not in an
        /// auto-modem mode.
        /// </summary>
        _ModemType mModemType;
        /// <summary>
        /// Guard flag for UART mirroring. It is true while LoadConfig fills the controls and while
        /// UartSettingsChanged copies one UART to the other, so those programmatic loads do not
        /// start another copy.
        /// </summary>
        bool mUartSettingsChanging = false;
        /// <summary>
        /// Callback that SaveConfig invokes through DynamicInvoke with the old config, the new
        /// config and the mode. Its signature must take those three arguments in that order, or
        /// DynamicInvoke throws at run time.
        /// </summary>
        private Delegate mDelegate = null;

        /// <summary>
        /// Fields derived in mCtlModemIdVal_TextChanged from the five-hex-digit ID prefix. A1 is
        /// the first digit, B2 the fifth, AAA the first three digits and BB the last two. They stay
        /// zero until a valid ID has been typed, and UartSettingsChanged reads them.
        /// </summary>
        byte A1;
        byte B2;
        int AAA;
        byte BB;

        /// <summary>
        /// True when the typed ID and the shared config call for a second dispatcher port.
        /// mCtlModemIdVal_TextChanged sets it, and ViewForPromodem, ApplyConfig and the port checks
        /// read it. It is therefore only meaningful once an ID has been entered.
        /// </summary>
        private bool DispSoftPortAddEnabled = false;

        /// <summary>
        /// Message template whose {0} receives the specific error text. SetId and
        /// Instance_OnDirectUpdateStatusChanged fill it.
        /// </summary>
        private const string ErrorMsgFormat = "{0}.\r\nУбедитесь, что из модема извлечены обе SIM-карты, \r\nиндикация S должна гореть красным, D – не гореть.\r\n\r\nЕсли ошибка все равно возникает, установите в модем SIM-карту и \r\nизвлеките ее опять для повторной попытки перевода \r\nмодема в режим настройки.";

        /// <summary>
        /// Placeholder texts for the IMEI box when no IMEI is known. ApplyConfig compares the box
        /// with the placeholder for the current mode and stores an empty IMEI when they match, so
        /// editing either string changes what counts as no IMEI.
        /// </summary>
        private string IMEIInfo = "вывод по нажатию USB для v84 и выше";
        private string IMEILoggerInfo = "недоступен для режима 'Модем M-серии'";
        /// <summary>
        /// Grey colour that marks the IMEI box as holding a placeholder. A real IMEI is drawn in
        /// WindowText instead.
        /// </summary>
        private Color IMEIInfoClr = SystemColors.ControlDarkDark;

        /// <summary>
        /// Only stores state and wires handlers. The controls are filled later in
        /// ModemSettingsForm_Load, so a caller sees nothing from LoadConfig right after
        /// construction. _delegate may be null; SaveConfig then skips the callback.
        /// </summary>
        public ModemSettingsForm(JsonModemCfg config, _ModemType modemType, Tabs.TabModemList.TypeModemSettings typeModemSettings, Delegate _delegate)
        {
            InitializeComponent();

            mTypeModemSettings = typeModemSettings;
            mModemType = modemType;
            // The placeholder depends on whether the shared config is in any auto-modem mode or
            // the form was opened for an auto modem. LoadConfig and ApplyConfig repeat the same
            // test and must stay identical to it for the placeholder comparison to work.
            mCtlModemIMEIVal.Text = (Model.Instance.Config.AutoModemAny() || (mModemType == _ModemType.AutoModem)) ? IMEILoggerInfo : IMEIInfo;
            mCtlModemIMEIVal.BackColor = mCtlModemIMEIVal.BackColor;
            mCtlModemIMEIVal.ForeColor = IMEIInfoClr;
            // Both UART controls report to one handler, which tells them apart by sender when it
            // mirrors settings.
            mCtlUart1Settings.UartSettingsChanged += UartSettingsChanged;
            mCtlUart2Settings.UartSettingsChanged += UartSettingsChanged;

            // With EnablePreventFocusChange, WinForms keeps focus on a control whose validation
            // fails.
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;

            Load += ModemSettingsForm_Load;

            mConfig = config;
            mDelegate = _delegate;

            // Sizes each IP box to the width of the SIM column above it, so the IP row lines up
            // with the SIM columns.
            mCtlIp1.Width = mCtlSim1Settings.GetWidthCtl();
            mCtlIp2.Width = mCtlSim2Settings.GetWidthCtl();
        }

        private void ModemSettingsForm_Load(object sender, EventArgs e)
        {
            // LoadConfig runs before the Model events are subscribed, so no update or ID
            // notification reaches the form while its controls are still being filled.
            // UpdateModemState runs last so it sees the loaded config.
            LoadConfig(mConfig, mTypeModemSettings);
            RefreshUsbList();
            Model.Instance.OnUpdateStatusChanged += Instance_OnUpdateStatusChanged;
            Model.Instance.OnDirectUpdateStatusChanged += Instance_OnDirectUpdateStatusChanged;
            Model.Instance.OnGetId += OnGetIdFromModem;
            Model.Instance.OnGetIMEI += OnGetIMEIFromModem;
            UpdateModemState();
        }

        private void ModemSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every handler added in Load is removed here. Model.Instance is reached through a
            // static member, so without this its events would keep the closed form alive and call
            // into it.
            Model.Instance.OnUpdateStatusChanged -= Instance_OnUpdateStatusChanged;
            Model.Instance.OnDirectUpdateStatusChanged -= Instance_OnDirectUpdateStatusChanged;
            Model.Instance.OnGetId -= OnGetIdFromModem;
            Model.Instance.OnGetIMEI -= OnGetIMEIFromModem;
        }

        /// <summary>
        /// Raised by the Model after the background task of mCtlGetId_Click calls NotifyGetId;
        /// forwards the value read from the modem.
        /// </summary>
        void OnGetIdFromModem(object sender, ReadOnlyEventArgs<ulong> e)
        {
            SetId(e.Parameter);
        }

        /// <summary>
        /// Completes the read started by mCtlGetId_Click. The buttons that method disabled are
        /// enabled again whatever the result. A zero id counts as a failed read and only shows the
        /// error. Otherwise the ABCH of a jId built from the id is written as 13 upper-case hex
        /// digits; setting that text raises mCtlModemIdVal_TextChanged.
        /// </summary>
        public void SetId(ulong id)
        {
            // разлочить кнопки
            mCtlGetId.Enabled = true;
            mCtlSendUSB.Enabled = true;

            jId curId = new jId();
            curId.Id = id;

            if (id != 0)
            {
                mCtlModemIdVal.Text = curId.ABCH.ToString("X13");
            }
            else
            {
                MessageBox.Show(string.Format(ErrorMsgFormat, "ID модема не прочитан"), "Ошибка");
            }
        }
       
        void OnGetIMEIFromModem(object sender, ReadOnlyEventArgs<JsonModemCfg> e)
        {
            SetIMEI(e.Parameter);
        }

        /// <summary>
        /// Replaces the grey placeholder with cfg.ModemIMEI and switches to the normal text colour.
        /// </summary>
        public void SetIMEI(JsonModemCfg cfg)
        {
            mCtlModemIMEIVal.Text = cfg.ModemIMEI;
            mCtlModemIMEIVal.BackColor = mCtlModemIMEIVal.BackColor;
            mCtlModemIMEIVal.ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Ignores notifications for other modems by comparing the notified value with
        /// mConfig._Id.ABCH.
        /// </summary>
        private void Instance_OnUpdateStatusChanged(object sender, ReadOnlyEventArgs<ulong> e)
        {
            if (mConfig._Id.ABCH == e.Parameter)
            {
                UpdateModemState();
            }
        }

        private void Instance_OnDirectUpdateStatusChanged(object sender, ReadOnlyEventArgs<ulong> e)
        {
            // Uses the same per-modem filter as Instance_OnUpdateStatusChanged.
            if (mConfig._Id.ABCH == e.Parameter)
            {                
                // Only the NoFrameDetected result of a direct update shows a message here; other
                // results show nothing from this handler.
                if (mConfig.UpStatus.result == UpdateStatus.Result.NoFrameDetected)
                {
                    MessageBox.Show(string.Format(ErrorMsgFormat, "Ошибка загрузки настроек/прошивки в модем"), "Ошибка");
                }
            }
        }

        /// <summary>
        /// Copies mConfig.UpStatus into the status label and switches visibility. For example,
        /// state None hides the label and shows Save. Any other state shows the label and hides
        /// Save, so Save is not offered while an update state is active.
        /// </summary>
        private void UpdateModemState()
        {
            if (mConfig != null)
            {
                mCtlUpdateState.Text = string.Format("Состояние: {0}\r\nCтатус хода операции: {1}\r\nВремя изменения: {2}", mConfig.UpStatus.state, mConfig.UpStatus.result, mConfig.UpStatus.ts);

                this.mCtlSave.Visible = !(mCtlUpdateState.Visible = mConfig.UpStatus.state != UpdateStatus.State.None);

                JsonCfg curCfg = Model.Instance.Config;
                // The send panel is always hidden in auto-modem modes. Otherwise it follows Save:
                // visible only when the state is None. The nested assignment repeats the label
                // visibility set two lines above.
                mCtlIoPanel.Visible = !curCfg.AutoModemAny() && !(this.mModemType == _ModemType.AutoModem) ? !(mCtlUpdateState.Visible = mConfig.UpStatus.state != UpdateStatus.State.None) : false;
            }
        }

        /// <summary>
        /// Returns 0 when no config has been loaded or saved yet.
        /// </summary>
        public ulong GetUid()
        {
            return mConfig == null ? 0 : mConfig._Id.ABCH;
        }

        /// <summary>
        /// Accepts digits and both letter cases. An empty string passes, since the loop never runs.
        /// The caller only uses it on a complete ID with its spaces removed.
        /// </summary>
        private static bool IsHex(string value)
        {
            char c;
            for (int i = 0; i < value.Length; ++i)
            {
                c = value[i];
                if ((c < '0' || c > '9') && (c < 'a' || c > 'f') && (c < 'A' || c > 'F'))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the port list from MdmDirectUpdater.GetStPortList and selects the first entry,
        /// so mCtlSendUSBVal.Text names a port. With no ports nothing is selected, and callers test
        /// Items.Count for that case.
        /// </summary>
        private void RefreshUsbList()
        {
            mCtlSendUSBVal.Items.Clear();

            mCtlSendUSBVal.Items.AddRange(MdmDirectUpdater.GetStPortList());
            if (mCtlSendUSBVal.Items.Count > 0)
                mCtlSendUSBVal.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies config into the controls and then applies a layout for the shared configuration.
        /// A null config skips the copying and runs only the layout part. In Edit mode the ID,
        /// name, IMEI and diagnostic flag come from config; in other modes only the IMEI
        /// placeholder is reset. The guard flag set first suppresses UART mirroring while the UART
        /// controls load, and finally clears it even if loading throws.
        /// </summary>
        public void LoadConfig(JsonModemCfg config, Tabs.TabModemList.TypeModemSettings typeModemSettings)
        {
            try
            {
                mUartSettingsChanging = true;

                if (config != null)
                {
                    if (typeModemSettings == Tabs.TabModemList.TypeModemSettings.Edit)
                    {
                        if (config._Id.ABCH != 0)
                        {
                            // Setting the ID text raises mCtlModemIdVal_TextChanged, which enables
                            // the groups and computes A1, B2, AAA, BB and DispSoftPortAddEnabled.
                            // The layout steps below therefore run with those values already set.
                            // A zero ID leaves the box empty.
                            mCtlModemIdVal.Text = config._Id.ABCH.ToString("X13");
                        }
                        mCtlModemNameVal.Text = config.ModemName;
                        if (!string.IsNullOrEmpty(config.ModemIMEI))
                        {
                            mCtlModemIMEIVal.Text = config.ModemIMEI;
                            mCtlModemIMEIVal.BackColor = mCtlModemIMEIVal.BackColor;
                            mCtlModemIMEIVal.ForeColor = SystemColors.WindowText;
                        }
                        else
                        {
                            mCtlModemIMEIVal.Text = (Model.Instance.Config.AutoModemAny() || (mModemType == _ModemType.AutoModem)) ? IMEILoggerInfo : IMEIInfo;
                            mCtlModemIMEIVal.BackColor = mCtlModemIMEIVal.BackColor;
                            mCtlModemIMEIVal.ForeColor = IMEIInfoClr;
                        }

                        mCtlDiagVal.Checked = config.bDiagnostic;
                    }
                    else
                    {
                        mCtlModemIMEIVal.Text = (Model.Instance.Config.AutoModemAny() || (mModemType == _ModemType.AutoModem)) ? IMEILoggerInfo : IMEIInfo;
                        mCtlModemIMEIVal.BackColor = mCtlModemIMEIVal.BackColor;
                        mCtlModemIMEIVal.ForeColor = IMEIInfoClr;
                    }

                    // Sim entries 0 and 1 are assumed to exist when Sim is set.
                    if (config.Sim != null)
                    {
                        // Slot 0 feeds the left SIM column and slot 1 the right one, matching the
                        // order ApplyConfig reads them back.
                        mCtlSim1Settings.LoadConfig(ref config.Sim[0], typeModemSettings);
                        mCtlSim2Settings.LoadConfig(ref config.Sim[1], typeModemSettings);

                        mCtlIp1.Text = config.Sim[0].Ip;
                        mCtlIp2.Text = config.Sim[1].Ip;
                    }

                    // ServerPort is shown even when its box is disabled, so the value is kept when
                    // ApplyConfig reads it back.
                    mCtlPortVal.Text = config.ServerPort.ToString();

                    if (config.Uart != null)
                    {
                        // Slot 0 goes to the control under the RS1 heading and slot 1 to the one
                        // under RS2.
                        mCtlUart1Settings.LoadConfig(config.Uart[0]);
                        mCtlUart2Settings.LoadConfig(config.Uart[1]);
                    }
                }

                JsonCfg cfg = Model.Instance.Config;
                // The second SIM column is enabled only with the reserve GSM operator.
                // ViewForAutoModemAny later forces it on again for both auto-modem layouts.
                mCtlSim2Settings.Enabled = mCtlSimGroupLabelSim2.Enabled = cfg.RsvGsmOpreratorEn;
                // The IP and server-port boxes are editable only when SystemType is Server, and
                // the second IP box also needs the reserve operator.
                mCtlIp1.Enabled = mCtlPortVal.Enabled = mCtlPort.Enabled = mCtlIp.Enabled = cfg.SystemType == (byte)JsonCfg._SystemType.Server ? true : false;
                // Example: SystemType Server with the reserve operator off enables IP1 and leaves
                // IP2 disabled.
                mCtlIp2.Enabled = cfg.RsvGsmOpreratorEn && cfg.SystemType == (byte)JsonCfg._SystemType.Server ? true : false;

                // GPRS sending is offered only when remote modem management is enabled.
                mCtlSendGPRS.Enabled = cfg.MdmRemMngEn;

                // The order of tests matters. AutoModem_2IP is tested before AutoModem, and the
                // form's own modem type also selects the single-IP auto layout. Outside auto-modem
                // modes, a non-Promodem data service with isolated ports gets the no-Promodem view
                // and Promodem gets its own view. In every other case the dispatcher-port group is
                // hidden.
                if (cfg.AutoModem_2IP())
                {
                    ViewForAutoModemAny();
                    ViewForAutoModem_2IP(cfg, config, mTypeModemSettings);
                }
                else if (cfg.AutoModem() || (mModemType == _ModemType.AutoModem))
                {
                    ViewForAutoModemAny();
                    ViewForAutoModem(cfg, config, mTypeModemSettings);
                }
                else
                {
                    if ((cfg.DsType != (byte)JsonCfg._DsType.Promodem) && cfg.DataService.IsolatedPortEn)
                    {
                        ViewForNoPromodem(cfg, config, mTypeModemSettings);
                    }
                    else if (cfg.DsType == (byte)JsonCfg._DsType.Promodem)
                    {
                        ViewForPromodem(config, mTypeModemSettings);
                    }
                    else
                    {
                        mCtlDispSoftPortGroup.Visible = false;
                        // Shrinks the form by the hidden group's height, so the docked stack
                        // leaves no empty band.
                        this.Height -= mCtlDispSoftPortGroup.Height;
                    }

                }
            }
            finally
            {
                mUartSettingsChanging = false;
            }
        }

        /// <summary>
        /// Fills the dispatcher-port group when the data service is not Promodem but isolated ports
        /// are on. Outside Edit mode, with no config, or when the stored port is below 1, the port
        /// is suggested by the Model; otherwise the stored LinkPorts[0] is shown. The additional
        /// port uses LinkPortsAdd[0] and appears only with DsaEn, matching what ApplyConfig writes
        /// in this mode.
        /// </summary>
        private void ViewForNoPromodem(JsonCfg cmnCfg, JsonModemCfg config, Tabs.TabModemList.TypeModemSettings typeModemSettings)
        {
            Model model = Model.Instance;
            // Both counters are refreshed before any port suggestion below is taken from the
            // Model.
            model.UpdateDsBscNextPortFree();
            model.UpdateDsAddNextPortFree();

            mCtlDispSoftPortGroupLabel.Text = DenotationParameters.Title1ModemSettingsNoPrirotec;
            mCtlDispSoftPortGroupLabelBasic.Text = DenotationParameters.Title2RS1NoPrirotec;
            mCtlDispSoftPortGroupLabelAdd.Text = DenotationParameters.Title2RS2NoPrirotec;
            // Centres the heading over its box. With the designer values Left 201 and Width 53,
            // the box centre is 227, so a 73-pixel label gets Left 227 - 36 = 191.
            mCtlDispSoftPortGroupLabelBasic.Left = mCtlDispSoftPortBasicVal.Left + (mCtlDispSoftPortBasicVal.Width / 2) - (mCtlDispSoftPortGroupLabelBasic.Width / 2);

            mCtlDispSoftPortGroup.Visible = true;

            int dispSoftPortBasic;
            if ((typeModemSettings != TypeModemSettings.Edit) || (config == null) || (config.LinkPorts == null) || (config.LinkPorts[0] < 1))
            {
                // The empty list means no service ports are excluded from the suggestion in this
                // mode, unlike the Promodem and auto-modem views.
                dispSoftPortBasic = model.GetNextFreePortBasic(new List<int>());
            }
            else
            {
                dispSoftPortBasic = config.LinkPorts[0];
            }
            mCtlDispSoftPortBasicVal.Text = dispSoftPortBasic.ToString();
            if (cmnCfg.DsaEn)
            {
                mCtlDispSoftPortGroupLabelBasic.Visible = true;
                mCtlDispSoftPortAddVal.Visible = true;
                mCtlDispSoftPortGroupLabelAdd.Visible = true;

                int dispSoftPortAdd;
                if ((typeModemSettings != TypeModemSettings.Edit) || (config == null) || (config.LinkPortsAdd == null) || (config.LinkPortsAdd[0] < 1))
                {
                    // The additional suggestion comes from a separate Model method and takes no
                    // busy list.
                    dispSoftPortAdd = Model.Instance.GetNextFreePortAdd();
                }
                else
                {
                    dispSoftPortAdd = config.LinkPortsAdd[0];
                }
                mCtlDispSoftPortAddVal.Text = dispSoftPortAdd.ToString();
                mCtlDispSoftPortGroupLabelAdd.Left = mCtlDispSoftPortAddVal.Left + (mCtlDispSoftPortAddVal.Width / 2) - (mCtlDispSoftPortGroupLabelAdd.Width / 2);
            }
            else
            {
                mCtlDispSoftPortAddVal.Visible = false;
                mCtlDispSoftPortGroupLabelAdd.Visible = false;
                mCtlDispSoftPortGroupLabelBasic.Visible = false;
            }
        }

        /// <summary>
        /// Promodem layout. The busy list from GetServicesPortsBusy goes into each suggestion, and
        /// the basic port suggested for a new modem is added to it so the additional suggestion
        /// cannot return the same port. The additional port is stored in LinkPorts[1], not
        /// LinkPortsAdd. mCtlModemIdVal_TextChanged calls this method again when the ID changes.
        /// </summary>
        private void ViewForPromodem(JsonModemCfg config, Tabs.TabModemList.TypeModemSettings typeModemSettings)
        {
            Model model = Model.Instance;
            model.UpdateDsBscNextPortFree();

            List<int> servicesPortsBusy = model.GetServicesPortsBusy();

            mCtlDispSoftPortGroupLabel.Text = DenotationParameters.Title1ModemSettingsPrirotec;
            mCtlDispSoftPortGroupLabelBasic.Text = DenotationParameters.Title2RS1Prirotec;
            mCtlDispSoftPortGroupLabelAdd.Text = DenotationParameters.Title2RS2Prirotec;
            mCtlDispSoftPortGroupLabelBasic.Left = mCtlDispSoftPortBasicVal.Left + (mCtlDispSoftPortBasicVal.Width / 2) - (mCtlDispSoftPortGroupLabelBasic.Width / 2);

            mCtlDispSoftPortGroup.Visible = true;

            int dispSoftPortBasic;
            if ((typeModemSettings != TypeModemSettings.Edit) || (config == null) || (config.LinkPorts == null) || (config.LinkPorts[0] < 1))
            {
                dispSoftPortBasic = model.GetNextFreePortBasic(servicesPortsBusy);
                servicesPortsBusy.Add(dispSoftPortBasic);
            }
            else
            {
                dispSoftPortBasic = config.LinkPorts[0];
            }
            mCtlDispSoftPortBasicVal.Text = dispSoftPortBasic.ToString();
            // The flag comes from the typed ID. In Edit mode LoadConfig set the ID text before
            // this call, so the flag is already computed. For a new modem only the basic port
            // shows until a valid ID is typed.
            if (DispSoftPortAddEnabled)
            {
                mCtlDispSoftPortGroupLabelBasic.Visible = true;
                mCtlDispSoftPortAddVal.Visible = true;
                mCtlDispSoftPortGroupLabelAdd.Visible = true;

                int dispSoftPortAdd;
                if ((typeModemSettings != TypeModemSettings.Edit) || (config == null) || (config.LinkPorts == null) || (config.LinkPorts[1] < 1))
                {
                    dispSoftPortAdd = Model.Instance.GetNextFreePortBasic(servicesPortsBusy);
                }
                else
                {
                    dispSoftPortAdd = config.LinkPorts[1];
                }
                mCtlDispSoftPortAddVal.Text = dispSoftPortAdd.ToString();
                mCtlDispSoftPortGroupLabelAdd.Left = mCtlDispSoftPortAddVal.Left + (mCtlDispSoftPortAddVal.Width / 2) - (mCtlDispSoftPortGroupLabelAdd.Width / 2);
            }
            else
            {
                mCtlDispSoftPortAddVal.Visible = false;
                mCtlDispSoftPortGroupLabelAdd.Visible = false;
                mCtlDispSoftPortGroupLabelBasic.Visible = false;
            }
        }

        /// <summary>
        /// Shared part of both auto-modem layouts. It hides the SIM detail rows, PIN, the Get ID
        /// button, the IP and server-port rows, the UART group and the send panel, and it shows the
        /// not-required hint beside the raised phone label. The form height is recomputed from the
        /// groups that stay visible: with the designer sizes, 97 + (165 + 30) + 87 + 37 + 36 + 30 =
        /// 482.
        /// </summary>
        private void ViewForAutoModemAny()
        {
            mCtlSim1Settings.SetVisible(false);
            mCtlSim2Settings.SetVisible(false);

            mCtlSimApn.Visible = false;
            mCtlSimAutoApn.Visible = false;
            mCtlSimUserName.Visible = false;
            mCtlSimPassword.Visible = false;

            mCtlSimPinCode.Visible =
            mCtlGetId.Visible = false;

            mCtlSimTelNoNeed.Visible = true;
            mCtlSimTelBasic.Top = 18;

            mCtlSimGroup.Height = mCtlSim1Settings.Height + 30;

            mCtlIp.Visible = mCtlIp1.Visible = mCtlIp2.Visible = mCtlPort.Visible = mCtlPortVal.Visible = false;

            mCtlPortGroup.Visible = false;
            mCtlIoPanel.Visible = false;

            this.Height = mCtlPanelId.Height + mCtlSimGroup.Height + mCtlDispSoftPortGroup.Height + mCtlDiagGroup.Height + mCtlSave.Height + 30;
            // Unlike LoadConfig, both auto-modem layouts always enable the second SIM column,
            // whatever the reserve-operator setting.
            mCtlSimGroupLabelSim2.Enabled = mCtlSim2Settings.Enabled = true;
        }

        /// <summary>
        /// Two-IP auto-modem layout. Both dispatcher boxes stay visible, but each is enabled and
        /// filled only when its service is on: DsbEn for basic, DsaEn for additional. A stored port
        /// is kept unless it is negative, so a stored 0 is shown as 0, whereas the Promodem views
        /// replace anything below 1. Both ports live in LinkPorts, slots 0 and 1.
        /// </summary>
        private void ViewForAutoModem_2IP(JsonCfg cmnCfg, JsonModemCfg config, Tabs.TabModemList.TypeModemSettings typeModemSettings)
        {
            Model model = Model.Instance;
            model.UpdateDsBscNextPortFree();

            List<int> servicesPortsBusy = model.GetServicesPortsBusy();

            mCtlDispSoftPortGroupLabel.Text = DenotationParameters.Title1ModemSettingsPrirotec;
            mCtlDispSoftPortGroupLabelBasic.Text = DenotationParameters.Title1RS1ModemSettingsLogger;
            mCtlDispSoftPortGroupLabelAdd.Text = DenotationParameters.Title1RS2ModemSettingsLogger;
            mCtlDispSoftPortGroupLabelBasic.Left = mCtlDispSoftPortBasicVal.Left + (mCtlDispSoftPortBasicVal.Width / 2) - (mCtlDispSoftPortGroupLabelBasic.Width / 2);

            mCtlDispSoftPortGroup.Visible = true;


            mCtlDispSoftPortGroupLabelBasic.Visible = true;
            mCtlDispSoftPortBasicVal.Visible = true;
            mCtlDispSoftPortGroupLabelBasic.Enabled = cmnCfg.DsbEn;
            mCtlDispSoftPortBasicVal.Enabled = cmnCfg.DsbEn;

            if (cmnCfg.DsbEn)
            {
                int dispSoftPortBasic;
                if ((typeModemSettings != TypeModemSettings.Edit) || (config == null) || (config.LinkPorts == null) || (config.LinkPorts[0] < 0))
                {
                    dispSoftPortBasic = model.GetNextFreePortBasic(servicesPortsBusy);
                    // Added so that the additional suggestion below skips the port just proposed.
                    servicesPortsBusy.Add(dispSoftPortBasic);
                }
                else
                {
                    dispSoftPortBasic = config.LinkPorts[0];
                }
                mCtlDispSoftPortBasicVal.Text = dispSoftPortBasic.ToString();
            }

            int dispSoftPortAdd;

            mCtlDispSoftPortAddVal.Visible = true;
            mCtlDispSoftPortGroupLabelAdd.Visible = true;
            mCtlDispSoftPortAddVal.Enabled = cmnCfg.DsaEn;
            mCtlDispSoftPortGroupLabelAdd.Enabled = cmnCfg.DsaEn;
            mCtlDispSoftPortGroupLabelAdd.Left = mCtlDispSoftPortAddVal.Left + (mCtlDispSoftPortAddVal.Width / 2) - (mCtlDispSoftPortGroupLabelAdd.Width / 2);

            if (cmnCfg.DsaEn)
            {
                if ((typeModemSettings != TypeModemSettings.Edit) || (config == null) || (config.LinkPorts == null) || (config.LinkPorts[1] < 0))
                {
                    dispSoftPortAdd = Model.Instance.GetNextFreePortBasic(servicesPortsBusy);
                }
                else
                {
                    dispSoftPortAdd = config.LinkPorts[1];
                }
                mCtlDispSoftPortAddVal.Text = dispSoftPortAdd.ToString();
            }
        }

        /// <summary>
        /// Single-IP auto-modem layout. Only the basic box shows, without its heading, and the
        /// additional box and heading are hidden. The stored LinkPorts[0] is kept unless it is
        /// negative, as in the two-IP layout.
        /// </summary>
        private void ViewForAutoModem(JsonCfg cmnCfg, JsonModemCfg config, Tabs.TabModemList.TypeModemSettings typeModemSettings)
        {
            Model model = Model.Instance;
            model.UpdateDsBscNextPortFree();

            List<int> servicesPortsBusy = model.GetServicesPortsBusy();

            mCtlDispSoftPortGroupLabel.Text = DenotationParameters.Title1ModemSettingsPrirotec;
            mCtlDispSoftPortGroup.Visible = true;
            mCtlDispSoftPortGroupLabelBasic.Visible = false;
            mCtlDispSoftPortBasicVal.Visible = true;
            mCtlDispSoftPortBasicVal.Enabled = true;


            int dispSoftPortBasic;
            if ((typeModemSettings != TypeModemSettings.Edit) || (config == null) || (config.LinkPorts == null) || (config.LinkPorts[0] < 0))
            {
                dispSoftPortBasic = model.GetNextFreePortBasic(servicesPortsBusy);
                servicesPortsBusy.Add(dispSoftPortBasic);
            }
            else
            {
                dispSoftPortBasic = config.LinkPorts[0];
            }
            mCtlDispSoftPortBasicVal.Text = dispSoftPortBasic.ToString();

            mCtlDispSoftPortAddVal.Visible = false;
            mCtlDispSoftPortGroupLabelAdd.Visible = false;
        }

        /// <summary>
        /// Builds the config to save from the controls. The ID text gets "000" appended and its
        /// spaces removed, so a full 13-character ID becomes 16 characters for jId.Assign. When
        /// that ID matches mConfig, mConfig itself is edited and returned, so the form's object
        /// holds the new values as soon as this returns. Otherwise a fresh JsonModemCfg is created.
        /// LinkPorts are then rebuilt according to the data-service type.
        /// </summary>
        private JsonModemCfg ApplyConfig()
        {
            jId _id = new jId();
            _id.Assign((mCtlModemIdVal.Text + "000").Replace(" ", ""));

            JsonModemCfg config = mConfig;

            if ((mConfig == null) || (_id.ABCH != mConfig._Id.ABCH))
            {
                config = new JsonModemCfg();
                config.ModemType = this.mModemType;
                config._Id = _id;
                // The mask clears the low 12 bits, the last three hex digits. For example, an Id
                // ending in ...ABC gives an UpStatus id ending in ...000.
                config.UpStatus.id.Id = config._Id.Id & 0xFFFFFFFFFFFFF000;
            }

            config.ModemName = mCtlModemNameVal.Text;
            string tmpIMEI = (Model.Instance.Config.AutoModemAny() || (mModemType == _ModemType.AutoModem)) ? IMEILoggerInfo : IMEIInfo;
            // The placeholder test ignores case. Any other text in the box is stored as the IMEI,
            // and the placeholder itself is stored as an empty string.
            if (!mCtlModemIMEIVal.Text.Equals(tmpIMEI, StringComparison.InvariantCultureIgnoreCase))
            {
                config.ModemIMEI = mCtlModemIMEIVal.Text;
            }
            else
            {
                config.ModemIMEI = "";
            }

            SimSettings[] curSims = new SimSettings[] { mCtlSim1Settings, mCtlSim2Settings };
            // Both arrays are recreated with exactly two entries, one per control, so extra
            // entries in a loaded config are dropped.
            config.Sim = new JsonModemCfg.sim[curSims.Length];

            for (int i = 0; i < config.Sim.Length; ++i)
                curSims[i].ApplyConfig(ref config.Sim[i]);

            // The addresses are stored even when the IP boxes are disabled.
            config.Sim[0].Ip = mCtlIp1.IPAddress.ToString();
            config.Sim[1].Ip = mCtlIp2.IPAddress.ToString();
            ushort um16 = 0;
            // Text that does not parse as a ushort leaves ServerPort unchanged. For example, the
            // five-digit mask allows 70000, and that value would be ignored here.
            if (UInt16.TryParse(mCtlPortVal.Text, out um16))
                config.ServerPort = um16;
            

            UartSettings[] curUarts = new UartSettings[] { mCtlUart1Settings, mCtlUart2Settings };
            config.Uart = new JsonModemCfg.uart[curUarts.Length];
            for (int i = 0; i < config.Uart.Length; ++i)
                curUarts[i].ApplyConfig(ref config.Uart[i]);

            config.bDiagnostic = mCtlDiagVal.Checked;

            Model model = Model.Instance;
            // A DsType other than Promodem always rebuilds both port arrays with -1 (no port). Only
            // slot 0 of each array is filled, and only when isolated ports are on. The early
            // returns mean the code after this if/else runs only when neither branch returns.
            if (model.Config.DsType != (byte)JsonCfg._DsType.Promodem)
            {
                config.LinkPorts = new int[] { -1, -1, -1 };
                config.LinkPortsAdd = new int[] { -1, -1, -1 };
                if (model.Config.DataService.IsolatedPortEn)
                {     
                    ushort dispPortBasic;
                    if (UInt16.TryParse(mCtlDispSoftPortBasicVal.Text, out dispPortBasic))
                    {
                        // Ports parse as ushort, so text above 65535 leaves the slot at -1.
                        config.LinkPorts[0] = dispPortBasic;
                    }
                    if (model.Config.DsaEn)
                    {
                        ushort dispPortAdd;
                        if (UInt16.TryParse(mCtlDispSoftPortAddVal.Text, out dispPortAdd))
                        {
                            config.LinkPortsAdd[0] = dispPortAdd;
                        }
                    }
                }
                return config;
            }
            else
            {
                // Auto-modem modes keep any existing arrays and overwrite only LinkPorts[0] (with
                // DsbEn) and LinkPorts[1] (with DsaEn). LinkPortsAdd is created when missing but
                // never filled here.
                if(model.Config.AutoModemAny() || mModemType == _ModemType.AutoModem)
                {
                    if (config.LinkPorts == null)
                        config.LinkPorts = new int[] { -1, -1, -1 };
                    if (config.LinkPortsAdd == null)
                        config.LinkPortsAdd = new int[] { -1, -1, -1 };

                    ushort dispPortBasic;
                    if (model.Config.DsbEn && UInt16.TryParse(mCtlDispSoftPortBasicVal.Text, out dispPortBasic))
                    {
                        config.LinkPorts[0] = dispPortBasic;
                    }

                    ushort dispPortAdd;
                    if (model.Config.DsaEn && UInt16.TryParse(mCtlDispSoftPortAddVal.Text, out dispPortAdd))
                    {
                        config.LinkPorts[1] = dispPortAdd;
                    }
                    return config;
                }
                else if (model.Config.DsType == (byte)JsonCfg._DsType.Promodem)
                {
                    // Promodem rebuilds both arrays. The basic port goes to LinkPorts[0], and the
                    // additional port goes to LinkPorts[1] only while DispSoftPortAddEnabled.
                    config.LinkPorts = new int[] { -1, -1, -1 };
                    config.LinkPortsAdd = new int[] { -1, -1, -1 };

                    ushort dispPortBasic;
                    if (UInt16.TryParse(mCtlDispSoftPortBasicVal.Text, out dispPortBasic))
                    {
                        config.LinkPorts[0] = dispPortBasic;
                    }
                    if (DispSoftPortAddEnabled)
                    {
                        ushort dispPortAdd;
                        if (UInt16.TryParse(mCtlDispSoftPortAddVal.Text, out dispPortAdd))
                        {
                            config.LinkPorts[1] = dispPortAdd;
                        }
                    }
                    return config;
                }
            }


            if (config != mConfig)
            {
                config.LinkPorts = new int[] { -1, -1, -1 };
                config.LinkPortsAdd = new int[] { -1, -1, -1 };

                if (model.Config.DsType == (byte)JsonCfg._DsType.Promodem)
                {
                    config.LinkPorts[0] = model.DsBscNextPortFree++;
                    config.LinkPorts[1] = DispSoftPortAddEnabled ? model.DsBscNextPortFree++ : 0;
                    config.LinkPorts[2] = model.Config.MdmUsbDataEn ? model.DsBscNextPortFree++ : 0;
                }
            }

            return config;
        }

        /// <summary>
        /// Runs once after Load. mCtlModemIdVal_TextChanged sets flow control only on the first
        /// UART, so this line is where the form sets it on the second.
        /// </summary>
        private void ModemSettingsForm_Shown(object sender, EventArgs e)
        {
            mCtlModemIdVal.Focus();
            mCtlUart2Settings.EnableFlowControl = false;
        }

        /// <summary>
        /// Parses the first five hex digits as a 20-bit value split into five 4-bit fields.
        /// Example: prefix "12345" gives 0x12345, so deviceClass = 1, linkChannel = 2, variant = 3,
        /// TMPMC3 = 4 and modemModel = 5. Any length other than 13 returns -1. Int32.Parse throws
        /// on non-hex text, which is why the caller runs IsHex first.
        /// </summary>
        private int CheckId(string id, JsonCfg cmnCfg)
        {
            if (id.Length == 13)
            {
                int value = Int32.Parse(id.Substring(0, 5), System.Globalization.NumberStyles.HexNumber);

                byte deviceClass = (byte)((value >> 16) & 15);
                byte linkChannel = (byte)((value >> 12) & 15);
                byte variant = (byte)((value >> 8) & 15);
                byte TMPMC3 = (byte)((value >> 4) & 15);
                byte modemModel = (byte)(value & 15);

                // A logger ID is accepted only with an SMS or GPRS field and with the variant and
                // model fields in their enum ranges. A simple-modem ID is accepted whatever its
                // other fields hold. The return value is the 20-bit prefix, or -1 when the ID is
                // rejected.
                if (((deviceClass == (byte)_DeviceClass._Logger) && ((linkChannel == (byte)_LinkChannel._SMS) || (linkChannel == (byte)_LinkChannel._GPRS)) && ((variant >= (byte)_Variant._Test) && (variant <= (byte)_Variant._3))
                    && (modemModel >= 0) && (modemModel <= (byte)_ModemModel._300))
                    || ((deviceClass == (byte)_DeviceClass.SimpleModem)))
                {
                    return value;
                }
            }
            return -1;
        }

        /// <summary>
        /// Runs on every keystroke and whenever code sets the ID. The mask holds 13 characters plus
        /// 3 literal spaces, so fewer than 16 characters means an incomplete ID. In that case the
        /// editing groups, Save and the send panel are disabled; the test on mCtlSave.Enabled skips
        /// the assignments when they are already off.
        /// </summary>
        void mCtlModemIdVal_TextChanged(object sender, EventArgs e)
        {
            if (mCtlModemIdVal.Text.Length < 16)
            {
                if (mCtlSave.Enabled == true)
                {
                    this.mCtlSimGroup.Enabled = this.mCtlPortGroup.Enabled = this.mCtlDispSoftPortGroup.Enabled = this.mCtlDispSoftPortGroupLabel.Enabled = 
                        mCtlDiagGroup.Enabled = mCtlSave.Enabled = mCtlIoSendPanel.Enabled = false;
                }
            }
            else
            {
                string sID = mCtlModemIdVal.Text.Replace(" ", "");

                // A complete but non-hex ID leaves the enabled state as it was.
                if (!IsHex(sID))
                    return;

                JsonCfg cmnCfg = Model.Instance.Config;

                int value = CheckId(sID, cmnCfg);

                // The groups switch only when validity changes. mCtlSave.Enabled serves as the
                // record of the last result.
                if ((value != -1 && mCtlSave.Enabled == false) || (value == -1 && mCtlSave.Enabled == true))
                {
                    this.mCtlSimGroup.Enabled = this.mCtlPortGroup.Enabled = this.mCtlDispSoftPortGroup.Enabled = this.mCtlDispSoftPortGroupLabel.Enabled = mCtlSave.Enabled = (value != -1);
                    mCtlDiagGroup.Enabled = value != -1;
                }

                // Sending also needs a loaded config and the typed ID present in the Model's modem
                // list.
                mCtlIoSendPanel.Enabled = (value != -1) && (mConfig != null && Model.Instance.CheckModemInList(sID));

                // Example: value 0x12345 gives AAA 0x123, BB 0x45, B2 5 and A1 1.
                if (value != -1)
                {
                    AAA = value >> 8;
                    BB = (byte)(value & 0xFF);

                    B2 = (byte)(value & 15);
                    A1 = (byte)(value >> 16);

                    // UART1 is enabled for any nonzero fifth digit, with flow control only when
                    // that digit is 2.
                    mCtlUart1Settings.Enabled = (B2 != 0);
                    mCtlUart1Settings.EnableFlowControl = (B2 == 2);

                    // The second UART and the additional port depend on the shared data-service
                    // type and on B2, compared with _LinkChannel values. A simple-modem ID always
                    // gets the additional port.
                    mCtlUart2Settings.Enabled = (cmnCfg.DsType == (byte)JsonCfg._DsType.Promodem && (B2 == (byte)(_LinkChannel._SMS) || B2 == (byte)(_LinkChannel._Mgr))) || (B2 == (byte)(_LinkChannel._MgrDs));
                    DispSoftPortAddEnabled = ((cmnCfg.DsType == (byte)JsonCfg._DsType.Promodem) && (B2 == (byte)(_LinkChannel._SMS) || B2 == (byte)(_LinkChannel._Mgr))) || (A1 == (byte)(_DeviceClass.SimpleModem));

                    if (String.IsNullOrEmpty(mCtlModemNameVal.Text) && value != -1)
                    {
                        // An empty name defaults to the six-character middle group of the ID. For
                        // example, sID "1234567890ABC" gives "67890A".
                        mCtlModemNameVal.Text = sID.Substring(5, 6);
                    }

                    // In auto-modem modes the layout stays as LoadConfig set it. In Promodem it is
                    // rebuilt, because DispSoftPortAddEnabled may just have changed.
                    if (cmnCfg.AutoModemAny() || (mModemType == _ModemType.AutoModem))
                    {
                        return;
                    }
                    else if (cmnCfg.DsType == (byte)JsonCfg._DsType.Promodem)
                    {
                        ViewForPromodem(mConfig, mTypeModemSettings);
                    }
                    
                }
            }
        }

        /// <summary>
        /// The file name is the ID as 13 hex digits plus ".json". The existing-file check applies
        /// to new modems, changed IDs and any mode other than Edit, so editing a modem under the
        /// same ID overwrites its file. On success the callback gets the old and new config before
        /// the mode becomes Edit, so it sees the mode the form was opened with.
        /// </summary>
        private bool SaveConfig()
        {
            JsonModemCfg config = ApplyConfig();

            string fileName = System.IO.Path.Combine(MdmUpdater.ConfigRootPath, config._Id.ABCH.ToString("X13") + ".json");

            if (((mConfig == null) || (mConfig._Id.ABCH != config._Id.ABCH) || (mTypeModemSettings != Tabs.TabModemList.TypeModemSettings.Edit)) && File.Exists(fileName))
            {
                MessageBox.Show(string.Format("Модем с ID = {0} уже существует!", config._Id.ABCH.ToString("X13")), "Ошибка");
                return false;
            }

            try
            {
                Serializer.Serialize(config, fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                return false;
            }

            var _oldConfig = mConfig;

            mConfig = config;
            // Runs after mConfig is replaced and before the mode switches to Edit. A null callback
            // is skipped.
            mDelegate?.DynamicInvoke(_oldConfig, config, this.mTypeModemSettings);

            mTypeModemSettings = Tabs.TabModemList.TypeModemSettings.Edit;
            // Uses mConfig.uId here, where mCtlModemIdVal_TextChanged checks the typed string. The
            // send panel stays enabled only if the Model lists the modem.
            mCtlIoSendPanel.Enabled = Model.Instance.CheckModemInList(this.mConfig.uId);

            return true;
        }

        /// <summary>
        /// The IP check runs first, then the port check; each shows its own message, and saving
        /// happens only when both pass.
        /// </summary>
        private void mCtlSave_Click(object sender, EventArgs e)
        {
            if (!CheckIp()) { return; }
            if (!CheckDispSoftPorts()) return;

            SaveConfig();
        }

        private void mCtlSend_Click(object sender, EventArgs e)
        {
            if (!CheckIp()) { return; }
            if (!CheckDispSoftPorts()) return;

            // Every send first saves the config; a failed save stops the send. The checks below
            // then read mConfig, which at this point holds the values just saved.
            if (!SaveConfig()) return;

            // CheckBeforeUpdate returns an empty string when nothing is missing. Otherwise its
            // text is shown and no send happens.
            string _buffer = CheckBeforeUpdate();
            if (_buffer.Length != 0)
            {
                MessageBox.Show(_buffer);
            }
            else if (sender == mCtlSendFile)
            {                
                // Works on the config just saved. Its _Id is taken from UpStatus.id, its 'S' part
                // is set from the shared SS value, and UpN is applied before the binary's name and
                // content are built. These changes happen after the JSON file was written.
                mConfig._Id = mConfig.UpStatus.id;
                mConfig._Id['S'] = Model.Instance.Config.SS;
                mConfig._Id.UpN();

                // Writes the shared config to config.json in the working directory. A failure
                // stops the method before the binary is written.
                try { Serializer.Serialize(Model.Instance.Config, "config.json"); }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                    return;
                }

                try
                {
                    // The binary's name is the full 64-bit Id as 16 hex digits.
                    string fileName = System.IO.Path.Combine(MdmUpdater.ConfigRootPath, mConfig._Id.Id.ToString("X16") + ".bin");
                    System.IO.File.WriteAllBytes(fileName, MdmUpdater.BuildBin(Model.Instance.Config, mConfig, Model.Instance.Config.SS, 0));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
            }
            else if (sender == mCtlSendUSB)
            {
                if (mCtlSendUSBVal.Items.Count == 0)
                    RefreshUsbList();
                else
                {
                    // The port name is read on the UI thread before the task starts, because
                    // WinForms controls must not be used from a worker thread.
                    string serialPortName = mCtlSendUSBVal.Text;

                    new Task(() =>
                    {
                        // Holding Shift when the task reads the modifier keys passes false to
                        // Update.
                        bool en = (ModifierKeys != Keys.Shift);
                        MdmDirectUpdater.Update(serialPortName, mConfig, en);

                        // A Confirm state after the first pass triggers a second Update on the
                        // same port.
                        if (mConfig.UpStatus.state == UpdateStatus.State.Confirm)
                        {
                            MdmDirectUpdater.Update(serialPortName, mConfig, en);
                        }
                    }).Start();
                }
            }
            else if (sender == mCtlSendGPRS)
            {
                // Holding Ctrl passes true as the second argument.
                Model.Instance.RemoteUpdater.Update(mConfig._Id.ABCH, ModifierKeys == Keys.Control);
            }
        }

        /// <summary>
        /// Gathers every missing field for an update into one message; an empty result lets the
        /// send go ahead. SIM checks skip disabled SIM columns. An APN is required only without
        /// automatic APN, and an IP only where its box is enabled. The remaining checks read the
        /// shared config: the firmware file, the data-service addresses outside Server mode, and
        /// the update-service address when remote management is on.
        /// </summary>
        private string CheckBeforeUpdate()
        {
            StringBuilder result = new StringBuilder();
            StringBuilder sb = new StringBuilder();

            SimSettings[] curSims = new SimSettings[] { mCtlSim1Settings, mCtlSim2Settings };
            IPAddressControlLib.IPAddressControl[] curSimIp = new IPAddressControlLib.IPAddressControl[] { mCtlIp1, mCtlIp2 };

            // After SaveConfig, mConfig.Sim has two entries, matching the two control arrays
            // indexed here.
            for (int i = 0; i < mConfig.Sim.Length; ++i)
            {
                if(!curSims[i].Enabled)
                { }
                else
                {
                    if (!mConfig.Sim[i].AutoApnEn)
                    {
                        if (mConfig.Sim[i].Apn.Trim().Length == 0)
                            sb.AppendLine("  - APN");
                    }
                    if (curSimIp[i].Enabled)
                      if (BitConverter.ToInt32(curSimIp[i].GetAddressBytes(), 0) == 0)
                          sb.AppendLine("  - IP-адрес");

                    if (sb.Length != 0)
                    {
                        // Example: SIM1 with an empty APN and no IP adds one heading line and two
                        // "  - " lines. sb is cleared afterwards for the next SIM.
                        result.AppendLine("* SIM" + (i + 1) + "не заполнены поля:");
                        result.Append(sb);
                    }
                    sb.Clear();
                }
            }

            // A blank line separates the SIM entries from the general ones.
            if (result.Length != 0) result.AppendLine("");

            
            JsonCfg cmnCfg = Model.Instance.Config;
            
            // A null FwFileName becomes an empty name, which resolves to the firmware folder
            // itself. File.Exists is false for a folder, so the error is reported.
            string fileName = Path.Combine(MdmUpdater.FirmwareRootPath, cmnCfg.FwFileName ?? "");            
            if (!File.Exists(fileName))
                result.AppendLine("* Не найден файл прошивки");

            // SystemType Server skips the data-service address checks. The update-service check
            // below still runs in every mode.
            if(Model.Instance.Config.SystemType == (byte)JsonCfg._SystemType.Server)
            {
            }
            else
            {
                // For each service the IP is checked when DNS is not selected, and the DNS name
                // otherwise. An IP that does not parse counts as missing. DsType indexes the
                // service-name tables.
                if (!cmnCfg.DataService.DnsSelected)
                {
                    IPAddress dsbIp;
                    if (!IPAddress.TryParse(cmnCfg.DataService.Ip, out dsbIp) || BitConverter.ToInt32(dsbIp.GetAddressBytes(), 0) == 0)
                        result.AppendLine(string.Format("* Не указан IP-адрес Интернет Провайдера {0} (Настройки Подключений)", DenotationParameters.DsbName[cmnCfg.DsType]));
                }
                else
                {
                    if (string.IsNullOrEmpty(cmnCfg.DataService.Dns))
                        result.AppendLine(string.Format("* Не указан DNS-адрес Интернет Провайдера {0} (Настройки Подключений)", DenotationParameters.DsbName[cmnCfg.DsType]));
                }

                // The additional service is checked only when it is enabled.
                if (cmnCfg.DsaEn)
                {
                    if (!cmnCfg.DataServiceAdd.DnsSelected)
                    {
                        IPAddress dsaIp;
                        if (!IPAddress.TryParse(cmnCfg.DataServiceAdd.Ip, out dsaIp) || BitConverter.ToInt32(dsaIp.GetAddressBytes(), 0) == 0)
                            result.AppendLine(string.Format("* Не указан IP-адрес Интернет Провайдера {0} (Настройки Подключений)", DenotationParameters.DsaName[cmnCfg.DsType]));
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(cmnCfg.DataServiceAdd.Dns))
                            result.AppendLine(string.Format("* Не указан DNS-адрес Интернет Провайдера {0} (Настройки Подключений)", DenotationParameters.DsaName[cmnCfg.DsType]));
                    }
                }
            }


            // The update-service check does not depend on SystemType.
            if (cmnCfg.MdmRemMngEn)
            {
                if (!cmnCfg.UpdateService.DnsSelected)
                {
                    IPAddress ups;
                    if (!IPAddress.TryParse(cmnCfg.UpdateService.Ip, out ups) || BitConverter.ToInt32(ups.GetAddressBytes(), 0) == 0)
                        result.AppendLine("* Не указан IP-адресс Интернет Провайдера Сервисное ПО (Настройки Подключений)");
                }
                else
                {
                    if (string.IsNullOrEmpty(cmnCfg.UpdateService.Dns))
                        result.AppendLine("* Не указан DNS-адрес Интернет Провайдера Сервисное ПО (Настройки Подключений)");
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Returns true whenever the lookup does not throw. ipAddress is then the first IPv4 entry,
        /// or null if there is none. Any exception gives false and null.
        /// </summary>
        public bool ResolveHost(string ipDest, out IPAddress ipAddress)
        {
            bool bResult = false;

            try
            {
                ipAddress = Dns.GetHostEntry(ipDest).AddressList.
                    FirstOrDefault(x => x.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                bResult = true;
            }
            catch (Exception)
            {
                ipAddress = null;
                bResult = false;
            }

            return bResult;
        }


        /// <summary>
        /// Shared by both dispatcher boxes. It colours the text red when the check fails and uses
        /// the parent's colour otherwise. It also runs when the ViewFor methods set the text.
        /// </summary>
        private void mCtlDispSoftPortBasicVal_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox maskedTextBox = (MaskedTextBox)sender;
            if (CheckDispSoftPortInternal(maskedTextBox) != Model.ResultCheckFreePortCode.Ok)
            {
                maskedTextBox.ForeColor = Color.Red;
            }
            else
                maskedTextBox.ForeColor = maskedTextBox.Parent.ForeColor;
        }

        /// <summary>
        /// Checks one dispatcher port box. Non-numeric text is InvalidValue, and 0 is accepted as
        /// no port. In the two-IP and Promodem paths the two boxes must hold different ports, and
        /// the Model receives the service busy list. Otherwise the Model is told whether this is
        /// the additional port and gets an empty list. id is the port this modem already stores for
        /// the same slot, or -1 when there is none. The begin port comes from the matching
        /// connecting rule.
        /// </summary>
        private Model.ResultCheckFreePortCode CheckDispSoftPortInternal(MaskedTextBox mTextObj)
        {
            int curPort;
            if (!int.TryParse(mTextObj.Text, out curPort))
            {
                return Model.ResultCheckFreePortCode.InvalidValue;
            }
            else if (curPort == 0)
            {
                return Model.ResultCheckFreePortCode.Ok;
            }
            else
            {
                // Any box other than the basic one counts as the additional box.
                bool IsDispSoftPortAdd = (mTextObj != mCtlDispSoftPortBasicVal);
                int id = -1;

                ushort port = IsDispSoftPortAdd ? Model.Instance.Config.DsAddConnectingRule.BegPort : Model.Instance.Config.DsConnectingRule.BegPort;

                if (Model.Instance.Config.AutoModem_2IP())
                {
                    // The two boxes are compared only when the other service is enabled.
                    if (IsDispSoftPortAdd && Model.Instance.Config.DsbEn)
                    {
                        int myPort;
                        if (int.TryParse(mCtlDispSoftPortBasicVal.Text, out myPort))
                        {
                            if (myPort == curPort)
                                return Model.ResultCheckFreePortCode.AlredyExist;
                        }
                    }
                    if (!IsDispSoftPortAdd && Model.Instance.Config.DsaEn)
                    {
                        int myPort;
                        if (int.TryParse(mCtlDispSoftPortAddVal.Text, out myPort))
                        {
                            if (myPort == curPort)
                                return Model.ResultCheckFreePortCode.AlredyExist;
                        }
                    }
                    if (mConfig != null && mConfig.LinkPorts != null)
                    {
                        id = IsDispSoftPortAdd ? mConfig.LinkPorts[1] : mConfig.LinkPorts[0];
                    }

                    List<int> localServicesPortsBusy = Model.Instance.GetServicesPortsBusy();
                    return Model.Instance.CheckFreePort(curPort, id, port, false, localServicesPortsBusy);
                }
                else
                {
                    if (Model.Instance.Config.DsType == (byte)JsonCfg._DsType.Promodem)
                    {
                        if (DispSoftPortAddEnabled)
                        {
                            if (IsDispSoftPortAdd)
                            {
                                int myPort = 0;
                                if (int.TryParse(mCtlDispSoftPortBasicVal.Text, out myPort))
                                {
                                    if (myPort == curPort)
                                        return Model.ResultCheckFreePortCode.AlredyExist;
                                }
                            }
                            else
                            {
                                int myPort = 0;
                                if (int.TryParse(mCtlDispSoftPortAddVal.Text, out myPort))
                                {
                                    if (myPort == curPort)
                                        return Model.ResultCheckFreePortCode.AlredyExist;
                                }
                            }
                        }
                        // In Promodem the additional port lives in LinkPorts[1].
                        if (mConfig != null && mConfig.LinkPorts != null)
                        {
                            id = IsDispSoftPortAdd ? mConfig.LinkPorts[1] : mConfig.LinkPorts[0];
                        }

                        List<int> localServicesPortsBusy = Model.Instance.GetServicesPortsBusy();
                        return Model.Instance.CheckFreePort(curPort, id, port, false, localServicesPortsBusy);
                    }
                    else
                    {
                        if (mConfig != null && mConfig.LinkPorts != null && mConfig.LinkPortsAdd != null)
                        {
                            // Outside Promodem the additional port lives in LinkPortsAdd[0].
                            id = IsDispSoftPortAdd ? mConfig.LinkPortsAdd[0] : mConfig.LinkPorts[0];
                        }

                        return Model.Instance.CheckFreePort(curPort, id, port, IsDispSoftPortAdd, new List<int>());
                    }
                }
            }
        }

        /// <summary>
        /// Returns true without any check when dispatcher ports are not used. Otherwise the basic
        /// port is checked first and the additional port next, under the same conditions that made
        /// it visible. The first failure shows its message and stops. Only the non-Promodem
        /// additional check passes isAdd true, so its messages use the additional begin port and
        /// the next free additional port.
        /// </summary>
        private bool CheckDispSoftPorts()
        {
            if ((Model.Instance.Config.DsType != (byte)JsonCfg._DsType.Promodem) && !Model.Instance.Config.DataService.IsolatedPortEn)
            {
                return true;
            }
            else if (Model.Instance.Config.AutoModem_2IP())
            {
                if (Model.Instance.Config.DsbEn)
                {
                    Model.ResultCheckFreePortCode tempValue = CheckDispSoftPortInternal(mCtlDispSoftPortBasicVal);
                    if (tempValue != Model.ResultCheckFreePortCode.Ok)
                    {
                        ShowErrorPortMessage(tempValue, mCtlDispSoftPortBasicVal.Text, false);
                        return false;
                    }
                }
                if (Model.Instance.Config.DsaEn)
                {
                    Model.ResultCheckFreePortCode tempValue = CheckDispSoftPortInternal(mCtlDispSoftPortAddVal);
                    if (tempValue != Model.ResultCheckFreePortCode.Ok)
                    {
                        ShowErrorPortMessage(tempValue, mCtlDispSoftPortAddVal.Text, false);
                        return false;
                    }
                }
                return true;
            }
            else
            {
                Model.ResultCheckFreePortCode tempValue = CheckDispSoftPortInternal(mCtlDispSoftPortBasicVal);
                if (tempValue != Model.ResultCheckFreePortCode.Ok)
                {
                    ShowErrorPortMessage(tempValue, mCtlDispSoftPortBasicVal.Text, false);
                    return false;
                }
                if ((Model.Instance.Config.DsType != (byte)JsonCfg._DsType.Promodem) && (Model.Instance.Config.DsaEn))
                {
                    Model.ResultCheckFreePortCode tempValue2 = CheckDispSoftPortInternal(mCtlDispSoftPortAddVal);
                    if (tempValue2 != Model.ResultCheckFreePortCode.Ok)
                    {
                        ShowErrorPortMessage(tempValue2, mCtlDispSoftPortAddVal.Text, true);
                        return false;
                    }
                }
                if ((Model.Instance.Config.DsType == (byte)JsonCfg._DsType.Promodem) && (DispSoftPortAddEnabled))
                {
                    Model.ResultCheckFreePortCode tempValue2 = CheckDispSoftPortInternal(mCtlDispSoftPortAddVal);
                    if (tempValue2 != Model.ResultCheckFreePortCode.Ok)
                    {
                        ShowErrorPortMessage(tempValue2, mCtlDispSoftPortAddVal.Text, false);
                        return false;
                    }
                }
                return true;

            }
        }

        /// <summary>
        /// Builds the message for a result code; codes without a case keep the default text. For
        /// AlredyExist in Promodem, a port held by a data service is told apart from one held by
        /// another modem, and for a modem the next free port is suggested. Text that does not
        /// parse, such as "abc", becomes port -1 for the lookup.
        /// </summary>
        private void ShowErrorPortMessage(Model.ResultCheckFreePortCode result, string value, bool isAdd)
        {
            string stringForShow = "Неожидаемое поведение. Обратитесь к разработчику.";
            switch (result)
            {
                case Model.ResultCheckFreePortCode.InvalidValue: stringForShow = string.Format("Значение {0} невалидно", value); break;
                case Model.ResultCheckFreePortCode.LessMinValue: stringForShow = string.Format("Значение {0} менее значения \"Начальный порт\" = {1}", value, 
                    isAdd ? Model.Instance.Config.DsAddConnectingRule.BegPort : Model.Instance.Config.DsConnectingRule.BegPort); break;
                case Model.ResultCheckFreePortCode.AlredyExist:
                    int curPort;
                    if (!int.TryParse(value, out curPort))
                    {
                        curPort = -1;
                    }
                    Model m = Model.Instance;

                    List<int> localServicesPortsBusy = m.Config.DsType == (byte)JsonCfg._DsType.Promodem ? m.GetServicesPortsBusy() : new List<int>();


                    if (m.Config.DsType == (byte)JsonCfg._DsType.Promodem && localServicesPortsBusy.Contains(curPort))
                    {
                        stringForShow = string.Format("Порт {0} уже занят службой данных.", value);
                    }
                    else
                    {
                        ulong? id = Model.Instance.GetModemIDOnPort(curPort);
                        int port = isAdd ? Model.Instance.GetNextFreePortAdd() : Model.Instance.GetNextFreePortBasic(localServicesPortsBusy);
                        stringForShow = string.Format("Порт {0} уже занят модемом ID = {1}.\nСледующий свободный порт = {2}", value, id.HasValue ? id.Value.ToString("X13") : "нет данных", port);
                    }
                    break;
            }
            MessageBox.Show(stringForShow, "Ошибка");
        }

        /// <summary>
        /// Checks IP1 always and IP2 only with the reserve operator, each against the ABCH of the
        /// typed ID, built the same way as in ApplyConfig.
        /// </summary>
        private bool CheckIp()
        {
            // IP addresses are checked only when SystemType is Server, the only mode in which
            // LoadConfig enables the IP boxes.
            if(Model.Instance.Config.SystemType != (byte)JsonCfg._SystemType.Server)
            { return true; }

            jId _id = new jId();
            _id.Assign((mCtlModemIdVal.Text + "000").Replace(" ", ""));
            Model.ResultCheckFreeIpCode result = CheckDispSoftIpInternal(mCtlIp1, _id.ABCH);
            if (result != Model.ResultCheckFreeIpCode.Ok)
            {
                ShowErrorIpMessage(result, mCtlIp1.Text, _id.ABCH, Model.Instance.Config.RsvGsmOpreratorEn);
                return false;
            }
            else if(Model.Instance.Config.RsvGsmOpreratorEn)
            {
                result = CheckDispSoftIpInternal(mCtlIp2, _id.ABCH);
                if (result != Model.ResultCheckFreeIpCode.Ok)
                {
                    ShowErrorIpMessage(result, mCtlIp2.Text, _id.ABCH, Model.Instance.Config.RsvGsmOpreratorEn);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Empty text or Model.IpEmpty gives NotSet. With the reserve operator, the two SIM
        /// addresses must differ, or the result is AnySimExist. Model.CheckFreeIp decides in all
        /// remaining cases.
        /// </summary>
        private Model.ResultCheckFreeIpCode CheckDispSoftIpInternal(IPAddressControlLib.IPAddressControl mTextObj, ulong id)
        {
            string ip = mTextObj.ToString();

            if (string.IsNullOrEmpty(ip) || ip.Equals(Model.IpEmpty))
            {
                return Model.ResultCheckFreeIpCode.NotSet;
            }
            else
            {
                if(Model.Instance.Config.RsvGsmOpreratorEn)
                {
                    if((mTextObj == mCtlIp1) && ip.Equals(mCtlIp2.ToString()) ||
                        ((mTextObj == mCtlIp2) && ip.Equals(mCtlIp1.ToString())))
                        return Model.ResultCheckFreeIpCode.AnySimExist;
                }

                return Model.Instance.CheckFreeIp(ip, id, Model.Instance.Config.RsvGsmOpreratorEn);
            }
        }

        /// <summary>
        /// Same default-message pattern as ShowErrorPortMessage. AlredyExist looks up the owning
        /// modem, and AnySimExist names this modem's own ID.
        /// </summary>
        private void ShowErrorIpMessage(Model.ResultCheckFreeIpCode result, string value, ulong id, bool RsvGsmOperatorEn)
        {
            string stringForShow = "Неожидаемое поведение. Обратитесь к разработчику.";
            switch (result)
            {
                case Model.ResultCheckFreeIpCode.AlredyExist:
                    ulong? _id = Model.Instance.GetModemIDOnIp(value, id, RsvGsmOperatorEn);
                    stringForShow = string.Format("IP адрес '{0}' уже занят модемом ID = {1}.", value, _id.HasValue ? _id.Value.ToString("X13") : "нет данных");
                    break;
                case Model.ResultCheckFreeIpCode.AnySimExist:
                    stringForShow = string.Format("IP адрес '{0}' уже назначен другой Sim модема ID = {1}.", value, id.ToString("X13"));
                    break;
                case Model.ResultCheckFreeIpCode.NotSet:
                    stringForShow = string.Format("Не задан IP адрес ('{0}').", value);
                    break;
            }
            MessageBox.Show(stringForShow, "Ошибка");
        }

        /// <summary>
        /// With no ports listed, the click only refreshes the list; even if the refresh finds
        /// ports, the read starts on the next click. Otherwise the buttons are disabled and the
        /// read runs on a task. The result comes back through Model.NotifyGetId and
        /// OnGetIdFromModem, and SetId enables the buttons again.
        /// </summary>
        private void mCtlGetId_Click(object sender, EventArgs e)
        {
            if (mCtlSendUSBVal.Items.Count == 0)
            {
                RefreshUsbList();
                if (mCtlSendUSBVal.Items.Count == 0)
                {
                    MessageBox.Show("Не указан COM-порт", "Ошибка");
                }
                return;
            }

            string serialPortName = mCtlSendUSBVal.Text;

            // блокнуть кнопки
            mCtlGetId.Enabled = false;
            mCtlSendUSB.Enabled = false;

            new Task(() =>
            {
                ulong id = MdmDirectUpdater.GetId(serialPortName);
                Model.Instance.NotifyGetId(id);
            }).Start();
        }



        /// <summary>
        /// Copies one UART's settings to the other when the ID is not a simple modem and either B2
        /// equals _GprsRadioRadio, or AAA is 545 and BB is 0x11. 545 is 0x221, so that second test
        /// matches the ID prefix 0x22111.
        /// </summary>
        void UartSettingsChanged(object sender, ReadOnlyEventArgs<JsonModemCfg.uart> e)
        {
            if (A1 != (byte)_DeviceClass.SimpleModem && (B2 == (byte)(_LinkChannel._GprsRadioRadio) || (AAA == 545 && BB == 0x11))) // рации 
            {
                // Returns during LoadConfig and during the copy below. Loading the other control
                // therefore cannot start a copy back.
                if (mUartSettingsChanging)
                {
                    return;
                }

                mUartSettingsChanging = true;
                (sender == mCtlUart1Settings ? mCtlUart2Settings : mCtlUart1Settings).LoadConfig(e.Parameter);
                mUartSettingsChanging = false;
            }
        }

        /// <summary>
        /// Same pattern as the port boxes: red when CheckDispSoftIpInternal fails. The SIM
        /// addresses are compared with each other, but editing one box does not recolour the other.
        /// </summary>
        private void mCtlIp_TextChanged(object sender, EventArgs e)
        {
            IPAddressControlLib.IPAddressControl tmpIPAddressControl = (IPAddressControlLib.IPAddressControl)sender;

            jId _id = new jId();
            _id.Assign((mCtlModemIdVal.Text + "000").Replace(" ", ""));
            if (CheckDispSoftIpInternal(tmpIPAddressControl, _id.ABCH) != Model.ResultCheckFreeIpCode.Ok)
            {
                tmpIPAddressControl.ForeColor = Color.Red;
            }
            else
                tmpIPAddressControl.ForeColor = tmpIPAddressControl.Parent.ForeColor;
        }
    }
}
