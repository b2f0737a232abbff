namespace obvilor.Tabs
{
    partial class TabComnSystem
    {
        private System.Windows.Forms.GroupBox mCtlDsGroup;
        private System.Windows.Forms.CheckBox mCtlDsaEn;
        private System.Windows.Forms.GroupBox mCtlReservingGroup;
        private System.Windows.Forms.CheckBox mCtlRsvGsmOpreratorEn;
        private System.Windows.Forms.CheckBox mCtlRsvInetProviderEn;
        private System.Windows.Forms.GroupBox mCtlModemGroup;
        private System.Windows.Forms.CheckBox mCtlMdmDiagEn;
        private System.Windows.Forms.CheckBox mCtlMdmUsbDataEn;
        private System.Windows.Forms.GroupBox mCtlSmsAlarmGroup;
        private System.Windows.Forms.Label mCtlSmsAlarmNoDsConTODim;
        private System.Windows.Forms.CheckBox mCtlSmsAlarmNoDsbConTel4En;
        private System.Windows.Forms.CheckBox mCtlSmsAlarmNoDsbConTel3En;
        private System.Windows.Forms.CheckBox mCtlSmsAlarmNoDsbConTel2En;
        private System.Windows.Forms.CheckBox mCtlSmsAlarmNoDsbConTel1En;
        private System.Windows.Forms.Label mCtlSmsAlarmNoDsaCon;
        private System.Windows.Forms.Label mCtlSmsAlarmNoDsbCon;
        private System.Windows.Forms.Label mCtlSmsAlarmNoDsCon;
        private System.Windows.Forms.Label mCtlSmsAlarmPhone;
        private System.Windows.Forms.ComboBox mCtlSmsAlarmSensorTriggerVal;
        private System.Windows.Forms.Label mCtlSmsAlarmSensorTrigger;
        private System.Windows.Forms.TextBox mCtlSmsAlarmSensorFallTextVal;
        private System.Windows.Forms.Label mCtlSmsAlarmSensorFallText;
        private System.Windows.Forms.TextBox mCtlSmsAlarmSensorRaiseTextVal;
        private System.Windows.Forms.Label mCtlSmsAlarmSensorRaiseText;
        private System.Windows.Forms.CheckBox mCtlSmsAlarmSensorTel4En;
        private System.Windows.Forms.CheckBox mCtlSmsAlarmSensorTel3En;
        private System.Windows.Forms.CheckBox mCtlSmsAlarmSensorTel2En;
        private System.Windows.Forms.CheckBox mCtlSmsAlarmSensorTel1En;
        private System.Windows.Forms.Label mCtlSmsAlarmSensorTel;
        private System.Windows.Forms.Button mCtlMdmFw;
        private System.Windows.Forms.Label mCtlSmsAlarmPhone4;
        private System.Windows.Forms.Label mCtlSmsAlarmPhone3;
        private System.Windows.Forms.Label mCtlSmsAlarmPhone2;
        private System.Windows.Forms.Label mCtlSmsAlarmPhone1;
        private System.Windows.Forms.Label mCtlMdmFwInfo;
        private System.Windows.Forms.Label mCtlSmsAlarmGroupLabel;
        private System.Windows.Forms.Label mCtlDsGroupLabel;
        private System.Windows.Forms.Label mCtlReservingGroupLabel;
        private System.Windows.Forms.Label mCtlModemGroupLabel;
        private System.Windows.Forms.MaskedTextBox mCtlSmsAlarmPhone1Val;
        private System.Windows.Forms.MaskedTextBox mCtlSmsAlarmPhone4Val;
        private System.Windows.Forms.MaskedTextBox mCtlSmsAlarmPhone3Val;
        private System.Windows.Forms.MaskedTextBox mCtlSmsAlarmPhone2Val;
        #region Designer

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        /// <summary>
        /// Метод, вызванный конструктором, поддерживающий дизайнер.
        /// </summary>
        private void InitializeComponent()
        {
            this.mCtlDsGroup = new System.Windows.Forms.GroupBox();
            this.mCtlDsaEn = new System.Windows.Forms.CheckBox();
            this.mCtlDsGroupLabel = new System.Windows.Forms.Label();
            this.mCtlReservingGroup = new System.Windows.Forms.GroupBox();
            this.mCtlRsvGsmOpreratorEn = new System.Windows.Forms.CheckBox();
            this.mCtlRsvInetProviderEn = new System.Windows.Forms.CheckBox();
            this.mCtlReservingGroupLabel = new System.Windows.Forms.Label();
            this.mCtlModemGroup = new System.Windows.Forms.GroupBox();
            this.mCtlMdmFwInfoWarn = new System.Windows.Forms.Label();
            this.mCtlMdmNoDataRebootTODim = new System.Windows.Forms.Label();
            this.mCtlMdmDiagRsD = new System.Windows.Forms.RadioButton();
            this.mCtlMdmNoDataRebootTOVal = new System.Windows.Forms.TextBox();
            this.mCtlMdmDiagRsB = new System.Windows.Forms.RadioButton();
            this.mCtlMdmNoDataRebootTO = new System.Windows.Forms.Label();
            this.mCtlMdmDiagUsb = new System.Windows.Forms.RadioButton();
            this.mCtlMdmRemMngEn = new System.Windows.Forms.CheckBox();
            this.mCtlMdmFwInfo = new System.Windows.Forms.Label();
            this.mCtlMdmFw = new System.Windows.Forms.Button();
            this.mCtlMdmDiagEn = new System.Windows.Forms.CheckBox();
            this.mCtlMdmUsbDataEn = new System.Windows.Forms.CheckBox();
            this.mCtlHelpButton = new System.Windows.Forms.Button();
            this.mCtlModemGroupLabel = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmGroup = new System.Windows.Forms.GroupBox();
            this.mCtlSmsAlarmPhone4Val = new System.Windows.Forms.MaskedTextBox();
            this.mCtlSmsAlarmPhone3Val = new System.Windows.Forms.MaskedTextBox();
            this.mCtlSmsAlarmPhone2Val = new System.Windows.Forms.MaskedTextBox();
            this.mCtlSmsAlarmPhone1Val = new System.Windows.Forms.MaskedTextBox();
            this.mCtlSmsAlarmPhone4 = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmPhone3 = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmPhone2 = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmPhone1 = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmSensorFallTextVal = new System.Windows.Forms.TextBox();
            this.mCtlSmsAlarmSensorFallText = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmSensorRaiseTextVal = new System.Windows.Forms.TextBox();
            this.mCtlSmsAlarmSensorRaiseText = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmSensorTel4En = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAlarmSensorTel3En = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAlarmSensorTel2En = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAlarmSensorTel1En = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAlarmSensorTel = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmSensorTriggerVal = new System.Windows.Forms.ComboBox();
            this.mCtlSmsAlarmSensorTrigger = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmNoDsConTODim = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmNoDsConTOVal = new System.Windows.Forms.TextBox();
            this.mCtlSmsAlarmNoDsbConTel4En = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAlarmNoDsbConTel3En = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAlarmNoDsbConTel2En = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAlarmNoDsbConTel1En = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAlarmNoDsaCon = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmNoDsbCon = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmNoDsCon = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmPhone = new System.Windows.Forms.Label();
            this.mCtlSmsAlarmGroupLabel = new System.Windows.Forms.Label();
            this.mCtlRegimGroup = new System.Windows.Forms.GroupBox();
            this.mCtlDsTypeVal = new System.Windows.Forms.ComboBox();
            this.mCtlDsTypeLabel = new System.Windows.Forms.Label();
            this.mCtlSystemTypeVal = new System.Windows.Forms.ComboBox();
            this.mCtlSystemType = new System.Windows.Forms.Label();
            this.mCtlInfoGroup = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mCtlDsGroup.SuspendLayout();
            this.mCtlReservingGroup.SuspendLayout();
            this.mCtlModemGroup.SuspendLayout();
            this.mCtlSmsAlarmGroup.SuspendLayout();
            this.mCtlRegimGroup.SuspendLayout();
            this.mCtlInfoGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlDsGroup
            // 
            this.mCtlDsGroup.Controls.Add(this.mCtlDsaEn);
            this.mCtlDsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlDsGroup.Location = new System.Drawing.Point(5, 116);
            this.mCtlDsGroup.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlDsGroup.Name = "mCtlDsGroup";
            this.mCtlDsGroup.Padding = new System.Windows.Forms.Padding(4);
            this.mCtlDsGroup.Size = new System.Drawing.Size(361, 59);
            this.mCtlDsGroup.TabIndex = 10;
            this.mCtlDsGroup.TabStop = false;
            // 
            // mCtlDsaEn
            // 
            this.mCtlDsaEn.AutoSize = true;
            this.mCtlDsaEn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlDsaEn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlDsaEn.Location = new System.Drawing.Point(12, 28);
            this.mCtlDsaEn.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlDsaEn.Name = "mCtlDsaEn";
            this.mCtlDsaEn.Size = new System.Drawing.Size(164, 21);
            this.mCtlDsaEn.TabIndex = 1;
            this.mCtlDsaEn.Text = "СД Дополнительная";
            this.mCtlDsaEn.UseVisualStyleBackColor = true;
            this.mCtlDsaEn.CheckedChanged += new System.EventHandler(this.mCtlDsaEn_CheckedChanged);
            // 
            // mCtlDsGroupLabel
            // 
            this.mCtlDsGroupLabel.AutoSize = true;
            this.mCtlDsGroupLabel.ForeColor = System.Drawing.Color.FromArgb(45, 164, 74);
            this.mCtlDsGroupLabel.Location = new System.Drawing.Point(15, 114);
            this.mCtlDsGroupLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlDsGroupLabel.Name = "mCtlDsGroupLabel";
            this.mCtlDsGroupLabel.Size = new System.Drawing.Size(265, 17);
            this.mCtlDsGroupLabel.TabIndex = 0;
            this.mCtlDsGroupLabel.Text = "Службы Данных (СД) Дополнительная";
            // 
            // mCtlReservingGroup
            // 
            this.mCtlReservingGroup.Controls.Add(this.mCtlRsvGsmOpreratorEn);
            this.mCtlReservingGroup.Controls.Add(this.mCtlRsvInetProviderEn);
            this.mCtlReservingGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlReservingGroup.Location = new System.Drawing.Point(5, 185);
            this.mCtlReservingGroup.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlReservingGroup.Name = "mCtlReservingGroup";
            this.mCtlReservingGroup.Padding = new System.Windows.Forms.Padding(4);
            this.mCtlReservingGroup.Size = new System.Drawing.Size(361, 79);
            this.mCtlReservingGroup.TabIndex = 20;
            this.mCtlReservingGroup.TabStop = false;
            // 
            // mCtlRsvGsmOpreratorEn
            // 
            this.mCtlRsvGsmOpreratorEn.AutoSize = true;
            this.mCtlRsvGsmOpreratorEn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlRsvGsmOpreratorEn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlRsvGsmOpreratorEn.Location = new System.Drawing.Point(12, 50);
            this.mCtlRsvGsmOpreratorEn.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlRsvGsmOpreratorEn.Name = "mCtlRsvGsmOpreratorEn";
            this.mCtlRsvGsmOpreratorEn.Size = new System.Drawing.Size(186, 21);
            this.mCtlRsvGsmOpreratorEn.TabIndex = 2;
            this.mCtlRsvGsmOpreratorEn.Text = "Оператор GSM (Модем)";
            this.mCtlRsvGsmOpreratorEn.UseVisualStyleBackColor = true;
            // 
            // mCtlRsvInetProviderEn
            // 
            this.mCtlRsvInetProviderEn.AutoSize = true;
            this.mCtlRsvInetProviderEn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlRsvInetProviderEn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlRsvInetProviderEn.Location = new System.Drawing.Point(12, 23);
            this.mCtlRsvInetProviderEn.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlRsvInetProviderEn.Name = "mCtlRsvInetProviderEn";
            this.mCtlRsvInetProviderEn.Size = new System.Drawing.Size(201, 21);
            this.mCtlRsvInetProviderEn.TabIndex = 1;
            this.mCtlRsvInetProviderEn.Text = "Интернет-провайдер (СД)";
            this.mCtlRsvInetProviderEn.UseVisualStyleBackColor = true;
            // 
            // mCtlReservingGroupLabel
            // 
            this.mCtlReservingGroupLabel.AutoSize = true;
            this.mCtlReservingGroupLabel.ForeColor = System.Drawing.Color.FromArgb(45, 164, 74);
            this.mCtlReservingGroupLabel.Location = new System.Drawing.Point(15, 182);
            this.mCtlReservingGroupLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlReservingGroupLabel.Name = "mCtlReservingGroupLabel";
            this.mCtlReservingGroupLabel.Size = new System.Drawing.Size(118, 17);
            this.mCtlReservingGroupLabel.TabIndex = 0;
            this.mCtlReservingGroupLabel.Text = "Резервирование";
            // 
            // mCtlModemGroup
            // 
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmFwInfoWarn);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmNoDataRebootTODim);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmDiagRsD);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmNoDataRebootTOVal);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmDiagRsB);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmNoDataRebootTO);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmDiagUsb);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmRemMngEn);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmFwInfo);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmFw);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmDiagEn);
            this.mCtlModemGroup.Controls.Add(this.mCtlMdmUsbDataEn);
            this.mCtlModemGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlModemGroup.Location = new System.Drawing.Point(5, 270);
            this.mCtlModemGroup.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlModemGroup.Name = "mCtlModemGroup";
            this.mCtlModemGroup.Padding = new System.Windows.Forms.Padding(4);
            this.mCtlModemGroup.Size = new System.Drawing.Size(361, 380);
            this.mCtlModemGroup.TabIndex = 3;
            this.mCtlModemGroup.TabStop = false;
            // 
            // mCtlMdmFwInfoWarn
            // 
            this.mCtlMdmFwInfoWarn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlMdmFwInfoWarn.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.mCtlMdmFwInfoWarn.Location = new System.Drawing.Point(8, 258);
            this.mCtlMdmFwInfoWarn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlMdmFwInfoWarn.Name = "mCtlMdmFwInfoWarn";
            this.mCtlMdmFwInfoWarn.Size = new System.Drawing.Size(341, 113);
            this.mCtlMdmFwInfoWarn.TabIndex = 45;
            this.mCtlMdmFwInfoWarn.Text = "<fw info>";
            // 
            // mCtlMdmNoDataRebootTODim
            // 
            this.mCtlMdmNoDataRebootTODim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlMdmNoDataRebootTODim.AutoSize = true;
            this.mCtlMdmNoDataRebootTODim.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlMdmNoDataRebootTODim.Location = new System.Drawing.Point(313, 199);
            this.mCtlMdmNoDataRebootTODim.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlMdmNoDataRebootTODim.Name = "mCtlMdmNoDataRebootTODim";
            this.mCtlMdmNoDataRebootTODim.Size = new System.Drawing.Size(37, 17);
            this.mCtlMdmNoDataRebootTODim.TabIndex = 42;
            this.mCtlMdmNoDataRebootTODim.Text = "мин.";
            // 
            // mCtlMdmDiagRsD
            // 
            this.mCtlMdmDiagRsD.AutoSize = true;
            this.mCtlMdmDiagRsD.Enabled = false;
            this.mCtlMdmDiagRsD.Location = new System.Drawing.Point(37, 103);
            this.mCtlMdmDiagRsD.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlMdmDiagRsD.Name = "mCtlMdmDiagRsD";
            this.mCtlMdmDiagRsD.Size = new System.Drawing.Size(48, 21);
            this.mCtlMdmDiagRsD.TabIndex = 5;
            this.mCtlMdmDiagRsD.Text = "RS";
            this.mCtlMdmDiagRsD.UseVisualStyleBackColor = true;
            // 
            // mCtlMdmNoDataRebootTOVal
            // 
            this.mCtlMdmNoDataRebootTOVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlMdmNoDataRebootTOVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlMdmNoDataRebootTOVal.Location = new System.Drawing.Point(256, 196);
            this.mCtlMdmNoDataRebootTOVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlMdmNoDataRebootTOVal.MaxLength = 16;
            this.mCtlMdmNoDataRebootTOVal.Name = "mCtlMdmNoDataRebootTOVal";
            this.mCtlMdmNoDataRebootTOVal.Size = new System.Drawing.Size(48, 22);
            this.mCtlMdmNoDataRebootTOVal.TabIndex = 44;
            // 
            // mCtlMdmDiagRsB
            // 
            this.mCtlMdmDiagRsB.AutoSize = true;
            this.mCtlMdmDiagRsB.Enabled = false;
            this.mCtlMdmDiagRsB.Location = new System.Drawing.Point(37, 132);
            this.mCtlMdmDiagRsB.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlMdmDiagRsB.Name = "mCtlMdmDiagRsB";
            this.mCtlMdmDiagRsB.Size = new System.Drawing.Size(196, 21);
            this.mCtlMdmDiagRsB.TabIndex = 4;
            this.mCtlMdmDiagRsB.Text = "RS (до соединения с СД)";
            this.mCtlMdmDiagRsB.UseVisualStyleBackColor = true;
            // 
            // mCtlMdmNoDataRebootTO
            // 
            this.mCtlMdmNoDataRebootTO.AutoEllipsis = true;
            this.mCtlMdmNoDataRebootTO.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlMdmNoDataRebootTO.Location = new System.Drawing.Point(8, 185);
            this.mCtlMdmNoDataRebootTO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlMdmNoDataRebootTO.Name = "mCtlMdmNoDataRebootTO";
            this.mCtlMdmNoDataRebootTO.Size = new System.Drawing.Size(232, 36);
            this.mCtlMdmNoDataRebootTO.TabIndex = 43;
            this.mCtlMdmNoDataRebootTO.Text = "Перезагружать Модем, если нет подключения от СД в течение";
            // 
            // mCtlMdmDiagUsb
            // 
            this.mCtlMdmDiagUsb.AutoSize = true;
            this.mCtlMdmDiagUsb.Checked = true;
            this.mCtlMdmDiagUsb.Enabled = false;
            this.mCtlMdmDiagUsb.Location = new System.Drawing.Point(37, 78);
            this.mCtlMdmDiagUsb.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlMdmDiagUsb.Name = "mCtlMdmDiagUsb";
            this.mCtlMdmDiagUsb.Size = new System.Drawing.Size(57, 21);
            this.mCtlMdmDiagUsb.TabIndex = 3;
            this.mCtlMdmDiagUsb.TabStop = true;
            this.mCtlMdmDiagUsb.Text = "USB";
            this.mCtlMdmDiagUsb.UseVisualStyleBackColor = true;
            // 
            // mCtlMdmRemMngEn
            // 
            this.mCtlMdmRemMngEn.AutoSize = true;
            this.mCtlMdmRemMngEn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmRemMngEn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlMdmRemMngEn.Location = new System.Drawing.Point(13, 23);
            this.mCtlMdmRemMngEn.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlMdmRemMngEn.Name = "mCtlMdmRemMngEn";
            this.mCtlMdmRemMngEn.Size = new System.Drawing.Size(173, 21);
            this.mCtlMdmRemMngEn.TabIndex = 6;
            this.mCtlMdmRemMngEn.Text = "Удаленная настройка";
            this.mCtlMdmRemMngEn.UseVisualStyleBackColor = true;
            this.mCtlMdmRemMngEn.CheckedChanged += new System.EventHandler(this.mCtlMdmRemMngEn_CheckedChanged);
            // 
            // mCtlMdmFwInfo
            // 
            this.mCtlMdmFwInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlMdmFwInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlMdmFwInfo.Location = new System.Drawing.Point(139, 233);
            this.mCtlMdmFwInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlMdmFwInfo.Name = "mCtlMdmFwInfo";
            this.mCtlMdmFwInfo.Size = new System.Drawing.Size(216, 17);
            this.mCtlMdmFwInfo.TabIndex = 0;
            this.mCtlMdmFwInfo.Text = "<fw info>";
            this.mCtlMdmFwInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mCtlMdmFw
            // 
            this.mCtlMdmFw.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmFw.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlMdmFw.Location = new System.Drawing.Point(8, 226);
            this.mCtlMdmFw.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlMdmFw.Name = "mCtlMdmFw";
            this.mCtlMdmFw.Size = new System.Drawing.Size(123, 28);
            this.mCtlMdmFw.TabIndex = 7;
            this.mCtlMdmFw.Text = "Прошивка";
            this.mCtlMdmFw.UseVisualStyleBackColor = true;
            this.mCtlMdmFw.Click += new System.EventHandler(this.mCtlMdmFw_Click);
            // 
            // mCtlMdmDiagEn
            // 
            this.mCtlMdmDiagEn.AutoSize = true;
            this.mCtlMdmDiagEn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmDiagEn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlMdmDiagEn.Location = new System.Drawing.Point(13, 52);
            this.mCtlMdmDiagEn.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlMdmDiagEn.Name = "mCtlMdmDiagEn";
            this.mCtlMdmDiagEn.Size = new System.Drawing.Size(205, 21);
            this.mCtlMdmDiagEn.TabIndex = 2;
            this.mCtlMdmDiagEn.Text = "Вывод диагностики в порт:";
            this.mCtlMdmDiagEn.UseVisualStyleBackColor = true;
            this.mCtlMdmDiagEn.CheckedChanged += new System.EventHandler(this.mCtlMdmDiagEn_CheckedChanged);
            // 
            // mCtlMdmUsbDataEn
            // 
            this.mCtlMdmUsbDataEn.AutoSize = true;
            this.mCtlMdmUsbDataEn.Enabled = false;
            this.mCtlMdmUsbDataEn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMdmUsbDataEn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlMdmUsbDataEn.Location = new System.Drawing.Point(13, 160);
            this.mCtlMdmUsbDataEn.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlMdmUsbDataEn.Name = "mCtlMdmUsbDataEn";
            this.mCtlMdmUsbDataEn.Size = new System.Drawing.Size(214, 21);
            this.mCtlMdmUsbDataEn.TabIndex = 1;
            this.mCtlMdmUsbDataEn.Text = "USB порт: передача данных";
            this.mCtlMdmUsbDataEn.UseVisualStyleBackColor = true;
            this.mCtlMdmUsbDataEn.Visible = false;
            // 
            // mCtlHelpButton
            // 
            this.mCtlHelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlHelpButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlHelpButton.Location = new System.Drawing.Point(13, 681);
            this.mCtlHelpButton.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlHelpButton.Name = "mCtlHelpButton";
            this.mCtlHelpButton.Size = new System.Drawing.Size(123, 28);
            this.mCtlHelpButton.TabIndex = 42;
            this.mCtlHelpButton.Text = "О программе";
            this.mCtlHelpButton.UseVisualStyleBackColor = true;
            this.mCtlHelpButton.Click += new System.EventHandler(this.mCtlHelpButton_Click);
            // 
            // mCtlModemGroupLabel
            // 
            this.mCtlModemGroupLabel.AutoSize = true;
            this.mCtlModemGroupLabel.ForeColor = System.Drawing.Color.FromArgb(45, 164, 74);
            this.mCtlModemGroupLabel.Location = new System.Drawing.Point(15, 268);
            this.mCtlModemGroupLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlModemGroupLabel.Name = "mCtlModemGroupLabel";
            this.mCtlModemGroupLabel.Size = new System.Drawing.Size(62, 17);
            this.mCtlModemGroupLabel.TabIndex = 0;
            this.mCtlModemGroupLabel.Text = "Модемы";
            // 
            // mCtlSmsAlarmGroup
            // 
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmPhone4Val);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmPhone3Val);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmPhone2Val);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmPhone1Val);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmPhone4);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmPhone3);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmPhone2);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmPhone1);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorFallTextVal);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorFallText);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorRaiseTextVal);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorRaiseText);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorTel4En);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorTel3En);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorTel2En);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorTel1En);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorTel);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorTriggerVal);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmSensorTrigger);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmNoDsConTODim);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmNoDsConTOVal);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmNoDsbConTel4En);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmNoDsbConTel3En);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmNoDsbConTel2En);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmNoDsbConTel1En);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmNoDsaCon);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmNoDsbCon);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmNoDsCon);
            this.mCtlSmsAlarmGroup.Controls.Add(this.mCtlSmsAlarmPhone);
            this.mCtlSmsAlarmGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmGroup.Location = new System.Drawing.Point(372, 116);
            this.mCtlSmsAlarmGroup.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmGroup.Name = "mCtlSmsAlarmGroup";
            this.mCtlSmsAlarmGroup.Padding = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmGroup.Size = new System.Drawing.Size(384, 452);
            this.mCtlSmsAlarmGroup.TabIndex = 40;
            this.mCtlSmsAlarmGroup.TabStop = false;
            // 
            // mCtlSmsAlarmPhone4Val
            // 
            this.mCtlSmsAlarmPhone4Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlSmsAlarmPhone4Val.Location = new System.Drawing.Point(235, 81);
            this.mCtlSmsAlarmPhone4Val.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmPhone4Val.Mask = "+000000000000000";
            this.mCtlSmsAlarmPhone4Val.Name = "mCtlSmsAlarmPhone4Val";
            this.mCtlSmsAlarmPhone4Val.Size = new System.Drawing.Size(128, 15);
            this.mCtlSmsAlarmPhone4Val.TabIndex = 4;
            this.mCtlSmsAlarmPhone4Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mCtlSmsAlarmPhone3Val
            // 
            this.mCtlSmsAlarmPhone3Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlSmsAlarmPhone3Val.Location = new System.Drawing.Point(235, 53);
            this.mCtlSmsAlarmPhone3Val.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmPhone3Val.Mask = "+000000000000000";
            this.mCtlSmsAlarmPhone3Val.Name = "mCtlSmsAlarmPhone3Val";
            this.mCtlSmsAlarmPhone3Val.Size = new System.Drawing.Size(128, 15);
            this.mCtlSmsAlarmPhone3Val.TabIndex = 3;
            this.mCtlSmsAlarmPhone3Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mCtlSmsAlarmPhone2Val
            // 
            this.mCtlSmsAlarmPhone2Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlSmsAlarmPhone2Val.Location = new System.Drawing.Point(49, 81);
            this.mCtlSmsAlarmPhone2Val.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmPhone2Val.Mask = "+000000000000000";
            this.mCtlSmsAlarmPhone2Val.Name = "mCtlSmsAlarmPhone2Val";
            this.mCtlSmsAlarmPhone2Val.Size = new System.Drawing.Size(128, 15);
            this.mCtlSmsAlarmPhone2Val.TabIndex = 2;
            this.mCtlSmsAlarmPhone2Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mCtlSmsAlarmPhone1Val
            // 
            this.mCtlSmsAlarmPhone1Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlSmsAlarmPhone1Val.Location = new System.Drawing.Point(49, 53);
            this.mCtlSmsAlarmPhone1Val.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmPhone1Val.Mask = "+000000000000000";
            this.mCtlSmsAlarmPhone1Val.Name = "mCtlSmsAlarmPhone1Val";
            this.mCtlSmsAlarmPhone1Val.Size = new System.Drawing.Size(128, 15);
            this.mCtlSmsAlarmPhone1Val.TabIndex = 1;
            this.mCtlSmsAlarmPhone1Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mCtlSmsAlarmPhone4
            // 
            this.mCtlSmsAlarmPhone4.AutoSize = true;
            this.mCtlSmsAlarmPhone4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmPhone4.Location = new System.Drawing.Point(195, 81);
            this.mCtlSmsAlarmPhone4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmPhone4.Name = "mCtlSmsAlarmPhone4";
            this.mCtlSmsAlarmPhone4.Size = new System.Drawing.Size(30, 17);
            this.mCtlSmsAlarmPhone4.TabIndex = 41;
            this.mCtlSmsAlarmPhone4.Text = "№4";
            // 
            // mCtlSmsAlarmPhone3
            // 
            this.mCtlSmsAlarmPhone3.AutoSize = true;
            this.mCtlSmsAlarmPhone3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmPhone3.Location = new System.Drawing.Point(195, 53);
            this.mCtlSmsAlarmPhone3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmPhone3.Name = "mCtlSmsAlarmPhone3";
            this.mCtlSmsAlarmPhone3.Size = new System.Drawing.Size(30, 17);
            this.mCtlSmsAlarmPhone3.TabIndex = 0;
            this.mCtlSmsAlarmPhone3.Text = "№3";
            // 
            // mCtlSmsAlarmPhone2
            // 
            this.mCtlSmsAlarmPhone2.AutoSize = true;
            this.mCtlSmsAlarmPhone2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmPhone2.Location = new System.Drawing.Point(8, 81);
            this.mCtlSmsAlarmPhone2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmPhone2.Name = "mCtlSmsAlarmPhone2";
            this.mCtlSmsAlarmPhone2.Size = new System.Drawing.Size(30, 17);
            this.mCtlSmsAlarmPhone2.TabIndex = 0;
            this.mCtlSmsAlarmPhone2.Text = "№2";
            // 
            // mCtlSmsAlarmPhone1
            // 
            this.mCtlSmsAlarmPhone1.AutoSize = true;
            this.mCtlSmsAlarmPhone1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmPhone1.Location = new System.Drawing.Point(8, 53);
            this.mCtlSmsAlarmPhone1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmPhone1.Name = "mCtlSmsAlarmPhone1";
            this.mCtlSmsAlarmPhone1.Size = new System.Drawing.Size(30, 17);
            this.mCtlSmsAlarmPhone1.TabIndex = 0;
            this.mCtlSmsAlarmPhone1.Text = "№1";
            // 
            // mCtlSmsAlarmSensorFallTextVal
            // 
            this.mCtlSmsAlarmSensorFallTextVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorFallTextVal.Location = new System.Drawing.Point(169, 375);
            this.mCtlSmsAlarmSensorFallTextVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmSensorFallTextVal.MaxLength = 19;
            this.mCtlSmsAlarmSensorFallTextVal.Multiline = true;
            this.mCtlSmsAlarmSensorFallTextVal.Name = "mCtlSmsAlarmSensorFallTextVal";
            this.mCtlSmsAlarmSensorFallTextVal.Size = new System.Drawing.Size(205, 54);
            this.mCtlSmsAlarmSensorFallTextVal.TabIndex = 17;
            // 
            // mCtlSmsAlarmSensorFallText
            // 
            this.mCtlSmsAlarmSensorFallText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorFallText.Location = new System.Drawing.Point(4, 375);
            this.mCtlSmsAlarmSensorFallText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmSensorFallText.Name = "mCtlSmsAlarmSensorFallText";
            this.mCtlSmsAlarmSensorFallText.Size = new System.Drawing.Size(153, 73);
            this.mCtlSmsAlarmSensorFallText.TabIndex = 0;
            this.mCtlSmsAlarmSensorFallText.Text = "Текст SMS\r\nпри замыкании \r\nвнешнего контакта \r\n(переход 1→0)\r\n";
            // 
            // mCtlSmsAlarmSensorRaiseTextVal
            // 
            this.mCtlSmsAlarmSensorRaiseTextVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorRaiseTextVal.Location = new System.Drawing.Point(169, 289);
            this.mCtlSmsAlarmSensorRaiseTextVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmSensorRaiseTextVal.MaxLength = 19;
            this.mCtlSmsAlarmSensorRaiseTextVal.Multiline = true;
            this.mCtlSmsAlarmSensorRaiseTextVal.Name = "mCtlSmsAlarmSensorRaiseTextVal";
            this.mCtlSmsAlarmSensorRaiseTextVal.Size = new System.Drawing.Size(205, 54);
            this.mCtlSmsAlarmSensorRaiseTextVal.TabIndex = 16;
            // 
            // mCtlSmsAlarmSensorRaiseText
            // 
            this.mCtlSmsAlarmSensorRaiseText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorRaiseText.Location = new System.Drawing.Point(4, 289);
            this.mCtlSmsAlarmSensorRaiseText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmSensorRaiseText.Name = "mCtlSmsAlarmSensorRaiseText";
            this.mCtlSmsAlarmSensorRaiseText.Size = new System.Drawing.Size(152, 82);
            this.mCtlSmsAlarmSensorRaiseText.TabIndex = 0;
            this.mCtlSmsAlarmSensorRaiseText.Text = "Текст SMS \r\nпри размыкании \r\nвнешнего контакта \r\n(переход 0→1)\r\n";
            // 
            // mCtlSmsAlarmSensorTel4En
            // 
            this.mCtlSmsAlarmSensorTel4En.AutoSize = true;
            this.mCtlSmsAlarmSensorTel4En.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSmsAlarmSensorTel4En.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorTel4En.Location = new System.Drawing.Point(319, 258);
            this.mCtlSmsAlarmSensorTel4En.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmSensorTel4En.Name = "mCtlSmsAlarmSensorTel4En";
            this.mCtlSmsAlarmSensorTel4En.Size = new System.Drawing.Size(49, 21);
            this.mCtlSmsAlarmSensorTel4En.TabIndex = 15;
            this.mCtlSmsAlarmSensorTel4En.Text = "№4";
            this.mCtlSmsAlarmSensorTel4En.UseVisualStyleBackColor = true;
            // 
            // mCtlSmsAlarmSensorTel3En
            // 
            this.mCtlSmsAlarmSensorTel3En.AutoSize = true;
            this.mCtlSmsAlarmSensorTel3En.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSmsAlarmSensorTel3En.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorTel3En.Location = new System.Drawing.Point(319, 231);
            this.mCtlSmsAlarmSensorTel3En.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmSensorTel3En.Name = "mCtlSmsAlarmSensorTel3En";
            this.mCtlSmsAlarmSensorTel3En.Size = new System.Drawing.Size(49, 21);
            this.mCtlSmsAlarmSensorTel3En.TabIndex = 13;
            this.mCtlSmsAlarmSensorTel3En.Text = "№3";
            this.mCtlSmsAlarmSensorTel3En.UseVisualStyleBackColor = true;
            // 
            // mCtlSmsAlarmSensorTel2En
            // 
            this.mCtlSmsAlarmSensorTel2En.AutoSize = true;
            this.mCtlSmsAlarmSensorTel2En.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSmsAlarmSensorTel2En.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorTel2En.Location = new System.Drawing.Point(255, 258);
            this.mCtlSmsAlarmSensorTel2En.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmSensorTel2En.Name = "mCtlSmsAlarmSensorTel2En";
            this.mCtlSmsAlarmSensorTel2En.Size = new System.Drawing.Size(49, 21);
            this.mCtlSmsAlarmSensorTel2En.TabIndex = 12;
            this.mCtlSmsAlarmSensorTel2En.Text = "№2";
            this.mCtlSmsAlarmSensorTel2En.UseVisualStyleBackColor = true;
            // 
            // mCtlSmsAlarmSensorTel1En
            // 
            this.mCtlSmsAlarmSensorTel1En.AutoSize = true;
            this.mCtlSmsAlarmSensorTel1En.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSmsAlarmSensorTel1En.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorTel1En.Location = new System.Drawing.Point(255, 231);
            this.mCtlSmsAlarmSensorTel1En.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmSensorTel1En.Name = "mCtlSmsAlarmSensorTel1En";
            this.mCtlSmsAlarmSensorTel1En.Size = new System.Drawing.Size(49, 21);
            this.mCtlSmsAlarmSensorTel1En.TabIndex = 11;
            this.mCtlSmsAlarmSensorTel1En.Text = "№1";
            this.mCtlSmsAlarmSensorTel1En.UseVisualStyleBackColor = true;
            // 
            // mCtlSmsAlarmSensorTel
            // 
            this.mCtlSmsAlarmSensorTel.AutoEllipsis = true;
            this.mCtlSmsAlarmSensorTel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorTel.Location = new System.Drawing.Point(4, 238);
            this.mCtlSmsAlarmSensorTel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmSensorTel.Name = "mCtlSmsAlarmSensorTel";
            this.mCtlSmsAlarmSensorTel.Size = new System.Drawing.Size(243, 37);
            this.mCtlSmsAlarmSensorTel.TabIndex = 0;
            this.mCtlSmsAlarmSensorTel.Text = "Отправка SMS при срабатывании дискретного датчика";
            // 
            // mCtlSmsAlarmSensorTriggerVal
            // 
            this.mCtlSmsAlarmSensorTriggerVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSmsAlarmSensorTriggerVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSmsAlarmSensorTriggerVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorTriggerVal.FormattingEnabled = true;
            this.mCtlSmsAlarmSensorTriggerVal.Items.AddRange(new object[] {
            "0 ↗ 1",
            "1 ↘ 0",
            "0 ⇆ 1"});
            this.mCtlSmsAlarmSensorTriggerVal.Location = new System.Drawing.Point(300, 198);
            this.mCtlSmsAlarmSensorTriggerVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmSensorTriggerVal.Name = "mCtlSmsAlarmSensorTriggerVal";
            this.mCtlSmsAlarmSensorTriggerVal.Size = new System.Drawing.Size(76, 24);
            this.mCtlSmsAlarmSensorTriggerVal.TabIndex = 10;
            // 
            // mCtlSmsAlarmSensorTrigger
            // 
            this.mCtlSmsAlarmSensorTrigger.AutoEllipsis = true;
            this.mCtlSmsAlarmSensorTrigger.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmSensorTrigger.Location = new System.Drawing.Point(4, 194);
            this.mCtlSmsAlarmSensorTrigger.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmSensorTrigger.Name = "mCtlSmsAlarmSensorTrigger";
            this.mCtlSmsAlarmSensorTrigger.Size = new System.Drawing.Size(193, 36);
            this.mCtlSmsAlarmSensorTrigger.TabIndex = 0;
            this.mCtlSmsAlarmSensorTrigger.Text = "Настройка срабатывания дискретных датчиков";
            // 
            // mCtlSmsAlarmNoDsConTODim
            // 
            this.mCtlSmsAlarmNoDsConTODim.AutoSize = true;
            this.mCtlSmsAlarmNoDsConTODim.Enabled = false;
            this.mCtlSmsAlarmNoDsConTODim.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmNoDsConTODim.Location = new System.Drawing.Point(337, 123);
            this.mCtlSmsAlarmNoDsConTODim.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmNoDsConTODim.Name = "mCtlSmsAlarmNoDsConTODim";
            this.mCtlSmsAlarmNoDsConTODim.Size = new System.Drawing.Size(37, 17);
            this.mCtlSmsAlarmNoDsConTODim.TabIndex = 0;
            this.mCtlSmsAlarmNoDsConTODim.Text = "мин.";
            // 
            // mCtlSmsAlarmNoDsConTOVal
            // 
            this.mCtlSmsAlarmNoDsConTOVal.Enabled = false;
            this.mCtlSmsAlarmNoDsConTOVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmNoDsConTOVal.Location = new System.Drawing.Point(281, 119);
            this.mCtlSmsAlarmNoDsConTOVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmNoDsConTOVal.MaxLength = 16;
            this.mCtlSmsAlarmNoDsConTOVal.Name = "mCtlSmsAlarmNoDsConTOVal";
            this.mCtlSmsAlarmNoDsConTOVal.Size = new System.Drawing.Size(48, 22);
            this.mCtlSmsAlarmNoDsConTOVal.TabIndex = 5;
            // 
            // mCtlSmsAlarmNoDsbConTel4En
            // 
            this.mCtlSmsAlarmNoDsbConTel4En.AutoSize = true;
            this.mCtlSmsAlarmNoDsbConTel4En.Enabled = false;
            this.mCtlSmsAlarmNoDsbConTel4En.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSmsAlarmNoDsbConTel4En.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmNoDsbConTel4En.Location = new System.Drawing.Point(296, 170);
            this.mCtlSmsAlarmNoDsbConTel4En.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmNoDsbConTel4En.Name = "mCtlSmsAlarmNoDsbConTel4En";
            this.mCtlSmsAlarmNoDsbConTel4En.Size = new System.Drawing.Size(49, 21);
            this.mCtlSmsAlarmNoDsbConTel4En.TabIndex = 9;
            this.mCtlSmsAlarmNoDsbConTel4En.Text = "№4";
            this.mCtlSmsAlarmNoDsbConTel4En.UseVisualStyleBackColor = true;
            // 
            // mCtlSmsAlarmNoDsbConTel3En
            // 
            this.mCtlSmsAlarmNoDsbConTel3En.AutoSize = true;
            this.mCtlSmsAlarmNoDsbConTel3En.Enabled = false;
            this.mCtlSmsAlarmNoDsbConTel3En.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSmsAlarmNoDsbConTel3En.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmNoDsbConTel3En.Location = new System.Drawing.Point(233, 170);
            this.mCtlSmsAlarmNoDsbConTel3En.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmNoDsbConTel3En.Name = "mCtlSmsAlarmNoDsbConTel3En";
            this.mCtlSmsAlarmNoDsbConTel3En.Size = new System.Drawing.Size(49, 21);
            this.mCtlSmsAlarmNoDsbConTel3En.TabIndex = 8;
            this.mCtlSmsAlarmNoDsbConTel3En.Text = "№3";
            this.mCtlSmsAlarmNoDsbConTel3En.UseVisualStyleBackColor = true;
            // 
            // mCtlSmsAlarmNoDsbConTel2En
            // 
            this.mCtlSmsAlarmNoDsbConTel2En.AutoSize = true;
            this.mCtlSmsAlarmNoDsbConTel2En.Enabled = false;
            this.mCtlSmsAlarmNoDsbConTel2En.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSmsAlarmNoDsbConTel2En.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmNoDsbConTel2En.Location = new System.Drawing.Point(119, 170);
            this.mCtlSmsAlarmNoDsbConTel2En.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmNoDsbConTel2En.Name = "mCtlSmsAlarmNoDsbConTel2En";
            this.mCtlSmsAlarmNoDsbConTel2En.Size = new System.Drawing.Size(49, 21);
            this.mCtlSmsAlarmNoDsbConTel2En.TabIndex = 7;
            this.mCtlSmsAlarmNoDsbConTel2En.Text = "№2";
            this.mCtlSmsAlarmNoDsbConTel2En.UseVisualStyleBackColor = true;
            // 
            // mCtlSmsAlarmNoDsbConTel1En
            // 
            this.mCtlSmsAlarmNoDsbConTel1En.AutoSize = true;
            this.mCtlSmsAlarmNoDsbConTel1En.Enabled = false;
            this.mCtlSmsAlarmNoDsbConTel1En.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSmsAlarmNoDsbConTel1En.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmNoDsbConTel1En.Location = new System.Drawing.Point(56, 170);
            this.mCtlSmsAlarmNoDsbConTel1En.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSmsAlarmNoDsbConTel1En.Name = "mCtlSmsAlarmNoDsbConTel1En";
            this.mCtlSmsAlarmNoDsbConTel1En.Size = new System.Drawing.Size(49, 21);
            this.mCtlSmsAlarmNoDsbConTel1En.TabIndex = 6;
            this.mCtlSmsAlarmNoDsbConTel1En.Text = "№1";
            this.mCtlSmsAlarmNoDsbConTel1En.UseVisualStyleBackColor = true;
            // 
            // mCtlSmsAlarmNoDsaCon
            // 
            this.mCtlSmsAlarmNoDsaCon.AutoSize = true;
            this.mCtlSmsAlarmNoDsaCon.Enabled = false;
            this.mCtlSmsAlarmNoDsaCon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmNoDsaCon.Location = new System.Drawing.Point(208, 148);
            this.mCtlSmsAlarmNoDsaCon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmNoDsaCon.Name = "mCtlSmsAlarmNoDsaCon";
            this.mCtlSmsAlarmNoDsaCon.Size = new System.Drawing.Size(156, 17);
            this.mCtlSmsAlarmNoDsaCon.TabIndex = 0;
            this.mCtlSmsAlarmNoDsaCon.Text = "с СД Дополнительная";
            // 
            // mCtlSmsAlarmNoDsbCon
            // 
            this.mCtlSmsAlarmNoDsbCon.AutoSize = true;
            this.mCtlSmsAlarmNoDsbCon.Enabled = false;
            this.mCtlSmsAlarmNoDsbCon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmNoDsbCon.Location = new System.Drawing.Point(29, 148);
            this.mCtlSmsAlarmNoDsbCon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmNoDsbCon.Name = "mCtlSmsAlarmNoDsbCon";
            this.mCtlSmsAlarmNoDsbCon.Size = new System.Drawing.Size(108, 17);
            this.mCtlSmsAlarmNoDsbCon.TabIndex = 0;
            this.mCtlSmsAlarmNoDsbCon.Text = "с СД Основная";
            // 
            // mCtlSmsAlarmNoDsCon
            // 
            this.mCtlSmsAlarmNoDsCon.AutoEllipsis = true;
            this.mCtlSmsAlarmNoDsCon.Enabled = false;
            this.mCtlSmsAlarmNoDsCon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmNoDsCon.Location = new System.Drawing.Point(8, 108);
            this.mCtlSmsAlarmNoDsCon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmNoDsCon.Name = "mCtlSmsAlarmNoDsCon";
            this.mCtlSmsAlarmNoDsCon.Size = new System.Drawing.Size(283, 36);
            this.mCtlSmsAlarmNoDsCon.TabIndex = 0;
            this.mCtlSmsAlarmNoDsCon.Text = "Отправка SMS при отсутствии Обязательного соединения в течение";
            // 
            // mCtlSmsAlarmPhone
            // 
            this.mCtlSmsAlarmPhone.AutoEllipsis = true;
            this.mCtlSmsAlarmPhone.AutoSize = true;
            this.mCtlSmsAlarmPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSmsAlarmPhone.Location = new System.Drawing.Point(8, 26);
            this.mCtlSmsAlarmPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmPhone.Name = "mCtlSmsAlarmPhone";
            this.mCtlSmsAlarmPhone.Size = new System.Drawing.Size(317, 17);
            this.mCtlSmsAlarmPhone.TabIndex = 0;
            this.mCtlSmsAlarmPhone.Text = "Телефонный номер работника диспетчерской";
            // 
            // mCtlSmsAlarmGroupLabel
            // 
            this.mCtlSmsAlarmGroupLabel.AutoSize = true;
            this.mCtlSmsAlarmGroupLabel.ForeColor = System.Drawing.Color.FromArgb(45, 164, 74);
            this.mCtlSmsAlarmGroupLabel.Location = new System.Drawing.Point(381, 114);
            this.mCtlSmsAlarmGroupLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsAlarmGroupLabel.Name = "mCtlSmsAlarmGroupLabel";
            this.mCtlSmsAlarmGroupLabel.Size = new System.Drawing.Size(193, 17);
            this.mCtlSmsAlarmGroupLabel.TabIndex = 0;
            this.mCtlSmsAlarmGroupLabel.Text = "Аварийные SMS сообщения";
            // 
            // mCtlRegimGroup
            // 
            this.mCtlRegimGroup.Controls.Add(this.mCtlDsTypeVal);
            this.mCtlRegimGroup.Controls.Add(this.mCtlDsTypeLabel);
            this.mCtlRegimGroup.Controls.Add(this.mCtlSystemTypeVal);
            this.mCtlRegimGroup.Controls.Add(this.mCtlSystemType);
            this.mCtlRegimGroup.ForeColor = System.Drawing.Color.FromArgb(45, 164, 74);
            this.mCtlRegimGroup.Location = new System.Drawing.Point(5, 5);
            this.mCtlRegimGroup.Margin = new System.Windows.Forms.Padding(5);
            this.mCtlRegimGroup.Name = "mCtlRegimGroup";
            this.mCtlRegimGroup.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlRegimGroup.Size = new System.Drawing.Size(751, 102);
            this.mCtlRegimGroup.TabIndex = 41;
            this.mCtlRegimGroup.TabStop = false;
            this.mCtlRegimGroup.Text = "Режим работы";
            // 
            // mCtlDsTypeVal
            // 
            this.mCtlDsTypeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlDsTypeVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlDsTypeVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlDsTypeVal.FormattingEnabled = true;
            this.mCtlDsTypeVal.Items.AddRange(new object[] {
            "PRIROTEC GSMService (рекомендуется)",
            "Пользовательская без аутентификации",
            "Пользовательская с аутентификацией "});
            this.mCtlDsTypeVal.Location = new System.Drawing.Point(211, 62);
            this.mCtlDsTypeVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlDsTypeVal.Name = "mCtlDsTypeVal";
            this.mCtlDsTypeVal.Size = new System.Drawing.Size(388, 24);
            this.mCtlDsTypeVal.TabIndex = 5;
            this.mCtlDsTypeVal.SelectedIndexChanged += new System.EventHandler(this.mCtlDsTypeVal_SelectedIndexChanged);
            // 
            // mCtlDsTypeLabel
            // 
            this.mCtlDsTypeLabel.AutoSize = true;
            this.mCtlDsTypeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlDsTypeLabel.Location = new System.Drawing.Point(95, 65);
            this.mCtlDsTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlDsTypeLabel.Name = "mCtlDsTypeLabel";
            this.mCtlDsTypeLabel.Size = new System.Drawing.Size(112, 17);
            this.mCtlDsTypeLabel.TabIndex = 4;
            this.mCtlDsTypeLabel.Text = "Служба Данных";
            // 
            // mCtlSystemTypeVal
            // 
            this.mCtlSystemTypeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSystemTypeVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSystemTypeVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSystemTypeVal.FormattingEnabled = true;
            this.mCtlSystemTypeVal.Items.AddRange(new object[] {
            "GPRS Постоянный Надежный. Модем = Клиент",
            "GPRS Постоянный или Временный. Модем = Сервер",
            "GPRS Временный: Call Back. Модем = Клиент",
            "Модем M-серии = Клиент",
            "Модем M-серии = Клиент. 2 TCP + 2 RS"});
            this.mCtlSystemTypeVal.Location = new System.Drawing.Point(211, 18);
            this.mCtlSystemTypeVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSystemTypeVal.Name = "mCtlSystemTypeVal";
            this.mCtlSystemTypeVal.Size = new System.Drawing.Size(388, 24);
            this.mCtlSystemTypeVal.TabIndex = 3;
            this.mCtlSystemTypeVal.SelectedIndexChanged += new System.EventHandler(this.mCtlSystemTypeVal_SelectedIndexChanged);
            // 
            // mCtlSystemType
            // 
            this.mCtlSystemType.AutoSize = true;
            this.mCtlSystemType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlSystemType.Location = new System.Drawing.Point(95, 22);
            this.mCtlSystemType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSystemType.Name = "mCtlSystemType";
            this.mCtlSystemType.Size = new System.Drawing.Size(90, 17);
            this.mCtlSystemType.TabIndex = 2;
            this.mCtlSystemType.Text = "Канал связи";
            // 
            // mCtlInfoGroup
            // 
            this.mCtlInfoGroup.Controls.Add(this.label1);
            this.mCtlInfoGroup.Location = new System.Drawing.Point(372, 567);
            this.mCtlInfoGroup.Name = "mCtlInfoGroup";
            this.mCtlInfoGroup.Size = new System.Drawing.Size(384, 83);
            this.mCtlInfoGroup.TabIndex = 47;
            this.mCtlInfoGroup.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(7, 13);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(309, 51);
            this.label1.TabIndex = 47;
            this.label1.Text = "Для принудительной перезагрузки GSM (2G)\r\nмодема отправьте на него произвольную" +
    " \r\nSMS с любого номера \r\n";
            // 
            // TabComnSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlInfoGroup);
            this.Controls.Add(this.mCtlHelpButton);
            this.Controls.Add(this.mCtlRegimGroup);
            this.Controls.Add(this.mCtlSmsAlarmGroupLabel);
            this.Controls.Add(this.mCtlDsGroupLabel);
            this.Controls.Add(this.mCtlReservingGroupLabel);
            this.Controls.Add(this.mCtlModemGroupLabel);
            this.Controls.Add(this.mCtlSmsAlarmGroup);
            this.Controls.Add(this.mCtlModemGroup);
            this.Controls.Add(this.mCtlReservingGroup);
            this.Controls.Add(this.mCtlDsGroup);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TabComnSystem";
            this.Size = new System.Drawing.Size(760, 713);
            this.mCtlDsGroup.ResumeLayout(false);
            this.mCtlDsGroup.PerformLayout();
            this.mCtlReservingGroup.ResumeLayout(false);
            this.mCtlReservingGroup.PerformLayout();
            this.mCtlModemGroup.ResumeLayout(false);
            this.mCtlModemGroup.PerformLayout();
            this.mCtlSmsAlarmGroup.ResumeLayout(false);
            this.mCtlSmsAlarmGroup.PerformLayout();
            this.mCtlRegimGroup.ResumeLayout(false);
            this.mCtlRegimGroup.PerformLayout();
            this.mCtlInfoGroup.ResumeLayout(false);
            this.mCtlInfoGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.TextBox mCtlSmsAlarmNoDsConTOVal;
        private System.Windows.Forms.CheckBox mCtlMdmRemMngEn;
        private System.Windows.Forms.RadioButton mCtlMdmDiagRsD;
        private System.Windows.Forms.RadioButton mCtlMdmDiagRsB;
        private System.Windows.Forms.RadioButton mCtlMdmDiagUsb;
        private System.Windows.Forms.Label mCtlMdmNoDataRebootTODim;
        private System.Windows.Forms.TextBox mCtlMdmNoDataRebootTOVal;
        private System.Windows.Forms.Label mCtlMdmNoDataRebootTO;
        private System.Windows.Forms.GroupBox mCtlRegimGroup;
        private System.Windows.Forms.ComboBox mCtlDsTypeVal;
        private System.Windows.Forms.Label mCtlDsTypeLabel;
        private System.Windows.Forms.ComboBox mCtlSystemTypeVal;
        private System.Windows.Forms.Label mCtlSystemType;
        private System.Windows.Forms.Label mCtlMdmFwInfoWarn;
        private System.Windows.Forms.Button mCtlHelpButton;
        private System.Windows.Forms.GroupBox mCtlInfoGroup;
        private System.Windows.Forms.Label label1;
    }
}
