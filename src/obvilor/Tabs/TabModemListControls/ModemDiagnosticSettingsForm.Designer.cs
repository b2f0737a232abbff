namespace obvilor.Tabs.TabModemListControls
{
    partial class ModemDiagnosticSettingsForm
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
            this.mCtlCheckConnectStatusTimeout = new System.Windows.Forms.Label();
            this.mCtlCountConnectionLost = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mCtlSaveButton = new System.Windows.Forms.Button();
            this.mCtlCancelButton = new System.Windows.Forms.Button();
            this.mCtlCheckConnectStatusTimeoutVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlWarnCountConnectionLostVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlCriticalCountConnectionLostVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlTimeConnectionLost = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mCtlWarnTimeConnectionLostVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlCriticalTimeConnectionLostVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlTimeoutThreshold = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mCtlCheckConnectStatusTimeout
            // 
            this.mCtlCheckConnectStatusTimeout.AutoSize = true;
            this.mCtlCheckConnectStatusTimeout.Location = new System.Drawing.Point(12, 25);
            this.mCtlCheckConnectStatusTimeout.Name = "mCtlCheckConnectStatusTimeout";
            this.mCtlCheckConnectStatusTimeout.Size = new System.Drawing.Size(291, 17);
            this.mCtlCheckConnectStatusTimeout.TabIndex = 0;
            this.mCtlCheckConnectStatusTimeout.Text = "Период опроса Службы Данных,[10-3600]c";
            // 
            // mCtlCountConnectionLost
            // 
            this.mCtlCountConnectionLost.AutoSize = true;
            this.mCtlCountConnectionLost.Location = new System.Drawing.Point(12, 57);
            this.mCtlCountConnectionLost.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlCountConnectionLost.Name = "mCtlCountConnectionLost";
            this.mCtlCountConnectionLost.Size = new System.Drawing.Size(222, 21);
            this.mCtlCountConnectionLost.TabIndex = 2;
            this.mCtlCountConnectionLost.Text = "Число отключений за сутки: ";
            this.mCtlCountConnectionLost.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(301, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "желтый >";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(421, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "красный >";
            // 
            // mCtlSaveButton
            // 
            this.mCtlSaveButton.Location = new System.Drawing.Point(144, 174);
            this.mCtlSaveButton.Margin = new System.Windows.Forms.Padding(5);
            this.mCtlSaveButton.Name = "mCtlSaveButton";
            this.mCtlSaveButton.Size = new System.Drawing.Size(117, 28);
            this.mCtlSaveButton.TabIndex = 13;
            this.mCtlSaveButton.Text = "Сохранить";
            this.mCtlSaveButton.UseVisualStyleBackColor = true;
            this.mCtlSaveButton.Click += new System.EventHandler(this.mCtlSaveButton_Click);
            // 
            // mCtlCancelButton
            // 
            this.mCtlCancelButton.Location = new System.Drawing.Point(323, 174);
            this.mCtlCancelButton.Margin = new System.Windows.Forms.Padding(5);
            this.mCtlCancelButton.Name = "mCtlCancelButton";
            this.mCtlCancelButton.Size = new System.Drawing.Size(117, 28);
            this.mCtlCancelButton.TabIndex = 14;
            this.mCtlCancelButton.Text = "Отменить";
            this.mCtlCancelButton.UseVisualStyleBackColor = true;
            this.mCtlCancelButton.Click += new System.EventHandler(this.mCtlCancelButton_Click);
            // 
            // mCtlCheckConnectStatusTimeoutVal
            // 
            this.mCtlCheckConnectStatusTimeoutVal.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlCheckConnectStatusTimeoutVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlCheckConnectStatusTimeoutVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlCheckConnectStatusTimeoutVal.Location = new System.Drawing.Point(320, 25);
            this.mCtlCheckConnectStatusTimeoutVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlCheckConnectStatusTimeoutVal.Mask = "0000";
            this.mCtlCheckConnectStatusTimeoutVal.Name = "mCtlCheckConnectStatusTimeoutVal";
            this.mCtlCheckConnectStatusTimeoutVal.Size = new System.Drawing.Size(35, 15);
            this.mCtlCheckConnectStatusTimeoutVal.SkipLiterals = false;
            this.mCtlCheckConnectStatusTimeoutVal.TabIndex = 15;
            this.mCtlCheckConnectStatusTimeoutVal.Text = "0000";
            this.mCtlCheckConnectStatusTimeoutVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mCtlWarnCountConnectionLostVal
            // 
            this.mCtlWarnCountConnectionLostVal.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlWarnCountConnectionLostVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlWarnCountConnectionLostVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlWarnCountConnectionLostVal.Location = new System.Drawing.Point(379, 59);
            this.mCtlWarnCountConnectionLostVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlWarnCountConnectionLostVal.Mask = "0000";
            this.mCtlWarnCountConnectionLostVal.Name = "mCtlWarnCountConnectionLostVal";
            this.mCtlWarnCountConnectionLostVal.Size = new System.Drawing.Size(35, 15);
            this.mCtlWarnCountConnectionLostVal.SkipLiterals = false;
            this.mCtlWarnCountConnectionLostVal.TabIndex = 16;
            this.mCtlWarnCountConnectionLostVal.Text = "0000";
            this.mCtlWarnCountConnectionLostVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mCtlCriticalCountConnectionLostVal
            // 
            this.mCtlCriticalCountConnectionLostVal.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlCriticalCountConnectionLostVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlCriticalCountConnectionLostVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlCriticalCountConnectionLostVal.Location = new System.Drawing.Point(505, 59);
            this.mCtlCriticalCountConnectionLostVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlCriticalCountConnectionLostVal.Mask = "0000";
            this.mCtlCriticalCountConnectionLostVal.Name = "mCtlCriticalCountConnectionLostVal";
            this.mCtlCriticalCountConnectionLostVal.Size = new System.Drawing.Size(35, 15);
            this.mCtlCriticalCountConnectionLostVal.SkipLiterals = false;
            this.mCtlCriticalCountConnectionLostVal.TabIndex = 17;
            this.mCtlCriticalCountConnectionLostVal.Text = "0000";
            this.mCtlCriticalCountConnectionLostVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mCtlTimeConnectionLost
            // 
            this.mCtlTimeConnectionLost.AutoSize = true;
            this.mCtlTimeConnectionLost.Location = new System.Drawing.Point(12, 84);
            this.mCtlTimeConnectionLost.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlTimeConnectionLost.Name = "mCtlTimeConnectionLost";
            this.mCtlTimeConnectionLost.Size = new System.Drawing.Size(236, 21);
            this.mCtlTimeConnectionLost.TabIndex = 8;
            this.mCtlTimeConnectionLost.Text = "Время без связи за сутки,мин: ";
            this.mCtlTimeConnectionLost.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(301, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "желтый >";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(421, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "красный >";
            // 
            // mCtlWarnTimeConnectionLostVal
            // 
            this.mCtlWarnTimeConnectionLostVal.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlWarnTimeConnectionLostVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlWarnTimeConnectionLostVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlWarnTimeConnectionLostVal.Location = new System.Drawing.Point(379, 87);
            this.mCtlWarnTimeConnectionLostVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlWarnTimeConnectionLostVal.Mask = "0000";
            this.mCtlWarnTimeConnectionLostVal.Name = "mCtlWarnTimeConnectionLostVal";
            this.mCtlWarnTimeConnectionLostVal.Size = new System.Drawing.Size(35, 15);
            this.mCtlWarnTimeConnectionLostVal.SkipLiterals = false;
            this.mCtlWarnTimeConnectionLostVal.TabIndex = 18;
            this.mCtlWarnTimeConnectionLostVal.Text = "0000";
            this.mCtlWarnTimeConnectionLostVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mCtlCriticalTimeConnectionLostVal
            // 
            this.mCtlCriticalTimeConnectionLostVal.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlCriticalTimeConnectionLostVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlCriticalTimeConnectionLostVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlCriticalTimeConnectionLostVal.Location = new System.Drawing.Point(505, 87);
            this.mCtlCriticalTimeConnectionLostVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlCriticalTimeConnectionLostVal.Mask = "0000";
            this.mCtlCriticalTimeConnectionLostVal.Name = "mCtlCriticalTimeConnectionLostVal";
            this.mCtlCriticalTimeConnectionLostVal.Size = new System.Drawing.Size(35, 15);
            this.mCtlCriticalTimeConnectionLostVal.SkipLiterals = false;
            this.mCtlCriticalTimeConnectionLostVal.TabIndex = 19;
            this.mCtlCriticalTimeConnectionLostVal.Text = "0000";
            this.mCtlCriticalTimeConnectionLostVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mCtlTimeoutThreshold
            // 
            this.mCtlTimeoutThreshold.AutoSize = true;
            this.mCtlTimeoutThreshold.Location = new System.Drawing.Point(34, 108);
            this.mCtlTimeoutThreshold.Name = "mCtlTimeoutThreshold";
            this.mCtlTimeoutThreshold.Size = new System.Drawing.Size(327, 34);
            this.mCtlTimeoutThreshold.TabIndex = 20;
            this.mCtlTimeoutThreshold.Text = "В параметре \"Время без связи\"\r\nНЕ учитываются провалы в связи менее t минут";
            // 
            // ModemDiagnosticSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(559, 216);
            this.ControlBox = false;
            this.Controls.Add(this.mCtlTimeoutThreshold);
            this.Controls.Add(this.mCtlCriticalTimeConnectionLostVal);
            this.Controls.Add(this.mCtlWarnTimeConnectionLostVal);
            this.Controls.Add(this.mCtlCriticalCountConnectionLostVal);
            this.Controls.Add(this.mCtlWarnCountConnectionLostVal);
            this.Controls.Add(this.mCtlCheckConnectStatusTimeoutVal);
            this.Controls.Add(this.mCtlCancelButton);
            this.Controls.Add(this.mCtlSaveButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mCtlTimeConnectionLost);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mCtlCountConnectionLost);
            this.Controls.Add(this.mCtlCheckConnectStatusTimeout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "ModemDiagnosticSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройка диагностики";
            this.Load += new System.EventHandler(this.ModemDiagnosticSettingsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label mCtlCheckConnectStatusTimeout;
        private System.Windows.Forms.CheckBox mCtlCountConnectionLost;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button mCtlSaveButton;
        private System.Windows.Forms.Button mCtlCancelButton;
        private System.Windows.Forms.MaskedTextBox mCtlCheckConnectStatusTimeoutVal;
        private System.Windows.Forms.MaskedTextBox mCtlWarnCountConnectionLostVal;
        private System.Windows.Forms.MaskedTextBox mCtlCriticalCountConnectionLostVal;
        private System.Windows.Forms.CheckBox mCtlTimeConnectionLost;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox mCtlWarnTimeConnectionLostVal;
        private System.Windows.Forms.MaskedTextBox mCtlCriticalTimeConnectionLostVal;
        private System.Windows.Forms.Label mCtlTimeoutThreshold;
    }
}
