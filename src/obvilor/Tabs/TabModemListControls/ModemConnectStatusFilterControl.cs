/*
 * A radio-button filter for the modem list by connection state, with codes 0 (all), 1 (connected)
 * and 2 (not connected). LoadConfig sets the buttons from a code, ApplyConfig writes the code back
 * to JsonCfg, and every selection change is reported through FilterConnectStatusChanged.
 */
using System;
using System.Windows.Forms;

namespace obvilor.Tabs.TabModemListControls
{
    public partial class ModemConnectStatusFilterControl : UserControl
    {
        public Action<int> FilterConnectStatusChanged { get; set; }

        public void RiseFilterConnectStatusChanged(int filter)
        {
            Action<int> evt = FilterConnectStatusChanged;
            if (evt != null)
            {
                evt(filter);
            }
        }

        public ModemConnectStatusFilterControl()
        {
            InitializeComponent();
        }

        public void LoadConfig(int FilterConnectStatus)
        {
            // Setting Checked raises CheckedChanged, so loading a different code also notifies
            // subscribers. A code outside 0 to 2 leaves every button unchecked, and ApplyConfig
            // then stores 2.
            RBAllModem.Checked          = (FilterConnectStatus == 0);
            RBModemConnected.Checked    = (FilterConnectStatus == 1);
            RBModemDisconnected.Checked = (FilterConnectStatus == 2);
        }

        public void ApplyConfig(JsonCfg config)
        {
            config.FilterConnectStatus  = RBAllModem.Checked ? 0 : RBModemConnected.Checked ? 1 : 2;
        }

        private void RBAllModem_CheckedChanged(object sender, EventArgs e)
        {
            // The button being cleared and the one being checked both raise CheckedChanged; only
            // the newly checked one passes, so each switch is reported once.
            if (!(sender as RadioButton).Checked) return;

            int state = RBAllModem.Checked ? 0 : RBModemConnected.Checked ? 1 : 2;
            RiseFilterConnectStatusChanged(state);
        }
    }
}
