namespace obvilor.Tabs.TabServiceSettingsControls
{
    partial class GatwaySettings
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
            this.mCtlTelRsv = new System.Windows.Forms.MaskedTextBox();
            this.mCtlTel = new System.Windows.Forms.MaskedTextBox();
            this.mCtlSerialPort = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // mCtlTelRsv
            // 
            this.mCtlTelRsv.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlTelRsv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlTelRsv.Location = new System.Drawing.Point(36, 86);
            this.mCtlTelRsv.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlTelRsv.Mask = "+000000000000000";
            this.mCtlTelRsv.Name = "mCtlTelRsv";
            this.mCtlTelRsv.Size = new System.Drawing.Size(128, 15);
            this.mCtlTelRsv.TabIndex = 3;
            this.mCtlTelRsv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mCtlTel
            // 
            this.mCtlTel.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlTel.Location = new System.Drawing.Point(36, 47);
            this.mCtlTel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlTel.Mask = "+000000000000000";
            this.mCtlTel.Name = "mCtlTel";
            this.mCtlTel.Size = new System.Drawing.Size(128, 15);
            this.mCtlTel.TabIndex = 2;
            this.mCtlTel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mCtlSerialPort
            // 
            this.mCtlSerialPort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSerialPort.FormattingEnabled = true;
            this.mCtlSerialPort.Location = new System.Drawing.Point(73, 4);
            this.mCtlSerialPort.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlSerialPort.Name = "mCtlSerialPort";
            this.mCtlSerialPort.Size = new System.Drawing.Size(89, 24);
            this.mCtlSerialPort.TabIndex = 1;
            this.mCtlSerialPort.DropDown += new System.EventHandler(this.mCtlSerialPort_DropDown);
            // 
            // GatwaySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlTelRsv);
            this.Controls.Add(this.mCtlTel);
            this.Controls.Add(this.mCtlSerialPort);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "GatwaySettings";
            this.Size = new System.Drawing.Size(173, 106);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MaskedTextBox mCtlTelRsv;
        private System.Windows.Forms.MaskedTextBox mCtlTel;
        private System.Windows.Forms.ComboBox mCtlSerialPort;
    }
}
