/*
 * A WinForms tab that shows and edits the system section of the shared configuration in
 * Model.Instance.Config. LoadConfig copies the config into the controls while the loading flag is
 * set, and ApplyConfig copies the controls back. Several handlers write into the config at once:
 * the system type, the data-service port rules and remote management. They then raise
 * DsTypeOrSystemTypeChanged or FwSSChanged for other parts of the program. Which groups are
 * visible or enabled depends on three things: whether the system type is an auto-modem one, which
 * data-service type is selected, and the firmware number mFwSS, tested against 75.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace obvilor.Tabs {
  public partial class TabComnSystem : UserControl {
    /// <summary>
    /// Warning shown whenever the data-service type is not index 0; {0} is filled with 74 by every
    /// caller.
    /// </summary>
    const string FwInfoWarnOldVersion = "Для возможности выбора старой прошивки\r\n" +
      "версии {0} и ниже - настройте режим работы \r\n" +
      "для Службы Данных: PRIROTEC GSMService";
    /// <summary>
    /// Shown when type 0 is selected and the firmware number is 75 or more; both {0} slots receive
    /// 74.
    /// </summary>
    const string FwInfoWarnOldVersionUpdate = "Если в вашем модеме установлена \r\n" +
      "версия прошивки {0} и ниже,\r\n" +
      "то для возможности дальнейшей \r\nего настройки – нажмите кнопку 'Прошивка'\r\n" +
      "и выберите файл прошивки версии {0} или ниже.";
    /// <summary>
    /// Shown when type 0 is selected and the firmware number is below 75; {0} receives 75.
    /// </summary>
    const string FwInfoWarnNewVersion = "Для выбора режимов работы модема \r\n" +
      "без Службы Данных PRIROTEC GSMService, \r\n" +
      "выберите Прошивку версии {0} или выше.";
    /// <summary>
    /// systemTypeMap is a field initializer, so it is already filled here; replacing the designer
    /// items keeps combo index i equal to systemTypeMap[i].
    /// </summary>
    public TabComnSystem() {
      InitializeComponent();

      mCtlSystemTypeVal.Items.Clear();
      mCtlSystemTypeVal.Items.AddRange(systemTypeMap.Select(x => x.Name).ToArray());
    }

    /// <summary>
    /// Pairs a combo caption with the configuration enum value it stands for.
    /// </summary>
    public class SystemTypeMap {
      public string Name { get; set; }
      public JsonCfg._SystemType SystemType { get; set; }
    };
    /// <summary>
    /// List order is combo order: every handler converts SelectedIndex to a system type by indexing
    /// this list.
    /// </summary>
    public List<SystemTypeMap> systemTypeMap = new List<SystemTypeMap>() {
        new SystemTypeMap {Name = "GPRS Постоянный Надежный. Модем = Клиент", SystemType = JsonCfg._SystemType.Client},
        new SystemTypeMap {Name = "GPRS Постоянный или Временный. Модем = Сервер", SystemType = JsonCfg._SystemType.Server},
        new SystemTypeMap {Name = "GPRS Временный: Call Back. Модем = Клиент", SystemType = JsonCfg._SystemType.Callback},
        new SystemTypeMap {Name = "Модем M-серии = Клиент", SystemType = JsonCfg._SystemType.AutoModem},
        new SystemTypeMap {Name = "Модем M-серии = Клиент. 2 TCP + 2 RS", SystemType = JsonCfg._SystemType.AutoModem_2IP},
      };

    /// <summary>
    /// Firmware file and number chosen on this tab; the file name reaches the config only through
    /// ApplyConfig or a successful pick, and mFwSS only feeds UpdateHwInfoWarning.
    /// </summary>
    string mFwFileName;
    byte mFwSS;

    // Требуется при формировании режима работы модема
    public Action DsTypeOrSystemTypeChanged { get; set; }
    // Требуется при формировании комментария режима работы
    public Action FwSSChanged { get; set; }

    /// <summary>
    /// Set for the duration of LoadConfig so the system-type handler returns at once instead of
    /// rewriting the config.
    /// </summary>
    bool loading;

    public void LoadConfig() {
      loading = true;

      var cfg = Model.Instance.Config;
      // The system type can be changed only while the modem list is empty; a stored SystemType
      // that matches no list entry selects index 0.
      bool emptyModemList = Model.Instance.ModemList.Count == 0;
      // Системные параметры
      mCtlSystemTypeVal.SelectedIndex = systemTypeMap.Select((x, i) => new { SystemType = (byte)x.SystemType, i })
        .FirstOrDefault(x => x.SystemType == cfg.SystemType)?.i ?? 0;
      mCtlSystemTypeVal.Enabled = emptyModemList;
      // DsType must lie within the combo's three items. This assignment fires
      // mCtlDsTypeVal_SelectedIndexChanged, which ignores loading and runs before mFwSS is
      // reloaded below.
      mCtlDsTypeVal.SelectedIndex = cfg.DsType;            // Выбранный тип службы данных
      mCtlDsaEn.Checked = cfg.DsaEn;                         // Cлужба данных дополнительная/основная

      // Резервирование
      mCtlRsvInetProviderEn.Checked = cfg.RsvInetProviderEn; // Потеря Интернэт-провайдера
      mCtlRsvGsmOpreratorEn.Checked = cfg.RsvGsmOpreratorEn; // Потеря сети GSM

      // Модем
      mCtlMdmUsbDataEn.Checked = cfg.MdmUsbDataEn;
      // MdmDiagMode: 0 off, 1 USB, 2 RsB, 3 RsD; any value above 3 ticks the enable box with no
      // radio button checked.
      mCtlMdmDiagEn.Checked = cfg.MdmDiagMode != 0;
      mCtlMdmDiagUsb.Checked = cfg.MdmDiagMode == 1;
      mCtlMdmDiagRsB.Checked = cfg.MdmDiagMode == 2;
      mCtlMdmDiagRsD.Checked = cfg.MdmDiagMode == 3;
      mCtlMdmRemMngEn.Checked = cfg.MdmRemMngEn;
      mCtlMdmNoDataRebootTOVal.Text = cfg.NoDataRebootTO.ToString();
      // A firmware number of 0 is shown as empty text.
      mCtlMdmFwInfo.Text = cfg.SS == 0 ? "" : cfg.SS.ToString();

      mCtlSystemTypeVal_SelectedIndexChanged(this, new EventArgs());

      mFwFileName = cfg.FwFileName;
      mFwSS = cfg.SS;

      // Аварийные SMS сообщения
      var tels = new Control[] { mCtlSmsAlarmPhone1Val, mCtlSmsAlarmPhone2Val, mCtlSmsAlarmPhone3Val, mCtlSmsAlarmPhone4Val };
      // Phone boxes beyond the stored array get empty text, and entries past the fourth are
      // ignored.
      for (int i = 0; i < tels.Length; ++i) {
        var s = i < cfg.AlarmTel.Length ? cfg.AlarmTel[i] : "";
        tels[i].Text = s;
      }
      mCtlSmsAlarmNoDsConTOVal.Text = cfg.NoDsConTO.ToString();
      var ens = new Control[] { mCtlSmsAlarmNoDsbConTel1En, mCtlSmsAlarmNoDsbConTel2En, mCtlSmsAlarmNoDsbConTel3En, mCtlSmsAlarmNoDsbConTel4En };
      // Bit i drives box i+1, so a mask of 5 (0101) checks №1 and №3.
      for (int i = 0; i < ens.Length; ++i)
        ((CheckBox)ens[i]).Checked = ((cfg.NoConTelEnMask >> i & 1) != 0);

      // An out-of-range trigger value leaves the combo's previous selection unchanged.
      if (cfg.SensorTrigger < mCtlSmsAlarmSensorTriggerVal.Items.Count)
        mCtlSmsAlarmSensorTriggerVal.SelectedIndex = cfg.SensorTrigger;  // условие срабатывания датчика
      ens = new Control[] { mCtlSmsAlarmSensorTel1En, mCtlSmsAlarmSensorTel2En, mCtlSmsAlarmSensorTel3En, mCtlSmsAlarmSensorTel4En };
      for (int i = 0; i < ens.Length; ++i)
        ((CheckBox)ens[i]).Checked = ((cfg.SensorTelEnMask >> i & 1) != 0);
      mCtlSmsAlarmSensorRaiseTextVal.Text = cfg.SensorRaiseText;
      mCtlSmsAlarmSensorFallTextVal.Text = cfg.SensorFallText;

      // Visibility first, then captions, then the firmware warning, which reads the mFwSS just
      // reloaded.
      VisibleSettingsFromSystemType();

      UpdateDenotationParameters(cfg.DsType);

      UpdateHwInfoWarning();

      loading = false;
    }

    /// <summary>
    /// Always returns true. A bad reboot timeout keeps the old value, while a bad SMS timeout is
    /// replaced by 30.
    /// </summary>
    public bool ApplyConfig() {
      var cfg = Model.Instance.Config;
      // Системные параметры
      cfg.SystemType = mCtlSystemTypeVal.SelectedIndex < 0 ? (byte)0 : (byte)systemTypeMap[mCtlSystemTypeVal.SelectedIndex].SystemType;
      cfg.DsType = mCtlDsTypeVal.SelectedIndex < 0 ? (byte)0 : (byte)mCtlDsTypeVal.SelectedIndex;            // Выбранный тип службы данных
      // For auto-modem types the data-service group is hidden, so its checkbox is not copied back.
      if (!cfg.AutoModemAny()) {
        cfg.DsaEn = mCtlDsaEn.Checked;                         // Cлужба данных дополнительная/основная
      }
      cfg.DsaNecessaryEn = false;

      // Резервирование
      cfg.RsvInetProviderEn = mCtlRsvInetProviderEn.Checked; // Потеря Интернэт-провайдера
      cfg.RsvGsmOpreratorEn = mCtlRsvGsmOpreratorEn.Checked; // Потеря сети GSM

      // Модем
      cfg.MdmUsbDataEn = mCtlMdmUsbDataEn.Checked;
      // The first checked radio button wins; diagnostics enabled with none checked stores 0.
      cfg.MdmDiagMode = (byte)(!mCtlMdmDiagEn.Checked ? 0 : mCtlMdmDiagUsb.Checked ? 1 : mCtlMdmDiagRsB.Checked ? 2 : mCtlMdmDiagRsD.Checked ? 3 : 0);
      cfg.MdmRemMngEn = mCtlMdmRemMngEn.Checked;            //Удаленная настройка
      // Text outside 0–255, for example "300" or an empty box, leaves NoDataRebootTO untouched.
      if (byte.TryParse(mCtlMdmNoDataRebootTOVal.Text, out var NoDataRebootTOVal))
        cfg.NoDataRebootTO = NoDataRebootTOVal;
      cfg.FwFileName = mFwFileName;

      // SMS уведомления
      cfg.AlarmTel = new string[4];
      var tels = new Control[] { mCtlSmsAlarmPhone1Val, mCtlSmsAlarmPhone2Val, mCtlSmsAlarmPhone3Val, mCtlSmsAlarmPhone4Val };
      for (int i = 0; i < tels.Length; ++i)
        cfg.AlarmTel[i] += tels[i].Text;
      // Accepts 0–65535; anything else writes 30.
      if (ushort.TryParse(mCtlSmsAlarmNoDsConTOVal.Text, out var NoDsConTOVal)) {
        cfg.NoDsConTO = NoDsConTOVal;
      } else {
        cfg.NoDsConTO = 30;
      }
      var ens = new Control[] { mCtlSmsAlarmNoDsbConTel1En, mCtlSmsAlarmNoDsbConTel2En, mCtlSmsAlarmNoDsbConTel3En, mCtlSmsAlarmNoDsbConTel4En };
      // The mask is rebuilt from zero: with №2 and №4 checked it becomes 2|8 = 10.
      cfg.NoConTelEnMask = 0;
      for (int i = 0; i < ens.Length; ++i)
        if (((CheckBox)ens[i]).Checked)
          cfg.NoConTelEnMask |= (byte)(1 << i);
      // With no selection, the index -1 is cast to byte.
      cfg.SensorTrigger = (byte)mCtlSmsAlarmSensorTriggerVal.SelectedIndex;  // условие срабатывания датчика
      ens = new Control[] { mCtlSmsAlarmSensorTel1En, mCtlSmsAlarmSensorTel2En, mCtlSmsAlarmSensorTel3En, mCtlSmsAlarmSensorTel4En };
      cfg.SensorTelEnMask = 0;
      for (int i = 0; i < ens.Length; ++i)
        if (((CheckBox)ens[i]).Checked)
          cfg.SensorTelEnMask |= (byte)(1 << i);
      cfg.SensorRaiseText = mCtlSmsAlarmSensorRaiseTextVal.Text;
      cfg.SensorFallText = mCtlSmsAlarmSensorFallTextVal.Text;
      return true;
    }

    /// <summary>
    /// Lets the user pick a firmware file, updating the shown number and the warning and notifying
    /// FwSSChanged.
    /// </summary>
    private void mCtlMdmFw_Click(object sender, EventArgs e) {
      var model = Model.Instance;
      using var openFileDialog1 = new OpenFileDialog();
      openFileDialog1.InitialDirectory = obvilor.Tabs.TabModemListControls.MdmUpdater.FirmwareRootPath;
      string fileName = model.Config.FwFileName;
      if (!string.IsNullOrEmpty(fileName))
        openFileDialog1.FileName = fileName;
      openFileDialog1.Filter = "binary files (*.bin)|*.bin|All files (*.*)|*.*";
      openFileDialog1.FilterIndex = 1;
      openFileDialog1.RestoreDirectory = true;

      if (openFileDialog1.ShowDialog() == DialogResult.OK) {
        // The file must sit directly in FirmwareRootPath, compared case-insensitively; a file in a
        // subfolder is rejected.
        if (!string.Equals(Path.GetDirectoryName(openFileDialog1.FileName), Tabs.TabModemListControls.MdmUpdater.FirmwareRootPath, StringComparison.CurrentCultureIgnoreCase)) {
          MessageBox.Show("Файл должен находиться в директории firmware");
        } else {
          // The firmware number comes from the file name; a result of 0 is displayed as "error".
          var newSS = JsonCfg.DeduceSS(openFileDialog1.SafeFileName);
          // The two custom data-service types refuse firmware below 75, including an undeducible
          // 0.
          if (mCtlDsTypeVal.SelectedIndex != 0 && newSS < 75) {
            MessageBox.Show(string.Format(FwInfoWarnOldVersion, 74), "Ошибка!");
          } else {
            mCtlMdmFwInfo.Text = newSS == 0 ? "error" : newSS.ToString();
            mFwFileName = openFileDialog1.SafeFileName;
            mFwSS = newSS;
            // Returns true only when type 0 is selected; otherwise the name stays in mFwFileName
            // until ApplyConfig.
            if(UpdateHwInfoWarning()) {
              model.Config.FwFileName = mFwFileName;
            }
            FwSSChanged?.Invoke();
          }
        }
      }
    }

    /// <summary>
    /// The port choices are usable only while diagnostics output is ticked.
    /// </summary>
    private void mCtlMdmDiagEn_CheckedChanged(object sender, EventArgs e) {
      mCtlMdmDiagRsB.Enabled = mCtlMdmDiagRsD.Enabled = mCtlMdmDiagUsb.Enabled = mCtlMdmDiagEn.Checked;
    }

    /// <summary>
    /// Writes the chosen system type straight into the config and forces DsbEn on. It then
    /// refreshes visibility, port rules and captions in that order, and notifies listeners last.
    /// </summary>
    private void mCtlSystemTypeVal_SelectedIndexChanged(object sender, EventArgs e) {
      if (loading)
        return;
      JsonCfg cfg = Model.Instance.Config;
      cfg.SystemType = (byte)systemTypeMap[mCtlSystemTypeVal.SelectedIndex].SystemType;
      cfg.DsbEn = true;
      if (cfg.AutoModemAny()) {
        // Auto-modem types force the data-service type to 0; if the index changes, its own handler
        // also runs, so the port rules and notification run twice.
        mCtlDsTypeVal.SelectedIndex = 0;
        cfg.DsType = 0;
        if (cfg.AutoModem()) {
          cfg.DsaEn = false;
        }
      }
      VisibleSettingsFromSystemType();
      ManagerDsTypeAndSystemType();
      UpdateDenotationParameters((byte)mCtlDsTypeVal.SelectedIndex);
      DsTypeOrSystemTypeChanged?.Invoke();
    }

    /// <summary>
    /// Auto-modem types hide every settings group and lock the data-service combo; the help button
    /// is moved 10 pixels below the lowest visible group.
    /// </summary>
    private void VisibleSettingsFromSystemType() {
      bool b = Model.Instance.Config.AutoModemAny();
      mCtlDsGroupLabel.Visible = !b;
      mCtlDsGroup.Visible = !b;
      mCtlReservingGroupLabel.Visible = !b;
      mCtlReservingGroup.Visible = !b;
      mCtlModemGroupLabel.Visible = !b;
      mCtlModemGroup.Visible = !b;
      mCtlSmsAlarmGroupLabel.Visible = !b;
      mCtlSmsAlarmGroup.Visible = !b;
      mCtlInfoGroup.Visible = !b;


      mCtlDsTypeVal.Enabled = !b;
      if (!b) {
        // The reboot-timeout row is hidden only for the Client system type.
        mCtlMdmNoDataRebootTOVal.Visible = mCtlMdmNoDataRebootTODim.Visible =
          mCtlMdmNoDataRebootTO.Visible = systemTypeMap[mCtlSystemTypeVal.SelectedIndex].SystemType != JsonCfg._SystemType.Client;
        mCtlHelpButton.Top = mCtlModemGroup.Top + mCtlModemGroup.Height + 10;
      } else {
        mCtlHelpButton.Top = mCtlRegimGroup.Top + mCtlRegimGroup.Height + 10;
      }
      UpdateHwInfoWarning();
    }

    private void mCtlDsTypeVal_SelectedIndexChanged(object sender, EventArgs e) {
      ManagerDsTypeAndSystemType();
      UpdateDenotationParameters((byte)mCtlDsTypeVal.SelectedIndex);
      DsTypeOrSystemTypeChanged?.Invoke();
      UpdateHwInfoWarning();
    }

    /// <summary>
    /// Sets the isolated-port flags and starting ports for both data services from the data-service
    /// index and the system type; index -1 changes nothing.
    /// </summary>
    private void ManagerDsTypeAndSystemType() {
      var cfg = Model.Instance.Config;
      switch (mCtlDsTypeVal.SelectedIndex) {
        case 0:   // PRIROTEC GSMService (рекомендуется)
          cfg.DataService.IsolatedPortEn = cfg.DataServiceAdd.IsolatedPortEn = false;
          // Type 0 turns isolation off and makes the additional rule start at the main rule's
          // port.
          cfg.DsAddConnectingRule.BegPort = cfg.DsConnectingRule.BegPort;
          break;
        case 1:   // Пользовательская без аутентификации
          // Without authentication, isolation is on for every system type except Server, and each
          // rule then starts at its service's own port.
          cfg.DataService.IsolatedPortEn = cfg.DataServiceAdd.IsolatedPortEn = systemTypeMap[mCtlSystemTypeVal.SelectedIndex].SystemType != JsonCfg._SystemType.Server;
          if(cfg.DataService.IsolatedPortEn) {
            cfg.DsConnectingRule.BegPort = cfg.DataService.Port;
            cfg.DsAddConnectingRule.BegPort = cfg.DataServiceAdd.Port;
          }
          break;
        case 2:   // Пользовательская с аутентификацией
          // With authentication, only Server forces isolation off; otherwise the existing flag
          // decides whether the ports are copied.
          if (systemTypeMap[mCtlSystemTypeVal.SelectedIndex].SystemType == JsonCfg._SystemType.Server)
            cfg.DataService.IsolatedPortEn = cfg.DataServiceAdd.IsolatedPortEn = false;
          if (cfg.DataService.IsolatedPortEn) {
            cfg.DsConnectingRule.BegPort = cfg.DataService.Port;
            cfg.DsAddConnectingRule.BegPort = cfg.DataServiceAdd.Port;
          }
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// cfg.DsaEn itself is written only in ApplyConfig; this handler just reruns the port rules and
    /// notifies listeners.
    /// </summary>
    private void mCtlDsaEn_CheckedChanged(object sender, EventArgs e) {
      ManagerDsTypeAndSystemType();
      DsTypeOrSystemTypeChanged?.Invoke();
    }

    /// <summary>
    /// dsType indexes every DenotationParameters caption array, so it must be a valid index for
    /// each of them.
    /// </summary>
    private void UpdateDenotationParameters(byte dsType) {
      mCtlDsGroupLabel.Text = DenotationParameters.DsaGroupName[dsType];
      mCtlDsaEn.Text = DenotationParameters.DsaName[dsType];
      mCtlRsvInetProviderEn.Text = DenotationParameters.RsvInetProviderName[dsType];
      mCtlMdmDiagRsB.Text = DenotationParameters.MdmDiagRsBName[dsType];
      mCtlMdmNoDataRebootTO.Text = DenotationParameters.MdmNoDataRebootTOName[dsType];
    }

    /// <summary>
    /// Returns true only for data-service type 0. A custom type shows the old-firmware hint and
    /// leaves the SMS group's state as it was. Type 0 with mFwSS below 75 (for example 74, or 0
    /// when no file was chosen) locks the type combo and disables the SMS group. Type 0 with 75 or
    /// more re-enables them.
    /// </summary>
    private bool UpdateHwInfoWarning() {
      var cfg = Model.Instance.Config;
      bool hf_setting_valid = mFwSS >= 75;
      bool ListIsEmpty = Model.Instance.ModemList.Count == 0;
      bool autoModemAny = cfg.AutoModemAny();
      if (mCtlDsTypeVal.SelectedIndex != 0) {
        mCtlMdmFwInfoWarn.Text = string.Format(FwInfoWarnOldVersion, 74);
        // The type combo stays editable only with an empty modem list and a non-auto-modem system
        // type.
        mCtlDsTypeVal.Enabled = ListIsEmpty && !autoModemAny;
        return false;
      } else if (!hf_setting_valid) {
        mCtlDsTypeVal.Enabled = false;
        mCtlMdmFwInfoWarn.Text = string.Format(FwInfoWarnNewVersion, 75);
        mCtlSmsAlarmGroup.Enabled = false;
        return true;
      } else {
        mCtlMdmFwInfoWarn.Text = string.Format(FwInfoWarnOldVersionUpdate, 74);
        mCtlDsTypeVal.Enabled = ListIsEmpty && !autoModemAny;
        mCtlSmsAlarmGroup.Enabled = true;
        return true;
      }
    }

    /// <summary>
    /// Shows the about dialog modally and disposes of it when it closes.
    /// </summary>
    private void mCtlHelpButton_Click(object sender, EventArgs e) {
      using var frm = new Form_About(Model.Instance.mVersionController);
      frm.ShowDialog();
    }

    /// <summary>
    /// Also fires when LoadConfig sets the box, which simply writes the loaded value back.
    /// </summary>
    private void mCtlMdmRemMngEn_CheckedChanged(object sender, EventArgs e) {
      JsonCfg cfg = Model.Instance.Config;
      cfg.MdmRemMngEn = mCtlMdmRemMngEn.Checked;
    }
  }
}
