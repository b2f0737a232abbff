namespace obvilor.Tabs.TabModemListControls
{
    partial class ModemConnectStatusFilterControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.RBAllModem = new System.Windows.Forms.RadioButton();
            this.RBModemConnected = new System.Windows.Forms.RadioButton();
            this.RBModemDisconnected = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // RBAllModem
            // 
            this.RBAllModem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RBAllModem.AutoSize = true;
            this.RBAllModem.Location = new System.Drawing.Point(20, 0);
            this.RBAllModem.Name = "RBAllModem";
            this.RBAllModem.Size = new System.Drawing.Size(53, 21);
            this.RBAllModem.TabIndex = 0;
            this.RBAllModem.TabStop = true;
            this.RBAllModem.Text = "Все";
            this.RBAllModem.UseVisualStyleBackColor = true;
            this.RBAllModem.CheckedChanged += new System.EventHandler(this.RBAllModem_CheckedChanged);
            // 
            // RBModemConnected
            // 
            this.RBModemConnected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RBModemConnected.AutoSize = true;
            this.RBModemConnected.Location = new System.Drawing.Point(96, 0);
            this.RBModemConnected.Name = "RBModemConnected";
            this.RBModemConnected.Size = new System.Drawing.Size(130, 21);
            this.RBModemConnected.TabIndex = 1;
            this.RBModemConnected.TabStop = true;
            this.RBModemConnected.Text = "Подключенные";
            this.RBModemConnected.UseVisualStyleBackColor = true;
            this.RBModemConnected.CheckedChanged += new System.EventHandler(this.RBAllModem_CheckedChanged);
            // 
            // RBModemDisconnected
            // 
            this.RBModemDisconnected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RBModemDisconnected.AutoSize = true;
            this.RBModemDisconnected.Location = new System.Drawing.Point(249, 0);
            this.RBModemDisconnected.Name = "RBModemDisconnected";
            this.RBModemDisconnected.Size = new System.Drawing.Size(146, 21);
            this.RBModemDisconnected.TabIndex = 2;
            this.RBModemDisconnected.TabStop = true;
            this.RBModemDisconnected.Text = "Неподключенные";
            this.RBModemDisconnected.UseVisualStyleBackColor = true;
            this.RBModemDisconnected.CheckedChanged += new System.EventHandler(this.RBAllModem_CheckedChanged);
            // 
            // ModemConnectStatusFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RBModemDisconnected);
            this.Controls.Add(this.RBModemConnected);
            this.Controls.Add(this.RBAllModem);
            this.Name = "ModemConnectStatusFilterControl";
            this.Size = new System.Drawing.Size(413, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton RBAllModem;
        private System.Windows.Forms.RadioButton RBModemConnected;
        private System.Windows.Forms.RadioButton RBModemDisconnected;
    }
}
