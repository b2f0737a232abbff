namespace obvilor.Tabs.TabModemListControls
{
    partial class SimSettings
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
            this.mCtlTel = new System.Windows.Forms.MaskedTextBox();
            this.mCtlApn = new System.Windows.Forms.TextBox();
            this.mCtlAutoApnEn = new System.Windows.Forms.CheckBox();
            this.mCtlPinCodeEn = new System.Windows.Forms.CheckBox();
            this.mCtlPinCode = new System.Windows.Forms.MaskedTextBox();
            this.mCtlUserName = new System.Windows.Forms.TextBox();
            this.mCtlPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mCtlTel
            // 
            this.mCtlTel.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlTel.Location = new System.Drawing.Point(0, 0);
            this.mCtlTel.Mask = "+000000000000000";
            this.mCtlTel.Name = "mCtlTel";
            this.mCtlTel.Size = new System.Drawing.Size(96, 13);
            this.mCtlTel.TabIndex = 1;
            this.mCtlTel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mCtlApn
            // 
            this.mCtlApn.Enabled = false;
            this.mCtlApn.Location = new System.Drawing.Point(0, 67);
            this.mCtlApn.MaxLength = 32;
            this.mCtlApn.Name = "mCtlApn";
            this.mCtlApn.Size = new System.Drawing.Size(100, 20);
            this.mCtlApn.TabIndex = 5;
            // 
            // mCtlAutoApnEn
            // 
            this.mCtlAutoApnEn.AutoSize = true;
            this.mCtlAutoApnEn.Location = new System.Drawing.Point(0, 46);
            this.mCtlAutoApnEn.Name = "mCtlAutoApnEn";
            this.mCtlAutoApnEn.Size = new System.Drawing.Size(110, 17);
            this.mCtlAutoApnEn.TabIndex = 4;
            this.mCtlAutoApnEn.Text = "Автоматическая";
            this.mCtlAutoApnEn.UseVisualStyleBackColor = true;
            this.mCtlAutoApnEn.CheckedChanged += new System.EventHandler(this.mCtlAutoApnEn_CheckedChanged);
            // 
            // mCtlPinCodeEn
            // 
            this.mCtlPinCodeEn.AutoSize = true;
            this.mCtlPinCodeEn.Location = new System.Drawing.Point(0, 24);
            this.mCtlPinCodeEn.Name = "mCtlPinCodeEn";
            this.mCtlPinCodeEn.Size = new System.Drawing.Size(15, 14);
            this.mCtlPinCodeEn.TabIndex = 2;
            this.mCtlPinCodeEn.UseVisualStyleBackColor = true;
            this.mCtlPinCodeEn.CheckedChanged += new System.EventHandler(this.mCtlPinCodeEn_CheckedChanged);
            // 
            // mCtlPinCode
            // 
            this.mCtlPinCode.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlPinCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlPinCode.Enabled = false;
            this.mCtlPinCode.Location = new System.Drawing.Point(21, 24);
            this.mCtlPinCode.Mask = "0000";
            this.mCtlPinCode.Name = "mCtlPinCode";
            this.mCtlPinCode.Size = new System.Drawing.Size(25, 13);
            this.mCtlPinCode.TabIndex = 3;
            this.mCtlPinCode.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mCtlUserName
            // 
            this.mCtlUserName.Enabled = false;
            this.mCtlUserName.Location = new System.Drawing.Point(0, 90);
            this.mCtlUserName.MaxLength = 32;
            this.mCtlUserName.Name = "mCtlUserName";
            this.mCtlUserName.Size = new System.Drawing.Size(100, 20);
            this.mCtlUserName.TabIndex = 6;
            // 
            // mCtlPassword
            // 
            this.mCtlPassword.Enabled = false;
            this.mCtlPassword.Location = new System.Drawing.Point(0, 113);
            this.mCtlPassword.MaxLength = 32;
            this.mCtlPassword.Name = "mCtlPassword";
            this.mCtlPassword.Size = new System.Drawing.Size(100, 20);
            this.mCtlPassword.TabIndex = 7;
            // 
            // SimSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlTel);
            this.Controls.Add(this.mCtlApn);
            this.Controls.Add(this.mCtlAutoApnEn);
            this.Controls.Add(this.mCtlPinCodeEn);
            this.Controls.Add(this.mCtlPinCode);
            this.Controls.Add(this.mCtlUserName);
            this.Controls.Add(this.mCtlPassword);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SimSettings";
            this.Size = new System.Drawing.Size(112, 134);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MaskedTextBox mCtlTel;
        private System.Windows.Forms.TextBox mCtlApn;
        private System.Windows.Forms.CheckBox mCtlAutoApnEn;
        private System.Windows.Forms.CheckBox mCtlPinCodeEn;
        private System.Windows.Forms.MaskedTextBox mCtlPinCode;
        private System.Windows.Forms.TextBox mCtlUserName;
        private System.Windows.Forms.TextBox mCtlPassword;
    }
}
