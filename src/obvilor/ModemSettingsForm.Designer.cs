namespace obvilor
{
    partial class ModemSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModemSettingsForm));
            this.mCtlSimTelBasic = new System.Windows.Forms.Label();
            this.mCtlSimGroupLabel = new System.Windows.Forms.Label();
            this.mCtlSimPinCode = new System.Windows.Forms.Label();
            this.mCtlSimGroupLabelSim1 = new System.Windows.Forms.Label();
            this.mCtlSimGroupLabelSim2 = new System.Windows.Forms.Label();
            this.mCtlSimAutoApn = new System.Windows.Forms.Label();
            this.mCtlSimApn = new System.Windows.Forms.Label();
            this.mCtlSimUserName = new System.Windows.Forms.Label();
            this.mCtlSimPassword = new System.Windows.Forms.Label();
            this.mCtlPortGroupLabel = new System.Windows.Forms.Label();
            this.mCtlPortGroupLabelBasic = new System.Windows.Forms.Label();
            this.mCtlPortGroupLabelAddit = new System.Windows.Forms.Label();
            this.mCtlSave = new System.Windows.Forms.Button();
            this.mCtlSendUSBVal = new System.Windows.Forms.ComboBox();
            this.mCtlPortBaudrate = new System.Windows.Forms.Label();
            this.mCtlPortFormat = new System.Windows.Forms.Label();
            this.mCtlPortFlow = new System.Windows.Forms.Label();
            this.mCtlSimGroup = new System.Windows.Forms.GroupBox();
            this.mCtlSimTelNoNeed = new System.Windows.Forms.Label();
            this.mCtlPortVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlSim2Settings = new obvilor.Tabs.TabModemListControls.SimSettings();
            this.mCtlPort = new System.Windows.Forms.Label();
            this.mCtlSim1Settings = new obvilor.Tabs.TabModemListControls.SimSettings();
            this.mCtlIp = new System.Windows.Forms.Label();
            this.mCtlIp2 = new IPAddressControlLib.IPAddressControl();
            this.mCtlIp1 = new IPAddressControlLib.IPAddressControl();
            this.mCtlPortGroup = new System.Windows.Forms.GroupBox();
            this.mCtlUart2Settings = new obvilor.Tabs.TabModemListControls.UartSettings();
            this.mCtlUart1Settings = new obvilor.Tabs.TabModemListControls.UartSettings();
            this.mCtlIoPanel = new System.Windows.Forms.Panel();
            this.mCtlIoSendPanel = new System.Windows.Forms.Panel();
            this.mCtlIo = new System.Windows.Forms.Label();
            this.mCtlSendFile = new System.Windows.Forms.Button();
            this.mCtlSendUSB = new System.Windows.Forms.Button();
            this.mCtlSendGPRS = new System.Windows.Forms.Button();
            this.mCtlUpdateState = new System.Windows.Forms.Label();
            this.mCtlPanelId = new System.Windows.Forms.Panel();
            this.mCtlModemIMEIVal = new System.Windows.Forms.TextBox();
            this.mCtlModemIMEI = new System.Windows.Forms.Label();
            this.mCtlGetId = new System.Windows.Forms.Button();
            this.mCtlModemNameVal = new System.Windows.Forms.TextBox();
            this.mCtlModemId = new System.Windows.Forms.Label();
            this.mCtlModemIdVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlModemName = new System.Windows.Forms.Label();
            this.mCtlDispSoftPortGroup = new System.Windows.Forms.GroupBox();
            this.mCtlDispSoftPortLabel = new System.Windows.Forms.Label();
            this.mCtlDispSoftPortAddVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlDispSoftPortBasicVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlDispSoftPortGroupLabel = new System.Windows.Forms.Label();
            this.mCtlDispSoftPortGroupLabelBasic = new System.Windows.Forms.Label();
            this.mCtlDispSoftPortGroupLabelAdd = new System.Windows.Forms.Label();
            this.mCtlDiagGroup = new System.Windows.Forms.Panel();
            this.mCtlDiag = new System.Windows.Forms.Label();
            this.mCtlDiagVal = new System.Windows.Forms.CheckBox();
            this.mCtlSimGroup.SuspendLayout();
            this.mCtlPortGroup.SuspendLayout();
            this.mCtlIoPanel.SuspendLayout();
            this.mCtlIoSendPanel.SuspendLayout();
            this.mCtlPanelId.SuspendLayout();
            this.mCtlDispSoftPortGroup.SuspendLayout();
            this.mCtlDiagGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlSimTelBasic
            // 
            this.mCtlSimTelBasic.AutoSize = true;
            this.mCtlSimTelBasic.Location = new System.Drawing.Point(8, 26);
            this.mCtlSimTelBasic.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimTelBasic.Name = "mCtlSimTelBasic";
            this.mCtlSimTelBasic.Size = new System.Drawing.Size(139, 17);
            this.mCtlSimTelBasic.TabIndex = 0;
            this.mCtlSimTelBasic.Text = "Телефонный номер";
            // 
            // mCtlSimGroupLabel
            // 
            this.mCtlSimGroupLabel.AutoSize = true;
            this.mCtlSimGroupLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlSimGroupLabel.Location = new System.Drawing.Point(8, 0);
            this.mCtlSimGroupLabel.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimGroupLabel.Name = "mCtlSimGroupLabel";
            this.mCtlSimGroupLabel.Size = new System.Drawing.Size(31, 17);
            this.mCtlSimGroupLabel.TabIndex = 0;
            this.mCtlSimGroupLabel.Text = "SIM";
            // 
            // mCtlSimPinCode
            // 
            this.mCtlSimPinCode.AutoSize = true;
            this.mCtlSimPinCode.Location = new System.Drawing.Point(8, 53);
            this.mCtlSimPinCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSimPinCode.Name = "mCtlSimPinCode";
            this.mCtlSimPinCode.Size = new System.Drawing.Size(57, 17);
            this.mCtlSimPinCode.TabIndex = 0;
            this.mCtlSimPinCode.Text = "PIN код";
            // 
            // mCtlSimGroupLabelSim1
            // 
            this.mCtlSimGroupLabelSim1.AutoSize = true;
            this.mCtlSimGroupLabelSim1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlSimGroupLabelSim1.Location = new System.Drawing.Point(215, 0);
            this.mCtlSimGroupLabelSim1.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimGroupLabelSim1.Name = "mCtlSimGroupLabelSim1";
            this.mCtlSimGroupLabelSim1.Size = new System.Drawing.Size(39, 17);
            this.mCtlSimGroupLabelSim1.TabIndex = 0;
            this.mCtlSimGroupLabelSim1.Text = "SIM1";
            // 
            // mCtlSimGroupLabelSim2
            // 
            this.mCtlSimGroupLabelSim2.AutoSize = true;
            this.mCtlSimGroupLabelSim2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlSimGroupLabelSim2.Location = new System.Drawing.Point(355, 0);
            this.mCtlSimGroupLabelSim2.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimGroupLabelSim2.Name = "mCtlSimGroupLabelSim2";
            this.mCtlSimGroupLabelSim2.Size = new System.Drawing.Size(39, 17);
            this.mCtlSimGroupLabelSim2.TabIndex = 0;
            this.mCtlSimGroupLabelSim2.Text = "SIM2";
            // 
            // mCtlSimAutoApn
            // 
            this.mCtlSimAutoApn.AutoSize = true;
            this.mCtlSimAutoApn.Location = new System.Drawing.Point(8, 81);
            this.mCtlSimAutoApn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSimAutoApn.Name = "mCtlSimAutoApn";
            this.mCtlSimAutoApn.Size = new System.Drawing.Size(111, 17);
            this.mCtlSimAutoApn.TabIndex = 0;
            this.mCtlSimAutoApn.Text = "Настройка APN";
            // 
            // mCtlSimApn
            // 
            this.mCtlSimApn.AutoSize = true;
            this.mCtlSimApn.Location = new System.Drawing.Point(8, 110);
            this.mCtlSimApn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSimApn.Name = "mCtlSimApn";
            this.mCtlSimApn.Size = new System.Drawing.Size(36, 17);
            this.mCtlSimApn.TabIndex = 0;
            this.mCtlSimApn.Text = "APN";
            // 
            // mCtlSimUserName
            // 
            this.mCtlSimUserName.AutoSize = true;
            this.mCtlSimUserName.Location = new System.Drawing.Point(8, 138);
            this.mCtlSimUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSimUserName.Name = "mCtlSimUserName";
            this.mCtlSimUserName.Size = new System.Drawing.Size(77, 17);
            this.mCtlSimUserName.TabIndex = 0;
            this.mCtlSimUserName.Text = "User name";
            // 
            // mCtlSimPassword
            // 
            this.mCtlSimPassword.AutoSize = true;
            this.mCtlSimPassword.Location = new System.Drawing.Point(8, 166);
            this.mCtlSimPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSimPassword.Name = "mCtlSimPassword";
            this.mCtlSimPassword.Size = new System.Drawing.Size(69, 17);
            this.mCtlSimPassword.TabIndex = 0;
            this.mCtlSimPassword.Text = "Password";
            // 
            // mCtlPortGroupLabel
            // 
            this.mCtlPortGroupLabel.AutoSize = true;
            this.mCtlPortGroupLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlPortGroupLabel.Location = new System.Drawing.Point(8, 0);
            this.mCtlPortGroupLabel.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlPortGroupLabel.Name = "mCtlPortGroupLabel";
            this.mCtlPortGroupLabel.Size = new System.Drawing.Size(51, 17);
            this.mCtlPortGroupLabel.TabIndex = 6;
            this.mCtlPortGroupLabel.Text = "Порты";
            // 
            // mCtlPortGroupLabelBasic
            // 
            this.mCtlPortGroupLabelBasic.AutoSize = true;
            this.mCtlPortGroupLabelBasic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlPortGroupLabelBasic.Location = new System.Drawing.Point(215, 0);
            this.mCtlPortGroupLabelBasic.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlPortGroupLabelBasic.Name = "mCtlPortGroupLabelBasic";
            this.mCtlPortGroupLabelBasic.Size = new System.Drawing.Size(35, 17);
            this.mCtlPortGroupLabelBasic.TabIndex = 0;
            this.mCtlPortGroupLabelBasic.Text = "RS1";
            // 
            // mCtlPortGroupLabelAddit
            // 
            this.mCtlPortGroupLabelAddit.AutoSize = true;
            this.mCtlPortGroupLabelAddit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlPortGroupLabelAddit.Location = new System.Drawing.Point(335, 0);
            this.mCtlPortGroupLabelAddit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlPortGroupLabelAddit.Name = "mCtlPortGroupLabelAddit";
            this.mCtlPortGroupLabelAddit.Size = new System.Drawing.Size(97, 17);
            this.mCtlPortGroupLabelAddit.TabIndex = 0;
            this.mCtlPortGroupLabelAddit.Text = "RS2 (RS-232)";
            // 
            // mCtlSave
            // 
            this.mCtlSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mCtlSave.Enabled = false;
            this.mCtlSave.Location = new System.Drawing.Point(0, 582);
            this.mCtlSave.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSave.Name = "mCtlSave";
            this.mCtlSave.Size = new System.Drawing.Size(475, 36);
            this.mCtlSave.TabIndex = 9;
            this.mCtlSave.Text = "Сохранить";
            this.mCtlSave.UseVisualStyleBackColor = false;
            this.mCtlSave.Click += new System.EventHandler(this.mCtlSave_Click);
            // 
            // mCtlSendUSBVal
            // 
            this.mCtlSendUSBVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlSendUSBVal.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlSendUSBVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSendUSBVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSendUSBVal.FormattingEnabled = true;
            this.mCtlSendUSBVal.Location = new System.Drawing.Point(359, 6);
            this.mCtlSendUSBVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSendUSBVal.Name = "mCtlSendUSBVal";
            this.mCtlSendUSBVal.Size = new System.Drawing.Size(87, 24);
            this.mCtlSendUSBVal.TabIndex = 11;
            // 
            // mCtlPortBaudrate
            // 
            this.mCtlPortBaudrate.AutoSize = true;
            this.mCtlPortBaudrate.Location = new System.Drawing.Point(8, 26);
            this.mCtlPortBaudrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlPortBaudrate.Name = "mCtlPortBaudrate";
            this.mCtlPortBaudrate.Size = new System.Drawing.Size(69, 17);
            this.mCtlPortBaudrate.TabIndex = 0;
            this.mCtlPortBaudrate.Text = "Скорость";
            // 
            // mCtlPortFormat
            // 
            this.mCtlPortFormat.AutoSize = true;
            this.mCtlPortFormat.Location = new System.Drawing.Point(8, 55);
            this.mCtlPortFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlPortFormat.Name = "mCtlPortFormat";
            this.mCtlPortFormat.Size = new System.Drawing.Size(61, 17);
            this.mCtlPortFormat.TabIndex = 0;
            this.mCtlPortFormat.Text = "Формат";
            // 
            // mCtlPortFlow
            // 
            this.mCtlPortFlow.AutoSize = true;
            this.mCtlPortFlow.Location = new System.Drawing.Point(8, 85);
            this.mCtlPortFlow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlPortFlow.Name = "mCtlPortFlow";
            this.mCtlPortFlow.Size = new System.Drawing.Size(147, 17);
            this.mCtlPortFlow.TabIndex = 0;
            this.mCtlPortFlow.Text = "Управление потоком";
            // 
            // mCtlSimGroup
            // 
            this.mCtlSimGroup.Controls.Add(this.mCtlSimTelBasic);
            this.mCtlSimGroup.Controls.Add(this.mCtlSimTelNoNeed);
            this.mCtlSimGroup.Controls.Add(this.mCtlPortVal);
            this.mCtlSimGroup.Controls.Add(this.mCtlSim2Settings);
            this.mCtlSimGroup.Controls.Add(this.mCtlPort);
            this.mCtlSimGroup.Controls.Add(this.mCtlSim1Settings);
            this.mCtlSimGroup.Controls.Add(this.mCtlIp);
            this.mCtlSimGroup.Controls.Add(this.mCtlIp2);
            this.mCtlSimGroup.Controls.Add(this.mCtlSimGroupLabel);
            this.mCtlSimGroup.Controls.Add(this.mCtlIp1);
            this.mCtlSimGroup.Controls.Add(this.mCtlSimGroupLabelSim1);
            this.mCtlSimGroup.Controls.Add(this.mCtlSimGroupLabelSim2);
            this.mCtlSimGroup.Controls.Add(this.mCtlSimPinCode);
            this.mCtlSimGroup.Controls.Add(this.mCtlSimAutoApn);
            this.mCtlSimGroup.Controls.Add(this.mCtlSimApn);
            this.mCtlSimGroup.Controls.Add(this.mCtlSimUserName);
            this.mCtlSimGroup.Controls.Add(this.mCtlSimPassword);
            this.mCtlSimGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlSimGroup.Enabled = false;
            this.mCtlSimGroup.Location = new System.Drawing.Point(0, 97);
            this.mCtlSimGroup.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimGroup.Name = "mCtlSimGroup";
            this.mCtlSimGroup.Padding = new System.Windows.Forms.Padding(4);
            this.mCtlSimGroup.Size = new System.Drawing.Size(475, 247);
            this.mCtlSimGroup.TabIndex = 3;
            this.mCtlSimGroup.TabStop = false;
            // 
            // mCtlSimTelNoNeed
            // 
            this.mCtlSimTelNoNeed.AutoSize = true;
            this.mCtlSimTelNoNeed.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.mCtlSimTelNoNeed.Location = new System.Drawing.Point(8, 35);
            this.mCtlSimTelNoNeed.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimTelNoNeed.Name = "mCtlSimTelNoNeed";
            this.mCtlSimTelNoNeed.Size = new System.Drawing.Size(123, 17);
            this.mCtlSimTelNoNeed.TabIndex = 6;
            this.mCtlSimTelNoNeed.Text = "(не обязательно)";
            this.mCtlSimTelNoNeed.Visible = false;
            // 
            // mCtlPortVal
            // 
            this.mCtlPortVal.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlPortVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlPortVal.Enabled = false;
            this.mCtlPortVal.Location = new System.Drawing.Point(168, 223);
            this.mCtlPortVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlPortVal.Mask = "00000";
            this.mCtlPortVal.Name = "mCtlPortVal";
            this.mCtlPortVal.Size = new System.Drawing.Size(39, 15);
            this.mCtlPortVal.TabIndex = 5;
            this.mCtlPortVal.Text = "502";
            this.mCtlPortVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mCtlSim2Settings
            // 
            this.mCtlSim2Settings.Location = new System.Drawing.Point(320, 23);
            this.mCtlSim2Settings.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSim2Settings.Name = "mCtlSim2Settings";
            this.mCtlSim2Settings.Size = new System.Drawing.Size(143, 165);
            this.mCtlSim2Settings.TabIndex = 5;
            // 
            // mCtlPort
            // 
            this.mCtlPort.AutoSize = true;
            this.mCtlPort.Location = new System.Drawing.Point(8, 223);
            this.mCtlPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlPort.Name = "mCtlPort";
            this.mCtlPort.Size = new System.Drawing.Size(41, 17);
            this.mCtlPort.TabIndex = 0;
            this.mCtlPort.Text = "Порт";
            // 
            // mCtlSim1Settings
            // 
            this.mCtlSim1Settings.Location = new System.Drawing.Point(168, 23);
            this.mCtlSim1Settings.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSim1Settings.Name = "mCtlSim1Settings";
            this.mCtlSim1Settings.Size = new System.Drawing.Size(143, 165);
            this.mCtlSim1Settings.TabIndex = 4;
            // 
            // mCtlIp
            // 
            this.mCtlIp.AutoSize = true;
            this.mCtlIp.Location = new System.Drawing.Point(8, 194);
            this.mCtlIp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlIp.Name = "mCtlIp";
            this.mCtlIp.Size = new System.Drawing.Size(20, 17);
            this.mCtlIp.TabIndex = 0;
            this.mCtlIp.Text = "IP";
            // 
            // mCtlIp2
            // 
            this.mCtlIp2.AllowInternalTab = false;
            this.mCtlIp2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlIp2.AutoHeight = true;
            this.mCtlIp2.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlIp2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlIp2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlIp2.Enabled = false;
            this.mCtlIp2.Location = new System.Drawing.Point(320, 190);
            this.mCtlIp2.Margin = new System.Windows.Forms.Padding(5);
            this.mCtlIp2.MinimumSize = new System.Drawing.Size(111, 22);
            this.mCtlIp2.Name = "mCtlIp2";
            this.mCtlIp2.ReadOnly = false;
            this.mCtlIp2.Size = new System.Drawing.Size(111, 22);
            this.mCtlIp2.TabIndex = 5;
            this.mCtlIp2.Text = "...";
            this.mCtlIp2.TextChanged += new System.EventHandler(this.mCtlIp_TextChanged);
            // 
            // mCtlIp1
            // 
            this.mCtlIp1.AllowInternalTab = false;
            this.mCtlIp1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlIp1.AutoHeight = true;
            this.mCtlIp1.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlIp1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlIp1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlIp1.Enabled = false;
            this.mCtlIp1.Location = new System.Drawing.Point(168, 190);
            this.mCtlIp1.Margin = new System.Windows.Forms.Padding(5);
            this.mCtlIp1.MinimumSize = new System.Drawing.Size(111, 22);
            this.mCtlIp1.Name = "mCtlIp1";
            this.mCtlIp1.ReadOnly = false;
            this.mCtlIp1.Size = new System.Drawing.Size(111, 22);
            this.mCtlIp1.TabIndex = 5;
            this.mCtlIp1.Text = "...";
            this.mCtlIp1.TextChanged += new System.EventHandler(this.mCtlIp_TextChanged);
            // 
            // mCtlPortGroup
            // 
            this.mCtlPortGroup.Controls.Add(this.mCtlUart2Settings);
            this.mCtlPortGroup.Controls.Add(this.mCtlUart1Settings);
            this.mCtlPortGroup.Controls.Add(this.mCtlPortGroupLabel);
            this.mCtlPortGroup.Controls.Add(this.mCtlPortGroupLabelBasic);
            this.mCtlPortGroup.Controls.Add(this.mCtlPortGroupLabelAddit);
            this.mCtlPortGroup.Controls.Add(this.mCtlPortFlow);
            this.mCtlPortGroup.Controls.Add(this.mCtlPortBaudrate);
            this.mCtlPortGroup.Controls.Add(this.mCtlPortFormat);
            this.mCtlPortGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlPortGroup.Enabled = false;
            this.mCtlPortGroup.Location = new System.Drawing.Point(0, 344);
            this.mCtlPortGroup.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlPortGroup.Name = "mCtlPortGroup";
            this.mCtlPortGroup.Padding = new System.Windows.Forms.Padding(4);
            this.mCtlPortGroup.Size = new System.Drawing.Size(475, 114);
            this.mCtlPortGroup.TabIndex = 0;
            this.mCtlPortGroup.TabStop = false;
            // 
            // mCtlUart2Settings
            // 
            this.mCtlUart2Settings.Enabled = false;
            this.mCtlUart2Settings.Location = new System.Drawing.Point(320, 21);
            this.mCtlUart2Settings.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlUart2Settings.Name = "mCtlUart2Settings";
            this.mCtlUart2Settings.Size = new System.Drawing.Size(133, 89);
            this.mCtlUart2Settings.TabIndex = 8;
            // 
            // mCtlUart1Settings
            // 
            this.mCtlUart1Settings.Enabled = false;
            this.mCtlUart1Settings.Location = new System.Drawing.Point(168, 21);
            this.mCtlUart1Settings.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlUart1Settings.Name = "mCtlUart1Settings";
            this.mCtlUart1Settings.Size = new System.Drawing.Size(133, 89);
            this.mCtlUart1Settings.TabIndex = 7;
            // 
            // mCtlIoPanel
            // 
            this.mCtlIoPanel.Controls.Add(this.mCtlIoSendPanel);
            this.mCtlIoPanel.Controls.Add(this.mCtlSendUSBVal);
            this.mCtlIoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mCtlIoPanel.Location = new System.Drawing.Point(0, 618);
            this.mCtlIoPanel.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlIoPanel.Name = "mCtlIoPanel";
            this.mCtlIoPanel.Size = new System.Drawing.Size(475, 36);
            this.mCtlIoPanel.TabIndex = 15;
            // 
            // mCtlIoSendPanel
            // 
            this.mCtlIoSendPanel.Controls.Add(this.mCtlIo);
            this.mCtlIoSendPanel.Controls.Add(this.mCtlSendFile);
            this.mCtlIoSendPanel.Controls.Add(this.mCtlSendUSB);
            this.mCtlIoSendPanel.Controls.Add(this.mCtlSendGPRS);
            this.mCtlIoSendPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.mCtlIoSendPanel.Enabled = false;
            this.mCtlIoSendPanel.Location = new System.Drawing.Point(0, 0);
            this.mCtlIoSendPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlIoSendPanel.Name = "mCtlIoSendPanel";
            this.mCtlIoSendPanel.Size = new System.Drawing.Size(349, 36);
            this.mCtlIoSendPanel.TabIndex = 12;
            // 
            // mCtlIo
            // 
            this.mCtlIo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlIo.AutoSize = true;
            this.mCtlIo.ForeColor = System.Drawing.Color.Black;
            this.mCtlIo.Location = new System.Drawing.Point(3, 10);
            this.mCtlIo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlIo.Name = "mCtlIo";
            this.mCtlIo.Size = new System.Drawing.Size(72, 17);
            this.mCtlIo.TabIndex = 19;
            this.mCtlIo.Text = "Обновить";
            // 
            // mCtlSendFile
            // 
            this.mCtlSendFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlSendFile.Location = new System.Drawing.Point(91, 4);
            this.mCtlSendFile.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSendFile.Name = "mCtlSendFile";
            this.mCtlSendFile.Size = new System.Drawing.Size(83, 28);
            this.mCtlSendFile.TabIndex = 18;
            this.mCtlSendFile.Text = "Файл";
            this.mCtlSendFile.UseVisualStyleBackColor = true;
            this.mCtlSendFile.Click += new System.EventHandler(this.mCtlSend_Click);
            // 
            // mCtlSendUSB
            // 
            this.mCtlSendUSB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlSendUSB.Location = new System.Drawing.Point(267, 4);
            this.mCtlSendUSB.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSendUSB.Name = "mCtlSendUSB";
            this.mCtlSendUSB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mCtlSendUSB.Size = new System.Drawing.Size(79, 28);
            this.mCtlSendUSB.TabIndex = 16;
            this.mCtlSendUSB.Text = "USB";
            this.mCtlSendUSB.UseVisualStyleBackColor = true;
            this.mCtlSendUSB.Click += new System.EventHandler(this.mCtlSend_Click);
            // 
            // mCtlSendGPRS
            // 
            this.mCtlSendGPRS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlSendGPRS.Location = new System.Drawing.Point(180, 4);
            this.mCtlSendGPRS.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSendGPRS.Name = "mCtlSendGPRS";
            this.mCtlSendGPRS.Size = new System.Drawing.Size(77, 28);
            this.mCtlSendGPRS.TabIndex = 17;
            this.mCtlSendGPRS.Text = "GPRS";
            this.mCtlSendGPRS.UseVisualStyleBackColor = true;
            this.mCtlSendGPRS.Click += new System.EventHandler(this.mCtlSend_Click);
            // 
            // mCtlUpdateState
            // 
            this.mCtlUpdateState.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlUpdateState.Location = new System.Drawing.Point(0, 582);
            this.mCtlUpdateState.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlUpdateState.Name = "mCtlUpdateState";
            this.mCtlUpdateState.Size = new System.Drawing.Size(475, 74);
            this.mCtlUpdateState.TabIndex = 0;
            this.mCtlUpdateState.Text = "<update state>";
            this.mCtlUpdateState.Visible = false;
            // 
            // mCtlPanelId
            // 
            this.mCtlPanelId.Controls.Add(this.mCtlModemIMEIVal);
            this.mCtlPanelId.Controls.Add(this.mCtlModemIMEI);
            this.mCtlPanelId.Controls.Add(this.mCtlGetId);
            this.mCtlPanelId.Controls.Add(this.mCtlModemNameVal);
            this.mCtlPanelId.Controls.Add(this.mCtlModemId);
            this.mCtlPanelId.Controls.Add(this.mCtlModemIdVal);
            this.mCtlPanelId.Controls.Add(this.mCtlModemName);
            this.mCtlPanelId.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlPanelId.Location = new System.Drawing.Point(0, 0);
            this.mCtlPanelId.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlPanelId.Name = "mCtlPanelId";
            this.mCtlPanelId.Size = new System.Drawing.Size(475, 97);
            this.mCtlPanelId.TabIndex = 16;
            // 
            // mCtlModemIMEIVal
            // 
            this.mCtlModemIMEIVal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mCtlModemIMEIVal.Location = new System.Drawing.Point(143, 38);
            this.mCtlModemIMEIVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlModemIMEIVal.MaxLength = 32;
            this.mCtlModemIMEIVal.Name = "mCtlModemIMEIVal";
            this.mCtlModemIMEIVal.ReadOnly = true;
            this.mCtlModemIMEIVal.Size = new System.Drawing.Size(310, 22);
            this.mCtlModemIMEIVal.TabIndex = 15;
            this.mCtlModemIMEIVal.Text = "автоматический вывод на v84 и выше";
            this.mCtlModemIMEIVal.WordWrap = false;
            // 
            // mCtlModemIMEI
            // 
            this.mCtlModemIMEI.AutoSize = true;
            this.mCtlModemIMEI.Location = new System.Drawing.Point(9, 41);
            this.mCtlModemIMEI.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlModemIMEI.Name = "mCtlModemIMEI";
            this.mCtlModemIMEI.Size = new System.Drawing.Size(34, 17);
            this.mCtlModemIMEI.TabIndex = 14;
            this.mCtlModemIMEI.Text = "IMEI";
            // 
            // mCtlGetId
            // 
            this.mCtlGetId.Location = new System.Drawing.Point(143, 6);
            this.mCtlGetId.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlGetId.Name = "mCtlGetId";
            this.mCtlGetId.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mCtlGetId.Size = new System.Drawing.Size(91, 28);
            this.mCtlGetId.TabIndex = 13;
            this.mCtlGetId.Text = "Прочитать";
            this.mCtlGetId.UseVisualStyleBackColor = true;
            this.mCtlGetId.Click += new System.EventHandler(this.mCtlGetId_Click);
            // 
            // mCtlModemNameVal
            // 
            this.mCtlModemNameVal.Location = new System.Drawing.Point(143, 67);
            this.mCtlModemNameVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlModemNameVal.MaxLength = 80;
            this.mCtlModemNameVal.Name = "mCtlModemNameVal";
            this.mCtlModemNameVal.Size = new System.Drawing.Size(310, 22);
            this.mCtlModemNameVal.TabIndex = 7;
            // 
            // mCtlModemId
            // 
            this.mCtlModemId.AutoSize = true;
            this.mCtlModemId.Location = new System.Drawing.Point(9, 12);
            this.mCtlModemId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlModemId.Name = "mCtlModemId";
            this.mCtlModemId.Size = new System.Drawing.Size(75, 17);
            this.mCtlModemId.TabIndex = 3;
            this.mCtlModemId.Text = "ID модема";
            // 
            // mCtlModemIdVal
            // 
            this.mCtlModemIdVal.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlModemIdVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlModemIdVal.Font = new System.Drawing.Font("Lucida Console", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlModemIdVal.Location = new System.Drawing.Point(267, 15);
            this.mCtlModemIdVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlModemIdVal.Mask = ">aaa aa aaaaaa aa";
            this.mCtlModemIdVal.Name = "mCtlModemIdVal";
            this.mCtlModemIdVal.Size = new System.Drawing.Size(192, 19);
            this.mCtlModemIdVal.TabIndex = 6;
            this.mCtlModemIdVal.TextChanged += new System.EventHandler(this.mCtlModemIdVal_TextChanged);
            // 
            // mCtlModemName
            // 
            this.mCtlModemName.AutoSize = true;
            this.mCtlModemName.Location = new System.Drawing.Point(9, 70);
            this.mCtlModemName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlModemName.Name = "mCtlModemName";
            this.mCtlModemName.Size = new System.Drawing.Size(89, 17);
            this.mCtlModemName.TabIndex = 5;
            this.mCtlModemName.Text = "Имя модема";
            // 
            // mCtlDispSoftPortGroup
            // 
            this.mCtlDispSoftPortGroup.Controls.Add(this.mCtlDispSoftPortLabel);
            this.mCtlDispSoftPortGroup.Controls.Add(this.mCtlDispSoftPortAddVal);
            this.mCtlDispSoftPortGroup.Controls.Add(this.mCtlDispSoftPortBasicVal);
            this.mCtlDispSoftPortGroup.Controls.Add(this.mCtlDispSoftPortGroupLabel);
            this.mCtlDispSoftPortGroup.Controls.Add(this.mCtlDispSoftPortGroupLabelBasic);
            this.mCtlDispSoftPortGroup.Controls.Add(this.mCtlDispSoftPortGroupLabelAdd);
            this.mCtlDispSoftPortGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlDispSoftPortGroup.Enabled = false;
            this.mCtlDispSoftPortGroup.Location = new System.Drawing.Point(0, 458);
            this.mCtlDispSoftPortGroup.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlDispSoftPortGroup.Name = "mCtlDispSoftPortGroup";
            this.mCtlDispSoftPortGroup.Padding = new System.Windows.Forms.Padding(4);
            this.mCtlDispSoftPortGroup.Size = new System.Drawing.Size(475, 87);
            this.mCtlDispSoftPortGroup.TabIndex = 17;
            this.mCtlDispSoftPortGroup.TabStop = false;
            // 
            // mCtlDispSoftPortLabel
            // 
            this.mCtlDispSoftPortLabel.AutoSize = true;
            this.mCtlDispSoftPortLabel.Location = new System.Drawing.Point(8, 63);
            this.mCtlDispSoftPortLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlDispSoftPortLabel.Name = "mCtlDispSoftPortLabel";
            this.mCtlDispSoftPortLabel.Size = new System.Drawing.Size(41, 17);
            this.mCtlDispSoftPortLabel.TabIndex = 9;
            this.mCtlDispSoftPortLabel.Text = "Порт";
            // 
            // mCtlDispSoftPortAddVal
            // 
            this.mCtlDispSoftPortAddVal.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlDispSoftPortAddVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlDispSoftPortAddVal.Location = new System.Drawing.Point(339, 64);
            this.mCtlDispSoftPortAddVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlDispSoftPortAddVal.Mask = "00000";
            this.mCtlDispSoftPortAddVal.Name = "mCtlDispSoftPortAddVal";
            this.mCtlDispSoftPortAddVal.Size = new System.Drawing.Size(55, 15);
            this.mCtlDispSoftPortAddVal.TabIndex = 8;
            this.mCtlDispSoftPortAddVal.Text = "00000";
            this.mCtlDispSoftPortAddVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlDispSoftPortAddVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mCtlDispSoftPortAddVal.TextChanged += new System.EventHandler(this.mCtlDispSoftPortBasicVal_TextChanged);
            // 
            // mCtlDispSoftPortBasicVal
            // 
            this.mCtlDispSoftPortBasicVal.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlDispSoftPortBasicVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlDispSoftPortBasicVal.Location = new System.Drawing.Point(201, 64);
            this.mCtlDispSoftPortBasicVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlDispSoftPortBasicVal.Mask = "00000";
            this.mCtlDispSoftPortBasicVal.Name = "mCtlDispSoftPortBasicVal";
            this.mCtlDispSoftPortBasicVal.Size = new System.Drawing.Size(53, 15);
            this.mCtlDispSoftPortBasicVal.SkipLiterals = false;
            this.mCtlDispSoftPortBasicVal.TabIndex = 7;
            this.mCtlDispSoftPortBasicVal.Text = "00000";
            this.mCtlDispSoftPortBasicVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlDispSoftPortBasicVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mCtlDispSoftPortBasicVal.TextChanged += new System.EventHandler(this.mCtlDispSoftPortBasicVal_TextChanged);
            // 
            // mCtlDispSoftPortGroupLabel
            // 
            this.mCtlDispSoftPortGroupLabel.AutoSize = true;
            this.mCtlDispSoftPortGroupLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlDispSoftPortGroupLabel.Location = new System.Drawing.Point(8, 0);
            this.mCtlDispSoftPortGroupLabel.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlDispSoftPortGroupLabel.Name = "mCtlDispSoftPortGroupLabel";
            this.mCtlDispSoftPortGroupLabel.Size = new System.Drawing.Size(250, 17);
            this.mCtlDispSoftPortGroupLabel.TabIndex = 6;
            this.mCtlDispSoftPortGroupLabel.Text = "Подключение к Диспетчерскому ПО";
            // 
            // mCtlDispSoftPortGroupLabelBasic
            // 
            this.mCtlDispSoftPortGroupLabelBasic.AutoSize = true;
            this.mCtlDispSoftPortGroupLabelBasic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlDispSoftPortGroupLabelBasic.Location = new System.Drawing.Point(187, 37);
            this.mCtlDispSoftPortGroupLabelBasic.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlDispSoftPortGroupLabelBasic.Name = "mCtlDispSoftPortGroupLabelBasic";
            this.mCtlDispSoftPortGroupLabelBasic.Size = new System.Drawing.Size(73, 17);
            this.mCtlDispSoftPortGroupLabelBasic.TabIndex = 0;
            this.mCtlDispSoftPortGroupLabelBasic.Text = "Основное";
            this.mCtlDispSoftPortGroupLabelBasic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlDispSoftPortGroupLabelAdd
            // 
            this.mCtlDispSoftPortGroupLabelAdd.AutoSize = true;
            this.mCtlDispSoftPortGroupLabelAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlDispSoftPortGroupLabelAdd.Location = new System.Drawing.Point(309, 37);
            this.mCtlDispSoftPortGroupLabelAdd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlDispSoftPortGroupLabelAdd.Name = "mCtlDispSoftPortGroupLabelAdd";
            this.mCtlDispSoftPortGroupLabelAdd.Size = new System.Drawing.Size(121, 17);
            this.mCtlDispSoftPortGroupLabelAdd.TabIndex = 0;
            this.mCtlDispSoftPortGroupLabelAdd.Text = "Дополнительное";
            this.mCtlDispSoftPortGroupLabelAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlDiagGroup
            // 
            this.mCtlDiagGroup.Controls.Add(this.mCtlDiag);
            this.mCtlDiagGroup.Controls.Add(this.mCtlDiagVal);
            this.mCtlDiagGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlDiagGroup.Enabled = false;
            this.mCtlDiagGroup.Location = new System.Drawing.Point(0, 545);
            this.mCtlDiagGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlDiagGroup.Name = "mCtlDiagGroup";
            this.mCtlDiagGroup.Size = new System.Drawing.Size(475, 37);
            this.mCtlDiagGroup.TabIndex = 18;
            // 
            // mCtlDiag
            // 
            this.mCtlDiag.AutoSize = true;
            this.mCtlDiag.Location = new System.Drawing.Point(8, 9);
            this.mCtlDiag.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDiag.Name = "mCtlDiag";
            this.mCtlDiag.Size = new System.Drawing.Size(190, 17);
            this.mCtlDiag.TabIndex = 11;
            this.mCtlDiag.Text = "Персональная диагностика";
            // 
            // mCtlDiagVal
            // 
            this.mCtlDiagVal.AutoSize = true;
            this.mCtlDiagVal.Location = new System.Drawing.Point(227, 9);
            this.mCtlDiagVal.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.mCtlDiagVal.Name = "mCtlDiagVal";
            this.mCtlDiagVal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mCtlDiagVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlDiagVal.TabIndex = 0;
            this.mCtlDiagVal.UseVisualStyleBackColor = true;
            // 
            // ModemSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 654);
            this.Controls.Add(this.mCtlSave);
            this.Controls.Add(this.mCtlIoPanel);
            this.Controls.Add(this.mCtlUpdateState);
            this.Controls.Add(this.mCtlDiagGroup);
            this.Controls.Add(this.mCtlDispSoftPortGroup);
            this.Controls.Add(this.mCtlPortGroup);
            this.Controls.Add(this.mCtlSimGroup);
            this.Controls.Add(this.mCtlPanelId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModemSettingsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройки Модема";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModemSettingsForm_FormClosing);
            this.Shown += new System.EventHandler(this.ModemSettingsForm_Shown);
            this.mCtlSimGroup.ResumeLayout(false);
            this.mCtlSimGroup.PerformLayout();
            this.mCtlPortGroup.ResumeLayout(false);
            this.mCtlPortGroup.PerformLayout();
            this.mCtlIoPanel.ResumeLayout(false);
            this.mCtlIoSendPanel.ResumeLayout(false);
            this.mCtlIoSendPanel.PerformLayout();
            this.mCtlPanelId.ResumeLayout(false);
            this.mCtlPanelId.PerformLayout();
            this.mCtlDispSoftPortGroup.ResumeLayout(false);
            this.mCtlDispSoftPortGroup.PerformLayout();
            this.mCtlDiagGroup.ResumeLayout(false);
            this.mCtlDiagGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label mCtlSimTelBasic;
        private System.Windows.Forms.Label mCtlSimGroupLabel;
        private System.Windows.Forms.Label mCtlSimPinCode;
        private System.Windows.Forms.Label mCtlSimGroupLabelSim1;
        private System.Windows.Forms.Label mCtlSimGroupLabelSim2;
        private System.Windows.Forms.Label mCtlSimAutoApn;
        private System.Windows.Forms.Label mCtlSimApn;
        private System.Windows.Forms.Label mCtlSimUserName;
        private System.Windows.Forms.Label mCtlSimPassword;
        private System.Windows.Forms.Label mCtlPortGroupLabel;
        private System.Windows.Forms.Label mCtlPortGroupLabelBasic;
        private System.Windows.Forms.Label mCtlPortGroupLabelAddit;
        private System.Windows.Forms.Button mCtlSave;
        private System.Windows.Forms.ComboBox mCtlSendUSBVal;
        private System.Windows.Forms.Label mCtlPortBaudrate;
        private System.Windows.Forms.Label mCtlPortFormat;
        private System.Windows.Forms.Label mCtlPortFlow;
        private System.Windows.Forms.GroupBox mCtlSimGroup;
        private System.Windows.Forms.GroupBox mCtlPortGroup;
        private obvilor.Tabs.TabModemListControls.SimSettings mCtlSim2Settings;
        private obvilor.Tabs.TabModemListControls.SimSettings mCtlSim1Settings;
        private obvilor.Tabs.TabModemListControls.UartSettings mCtlUart2Settings;
        private obvilor.Tabs.TabModemListControls.UartSettings mCtlUart1Settings;
        private IPAddressControlLib.IPAddressControl mCtlIp1;
        private System.Windows.Forms.Label mCtlIp;
        private IPAddressControlLib.IPAddressControl mCtlIp2;
        private System.Windows.Forms.Label mCtlPort;
        private System.Windows.Forms.MaskedTextBox mCtlPortVal;
        private System.Windows.Forms.Panel mCtlIoPanel;
        private System.Windows.Forms.Label mCtlUpdateState;
        private System.Windows.Forms.Panel mCtlPanelId;
        private System.Windows.Forms.TextBox mCtlModemNameVal;
        private System.Windows.Forms.Label mCtlModemId;
        private System.Windows.Forms.MaskedTextBox mCtlModemIdVal;
        private System.Windows.Forms.Label mCtlModemName;
        private System.Windows.Forms.GroupBox mCtlDispSoftPortGroup;
        private System.Windows.Forms.Label mCtlDispSoftPortLabel;
        private System.Windows.Forms.MaskedTextBox mCtlDispSoftPortAddVal;
        private System.Windows.Forms.MaskedTextBox mCtlDispSoftPortBasicVal;
        private System.Windows.Forms.Label mCtlDispSoftPortGroupLabel;
        private System.Windows.Forms.Label mCtlDispSoftPortGroupLabelBasic;
        private System.Windows.Forms.Label mCtlDispSoftPortGroupLabelAdd;
        private System.Windows.Forms.Panel mCtlDiagGroup;
        private System.Windows.Forms.CheckBox mCtlDiagVal;
        private System.Windows.Forms.Label mCtlDiag;
        private System.Windows.Forms.Button mCtlGetId;
        private System.Windows.Forms.Panel mCtlIoSendPanel;
        private System.Windows.Forms.Label mCtlIo;
        private System.Windows.Forms.Button mCtlSendFile;
        private System.Windows.Forms.Button mCtlSendUSB;
        private System.Windows.Forms.Button mCtlSendGPRS;
        private System.Windows.Forms.TextBox mCtlModemIMEIVal;
        private System.Windows.Forms.Label mCtlModemIMEI;
        private System.Windows.Forms.Label mCtlSimTelNoNeed;
    }
}
