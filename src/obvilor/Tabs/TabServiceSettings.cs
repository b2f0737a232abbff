/*
 * Hosts the WinForms tab that edits the service settings of the shared Model.Instance.Config for
 * three columns: Dsb, Dsa and Mng. LoadConfig moves stored values into the child panels, and the
 * Get*Controls helpers pick which fields to hide or disable. ApplyConfig validates and writes the
 * panels back, then renumbers modem link ports and rewrites the modem files when a start port or
 * connector type has changed. The update buttons chain ApplyConfig, a socket IP check, the XML
 * build in SaveCfgSd and DsRemoteUpdater.Update. Reentrancy flags stop the linked Dsb/Dsa panels
 * from echoing each other's changes back in a loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;  
using System.Windows.Forms;
using System.Xml;
using obvilor.Tabs.TabServiceSettingsControls;
using Util;
using obvilor.Tabs.TabModemListControls;

namespace obvilor.Tabs
{
    public class TabServiceSettings : UserControl
    {
        /// <summary>
        /// Event payload that a SoftBasicSettings column raises when its isolated-port option
        /// changes. It carries the raising column, the start port as text and the new checked
        /// state, so IsolatedPortChanging can mirror the change to the other column.
        /// </summary>
        public class IsolatedPortParam
        {
            public object Sender { get; set; }
            public string StartPort { get; set; }
            public bool Checked { get; set; }
        }

        /// <summary>
        /// Names of fields to hide. Lists of these, built by GetUnvisibleControlsDs and
        /// GetUnvisibleControlsMng, are passed to the child panels' LoadConfig, and the tab also
        /// reads ConnectionPanel and UpdatePanel itself.
        /// </summary>
        public enum UnvisibleControls
        {
            IsLogger,
            ServiceId,
            IP,
            IPReserve,
            Port,
            IsolatedPortEn,
            SerialPort,
            ConnectionPanel,
            UpdatePanel,
            Info
        }

        /// <summary>
        /// Names of fields to show but lock. GetDisableControlsDs builds the list from the service
        /// type and whether any modems exist, and the child panels' LoadConfig calls receive it.
        /// </summary>
        public enum DisableControls
        {
            IsolatedPortEn,
            DsId,
            IsolatedPort,
            BegPort,
            NoDataTO,
        }

        /// <summary>
        /// Raised with (checked, column) when a diagnostics checkbox changes, where column is 0 for
        /// Dsb and 1 for Dsa. It may be null, so each call site tests it first.
        /// </summary>
        public Action<bool, int> DiagConnectStatusChanged { get; set; }
        /// <summary>
        /// Set while connector settings are copied from one panel to the other and during
        /// LoadConfig, so the change handler returns at once instead of copying again.
        /// </summary>
        private bool mConnectiorSettingsChanging = false;
        /// <summary>
        /// Connector type seen at the last load or change. A different type marks the modem ports
        /// of both columns for renumbering.
        /// </summary>
        private ConnectorSettings.ConnectiorSettings_.ConnectorType mLastConnectorType = ConnectorSettings.ConnectiorSettings_.ConnectorType.None;
        /// <summary>
        /// Reentrancy guard for IsolatedPortChanging. SetIsolatedPort on the other column may raise
        /// the same event again.
        /// </summary>
        bool mIsolatedPortChanging;
        /// <summary>
        /// Pending-renumber flags for the Dsb (Basic) and Dsa (Add) modem ports. They are set by a
        /// connector-type change or a start-port change, consumed and cleared in ApplyConfig, and
        /// LoadConfig does not reset them.
        /// </summary>
        bool mChangePortsOfModemsBasic = false;
        bool mChangePortsOfModemsAdd = false;
        /// <summary>
        /// Start ports recorded at load time or at the last apply. ApplyConfig compares them with
        /// the connector panels to notice a new start port. A value of -1 means nothing has been
        /// recorded yet.
        /// </summary>
        int mLastBegPortBasic = -1;
        int mLastBegPortAdd = -1;

        public TabServiceSettings()
        {
            InitializeComponent();
            // Both connector panels share one handler, which uses the sender to find the opposite
            // panel. Only the Dsb and Dsa basic panels are wired to IsolatedPortChanging, and the
            // Mng panel is not.
            mCtlConrDsb.ConnectiorSettingsChanged += mCtlConrDsb_ConnectiorSettingsChanged;
            mCtlConrDsa.ConnectiorSettingsChanged += mCtlConrDsb_ConnectiorSettingsChanged;
            mCtlBasicDsb.IsolatedPortChanged += IsolatedPortChanging;
            mCtlBasicDsa.IsolatedPortChanged += IsolatedPortChanging;
            // Stretches each IP box so its right edge lines up with the port label below it. With
            // the designer sizes for Dsb, the port label's Right is 90 + 37 = 127, so the width
            // becomes 127 - 34 = 93.
            mCtlDsbUpdateIp.Width = mCtlDsbUpdatePort.Right - mCtlDsbUpdateIp.Left;
            mCtlDsaUpdateIp.Width = mCtlDsaUpdatePort.Right - mCtlDsaUpdateIp.Left;
        }

        /// <summary>
        /// Keeps the Dsb and Dsa connector panels on the same settings, and does so only for the
        /// Promodem service type. If assigning the opposite panel's ConnectiorSettings raises its
        /// own change event, the guard flag makes that nested call return without copying again.
        /// </summary>
        void mCtlConrDsb_ConnectiorSettingsChanged(object sender, ReadOnlyEventArgs<ConnectorSettings.ConnectiorSettings_> e)
        {
            if (Model.Instance.Config.DsType != (byte)JsonCfg._DsType.Promodem) return;
            if (mConnectiorSettingsChanging) return;
            mConnectiorSettingsChanging = true;
            // A renumber is armed only when none is pending already and the connector type really
            // changed. Then both columns get new link ports at the next ApplyConfig, starting from
            // their BegPort.
            if (!mChangePortsOfModemsBasic && !mChangePortsOfModemsAdd && (mLastConnectorType != e.Parameter.connectorType))
            {
                mLastConnectorType = e.Parameter.connectorType;
                mChangePortsOfModemsBasic = true;
                mChangePortsOfModemsAdd = true;
            }
            (sender == mCtlConrDsb ? mCtlConrDsa : mCtlConrDsb).ConnectiorSettings = e.Parameter; // вторая панель тоже переключается в serial или socket (только Инверторы)
            mConnectiorSettingsChanging = false;
        }

        /// <summary>
        /// Mirrors one column's isolated-port choice to the other column. When the option is turned
        /// on, it also pushes the start port into the connector panel of the column that raised it.
        /// </summary>
        void IsolatedPortChanging(IsolatedPortParam value)
        {
            // The Mng column sets its own port by hand, so its changes are never mirrored.
            if (value.Sender == mCtlBasicMng) return; // Задается вручную
            if (mIsolatedPortChanging) return;
            mIsolatedPortChanging = true;
            var other = value.Sender == mCtlBasicDsb ? mCtlBasicDsa : mCtlBasicDsb;
            other.SetIsolatedPort(value);
            if (value.Checked)
            {
                if (value.Sender == mCtlBasicDsb) mCtlConrDsb.SetBegPort(value.StartPort);
                else mCtlConrDsa.SetBegPort(value.StartPort);
            }
            // Index 1 of PortName is the caption used with isolated ports, and index 0 is the
            // caption used without them. UpdateDenotationParameters reads the same pair from the
            // stored DataService flag.
            mCtlPort.Text = DenotationParameters.PortName[value.Checked ? 1 : 0];
            mIsolatedPortChanging = false;
        }

        /// <summary>
        /// Fills every control from Model.Instance.Config. The connector change handler is muted
        /// for the whole load so that loading does not arm a port renumber. Setting the enable
        /// checkboxes fires their CheckedChanged handlers if the value changes, and those handlers
        /// load that column again from the same config.
        /// </summary>
        public void LoadConfig()
        {
            mConnectiorSettingsChanging = true;
            var config = Model.Instance.Config;
            mCtlDsbEn.Checked = config.DsbEn;
            mCtlDsaEn.Checked = config.DsaEn;
            // One pair of lists is shared by Dsb and Dsa. MngLoadConfig builds its own list and
            // may add to it, so these Ds lists stay unchanged by it.
            List<UnvisibleControls> unvisibleControlsDs = GetUnvisibleControlsDs(config);
            List<DisableControls> disableControlsDs = GetDisableControlsDs(config);
            DsbLoadConfig(config, unvisibleControlsDs, disableControlsDs);
            DsaLoadConfig(config, unvisibleControlsDs, disableControlsDs);
            // The baselines are taken after both columns are loaded, so the first ApplyConfig only
            // renumbers if the user changes the type or start port afterwards.
            mLastConnectorType = mCtlConrDsb.ConnectiorSettings.connectorType;
            mLastBegPortBasic = mCtlConrDsb.ConnectiorSettings.port;
            mLastBegPortAdd = mCtlConrDsa.ConnectiorSettings.port;

            mCtlUpdateLabel.Text = config.MdmRemMngEn
                ? DenotationParameters.TitleUpdateLabelText1
                : DenotationParameters.TitleUpdateLabelText2;
            mCtlGatewayInfoLbl.Enabled = config.MdmRemMngEn;
            mCtlConnectionPanel.Visible = !unvisibleControlsDs.Contains(UnvisibleControls.ConnectionPanel);
            mCtlUpdatePanel.Visible = !unvisibleControlsDs.Contains(UnvisibleControls.UpdatePanel);

            List<UnvisibleControls> unvisibleControlsMng = GetUnvisibleControlsMng(config); ;
            List<DisableControls> disableControlsMng = GetDisableControlsMng(config);
            MngLoadConfig(config, unvisibleControlsMng, disableControlsMng);

            // Captions are set after the columns are loaded, and layout runs last. It needs the
            // labels' final text widths to center them.
            UpdateDenotationParameters(config);
            VisibleSettingsFromSystemType(config);
            mConnectiorSettingsChanging = false;
        }

        /// <summary>
        /// Rearranges the group panel for the logger system types (AutoModemAny) against the other
        /// types. Logger types hide the service id, IP, reserve IP and isolated-port rows, then
        /// pull the port and timeout rows up. The Mng column, gateway section, Dsa update panel and
        /// Dsa diagnostics box are hidden in logger mode. Only the 2IP logger variant shows the
        /// Dsb/Dsa enable checkboxes.
        /// </summary>
        private void VisibleSettingsFromSystemType(JsonCfg config)
        {
            bool isLogger = config.AutoModemAny();
            bool basicLogger = config.AutoModem();
            bool basAndAddLogger = config.AutoModem_2IP();

            mCtlSvcId.Visible = !isLogger;
            mCtlIp.Visible = !isLogger;
            mCtlIpRsv.Visible = !isLogger;
            mCtlIsolatedPort.Visible = !isLogger;
            // In logger mode the port row moves to y = 20, and otherwise it sits right under the
            // isolated-port row (89 + 31 = 120 with the designer sizes). The timeout row is always
            // stacked under the port row, at 20 + 32 = 52 in logger mode.
            mCtlPort.Top = isLogger ? 20 : mCtlIsolatedPort.Top + mCtlIsolatedPort.Height;
            mCtlNoDataTO.Top = mCtlPort.Top + mCtlPort.Height;

            mCtlDsbLabel.Visible = !basicLogger;
            mCtlDsaLabel.Visible = !basicLogger;
            mCtlBasicDsa.Visible = !basicLogger;
            mCtlConrDsa.Visible = !basicLogger;
            mCtlDsbEn.Visible = mCtlDsaEn.Visible = basAndAddLogger;
            if (isLogger)
            {
                // In logger mode each column label is right-aligned to its diagnostics checkbox,
                // and the enable checkbox sits immediately to the label's left.
                mCtlDsbLabel.Left = mCtlDiagConDsb.Right - mCtlDsbLabel.Width;
                mCtlDsbEn.Left = mCtlDsbLabel.Left - mCtlDsbEn.Width;
                mCtlDsaLabel.Left = mCtlDiagConDsa.Right - mCtlDsaLabel.Width;
                mCtlDsaEn.Left = mCtlDsaLabel.Left - mCtlDsaEn.Width;
                // The panel is cut to end at the timeout row, so with the designer sizes its
                // height becomes 52 + 28 = 80.
                mCtlGroupSettingsPanel.Height = mCtlNoDataTO.Top + mCtlNoDataTO.Height;
            }
            else
            {
                // Centers each label over its column. With column width 130 and a label width of
                // 76, the offset is (130 - 76) / 2 = 27. A label wider than its column is clamped
                // to offset 0 and starts at the column's left edge.
                int dsbOffset = (mCtlBasicDsb.Width - mCtlDsbLabel.Width) / 2;
                if (dsbOffset < 0) dsbOffset = 0;
                mCtlDsbLabel.Left = mCtlBasicDsb.Left + dsbOffset;
                int dsaOffset = (mCtlBasicDsa.Width - mCtlDsaLabel.Width) / 2;
                if (dsaOffset < 0) dsaOffset = 0;
                mCtlDsaLabel.Left = mCtlBasicDsa.Left + dsaOffset;
                // Outside logger mode, the panel height ends at the bottom of the Mng column: 20 +
                // 160 = 180 with the designer sizes.
                mCtlGroupSettingsPanel.Height = mCtlBasicMng.Top + mCtlBasicMng.Height;
            }

            mCtlGatewayLabel.Visible = !isLogger;
            mCtlGatewayPanel.Visible = !isLogger;

            mCtlBasicMng.Visible = !isLogger;
            mCtlMngLabel.Visible = !isLogger;
            mCtlDsaUpdatePanel.Visible = !isLogger;
            mCtlDiagConDsa.Visible = !isLogger;
        }

        /// <summary>
        /// Loads the Mng column, and every Mng control is enabled only when MdmRemMngEn is set. The
        /// caller's unvisible list is extended in place with IPReserve when the reserve internet
        /// provider is off.
        /// </summary>
        void MngLoadConfig(JsonCfg config, List<UnvisibleControls> unvisibleControls, List<DisableControls> disableControls)
        {
            mCtlMngLabel.Enabled = mCtlBasicMng.Enabled = mCtlGatwayMng.Enabled = config.MdmRemMngEn;
            if (!config.RsvInetProviderEn)
            {
                unvisibleControls.Add(UnvisibleControls.IPReserve);
            }
            // config.UpdateService and its Gateway go in by ref, so the panels work against the
            // fields inside the shared config and not against local copies.
            mCtlBasicMng.LoadConfig(config.SS, ref config.UpdateService, unvisibleControls, disableControls);
            mCtlGatwayMng.LoadConfig(ref config.UpdateService.Gateway, unvisibleControls, disableControls);
        }

        /// <summary>
        /// The Mng column never offers the isolated-port option, whatever the config holds. The
        /// config parameter is not read here.
        /// </summary>
        private static List<UnvisibleControls> GetUnvisibleControlsMng(JsonCfg config)
        {
            return new List<UnvisibleControls> { UnvisibleControls.IsolatedPortEn, };
        }

        private static List<DisableControls> GetDisableControlsMng(JsonCfg config)
        {
            return new List<DisableControls>();
        }

        /// <summary>
        /// Loads the Dsa column. Its gateway panel is shown only for the Callback system type, and
        /// all of its inputs follow DsaEn. The connector panel also receives the Callback flag, and
        /// the disabled list is passed to it.
        /// </summary>
        void DsaLoadConfig(JsonCfg config, List<UnvisibleControls> unvisibleControls, List<DisableControls> disableControls)
        {
            bool rsvProvider = config.SystemType == (byte)JsonCfg._SystemType.Callback;
            mCtlGatwayDsa.Visible = rsvProvider;
            mCtlGatwayDsa.Enabled = mCtlDsaLabel.Enabled = mCtlBasicDsa.Enabled = mCtlDsaUpdatePanel.Enabled = config.DsaEn;
            mCtlConrDsa.Enabled = config.DsaEn;
            mCtlBasicDsa.LoadConfig(config.SS, ref config.DataServiceAdd, unvisibleControls, disableControls);
            mCtlGatwayDsa.LoadConfig(ref config.DataServiceAdd.Gateway, unvisibleControls, disableControls);
            // Диспетчерский ПО
            mCtlConrDsa.LoadConfig(ref config.DsAddConnectingRule, rsvProvider, disableControls);
            // The update port is shown even when it is 0, unlike the Dsb column. ApplyConfig
            // parses any non-empty text back, so "0" round-trips as 0.
            mCtlDsaUpdateIp.Text = config.DataServiceAdd.IpCtl;
            mCtlDsaUpdatePort.Text = config.DataServiceAdd.PortCtl.ToString();
            // Диагностика
            mCtlDiagConDsa.Enabled = config.DsType == (byte)JsonCfg._DsType.Promodem && config.DsaEn;
            mCtlDiagConDsa.Checked = mCtlDiagConDsa.Enabled && config.DataServiceAdd.DiagConnectStatus;
        }

        /// <summary>
        /// Loads the Dsb column with the same steps as DsaLoadConfig. The connector panel follows
        /// DsbEn here, and Dsa's follows DsaEn.
        /// </summary>
        void DsbLoadConfig(JsonCfg config, List<UnvisibleControls> unvisibleControls, List<DisableControls> disableControls)
        {
            bool rsvProvider = config.SystemType == (byte)JsonCfg._SystemType.Callback;
            mCtlGatwayDsb.Enabled = mCtlDsbLabel.Enabled = mCtlBasicDsb.Enabled = mCtlConrDsb.Enabled = config.DsbEn;
            mCtlBasicDsb.LoadConfig(config.SS, ref config.DataService, unvisibleControls, disableControls);
            mCtlGatwayDsb.Visible = rsvProvider;
            mCtlGatwayDsb.LoadConfig(ref config.DataService.Gateway, unvisibleControls, disableControls);
            // Диспетчерский ПО
            mCtlConrDsb.LoadConfig(ref config.DsConnectingRule, rsvProvider, disableControls);
            mCtlDsbUpdateIp.Text = config.DataService.IpCtl;
            // A PortCtl of 0 is shown as empty text. ApplyConfig skips parsing empty text, so the
            // stored 0 stays as it is.
            mCtlDsbUpdatePort.Text = config.DataService.PortCtl != 0 ? config.DataService.PortCtl.ToString() : "";
            // Диагностика
            mCtlDiagConDsb.Enabled = config.DsType == (byte)JsonCfg._DsType.Promodem;
            mCtlDiagConDsb.Checked = mCtlDiagConDsb.Enabled && config.DataService.DiagConnectStatus;
        }

        /// <summary>
        /// Builds the lock list for the Dsb/Dsa columns. Once any modem exists, the start port is
        /// locked, and the isolated-port mode is also locked for types other than Promodem, so
        /// saved modem port numbering is not changed from here. For example, a
        /// UserNoneAuthentication config with two modems yields IsolatedPortEn, IsolatedPort,
        /// BegPort and DsId.
        /// </summary>
        private static List<DisableControls> GetDisableControlsDs(JsonCfg config)
        {
            var disableControlsDs = new List<DisableControls>();
            if (config.DsType == (byte)JsonCfg._DsType.Promodem || config.DsType == (byte)JsonCfg._DsType.UserNoneAuthentication)
            {
                disableControlsDs.Add(DisableControls.IsolatedPortEn);
            }
            if (config.DsType != (byte)JsonCfg._DsType.Promodem && Model.Instance.ModemList.Count > 0)
            {
                disableControlsDs.Add(DisableControls.IsolatedPort);
            }
            if (Model.Instance.ModemList.Count > 0)
            {
                disableControlsDs.Add(DisableControls.BegPort);
            }
            if (config.DsType == (byte)JsonCfg._DsType.UserNoneAuthentication)
            {
                disableControlsDs.Add(DisableControls.DsId);
            }
            if (config.AutoModemAny())
            {
                disableControlsDs.Add(DisableControls.NoDataTO);
            }
            return disableControlsDs;
        }

        /// <summary>
        /// Builds the hide list for the Dsb/Dsa columns and their panels. Info is always hidden.
        /// Logger configs return early with a fixed set, so the Server and Promodem rules below
        /// never apply to them.
        /// </summary>
        private static List<UnvisibleControls> GetUnvisibleControlsDs(JsonCfg config)
        {
            var unvisibleControlsDs = new List<UnvisibleControls> { UnvisibleControls.Info };
            if (config.AutoModemAny())
            {
                unvisibleControlsDs.Add(UnvisibleControls.IsLogger);
                unvisibleControlsDs.Add(UnvisibleControls.ServiceId);
                unvisibleControlsDs.Add(UnvisibleControls.IP);
                unvisibleControlsDs.Add(UnvisibleControls.IPReserve);
                unvisibleControlsDs.Add(UnvisibleControls.IsolatedPortEn);
                return unvisibleControlsDs;
            }
            // The Server type hides the IP, port and isolated-port rows and the reserve IP
            // whatever RsvInetProviderEn says. Other types hide the reserve IP only when that flag
            // is off.
            if (config.SystemType == (byte)JsonCfg._SystemType.Server) // Клиент GSM-шлюза
            {
                unvisibleControlsDs.Add(UnvisibleControls.IP);
                unvisibleControlsDs.Add(UnvisibleControls.Port);
                unvisibleControlsDs.Add(UnvisibleControls.IsolatedPortEn);
                unvisibleControlsDs.Add(UnvisibleControls.IPReserve);
            }
            else
            {
                if (!config.RsvInetProviderEn)
                {
                    unvisibleControlsDs.Add(UnvisibleControls.IPReserve);
                }
            }
            // For types other than Promodem, the serial option and the whole connection and update
            // panels are hidden. LoadConfig reads those two panel entries directly.
            if (config.DsType != (byte)JsonCfg._DsType.Promodem) // Не инвертор
            {
                unvisibleControlsDs.Add(UnvisibleControls.SerialPort);
                unvisibleControlsDs.Add(UnvisibleControls.ConnectionPanel);
                unvisibleControlsDs.Add(UnvisibleControls.UpdatePanel);
            }
            return unvisibleControlsDs;
        }

        /// <summary>
        /// Sets column and row captions from the DenotationParameters tables, indexed by DsType. A
        /// DsType beyond the DsbName table falls back to 0: with three names, a DsType of 7 uses
        /// index 0.
        /// </summary>
        private void UpdateDenotationParameters(JsonCfg config)
        {
            int idxConfigDsType = (config.DsType < DenotationParameters.DsbName.Count()) ? config.DsType : 0;
            mCtlDsbLabel.Text = config.AutoModemAny() ? DenotationParameters.DsbNameLogger : DenotationParameters.DsbName[idxConfigDsType];
            mCtlDsaLabel.Text = config.AutoModemAny() ? DenotationParameters.DsaNameLogger : DenotationParameters.DsaName[idxConfigDsType];
            mCtlSvcId.Text = DenotationParameters.SvcIdName[idxConfigDsType];
            // The port caption follows the stored DataService isolated-port flag. Afterwards,
            // IsolatedPortChanging updates it live.
            mCtlPort.Text = DenotationParameters.PortName[config.DataService.IsolatedPortEn ? 1 : 0];
        }

        /// <summary>
        /// Writes all panels back into Model.Instance.Config. It returns false as soon as one of
        /// the three basic panels rejects its input, and the later sections are then not written.
        /// After a successful write, pending port renumbering is carried out. The method returns
        /// true even if saving a modem file failed, because that error is only shown.
        /// </summary>
        public bool ApplyConfig()
        {
            var model = Model.Instance;
            var config = model.Config;
            // Only the Mng panel is told to manage its port (need_port_manage). For Dsb and Dsa,
            // ports are handled through the connector panels and the renumbering below.
            if (!mCtlBasicDsb.ApplyConfig(ref config.DataService, need_port_manage: false))
            {
                return false;
            }
            if (!mCtlBasicDsa.ApplyConfig(ref config.DataServiceAdd, need_port_manage: false))
            {
                return false;
            }
            if (!mCtlBasicMng.ApplyConfig(ref config.UpdateService, need_port_manage: true))
            {
                return false;
            }
            // The Dsa enable flag is stored from its checkbox only in the 2IP logger mode, the
            // only mode where VisibleSettingsFromSystemType shows that box.
            if (config.AutoModem_2IP())
            {
                config.DsaEn = mCtlDsaEn.Checked;
            }
            mCtlGatwayDsb.ApplyConfig(ref config.DataService.Gateway);
            mCtlConrDsb.ApplyConfig(ref config.DsConnectingRule);
            config.DataService.IpCtl = mCtlDsbUpdateIp.Text;
            // UInt16.Parse accepts only 0 to 65535. Empty text keeps the previous PortCtl.
            if (mCtlDsbUpdatePort.Text.Length != 0) config.DataService.PortCtl = UInt16.Parse(mCtlDsbUpdatePort.Text);
            config.DataService.DiagConnectStatus = mCtlDiagConDsb.Checked;
            mCtlGatwayDsa.ApplyConfig(ref config.DataServiceAdd.Gateway);
            mCtlConrDsa.ApplyConfig(ref config.DsAddConnectingRule);
            config.DataServiceAdd.IpCtl = mCtlDsaUpdateIp.Text;
            if (mCtlDsaUpdatePort.Text.Length != 0) config.DataServiceAdd.PortCtl = UInt16.Parse(mCtlDsaUpdatePort.Text);
            config.DataServiceAdd.DiagConnectStatus = mCtlDiagConDsa.Checked;
            mCtlGatwayMng.ApplyConfig(ref config.UpdateService.Gateway);
            // A start port that differs from the last recorded one arms renumbering for that
            // column and becomes the new baseline.
            if (mLastBegPortBasic != mCtlConrDsb.ConnectiorSettings.port)
            {
                mLastBegPortBasic = mCtlConrDsb.ConnectiorSettings.port;
                mChangePortsOfModemsBasic = true;
            }
            if (mLastBegPortAdd != mCtlConrDsa.ConnectiorSettings.port)
            {
                mLastBegPortAdd = mCtlConrDsa.ConnectiorSettings.port;
                mChangePortsOfModemsAdd = true;
            }
            if (mChangePortsOfModemsBasic || mChangePortsOfModemsAdd)
            {
                if (mChangePortsOfModemsBasic)
                {
                    // Renumbering restarts from BegPort, and the Update*Ports helpers advance the
                    // model's next-free counter as they assign ports.
                    model.DsBscNextPortFree = config.DsConnectingRule.BegPort; 
                    UpdateBscPorts(model);
                    mChangePortsOfModemsBasic = false;
                }
                if (mChangePortsOfModemsAdd)
                {
                    model.DsAddNextPortFree = config.DsAddConnectingRule.BegPort;
                    UpdateAddPorts(model);
                    mChangePortsOfModemsAdd = false;
                }
                // сохранить в конфигурационном файле Модема модифицированные порты
                foreach (var mdm in Model.Instance.ModemList.Values)
                {
                    mdm._Id.UpN();
                    try
                    {
                        var path = System.IO.Path.Combine(MdmUpdater.ConfigRootPath, mdm._Id.ABCH.ToString("X13") + ".json");
                        Serializer.Serialize(mdm, path);
                        if (!config.AutoModemAny())
                        {
                            path = System.IO.Path.Combine(MdmUpdater.ConfigRootPath, mdm._Id.Id.ToString("X16") + ".bin");
                            System.IO.File.WriteAllBytes(path, MdmUpdater.BuildBin(config, mdm, config.SS));
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Error: " + e.Message);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Gives every active Dsa link port (value &gt; 0) of every modem a new consecutive number
        /// from DsAddNextPortFree, in the order of ModemList.Values. When Dsa is disabled, active
        /// entries become -1 instead and the counter does not move. Entries that are 0 or negative
        /// are left as they are, so they do not count as active on a later pass.
        /// </summary>
        private static void UpdateAddPorts(Model model)
        {
            foreach (var modem in Model.Instance.ModemList.Values)
            {
                for (int i = 0; i < modem.LinkPortsAdd.Length; i++)
                {
                    if (modem.LinkPortsAdd[i] > 0)
                        modem.LinkPortsAdd[i] =
                            Model.Instance.Config.DsaEn ? model.DsAddNextPortFree++ : -1;
                }
            }
        }

        /// <summary>
        /// Renumbers active Dsb link ports in the same way. With BegPort 5000, modem A [1, 0, 3]
        /// and modem B [7], the result is A [5000, 0, 5001] and B [5002], and DsBscNextPortFree
        /// ends at 5003.
        /// </summary>
        private static void UpdateBscPorts(Model model)
        {
            foreach (var modem in Model.Instance.ModemList.Values)
            {
                for (int i = 0; i < modem.LinkPorts.Length; i++)
                {
                    if (modem.LinkPorts[i] > 0) modem.LinkPorts[i] = model.DsBscNextPortFree++;
                }
            }
        }

        /// <summary>
        /// Shared click handler for both update buttons. The sender decides which service is
        /// updated. The config is applied and saved to config.json before validation, so a failed
        /// check still leaves the new values saved. The button stays disabled while
        /// DsRemoteUpdater.Update runs on the UI thread, and the result's text is then shown.
        /// </summary>
        void mCtlSaveAndUpdate_Click(object sender, EventArgs e)
        {
            if (!ApplyConfig()) return;
            var button = (Button)sender;
            bool isDsa = sender == mCtlDsaSaveAndUpdate;
            var config = Model.Instance.Config;
            Serializer.Serialize(config, "config.json");

            string cfgError = isDsa ? CheckBeforeUpdate(1, mCtlDsaLabel.Text) : CheckBeforeUpdate(0, mCtlDsbLabel.Text);
            // In the 2IP logger mode the Dsa service is checked as well, so the Dsb button also
            // validates Dsa. All messages are joined into one box.
            if (config.AutoModem_2IP())
            {
                cfgError += CheckBeforeUpdate(1, mCtlDsaLabel.Text);
            }
            if (cfgError.Length != 0)
            {
                MessageBox.Show(cfgError);
                return;
            }
            string localCfgPath = SaveCfgSd(isDsa);
            if (localCfgPath != null)
            {
                button.Enabled = false;
                MessageBox.Show(DsRemoteUpdater.Update(localCfgPath, isDsa ? 1 : 0).ToString());
                button.Enabled = true;
            }
        }

        private string CheckBeforeUpdate(int svcN, string caption)
        {
            JsonCfg config = Model.Instance.Config;
            JsonCfg.Service service = (new[] { config.DataService, config.DataServiceAdd })[svcN];
            JsonCfg.ConnectingRule rule = (new[] { config.DsConnectingRule, config.DsAddConnectingRule })[svcN];
            IPAddress ip;
            if ((rule.SockRole == 0) && (!(IPAddress.TryParse(rule.SockIp, out ip) && BitConverter.ToInt32(ip.GetAddressBytes(), 0) != 0)))
                return string.Format("{0}. Не указан IP-адрес Диспетчерского ПО\r\n", caption);
            return string.Empty;
        }

        /// <summary>
        /// Builds the data-service XML. The switch elements come first, then one terminal per modem
        /// file, and the result is saved as ds_config.xml or dss_config.xml. Returns null, after
        /// showing the error, when a modem file cannot be listed or read, and the caller then
        /// skips the remote update.
        /// </summary>
        string SaveCfgSd(bool add)
        {
            // Writes the XML declaration first, then a single config root with ver = 1.
            var commonCfg = Model.Instance.Config;
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);

            XmlElement root = xmlDoc.DocumentElement;
            xmlDoc.InsertBefore(xmldecl, root);

            XmlElement eleRoot = xmlDoc.CreateElement("config");
            eleRoot.SetAttribute("ver", "1");
            xmlDoc.AppendChild(eleRoot);
            // The switch element depends on the system type, tested in this order: Callback first,
            // then the 2IP and plain logger modes, then every other type except Server. Server
            // configs get no switch element, since their terminals connect out with their own
            // sockets.
            if (commonCfg.SystemType == (byte)JsonCfg._SystemType.Callback) // Инвертор
            {
                AddItemSwitchModem(add, commonCfg, xmlDoc, eleRoot);
                AddItemSwitchIdent(add, "IP_common", onlyDsbId: false, commonCfg: commonCfg, doc: xmlDoc, el_config: eleRoot);
            }
            else if (commonCfg.AutoModem_2IP())
            {
                // In 2IP mode each enabled service gets its own switch, named IP_common or
                // IP_common1. Both use the Dsb service id, and each uses its own service port.
                if(commonCfg.DsbEn)
                {
                    AddItemSwitchIdent(false, "IP_common", onlyDsbId: true, commonCfg: commonCfg, doc: xmlDoc, el_config: eleRoot);
                }
                if(commonCfg.DsaEn)
                {
                    AddItemSwitchIdent(true, "IP_common1", onlyDsbId: true, commonCfg: commonCfg, doc: xmlDoc, el_config: eleRoot);
                }
            }
            else if (commonCfg.AutoModem())
            {
                AddItemSwitchIdent(false, "IP_common", onlyDsbId: true, commonCfg: commonCfg, doc: xmlDoc, el_config: eleRoot);
            }
            else if (commonCfg.SystemType != (byte)JsonCfg._SystemType.Server) // Результат зависит от add. См. AddItemSwitchIdent
            {
                AddItemSwitchIdent(add, "IP_common", onlyDsbId: false, commonCfg: commonCfg, doc: xmlDoc, el_config: eleRoot);
            }
            try
            {
                // Terminals are numbered from 1 across all services. In 2IP mode each modem can
                // use two numbers.
                int itemIndex = 1;
                IEnumerable<string> modems = Directory.EnumerateFiles("./modem", "*.json", System.IO.SearchOption.TopDirectoryOnly);
                foreach (string modem in modems)
                {
                    var fileName = Path.GetFileNameWithoutExtension(modem);
                    // The regex is not anchored, but since it matches exactly 13 characters and
                    // the name length must be 13, it has to cover the whole name: 5 hex characters
                    // followed by 8 decimal digits. A file that fails to deserialize stops the
                    // build with a message naming it, so no modem is left out unseen.
                    if (fileName.Length == 13 && Regex.IsMatch(fileName, @"([A-F]|[0-9]){5}\d{8}"))
                    {
                        JsonModemCfg modemCfg = null;
                        try { modemCfg = Serializer.Deserialize<JsonModemCfg>(modem); } catch (Exception ex) { MessageBox.Show(modem + ": " + ex.Message); return null; }
                        // Each matching modem file becomes one or two logger terminals in the
                        // logger modes, or one full terminal otherwise. The mode tests run in the
                        // same order as for the switch elements above.
                        if (commonCfg.AutoModem_2IP())
                        {
                            if (commonCfg.DsbEn)
                            {
                                AddLoggerToSd(false, 0, "IP_common", commonCfg, xmlDoc, eleRoot, itemIndex, modemCfg);
                                itemIndex++;
                            }
                            if (commonCfg.DsaEn)
                            {
                                AddLoggerToSd(true, 1, "IP_common1", commonCfg, xmlDoc, eleRoot, itemIndex, modemCfg);
                                itemIndex++;
                            }
                        }
                        else if (commonCfg.AutoModem())
                        {
                            AddLoggerToSd(false, 0, "IP_common", commonCfg, xmlDoc, eleRoot, itemIndex, modemCfg);
                            itemIndex++;
                        }
                        else
                        {
                            AddModemToSd(add, "IP_common", commonCfg, xmlDoc, eleRoot, itemIndex, modemCfg);
                            itemIndex++;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
            // The file is written in the working directory, as dss_config.xml for the Dsa service
            // and ds_config.xml for the Dsb service, and its path goes back to the caller.
            string path = (add ? "dss" : "ds") + "_config.xml";
            xmlDoc.Save(path);
            return path;
        }

        static void AddItemSwitchIdent(bool add, string switch_name, bool onlyDsbId, JsonCfg commonCfg, XmlDocument doc, XmlElement el_config)
        {
            JsonCfg.Service svcCfg = add ? commonCfg.DataServiceAdd : commonCfg.DataService;
            XmlElement el_item_switch_ident = doc.CreateElement("item_switch_ident");
            el_item_switch_ident.SetAttribute("name", switch_name);
            // loopback = 0 is written only for the Callback system type.
            if (commonCfg.SystemType == (byte)JsonCfg._SystemType.Callback) el_item_switch_ident.SetAttribute("loopback", "0");
            el_config.AppendChild(el_item_switch_ident);
            XmlElement el_supplier_link_0 = doc.CreateElement("supplier");
            el_supplier_link_0.SetAttribute("link", "0");
            string dsbId = onlyDsbId ? commonCfg.DataService.Id : svcCfg.Id;
            el_supplier_link_0.SetAttribute("ident", "pm_v1," + dsbId.PadLeft(16, '0') + ",");
            el_item_switch_ident.AppendChild(el_supplier_link_0);
            XmlElement el_connector_socket = doc.CreateElement("connector_socket");
            el_connector_socket.SetAttribute("role", "server");
            el_connector_socket.SetAttribute("ip", "0.0.0.0");
            el_connector_socket.SetAttribute("port", svcCfg.Port.ToString());
            // The inactivity value is NoDataTO * 60 + 30, so a NoDataTO of 5 gives 330. It is only
            // written when the timeout is enabled.
            if (svcCfg.NoDataTOEn) el_connector_socket.SetAttribute("inactivity", (svcCfg.NoDataTO * 60 + 30).ToString());
            el_supplier_link_0.AppendChild(el_connector_socket);
        }

        /// <summary>
        /// Appends the GSM_gateway modem switch used by the Callback type. Its single supplier is a
        /// serial connector on the service gateway's COM port at 115200 baud, 8 data bits, no
        /// parity, 1 stop bit and no flow control. AddModemToSd's catalyst_call elements refer to
        /// this switch name.
        /// </summary>
        static void AddItemSwitchModem(bool add, JsonCfg commonCfg, XmlDocument doc, XmlElement el_config)
        {
            JsonCfg.Service svcCfg = add ? commonCfg.DataServiceAdd : commonCfg.DataService;
            XmlElement el_modem_switch = doc.CreateElement("item_switch_modem");
            el_modem_switch.SetAttribute("name", "GSM_gateway");
            el_modem_switch.SetAttribute("call_break", "20");
            el_config.AppendChild(el_modem_switch);
            XmlElement el_modem_switch_0 = doc.CreateElement("supplier");
            el_modem_switch_0.SetAttribute("link", "0");
            el_modem_switch.AppendChild(el_modem_switch_0);
            XmlElement el_connector_modem = doc.CreateElement("connector_serial");
            el_connector_modem.SetAttribute("port_name", svcCfg.Gateway.PortName);
            el_connector_modem.SetAttribute("baudrate", 115200.ToString());
            el_connector_modem.SetAttribute("format", "8;none;1");
            el_connector_modem.SetAttribute("flow_control", "none");
            el_modem_switch_0.AppendChild(el_connector_modem);
        }

        /// <summary>
        /// Appends one item_terminal for a modem in the non-logger modes. Link 0 is the modem side,
        /// identified as "pm_v1,," + ABCH as 13 hex digits + "000". Each active LinkPorts entry j-1
        /// becomes link j on the dispatcher side. Inactive entries are skipped but keep their
        /// numbers, so LinkPorts [5000, 0, 5002] yields links 0, 1 and 3.
        /// </summary>
        static void AddModemToSd(bool add, string switch_name, JsonCfg commonCfg, XmlDocument doc, XmlElement el_config, int itemIdx, JsonModemCfg modemCfg)
        {
            JsonCfg.Service svcCfg = add ? commonCfg.DataServiceAdd : commonCfg.DataService;
            JsonCfg.ConnectingRule connectingRule = add ? commonCfg.DsAddConnectingRule : commonCfg.DsConnectingRule;
            XmlElement el_modem = doc.CreateElement("item_terminal");
            el_modem.SetAttribute("name", "Terminal" + itemIdx);
            el_config.AppendChild(el_modem);
            var linkPorts = modemCfg.LinkPorts;
            string modemMobilePort = "pm_v1,," + modemCfg._Id.ABCH.ToString("X13") + "000";
            for (int j = 0; j < 1 + linkPorts.Length; j++)
            {
                if (j != 0 && linkPorts[j - 1] <= 0) continue;
                XmlElement el_modem_link = doc.CreateElement("supplier");
                el_modem_link.SetAttribute("link", j.ToString());
                if (j == 0)
                {
                    el_modem_link.SetAttribute("ident", modemMobilePort);
                    // The relation attribute on link 0 depends on the system type. Server writes
                    // "1,2" unless the open rule is on, and Callback always writes "1". Client
                    // writes none here.
                    if (commonCfg.SystemType == (byte)JsonCfg._SystemType.Server) // Клиент GSM-шлюза
                    {
                        if (!connectingRule.OpenRuleEn) el_modem_link.SetAttribute("relation", "1,2");
                    }
                    else if (commonCfg.SystemType == (byte)JsonCfg._SystemType.Callback) el_modem_link.SetAttribute("relation", "1");
                }
                else
                {
                    // Dispatcher links get relation 0 only for socket rules on the Client or
                    // Callback types, and only when the open rule is off.
                    if (connectingRule.Type == JsonCfg.Connector.Socket)
                    {
                        if (commonCfg.SystemType == (byte)JsonCfg._SystemType.Client || commonCfg.SystemType == (byte)JsonCfg._SystemType.Callback)
                        {
                            if (!connectingRule.OpenRuleEn) el_modem_link.SetAttribute("relation", "0");
                        }
                    }
                }
                el_modem.AppendChild(el_modem_link);
                // Link 0 takes a connector chosen by the system type, then protocol_mux, and the
                // loop continues so the dispatcher-side code below is skipped. Client refers to
                // the named switch. Server dials the modem's SIM IP and server port directly.
                // Callback refers to the switch and adds a call through GSM_gateway.
                if (j == 0)
                {
                    if (commonCfg.SystemType == (byte)JsonCfg._SystemType.Client) // Модем
                    {
                        XmlElement el_modem_link_to_svc = doc.CreateElement("connector_switch_ref");
                        el_modem_link_to_svc.SetAttribute("switch_name", switch_name);
                        el_modem_link_to_svc.SetAttribute("ident", modemMobilePort);
                        el_modem_link.AppendChild(el_modem_link_to_svc);
                    }
                    else if (commonCfg.SystemType == (byte)JsonCfg._SystemType.Server) // Клиент GSM-шлюза
                    {
                        XmlElement el_connector_socket = doc.CreateElement("connector_socket");
                        el_connector_socket.SetAttribute("role", "client");
                        el_connector_socket.SetAttribute("ip", modemCfg.Sim[0].Ip +
                            (commonCfg.RsvGsmOpreratorEn ? (";" + modemCfg.Sim[1].Ip) : ""));
                        el_connector_socket.SetAttribute("port", modemCfg.ServerPort.ToString() +
                            (commonCfg.RsvGsmOpreratorEn ? (";" + modemCfg.ServerPort) : ""));
                        if (svcCfg.NoDataTOEn) el_connector_socket.SetAttribute("inactivity", (svcCfg.NoDataTO * 60 + 30).ToString());
                        el_modem_link.AppendChild(el_connector_socket);
                    }
                    else if (commonCfg.SystemType == (byte)JsonCfg._SystemType.Callback) // Инвертор
                    {
                        XmlElement el_modem_link_to_svc = doc.CreateElement("connector_switch_ref");
                        el_modem_link_to_svc.SetAttribute("switch_name", switch_name);
                        el_modem_link_to_svc.SetAttribute("ident", modemMobilePort);
                        XmlElement el_dial = doc.CreateElement("catalyst_call");
                        el_dial.SetAttribute("switch_name", "GSM_gateway");
                        string sim = modemCfg.Sim[0].Tel;
                        if (commonCfg.RsvGsmOpreratorEn) sim += ";" + modemCfg.Sim[1].Tel;
                        el_dial.SetAttribute("phone", sim);
                        el_dial.SetAttribute("wait", "60");
                        el_dial.SetAttribute("sleep", "30");
                        el_modem_link_to_svc.AppendChild(el_dial);
                        el_modem_link.AppendChild(el_modem_link_to_svc);
                    }
                    XmlElement el_mux = doc.CreateElement("protocol_mux");
                    el_modem_link.AppendChild(el_mux);
                    continue;
                }
                if (connectingRule.Type == JsonCfg.Connector.Socket)
                {
                    XmlElement el_modem_link_to_svc = doc.CreateElement("connector_socket");
                    el_modem_link_to_svc.SetAttribute("role", connectingRule.SockRole == 0 ? "client" : "server");
                    el_modem_link_to_svc.SetAttribute("ip", connectingRule.SockRole == 0 ? connectingRule.SockIp : "0.0.0.0");
                    el_modem_link_to_svc.SetAttribute("port", linkPorts[j - 1].ToString());
                    if (commonCfg.SystemType == (byte)JsonCfg._SystemType.Client || commonCfg.SystemType == (byte)JsonCfg._SystemType.Callback)
                    {
                        if (!connectingRule.OpenRuleEn) el_modem_link_to_svc.SetAttribute("disconnect", "1");
                    }
                    el_modem_link.AppendChild(el_modem_link_to_svc);
                }
                else if (commonCfg.DsConnectingRule.Type == JsonCfg.Connector.Serial)
                {
                    XmlElement connector_serial = doc.CreateElement("connector_serial");
                    connector_serial.SetAttribute("port_name", "COM" + linkPorts[j - 1].ToString());
                    connector_serial.SetAttribute("baudrate", 115200.ToString());
                    connector_serial.SetAttribute("format", "8;none;1");
                    connector_serial.SetAttribute("flow_control", "none");
                    el_modem_link.AppendChild(connector_serial);
                }
                // The Mdm protocol adds a protocol_proxy element after the connector on each
                // dispatcher link.
                if (connectingRule.Protocol == JsonCfg.ProtocolType.Mdm)
                {
                    XmlElement el_mux = doc.CreateElement("protocol_proxy");
                    el_modem_link.AppendChild(el_mux);
                }
            }
        }

        /// <summary>
        /// Appends a two-link terminal for one logger service. portIdx 0 selects LinkPorts[0] for
        /// Dsb, and 1 selects LinkPorts[1] for Dsa. Callers advance their terminal counter even
        /// when this returns early, so a modem with only LinkPorts [5000] in 2IP mode leaves a gap
        /// in the Terminal numbering.
        /// </summary>
        static void AddLoggerToSd(bool add, int portIdx, string switch_name, JsonCfg commonCfg, XmlDocument doc, XmlElement el_config, int itemIdx, JsonModemCfg modemCfg)
        {
            var linkPorts = modemCfg.LinkPorts;
            if (portIdx >= linkPorts.Length || linkPorts[portIdx] <= 0) return;
            JsonCfg.ConnectingRule connectingRule = add ? commonCfg.DsAddConnectingRule : commonCfg.DsConnectingRule;
            XmlElement el_modem = doc.CreateElement("item_terminal");
            el_modem.SetAttribute("name", "Terminal" + itemIdx);
            el_config.AppendChild(el_modem);
            string modemMobilePort = "pm_v1,," + modemCfg._Id.ABCH.ToString("X13") + "000";
            // Link 0 always refers to the named switch through the modem ident and carries
            // protocol_mux. Link 1 carries the dispatcher connector for the selected port.
            for (int j = 0; j < 2; j++)
            {
                XmlElement el_modem_link = doc.CreateElement("supplier");
                el_modem_link.SetAttribute("link", j.ToString());
                if (j == 0)
                {
                    el_modem_link.SetAttribute("ident", modemMobilePort);
                }
                else
                {
                    if (connectingRule.Type == JsonCfg.Connector.Socket)
                    {
                        if (!connectingRule.OpenRuleEn) el_modem_link.SetAttribute("relation", "0");
                    }
                }
                el_modem.AppendChild(el_modem_link);
                if (j == 0)
                {
                    XmlElement el_modem_link_to_svc = doc.CreateElement("connector_switch_ref");
                    el_modem_link_to_svc.SetAttribute("switch_name", switch_name);
                    el_modem_link_to_svc.SetAttribute("ident", modemMobilePort);
                    el_modem_link.AppendChild(el_modem_link_to_svc);
                    XmlElement el_mux = doc.CreateElement("protocol_mux");
                    el_modem_link.AppendChild(el_mux);
                }
                else
                {
                    if (connectingRule.Type == JsonCfg.Connector.Socket)
                    {
                        XmlElement el_modem_link_to_svc = doc.CreateElement("connector_socket");
                        el_modem_link_to_svc.SetAttribute("role", connectingRule.SockRole == 0 ? "client" : "server");
                        el_modem_link_to_svc.SetAttribute("ip", connectingRule.SockRole == 0 ? connectingRule.SockIp : "0.0.0.0");
                        el_modem_link_to_svc.SetAttribute("port", linkPorts[portIdx].ToString());
                        // Here disconnect = 1 depends only on the open rule being off, with no
                        // system-type test as in AddModemToSd.
                        if (!connectingRule.OpenRuleEn) el_modem_link_to_svc.SetAttribute("disconnect", "1");
                        el_modem_link.AppendChild(el_modem_link_to_svc);
                    }
                    else
                    {
                        XmlElement connector_serial = doc.CreateElement("connector_serial");
                        connector_serial.SetAttribute("port_name", "COM" + linkPorts[portIdx].ToString());
                        connector_serial.SetAttribute("baudrate", 115200.ToString());
                        connector_serial.SetAttribute("format", "8;none;1");
                        connector_serial.SetAttribute("flow_control", "none");
                        el_modem_link.AppendChild(connector_serial);
                    }
                    if (connectingRule.Protocol == JsonCfg.ProtocolType.Mdm)
                    {
                        XmlElement el_mux = doc.CreateElement("protocol_proxy");
                        el_modem_link.AppendChild(el_mux);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps at most one diagnostics box checked. If Dsa was checked, unchecking it here runs
        /// its handler first, so the callback receives (false, 1) before (true, 0). Programmatic
        /// changes, such as those made by LoadConfig, also reach the callback.
        /// </summary>
        private void mCtlDiagConDsb_CheckedChanged(object sender, EventArgs e)
        {
            if (mCtlDiagConDsb.Checked)
            {
                mCtlDiagConDsa.Checked = false;
                if (DiagConnectStatusChanged != null) DiagConnectStatusChanged(true, 0);
            }
            else
            {
                if(DiagConnectStatusChanged != null) DiagConnectStatusChanged(false, 0);
            }
        }

        /// <summary>
        /// Mirror of the Dsb handler with the column indexes swapped. Checking Dsa while Dsb is
        /// checked reports (false, 0) and then (true, 1).
        /// </summary>
        private void mCtlDiagConDsa_CheckedChanged(object sender, EventArgs e)
        {
            if (mCtlDiagConDsa.Checked)
            {
                mCtlDiagConDsb.Checked = false;
                if (DiagConnectStatusChanged != null) DiagConnectStatusChanged(true, 1);
            }
            else
            {
                if (DiagConnectStatusChanged != null) DiagConnectStatusChanged(false, 1);
            }
        }

        /// <summary>
        /// Stores DsbEn in the shared config straight away, not at ApplyConfig. It then passes the
        /// config back to the Dsb column's controls so their enabled state follows. The hide and
        /// lock lists are rebuilt because they depend on the config.
        /// </summary>
        private void mCtlDsbEn_CheckedChanged(object sender, EventArgs e)
        {
            var config = Model.Instance.Config;
            config.DsbEn = mCtlDsbEn.Checked;
            List<UnvisibleControls> unvisibleControlsDs = GetUnvisibleControlsDs(config);
            List<DisableControls> disableControlsDs = GetDisableControlsDs(config);
            DsbLoadConfig(config, unvisibleControlsDs, disableControlsDs);
        }

        /// <summary>
        /// Same as the Dsb toggle for the Dsa column. DsaLoadConfig also re-evaluates the Dsa
        /// diagnostics box, which requires DsaEn.
        /// </summary>
        private void mCtlDsaEn_CheckedChanged(object sender, EventArgs e)
        {
            var config = Model.Instance.Config;
            config.DsaEn = mCtlDsaEn.Checked;
            List<UnvisibleControls> unvisibleControlsDs = GetUnvisibleControlsDs(config);
            List<DisableControls> disableControlsDs = GetDisableControlsDs(config);
            DsaLoadConfig(config, unvisibleControlsDs, disableControlsDs);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose. Child controls are
            // released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mCtlDsbSaveAndUpdate = new System.Windows.Forms.Button();
            this.mCtlUpdateLabel = new System.Windows.Forms.Label();
            this.mCtlDsbUpdateIpLbl = new System.Windows.Forms.Label();
            this.mCtlDsbUpdatePort = new System.Windows.Forms.Label();
            this.mCtlDsbUpdatePanel = new System.Windows.Forms.Panel();
            this.mCtlDsbUpdatePortLbl = new System.Windows.Forms.Label();
            this.mCtlDsbUpdateIp = new IPAddressControlLib.IPAddressControl();
            this.mCtlGroupSettingsPanel = new System.Windows.Forms.Panel();
            this.mCtlIsolatedPort = new System.Windows.Forms.Label();
            this.mCtlBasicMng = new obvilor.Tabs.TabServiceSettingsControls.SoftBasicSettings();
            this.mCtlBasicDsa = new obvilor.Tabs.TabServiceSettingsControls.SoftBasicSettings();
            this.mCtlBasicDsb = new obvilor.Tabs.TabServiceSettingsControls.SoftBasicSettings();
            this.mCtlGroupSettingsLabel = new System.Windows.Forms.Label();
            this.mCtlNoDataTO = new System.Windows.Forms.Label();
            this.mCtlSvcId = new System.Windows.Forms.Label();
            this.mCtlPort = new System.Windows.Forms.Label();
            this.mCtlIp = new System.Windows.Forms.Label();
            this.mCtlIpRsv = new System.Windows.Forms.Label();
            this.mCtlGatewayPanel = new System.Windows.Forms.Panel();
            this.mCtlGatewayInfoLbl = new System.Windows.Forms.Label();
            this.line3 = new AwesomeShapeControl.Line();
            this.mCtlGatwayMng = new obvilor.Tabs.TabServiceSettingsControls.GatwaySettings();
            this.mCtlGatwayDsa = new obvilor.Tabs.TabServiceSettingsControls.GatwaySettings();
            this.mCtlGatwayDsb = new obvilor.Tabs.TabServiceSettingsControls.GatwaySettings();
            this.mCtlGatewayTelRsv = new System.Windows.Forms.Label();
            this.mCtlGatewayTel = new System.Windows.Forms.Label();
            this.mCtlGatewayPort = new System.Windows.Forms.Label();
            this.mCtlGatewayLabel = new System.Windows.Forms.Label();
            this.mCtlConnectionPanel = new System.Windows.Forms.Panel();
            this.line2 = new AwesomeShapeControl.Line();
            this.mCtlConSockOpenRuleEn = new System.Windows.Forms.Label();
            this.mCtlConSockProtocol = new System.Windows.Forms.Label();
            this.mCtlConSockRole = new System.Windows.Forms.Label();
            this.mCtlConSockIp = new System.Windows.Forms.Label();
            this.mCtlConSockBegPort = new System.Windows.Forms.Label();
            this.mCtlConnectionLabel = new System.Windows.Forms.Label();
            this.mCtlConrDsb = new obvilor.Tabs.TabServiceSettingsControls.ConnectorSettings();
            this.mCtlConrDsa = new obvilor.Tabs.TabServiceSettingsControls.ConnectorSettings();
            this.mCtlUpdatePanel = new System.Windows.Forms.Panel();
            this.mCtlDiagConDsa = new System.Windows.Forms.CheckBox();
            this.mCtlDiagConDsb = new System.Windows.Forms.CheckBox();
            this.mCtlDiagConnectLabel = new System.Windows.Forms.Label();
            this.line1 = new AwesomeShapeControl.Line();
            this.mCtlDsaUpdatePanel = new System.Windows.Forms.Panel();
            this.mCtlDsaUpdatePortLbl = new System.Windows.Forms.Label();
            this.mCtlDsaUpdateIpLbl = new System.Windows.Forms.Label();
            this.mCtlDsaUpdateIp = new IPAddressControlLib.IPAddressControl();
            this.mCtlDsaUpdatePort = new System.Windows.Forms.Label();
            this.mCtlDsaSaveAndUpdate = new System.Windows.Forms.Button();
            this.mCtlDsbLabel = new System.Windows.Forms.Label();
            this.mCtlDsaLabel = new System.Windows.Forms.Label();
            this.mCtlMngLabel = new System.Windows.Forms.Label();
            this.mCtlDsbEn = new System.Windows.Forms.CheckBox();
            this.mCtlDsaEn = new System.Windows.Forms.CheckBox();
            this.mCtlDsPanel = new System.Windows.Forms.Panel();
            this.mCtlDsbUpdatePanel.SuspendLayout();
            this.mCtlGroupSettingsPanel.SuspendLayout();
            this.mCtlGatewayPanel.SuspendLayout();
            this.mCtlConnectionPanel.SuspendLayout();
            this.mCtlUpdatePanel.SuspendLayout();
            this.mCtlDsaUpdatePanel.SuspendLayout();
            this.mCtlDsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlDsbSaveAndUpdate
            // 
            this.mCtlDsbSaveAndUpdate.Location = new System.Drawing.Point(19, 46);
            this.mCtlDsbSaveAndUpdate.Name = "mCtlDsbSaveAndUpdate";
            this.mCtlDsbSaveAndUpdate.Size = new System.Drawing.Size(108, 23);
            this.mCtlDsbSaveAndUpdate.TabIndex = 14;
            this.mCtlDsbSaveAndUpdate.Text = "Обновить";
            this.mCtlDsbSaveAndUpdate.UseVisualStyleBackColor = true;
            this.mCtlDsbSaveAndUpdate.Click += new System.EventHandler(mCtlSaveAndUpdate_Click);
            // 
            // mCtlUpdateLabel
            // 
            this.mCtlUpdateLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mCtlUpdateLabel.Location = new System.Drawing.Point(7, 17);
            this.mCtlUpdateLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlUpdateLabel.Name = "mCtlUpdateLabel";
            this.mCtlUpdateLabel.Size = new System.Drawing.Size(140, 66);
            this.mCtlUpdateLabel.TabIndex = 0;
            this.mCtlUpdateLabel.Text = "Обновить конфигурацию Службы Данных";
            // 
            // mCtlDsbUpdateIpLbl
            // 
            this.mCtlDsbUpdateIpLbl.AutoSize = true;
            this.mCtlDsbUpdateIpLbl.Location = new System.Drawing.Point(15, 6);
            this.mCtlDsbUpdateIpLbl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlDsbUpdateIpLbl.Name = "mCtlDsbUpdateIpLbl";
            this.mCtlDsbUpdateIpLbl.Size = new System.Drawing.Size(17, 13);
            this.mCtlDsbUpdateIpLbl.TabIndex = 0;
            this.mCtlDsbUpdateIpLbl.Text = "IP";
            // 
            // mCtlDsbUpdatePort
            // 
            this.mCtlDsbUpdatePort.Location = new System.Drawing.Point(90, 28);
            this.mCtlDsbUpdatePort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlDsbUpdatePort.Name = "mCtlDsbUpdatePort";
            this.mCtlDsbUpdatePort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mCtlDsbUpdatePort.Size = new System.Drawing.Size(37, 13);
            this.mCtlDsbUpdatePort.TabIndex = 0;
            this.mCtlDsbUpdatePort.Text = "<port>";
            this.mCtlDsbUpdatePort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mCtlDsbUpdatePanel
            // 
            this.mCtlDsbUpdatePanel.Controls.Add(this.mCtlDsbUpdatePortLbl);
            this.mCtlDsbUpdatePanel.Controls.Add(this.mCtlDsbUpdateIpLbl);
            this.mCtlDsbUpdatePanel.Controls.Add(this.mCtlDsbUpdateIp);
            this.mCtlDsbUpdatePanel.Controls.Add(this.mCtlDsbUpdatePort);
            this.mCtlDsbUpdatePanel.Controls.Add(this.mCtlDsbSaveAndUpdate);
            this.mCtlDsbUpdatePanel.Location = new System.Drawing.Point(163, 14);
            this.mCtlDsbUpdatePanel.Name = "mCtlDsbUpdatePanel";
            this.mCtlDsbUpdatePanel.Size = new System.Drawing.Size(130, 69);
            this.mCtlDsbUpdatePanel.TabIndex = 20;
            // 
            // mCtlDsbUpdatePortLbl
            // 
            this.mCtlDsbUpdatePortLbl.AutoSize = true;
            this.mCtlDsbUpdatePortLbl.Location = new System.Drawing.Point(16, 27);
            this.mCtlDsbUpdatePortLbl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlDsbUpdatePortLbl.Name = "mCtlDsbUpdatePortLbl";
            this.mCtlDsbUpdatePortLbl.Size = new System.Drawing.Size(32, 13);
            this.mCtlDsbUpdatePortLbl.TabIndex = 0;
            this.mCtlDsbUpdatePortLbl.Text = "Порт";
            // 
            // mCtlDsbUpdateIp
            // 
            this.mCtlDsbUpdateIp.AllowInternalTab = false;
            this.mCtlDsbUpdateIp.AutoHeight = true;
            this.mCtlDsbUpdateIp.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlDsbUpdateIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlDsbUpdateIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlDsbUpdateIp.Location = new System.Drawing.Point(34, 4);
            this.mCtlDsbUpdateIp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlDsbUpdateIp.MinimumSize = new System.Drawing.Size(87, 20);
            this.mCtlDsbUpdateIp.Name = "mCtlDsbUpdateIp";
            this.mCtlDsbUpdateIp.ReadOnly = false;
            this.mCtlDsbUpdateIp.Size = new System.Drawing.Size(111, 20);
            this.mCtlDsbUpdateIp.TabIndex = 18;
            this.mCtlDsbUpdateIp.Text = "127.0.0.1";
            // 
            // mCtlGroupSettingsPanel
            // 
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlIsolatedPort);
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlBasicMng);
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlBasicDsa);
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlBasicDsb);
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlGroupSettingsLabel);
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlNoDataTO);
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlSvcId);
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlPort);
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlIp);
            this.mCtlGroupSettingsPanel.Controls.Add(this.mCtlIpRsv);
            this.mCtlGroupSettingsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlGroupSettingsPanel.Location = new System.Drawing.Point(0, 32);
            this.mCtlGroupSettingsPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mCtlGroupSettingsPanel.Name = "mCtlGroupSettingsPanel";
            this.mCtlGroupSettingsPanel.Size = new System.Drawing.Size(768, 187);
            this.mCtlGroupSettingsPanel.TabIndex = 26;
            // 
            // mCtlIsolatedPort
            // 
            this.mCtlIsolatedPort.Location = new System.Drawing.Point(7, 89);
            this.mCtlIsolatedPort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlIsolatedPort.Name = "mCtlIsolatedPort";
            this.mCtlIsolatedPort.Size = new System.Drawing.Size(112, 31);
            this.mCtlIsolatedPort.TabIndex = 34;
            this.mCtlIsolatedPort.Text = "Отдельный порт для каждого Модема";
            // 
            // mCtlBasicMng
            // 
            this.mCtlBasicMng.IsolatedPortChanged = null;
            this.mCtlBasicMng.Location = new System.Drawing.Point(433, 20);
            this.mCtlBasicMng.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlBasicMng.Name = "mCtlBasicMng";
            this.mCtlBasicMng.Size = new System.Drawing.Size(160, 160);
            this.mCtlBasicMng.TabIndex = 33;
            // 
            // mCtlBasicDsa
            // 
            this.mCtlBasicDsa.IsolatedPortChanged = null;
            this.mCtlBasicDsa.Location = new System.Drawing.Point(297, 20);
            this.mCtlBasicDsa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlBasicDsa.Name = "mCtlBasicDsa";
            this.mCtlBasicDsa.Size = new System.Drawing.Size(130, 160);
            this.mCtlBasicDsa.TabIndex = 32;
            // 
            // mCtlBasicDsb
            // 
            this.mCtlBasicDsb.IsolatedPortChanged = null;
            this.mCtlBasicDsb.Location = new System.Drawing.Point(163, 20);
            this.mCtlBasicDsb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlBasicDsb.Name = "mCtlBasicDsb";
            this.mCtlBasicDsb.Size = new System.Drawing.Size(130, 160);
            this.mCtlBasicDsb.TabIndex = 31;
            // 
            // mCtlGroupSettingsLabel
            // 
            this.mCtlGroupSettingsLabel.AutoSize = true;
            this.mCtlGroupSettingsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlGroupSettingsLabel.Location = new System.Drawing.Point(7, 2);
            this.mCtlGroupSettingsLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlGroupSettingsLabel.Name = "mCtlGroupSettingsLabel";
            this.mCtlGroupSettingsLabel.Size = new System.Drawing.Size(125, 13);
            this.mCtlGroupSettingsLabel.TabIndex = 25;
            this.mCtlGroupSettingsLabel.Text = "Подключение модемов";
            // 
            // mCtlNoDataTO
            // 
            this.mCtlNoDataTO.Location = new System.Drawing.Point(7, 154);
            this.mCtlNoDataTO.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlNoDataTO.Name = "mCtlNoDataTO";
            this.mCtlNoDataTO.Size = new System.Drawing.Size(130, 28);
            this.mCtlNoDataTO.TabIndex = 26;
            this.mCtlNoDataTO.Text = "Тайм-аут по отсутствию данных";
            // 
            // mCtlSvcId
            // 
            this.mCtlSvcId.AutoSize = true;
            this.mCtlSvcId.Location = new System.Drawing.Point(7, 24);
            this.mCtlSvcId.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlSvcId.Name = "mCtlSvcId";
            this.mCtlSvcId.Size = new System.Drawing.Size(60, 13);
            this.mCtlSvcId.TabIndex = 27;
            this.mCtlSvcId.Text = "ID службы";
            // 
            // mCtlPort
            // 
            this.mCtlPort.Location = new System.Drawing.Point(7, 122);
            this.mCtlPort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlPort.Name = "mCtlPort";
            this.mCtlPort.Size = new System.Drawing.Size(112, 32);
            this.mCtlPort.TabIndex = 28;
            this.mCtlPort.Text = "Порт подключения модема";
            // 
            // mCtlIp
            // 
            this.mCtlIp.AutoSize = true;
            this.mCtlIp.Location = new System.Drawing.Point(7, 42);
            this.mCtlIp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlIp.Name = "mCtlIp";
            this.mCtlIp.Size = new System.Drawing.Size(112, 13);
            this.mCtlIp.TabIndex = 29;
            this.mCtlIp.Text = "Интернет-провайдер";
            // 
            // mCtlIpRsv
            // 
            this.mCtlIpRsv.Location = new System.Drawing.Point(7, 56);
            this.mCtlIpRsv.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlIpRsv.Name = "mCtlIpRsv";
            this.mCtlIpRsv.Size = new System.Drawing.Size(119, 33);
            this.mCtlIpRsv.TabIndex = 30;
            this.mCtlIpRsv.Text = "Резервирование Интернет-провайдер";
            // 
            // mCtlGatewayPanel
            // 
            this.mCtlGatewayPanel.Controls.Add(this.mCtlGatewayInfoLbl);
            this.mCtlGatewayPanel.Controls.Add(this.line3);
            this.mCtlGatewayPanel.Controls.Add(this.mCtlGatwayMng);
            this.mCtlGatewayPanel.Controls.Add(this.mCtlGatwayDsa);
            this.mCtlGatewayPanel.Controls.Add(this.mCtlGatwayDsb);
            this.mCtlGatewayPanel.Controls.Add(this.mCtlGatewayTelRsv);
            this.mCtlGatewayPanel.Controls.Add(this.mCtlGatewayTel);
            this.mCtlGatewayPanel.Controls.Add(this.mCtlGatewayPort);
            this.mCtlGatewayPanel.Controls.Add(this.mCtlGatewayLabel);
            this.mCtlGatewayPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlGatewayPanel.Location = new System.Drawing.Point(0, 219);
            this.mCtlGatewayPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mCtlGatewayPanel.Name = "mCtlGatewayPanel";
            this.mCtlGatewayPanel.Size = new System.Drawing.Size(768, 114);
            this.mCtlGatewayPanel.TabIndex = 27;
            // 
            // mCtlGatewayInfoLbl
            // 
            this.mCtlGatewayInfoLbl.AutoSize = true;
            this.mCtlGatewayInfoLbl.Location = new System.Drawing.Point(563, 42);
            this.mCtlGatewayInfoLbl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlGatewayInfoLbl.Name = "mCtlGatewayInfoLbl";
            this.mCtlGatewayInfoLbl.Size = new System.Drawing.Size(187, 65);
            this.mCtlGatewayInfoLbl.TabIndex = 32;
            this.mCtlGatewayInfoLbl.Text = "Модем подключается к заданному \r\nIP-адресу и TCP-порту GSMConfig  \r\nпо звонку с " +
    "разрешенных номеров\r\n(COM-порт указывается при\r\n подключении Шлюза автодозвона)";
            this.mCtlGatewayInfoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // line3
            // 
            this.line3.EndPoint = new System.Drawing.Point(561, 5);
            this.line3.LineColor = System.Drawing.Color.DarkGray;
            this.line3.Location = new System.Drawing.Point(131, 6);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(424, 9);
            this.line3.StartPoint = new System.Drawing.Point(5, 6);
            this.line3.TabIndex = 31;
            // 
            // mCtlGatwayMng
            // 
            this.mCtlGatwayMng.Location = new System.Drawing.Point(433, 23);
            this.mCtlGatwayMng.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlGatwayMng.Name = "mCtlGatwayMng";
            this.mCtlGatwayMng.Size = new System.Drawing.Size(128, 86);
            this.mCtlGatwayMng.TabIndex = 30;
            // 
            // mCtlGatwayDsa
            // 
            this.mCtlGatwayDsa.Location = new System.Drawing.Point(297, 23);
            this.mCtlGatwayDsa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlGatwayDsa.Name = "mCtlGatwayDsa";
            this.mCtlGatwayDsa.Size = new System.Drawing.Size(130, 86);
            this.mCtlGatwayDsa.TabIndex = 29;
            // 
            // mCtlGatwayDsb
            // 
            this.mCtlGatwayDsb.Location = new System.Drawing.Point(163, 23);
            this.mCtlGatwayDsb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlGatwayDsb.Name = "mCtlGatwayDsb";
            this.mCtlGatwayDsb.Size = new System.Drawing.Size(130, 86);
            this.mCtlGatwayDsb.TabIndex = 28;
            // 
            // mCtlGatewayTelRsv
            // 
            this.mCtlGatewayTelRsv.Location = new System.Drawing.Point(6, 87);
            this.mCtlGatewayTelRsv.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlGatewayTelRsv.Name = "mCtlGatewayTelRsv";
            this.mCtlGatewayTelRsv.Size = new System.Drawing.Size(112, 19);
            this.mCtlGatewayTelRsv.TabIndex = 24;
            this.mCtlGatewayTelRsv.Text = "Телефонный номер резервный";
            // 
            // mCtlGatewayTel
            // 
            this.mCtlGatewayTel.Location = new System.Drawing.Point(6, 54);
            this.mCtlGatewayTel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlGatewayTel.Name = "mCtlGatewayTel";
            this.mCtlGatewayTel.Size = new System.Drawing.Size(112, 19);
            this.mCtlGatewayTel.TabIndex = 25;
            this.mCtlGatewayTel.Text = "Телефонный номер основной";
            // 
            // mCtlGatewayPort
            // 
            this.mCtlGatewayPort.Location = new System.Drawing.Point(6, 23);
            this.mCtlGatewayPort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlGatewayPort.Name = "mCtlGatewayPort";
            this.mCtlGatewayPort.Size = new System.Drawing.Size(112, 21);
            this.mCtlGatewayPort.TabIndex = 26;
            this.mCtlGatewayPort.Text = "COM-порт подключения Шлюза";
            // 
            // mCtlGatewayLabel
            // 
            this.mCtlGatewayLabel.AutoSize = true;
            this.mCtlGatewayLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlGatewayLabel.Location = new System.Drawing.Point(6, 2);
            this.mCtlGatewayLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlGatewayLabel.Name = "mCtlGatewayLabel";
            this.mCtlGatewayLabel.Size = new System.Drawing.Size(119, 13);
            this.mCtlGatewayLabel.TabIndex = 27;
            this.mCtlGatewayLabel.Text = "Подключение шлюзов";
            // 
            // mCtlConnectionPanel
            // 
            this.mCtlConnectionPanel.Controls.Add(this.line2);
            this.mCtlConnectionPanel.Controls.Add(this.mCtlConSockOpenRuleEn);
            this.mCtlConnectionPanel.Controls.Add(this.mCtlConSockProtocol);
            this.mCtlConnectionPanel.Controls.Add(this.mCtlConSockRole);
            this.mCtlConnectionPanel.Controls.Add(this.mCtlConSockIp);
            this.mCtlConnectionPanel.Controls.Add(this.mCtlConSockBegPort);
            this.mCtlConnectionPanel.Controls.Add(this.mCtlConnectionLabel);
            this.mCtlConnectionPanel.Controls.Add(this.mCtlConrDsb);
            this.mCtlConnectionPanel.Controls.Add(this.mCtlConrDsa);
            this.mCtlConnectionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlConnectionPanel.Location = new System.Drawing.Point(0, 333);
            this.mCtlConnectionPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mCtlConnectionPanel.Name = "mCtlConnectionPanel";
            this.mCtlConnectionPanel.Size = new System.Drawing.Size(768, 141);
            this.mCtlConnectionPanel.TabIndex = 28;
            // 
            // line2
            // 
            this.line2.EndPoint = new System.Drawing.Point(306, 5);
            this.line2.LineColor = System.Drawing.Color.DarkGray;
            this.line2.Location = new System.Drawing.Point(194, 5);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(233, 8);
            this.line2.StartPoint = new System.Drawing.Point(5, 5);
            this.line2.TabIndex = 32;
            // 
            // mCtlConSockOpenRuleEn
            // 
            this.mCtlConSockOpenRuleEn.Location = new System.Drawing.Point(7, 110);
            this.mCtlConSockOpenRuleEn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlConSockOpenRuleEn.Name = "mCtlConSockOpenRuleEn";
            this.mCtlConSockOpenRuleEn.Size = new System.Drawing.Size(130, 30);
            this.mCtlConSockOpenRuleEn.TabIndex = 23;
            this.mCtlConSockOpenRuleEn.Text = "Открывать сокет при отсутствии канала связи с Модемом";
            // 
            // mCtlConSockProtocol
            // 
            this.mCtlConSockProtocol.AutoSize = true;
            this.mCtlConSockProtocol.Location = new System.Drawing.Point(7, 92);
            this.mCtlConSockProtocol.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlConSockProtocol.Name = "mCtlConSockProtocol";
            this.mCtlConSockProtocol.Size = new System.Drawing.Size(56, 13);
            this.mCtlConSockProtocol.TabIndex = 24;
            this.mCtlConSockProtocol.Text = "Протокол";
            // 
            // mCtlConSockRole
            // 
            this.mCtlConSockRole.AutoSize = true;
            this.mCtlConSockRole.Location = new System.Drawing.Point(7, 25);
            this.mCtlConSockRole.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlConSockRole.Name = "mCtlConSockRole";
            this.mCtlConSockRole.Size = new System.Drawing.Size(118, 13);
            this.mCtlConSockRole.TabIndex = 25;
            this.mCtlConSockRole.Text = "Роль Службы Данных";
            // 
            // mCtlConSockIp
            // 
            this.mCtlConSockIp.AutoSize = true;
            this.mCtlConSockIp.Location = new System.Drawing.Point(7, 49);
            this.mCtlConSockIp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlConSockIp.Name = "mCtlConSockIp";
            this.mCtlConSockIp.Size = new System.Drawing.Size(156, 13);
            this.mCtlConSockIp.TabIndex = 26;
            this.mCtlConSockIp.Text = "IP-адрес Диспетчерского ПО";
            // 
            // mCtlConSockBegPort
            // 
            this.mCtlConSockBegPort.AutoSize = true;
            this.mCtlConSockBegPort.Location = new System.Drawing.Point(7, 71);
            this.mCtlConSockBegPort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlConSockBegPort.Name = "mCtlConSockBegPort";
            this.mCtlConSockBegPort.Size = new System.Drawing.Size(90, 13);
            this.mCtlConSockBegPort.TabIndex = 27;
            this.mCtlConSockBegPort.Text = "Начальный порт";
            // 
            // mCtlConnectionLabel
            // 
            this.mCtlConnectionLabel.AutoSize = true;
            this.mCtlConnectionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlConnectionLabel.Location = new System.Drawing.Point(7, 3);
            this.mCtlConnectionLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlConnectionLabel.Name = "mCtlConnectionLabel";
            this.mCtlConnectionLabel.Size = new System.Drawing.Size(182, 13);
            this.mCtlConnectionLabel.TabIndex = 29;
            this.mCtlConnectionLabel.Text = "Подключение Диспетчерского ПО";
            // 
            // mCtlConrDsb
            // 
            this.mCtlConrDsb.Location = new System.Drawing.Point(163, 22);
            this.mCtlConrDsb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlConrDsb.Name = "mCtlConrDsb";
            this.mCtlConrDsb.Size = new System.Drawing.Size(130, 112);
            this.mCtlConrDsb.TabIndex = 30;
            // 
            // mCtlConrDsa
            // 
            this.mCtlConrDsa.Location = new System.Drawing.Point(297, 22);
            this.mCtlConrDsa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlConrDsa.Name = "mCtlConrDsa";
            this.mCtlConrDsa.Size = new System.Drawing.Size(130, 112);
            this.mCtlConrDsa.TabIndex = 31;
            // 
            // mCtlUpdatePanel
            // 
            this.mCtlUpdatePanel.Controls.Add(this.mCtlDiagConDsa);
            this.mCtlUpdatePanel.Controls.Add(this.mCtlDiagConDsb);
            this.mCtlUpdatePanel.Controls.Add(this.mCtlDiagConnectLabel);
            this.mCtlUpdatePanel.Controls.Add(this.mCtlDsbUpdatePanel);
            this.mCtlUpdatePanel.Controls.Add(this.line1);
            this.mCtlUpdatePanel.Controls.Add(this.mCtlUpdateLabel);
            this.mCtlUpdatePanel.Controls.Add(this.mCtlDsaUpdatePanel);
            this.mCtlUpdatePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlUpdatePanel.Location = new System.Drawing.Point(0, 474);
            this.mCtlUpdatePanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mCtlUpdatePanel.Name = "mCtlUpdatePanel";
            this.mCtlUpdatePanel.Size = new System.Drawing.Size(768, 113);
            this.mCtlUpdatePanel.TabIndex = 29;
            // 
            // mCtlDiagConDsa
            // 
            this.mCtlDiagConDsa.AutoSize = true;
            this.mCtlDiagConDsa.Location = new System.Drawing.Point(407, 95);
            this.mCtlDiagConDsa.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mCtlDiagConDsa.Name = "mCtlDiagConDsa";
            this.mCtlDiagConDsa.Size = new System.Drawing.Size(15, 14);
            this.mCtlDiagConDsa.TabIndex = 23;
            this.mCtlDiagConDsa.UseVisualStyleBackColor = true;
            this.mCtlDiagConDsa.CheckedChanged += new System.EventHandler(this.mCtlDiagConDsa_CheckedChanged);
            // 
            // mCtlDiagConDsb
            // 
            this.mCtlDiagConDsb.AutoSize = true;
            this.mCtlDiagConDsb.Location = new System.Drawing.Point(275, 95);
            this.mCtlDiagConDsb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mCtlDiagConDsb.Name = "mCtlDiagConDsb";
            this.mCtlDiagConDsb.Size = new System.Drawing.Size(15, 14);
            this.mCtlDiagConDsb.TabIndex = 22;
            this.mCtlDiagConDsb.UseVisualStyleBackColor = true;
            this.mCtlDiagConDsb.CheckedChanged += new System.EventHandler(this.mCtlDiagConDsb_CheckedChanged);
            // 
            // mCtlDiagConnectLabel
            // 
            this.mCtlDiagConnectLabel.AutoSize = true;
            this.mCtlDiagConnectLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mCtlDiagConnectLabel.Location = new System.Drawing.Point(7, 94);
            this.mCtlDiagConnectLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlDiagConnectLabel.Name = "mCtlDiagConnectLabel";
            this.mCtlDiagConnectLabel.Size = new System.Drawing.Size(147, 13);
            this.mCtlDiagConnectLabel.TabIndex = 21;
            this.mCtlDiagConnectLabel.Text = "Диагностика подключений ";
            // 
            // line1
            // 
            this.line1.EndPoint = new System.Drawing.Point(552, 6);
            this.line1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.line1.Location = new System.Drawing.Point(9, 4);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(418, 9);
            this.line1.StartPoint = new System.Drawing.Point(5, 5);
            this.line1.TabIndex = 16;
            // 
            // mCtlDsaUpdatePanel
            // 
            this.mCtlDsaUpdatePanel.Controls.Add(this.mCtlDsaUpdatePortLbl);
            this.mCtlDsaUpdatePanel.Controls.Add(this.mCtlDsaUpdateIpLbl);
            this.mCtlDsaUpdatePanel.Controls.Add(this.mCtlDsaUpdateIp);
            this.mCtlDsaUpdatePanel.Controls.Add(this.mCtlDsaUpdatePort);
            this.mCtlDsaUpdatePanel.Controls.Add(this.mCtlDsaSaveAndUpdate);
            this.mCtlDsaUpdatePanel.Location = new System.Drawing.Point(297, 14);
            this.mCtlDsaUpdatePanel.Name = "mCtlDsaUpdatePanel";
            this.mCtlDsaUpdatePanel.Size = new System.Drawing.Size(130, 69);
            this.mCtlDsaUpdatePanel.TabIndex = 0;
            // 
            // mCtlDsaUpdatePortLbl
            // 
            this.mCtlDsaUpdatePortLbl.AutoSize = true;
            this.mCtlDsaUpdatePortLbl.Location = new System.Drawing.Point(13, 28);
            this.mCtlDsaUpdatePortLbl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlDsaUpdatePortLbl.Name = "mCtlDsaUpdatePortLbl";
            this.mCtlDsaUpdatePortLbl.Size = new System.Drawing.Size(32, 13);
            this.mCtlDsaUpdatePortLbl.TabIndex = 0;
            this.mCtlDsaUpdatePortLbl.Text = "Порт";
            // 
            // mCtlDsaUpdateIpLbl
            // 
            this.mCtlDsaUpdateIpLbl.AutoSize = true;
            this.mCtlDsaUpdateIpLbl.Location = new System.Drawing.Point(13, 6);
            this.mCtlDsaUpdateIpLbl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlDsaUpdateIpLbl.Name = "mCtlDsaUpdateIpLbl";
            this.mCtlDsaUpdateIpLbl.Size = new System.Drawing.Size(17, 13);
            this.mCtlDsaUpdateIpLbl.TabIndex = 0;
            this.mCtlDsaUpdateIpLbl.Text = "IP";
            // 
            // mCtlDsaUpdateIp
            // 
            this.mCtlDsaUpdateIp.AllowInternalTab = false;
            this.mCtlDsaUpdateIp.AutoHeight = true;
            this.mCtlDsaUpdateIp.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlDsaUpdateIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlDsaUpdateIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlDsaUpdateIp.Location = new System.Drawing.Point(34, 4);
            this.mCtlDsaUpdateIp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlDsaUpdateIp.MinimumSize = new System.Drawing.Size(87, 20);
            this.mCtlDsaUpdateIp.Name = "mCtlDsaUpdateIp";
            this.mCtlDsaUpdateIp.ReadOnly = false;
            this.mCtlDsaUpdateIp.Size = new System.Drawing.Size(111, 20);
            this.mCtlDsaUpdateIp.TabIndex = 18;
            this.mCtlDsaUpdateIp.Text = "...";
            // 
            // mCtlDsaUpdatePort
            // 
            this.mCtlDsaUpdatePort.Location = new System.Drawing.Point(88, 28);
            this.mCtlDsaUpdatePort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlDsaUpdatePort.Name = "mCtlDsaUpdatePort";
            this.mCtlDsaUpdatePort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mCtlDsaUpdatePort.Size = new System.Drawing.Size(37, 13);
            this.mCtlDsaUpdatePort.TabIndex = 0;
            this.mCtlDsaUpdatePort.Text = "<port>";
            this.mCtlDsaUpdatePort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mCtlDsaSaveAndUpdate
            // 
            this.mCtlDsaSaveAndUpdate.Location = new System.Drawing.Point(18, 46);
            this.mCtlDsaSaveAndUpdate.Name = "mCtlDsaSaveAndUpdate";
            this.mCtlDsaSaveAndUpdate.Size = new System.Drawing.Size(108, 23);
            this.mCtlDsaSaveAndUpdate.TabIndex = 14;
            this.mCtlDsaSaveAndUpdate.Text = "Обновить";
            this.mCtlDsaSaveAndUpdate.UseVisualStyleBackColor = true;
            this.mCtlDsaSaveAndUpdate.Click += new System.EventHandler(this.mCtlSaveAndUpdate_Click);
            // 
            // mCtlDsbLabel
            // 
            this.mCtlDsbLabel.AutoSize = true;
            this.mCtlDsbLabel.Location = new System.Drawing.Point(193, 11);
            this.mCtlDsbLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlDsbLabel.Name = "mCtlDsbLabel";
            this.mCtlDsbLabel.Size = new System.Drawing.Size(76, 13);
            this.mCtlDsbLabel.TabIndex = 3;
            this.mCtlDsbLabel.Text = "СД Основная";
            // 
            // mCtlDsaLabel
            // 
            this.mCtlDsaLabel.AutoSize = true;
            this.mCtlDsaLabel.Location = new System.Drawing.Point(311, 11);
            this.mCtlDsaLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlDsaLabel.Name = "mCtlDsaLabel";
            this.mCtlDsaLabel.Size = new System.Drawing.Size(112, 13);
            this.mCtlDsaLabel.TabIndex = 2;
            this.mCtlDsaLabel.Text = "СД Дополнительная";
            // 
            // mCtlMngLabel
            // 
            this.mCtlMngLabel.AutoSize = true;
            this.mCtlMngLabel.Location = new System.Drawing.Point(443, 3);
            this.mCtlMngLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCtlMngLabel.Name = "mCtlMngLabel";
            this.mCtlMngLabel.Size = new System.Drawing.Size(116, 26);
            this.mCtlMngLabel.TabIndex = 1;
            this.mCtlMngLabel.Text = "ПО GSMConfig\r\nудаленная настройка";
            this.mCtlMngLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlDsbEn
            // 
            this.mCtlDsbEn.AutoSize = true;
            this.mCtlDsbEn.Location = new System.Drawing.Point(178, 11);
            this.mCtlDsbEn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mCtlDsbEn.Name = "mCtlDsbEn";
            this.mCtlDsbEn.Size = new System.Drawing.Size(15, 14);
            this.mCtlDsbEn.TabIndex = 23;
            this.mCtlDsbEn.UseVisualStyleBackColor = true;
            this.mCtlDsbEn.CheckedChanged += new System.EventHandler(this.mCtlDsbEn_CheckedChanged);
            // 
            // mCtlDsaEn
            // 
            this.mCtlDsaEn.AutoSize = true;
            this.mCtlDsaEn.Location = new System.Drawing.Point(298, 11);
            this.mCtlDsaEn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mCtlDsaEn.Name = "mCtlDsaEn";
            this.mCtlDsaEn.Size = new System.Drawing.Size(15, 14);
            this.mCtlDsaEn.TabIndex = 24;
            this.mCtlDsaEn.UseVisualStyleBackColor = true;
            this.mCtlDsaEn.CheckedChanged += new System.EventHandler(this.mCtlDsaEn_CheckedChanged);
            // 
            // mCtlDsPanel
            // 
            this.mCtlDsPanel.Controls.Add(this.mCtlDsaEn);
            this.mCtlDsPanel.Controls.Add(this.mCtlDsbEn);
            this.mCtlDsPanel.Controls.Add(this.mCtlMngLabel);
            this.mCtlDsPanel.Controls.Add(this.mCtlDsaLabel);
            this.mCtlDsPanel.Controls.Add(this.mCtlDsbLabel);
            this.mCtlDsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlDsPanel.Location = new System.Drawing.Point(0, 0);
            this.mCtlDsPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mCtlDsPanel.Name = "mCtlDsPanel";
            this.mCtlDsPanel.Size = new System.Drawing.Size(768, 32);
            this.mCtlDsPanel.TabIndex = 25;
            // 
            // TabServiceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlUpdatePanel);
            this.Controls.Add(this.mCtlConnectionPanel);
            this.Controls.Add(this.mCtlGatewayPanel);
            this.Controls.Add(this.mCtlGroupSettingsPanel);
            this.Controls.Add(this.mCtlDsPanel);
            this.DoubleBuffered = true;
            this.Name = "TabServiceSettings";
            this.Size = new System.Drawing.Size(768, 618);
            this.mCtlDsbUpdatePanel.ResumeLayout(false);
            this.mCtlDsbUpdatePanel.PerformLayout();
            this.mCtlGroupSettingsPanel.ResumeLayout(false);
            this.mCtlGroupSettingsPanel.PerformLayout();
            this.mCtlGatewayPanel.ResumeLayout(false);
            this.mCtlGatewayPanel.PerformLayout();
            this.mCtlConnectionPanel.ResumeLayout(false);
            this.mCtlConnectionPanel.PerformLayout();
            this.mCtlUpdatePanel.ResumeLayout(false);
            this.mCtlUpdatePanel.PerformLayout();
            this.mCtlDsaUpdatePanel.ResumeLayout(false);
            this.mCtlDsaUpdatePanel.PerformLayout();
            this.mCtlDsPanel.ResumeLayout(false);
            this.mCtlDsPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Controls created by InitializeComponent. The constructor and handlers read them by these
        /// names, and the click handler tells the two update buttons apart by reference.
        /// </summary>
        private Button mCtlDsbSaveAndUpdate;
        private Label mCtlUpdateLabel;
        private Label mCtlDsbUpdateIpLbl;
        private IPAddressControlLib.IPAddressControl mCtlDsbUpdateIp;
        /// <summary>
        /// The update ports are labels, not inputs. ApplyConfig parses their text back with
        /// UInt16.Parse, so only the Load methods should set it.
        /// </summary>
        private Label mCtlDsbUpdatePort;
        private Panel mCtlDsbUpdatePanel;
        private Label mCtlDsbUpdatePortLbl;
        private Panel mCtlGroupSettingsPanel;
        private Label mCtlIsolatedPort;
        private SoftBasicSettings mCtlBasicMng;
        private SoftBasicSettings mCtlBasicDsa;
        private SoftBasicSettings mCtlBasicDsb;
        private Label mCtlGroupSettingsLabel;
        private Label mCtlNoDataTO;
        private Label mCtlSvcId;
        private Label mCtlPort;
        private Label mCtlIp;
        private Label mCtlIpRsv;
        private Panel mCtlGatewayPanel;
        private AwesomeShapeControl.Line line3;
        private GatwaySettings mCtlGatwayMng;
        private GatwaySettings mCtlGatwayDsa;
        private GatwaySettings mCtlGatwayDsb;
        private Label mCtlGatewayTelRsv;
        private Label mCtlGatewayTel;
        private Label mCtlGatewayPort;
        private Label mCtlGatewayLabel;
        private Panel mCtlConnectionPanel;
        private AwesomeShapeControl.Line line2;
        private Label mCtlConSockOpenRuleEn;
        private Label mCtlConSockProtocol;
        private Label mCtlConSockRole;
        private Label mCtlConSockIp;
        private Label mCtlConSockBegPort;
        private Label mCtlConnectionLabel;
        /// <summary>
        /// The two connector panels are linked by the shared change handler. Their port values feed
        /// the start-port baselines used for renumbering.
        /// </summary>
        private ConnectorSettings mCtlConrDsb;
        private ConnectorSettings mCtlConrDsa;
        private Panel mCtlUpdatePanel;
        private AwesomeShapeControl.Line line1;
        private Panel mCtlDsaUpdatePanel;
        private Label mCtlDsaUpdatePortLbl;
        private Label mCtlDsaUpdateIpLbl;
        private IPAddressControlLib.IPAddressControl mCtlDsaUpdateIp;
        private Label mCtlDsaUpdatePort;
        private Button mCtlDsaSaveAndUpdate;
        private Label mCtlDiagConnectLabel;
        /// <summary>
        /// The two diagnostics boxes are mutually exclusive through their CheckedChanged handlers.
        /// </summary>
        private CheckBox mCtlDiagConDsb;
        private CheckBox mCtlDiagConDsa;
        private Label mCtlDsbLabel;
        private Label mCtlDsaLabel;
        private Label mCtlMngLabel;
        private CheckBox mCtlDsbEn;
        private CheckBox mCtlDsaEn;
        private Panel mCtlDsPanel;
        private Label mCtlGatewayInfoLbl;

    }
}
