/*
 * Edits UART settings in five drop-down lists and reports every change. The constructor fills the
 * baud and parity lists and loads a default uart. LoadConfig and ApplyConfig copy a uart into and
 * out of the lists, and any selection change raises UartSettingsChanged with a uart parsed from
 * their current text. Choosing a data-bits entry first rebuilds the parity list from a bit mask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Util;
using JsonModemCfg = obvilor.JsonModemCfg;
using static obvilor.JsonModemCfg;

#nullable enable
namespace obvilor.Tabs.TabModemListControls
{
    public partial class UartSettings : UserControl
    {
        static int[] sUartBaud = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400, 460800 };
        static readonly string[] sUartParity = { "N", "E", "O" };
        /// <summary>
        /// Indexed by the data-bits selection; bit i keeps sUartParity[i]. With the lists "7" and
        /// "8", 6 (binary 110) keeps E and O, and 7 (binary 111) keeps N, E and O.
        /// </summary>
        static int[] sDBitsParityMask = { 6, 7 };

        public event EventHandler<ReadOnlyEventArgs<uart>>? UartSettingsChanged;

        /// <summary>
        /// Initialize controls and fill them with values
        /// </summary>
        public UartSettings()
        {
            InitializeComponent();

            foreach (var val in sUartBaud)
                mCtlBaudrate.Items.Add(val);

            foreach (var val in sUartParity)
                mCtlParity.Items.Add(val);

            var config = new uart();
            config.Default();
            LoadConfig(config);
        }

        /// <summary>
        /// Turning it off first selects "None" and then disables the list; turning it on keeps the
        /// current choice.
        /// </summary>
        public bool EnableFlowControl
        {
            set
            {
                if (!value)
                    mCtlFlowControl.Text = "None";

                mCtlFlowControl.Enabled = value;
            }
        }

        /// <summary>
        /// Loads configuration from <paramref name="config"/>
        /// </summary>
        /// <param name="config">Configuration structure</param>
        public void LoadConfig(uart config)
        {
            // Setting Text on these drop-down lists selects the matching item, which can raise the
            // change handlers and so UartSettingsChanged once per changed list.
            mCtlBaudrate.Text = config.Baudrate.ToString();
            mCtlDataBits.Text = config.DataBits.ToString();
            mCtlParity.Text = config.Parity;
            mCtlStopBits.Text = config.StopBits.ToString();
            mCtlFlowControl.Text = config.FlowControl;
        }

        /// <summary>
        /// Applies configuration to <paramref name="config"/>
        /// </summary>
        /// <param name="config">Configuration structure</param>
        /// <seealso cref="obvilor.JsonModemCfg.uart"/>
        public void ApplyConfig(ref uart config)
        {
            // Parse throws when a list has no selection.
            config.Baudrate = uint.Parse(mCtlBaudrate.Text);
            config.DataBits = byte.Parse(mCtlDataBits.Text);
            config.Parity = mCtlParity.Text;
            config.StopBits = byte.Parse(mCtlStopBits.Text);
            config.FlowControl = mCtlFlowControl.Text;
        }

        private void mCtlDataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillComboBox(mCtlParity, sUartParity, sDBitsParityMask[mCtlDataBits.SelectedIndex]);
            UartSettingsChange();
        }

        /// <summary>
        /// Rebuilds obj from the entries of set whose bit is on in mask, keeping the earlier text
        /// if it is still offered and selecting the first entry otherwise. A mask with no bits
        /// leaves the list empty, and setting SelectedIndex to 0 then throws.
        /// </summary>
        public static void FillComboBox(ComboBox obj, string[] set, int mask)
        {
            var initText = obj.Text;
            var newData = new List<string>(set.Length);

            for (int i = 0; i < set.Length; i++)
                if ((mask >> i & 1) != 0)
                    newData.Add(set[i]);

            obj.Items.Clear();
            obj.Items.AddRange(newData.ToArray());

            if (newData.Contains(initText))
                obj.Text = initText;
            else
                obj.SelectedIndex = 0;
        }

        private void mCtlBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            UartSettingsChange();
        }

        /// <summary>
        /// The uart is built only when a handler is attached, because ?. skips evaluating the
        /// arguments; with a handler attached, each parsed list must hold a number or Parse throws.
        /// </summary>
        void UartSettingsChange()
        {
            UartSettingsChanged?.Invoke(this, new ReadOnlyEventArgs<uart>(
                new uart
                {
                    Baudrate = uint.Parse(mCtlBaudrate.Text),
                    DataBits = byte.Parse(mCtlDataBits.Text),
                    Parity = mCtlParity.Text,
                    StopBits = byte.Parse(mCtlStopBits.Text),
                    FlowControl = mCtlFlowControl.Text
                }));
        }

        private void mCtlParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            UartSettingsChange();
        }

        private void mCtlStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            UartSettingsChange();
        }

        private void mCtlFlowControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UartSettingsChange();
        }
    }
}
