namespace obvilor.Tabs
{
    partial class TabUsbDiag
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.cbLog = new System.Windows.Forms.CheckBox();
            this.cbDateTime = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mCtlComPortValue = new System.Windows.Forms.ComboBox();
            this.mCtlMonitor = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.HeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.HeaderPanel.Controls.Add(this.label2);
            this.HeaderPanel.Controls.Add(this.btnClear);
            this.HeaderPanel.Controls.Add(this.btnStart);
            this.HeaderPanel.Controls.Add(this.cbLog);
            this.HeaderPanel.Controls.Add(this.cbDateTime);
            this.HeaderPanel.Controls.Add(this.label1);
            this.HeaderPanel.Controls.Add(this.mCtlComPortValue);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(1146, 45);
            this.HeaderPanel.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(479, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(97, 28);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "Очистить";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(187, 8);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 28);
            this.btnStart.TabIndex = 16;
            this.btnStart.Text = "Старт";
            this.btnStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // cbLog
            // 
            this.cbLog.AutoSize = true;
            this.cbLog.Location = new System.Drawing.Point(408, 12);
            this.cbLog.Name = "cbLog";
            this.cbLog.Size = new System.Drawing.Size(53, 21);
            this.cbLog.TabIndex = 15;
            this.cbLog.Text = "Лог";
            this.cbLog.UseVisualStyleBackColor = true;
            this.cbLog.CheckedChanged += new System.EventHandler(this.cbLog_CheckedChanged);
            // 
            // cbDateTime
            // 
            this.cbDateTime.AutoSize = true;
            this.cbDateTime.Location = new System.Drawing.Point(280, 12);
            this.cbDateTime.Name = "cbDateTime";
            this.cbDateTime.Size = new System.Drawing.Size(110, 21);
            this.cbDateTime.TabIndex = 14;
            this.cbDateTime.Text = "Дата Время";
            this.cbDateTime.UseVisualStyleBackColor = true;
            this.cbDateTime.CheckedChanged += new System.EventHandler(this.cbDateTime_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 17);
            this.label1.TabIndex = 13;
            this.label1.Text = "STM порт";
            // 
            // mCtlComPortValue
            // 
            this.mCtlComPortValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlComPortValue.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlComPortValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlComPortValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlComPortValue.FormattingEnabled = true;
            this.mCtlComPortValue.Location = new System.Drawing.Point(82, 10);
            this.mCtlComPortValue.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlComPortValue.Name = "mCtlComPortValue";
            this.mCtlComPortValue.Size = new System.Drawing.Size(87, 24);
            this.mCtlComPortValue.TabIndex = 12;
            this.mCtlComPortValue.DropDown += new System.EventHandler(this.mCtlComPortValue_DropDown);
            this.mCtlComPortValue.DropDownClosed += new System.EventHandler(this.mCtlComPortValue_DropDownClosed);
            // 
            // mCtlMonitor
            // 
            this.mCtlMonitor.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlMonitor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlMonitor.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlMonitor.DetectUrls = false;
            this.mCtlMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlMonitor.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlMonitor.Location = new System.Drawing.Point(0, 45);
            this.mCtlMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlMonitor.MaxLength = 1048576;
            this.mCtlMonitor.Name = "mCtlMonitor";
            this.mCtlMonitor.ReadOnly = true;
            this.mCtlMonitor.Size = new System.Drawing.Size(1146, 465);
            this.mCtlMonitor.TabIndex = 3;
            this.mCtlMonitor.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.Location = new System.Drawing.Point(602, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(418, 34);
            this.label2.TabIndex = 18;
            this.label2.Text = "Подключитесь к USB-порту модема для вывода диагностики. \r\nЛог пишется в \\log\\USB\\. Цветовой фильтр в settings.ini\r\n";
            // 
            // TabUsbDiag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlMonitor);
            this.Controls.Add(this.HeaderPanel);
            this.Name = "TabUsbDiag";
            this.Size = new System.Drawing.Size(1146, 510);
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.RichTextBox mCtlMonitor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox mCtlComPortValue;
        private System.Windows.Forms.CheckBox cbLog;
        private System.Windows.Forms.CheckBox cbDateTime;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label2;
    }
}
