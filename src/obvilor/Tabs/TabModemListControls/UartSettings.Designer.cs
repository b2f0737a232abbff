namespace obvilor.Tabs.TabModemListControls
{
    partial class UartSettings
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mCtlBaudrate = new System.Windows.Forms.ComboBox();
            this.mCtlDataBits = new System.Windows.Forms.ComboBox();
            this.mCtlParity = new System.Windows.Forms.ComboBox();
            this.mCtlStopBits = new System.Windows.Forms.ComboBox();
            this.mCtlFlowControl = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // mCtlBaudrate
            // 
            this.mCtlBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlBaudrate.FormattingEnabled = true;
            this.mCtlBaudrate.Location = new System.Drawing.Point(0, 0);
            this.mCtlBaudrate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlBaudrate.Name = "mCtlBaudrate";
            this.mCtlBaudrate.Size = new System.Drawing.Size(132, 24);
            this.mCtlBaudrate.TabIndex = 1;
            this.mCtlBaudrate.SelectedIndexChanged += new System.EventHandler(this.mCtlBaudrate_SelectedIndexChanged);
            // 
            // mCtlDataBits
            // 
            this.mCtlDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlDataBits.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlDataBits.FormattingEnabled = true;
            this.mCtlDataBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.mCtlDataBits.Location = new System.Drawing.Point(0, 30);
            this.mCtlDataBits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlDataBits.Name = "mCtlDataBits";
            this.mCtlDataBits.Size = new System.Drawing.Size(39, 24);
            this.mCtlDataBits.TabIndex = 2;
            this.mCtlDataBits.SelectedIndexChanged += new System.EventHandler(this.mCtlDataBits_SelectedIndexChanged);
            // 
            // mCtlParity
            // 
            this.mCtlParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlParity.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlParity.FormattingEnabled = true;
            this.mCtlParity.Items.AddRange(new object[] {
            "N",
            "E",
            "O"});
            this.mCtlParity.Location = new System.Drawing.Point(44, 30);
            this.mCtlParity.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlParity.Name = "mCtlParity";
            this.mCtlParity.Size = new System.Drawing.Size(43, 24);
            this.mCtlParity.TabIndex = 3;
            this.mCtlParity.SelectedIndexChanged += new System.EventHandler(this.mCtlParity_SelectedIndexChanged);
            // 
            // mCtlStopBits
            // 
            this.mCtlStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlStopBits.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlStopBits.FormattingEnabled = true;
            this.mCtlStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.mCtlStopBits.Location = new System.Drawing.Point(92, 30);
            this.mCtlStopBits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlStopBits.Name = "mCtlStopBits";
            this.mCtlStopBits.Size = new System.Drawing.Size(40, 24);
            this.mCtlStopBits.TabIndex = 4;
            this.mCtlStopBits.SelectedIndexChanged += new System.EventHandler(this.mCtlStopBits_SelectedIndexChanged);
            // 
            // mCtlFlowControl
            // 
            this.mCtlFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlFlowControl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlFlowControl.FormattingEnabled = true;
            this.mCtlFlowControl.Items.AddRange(new object[] {
            "None",
            "CTS/RTS"});
            this.mCtlFlowControl.Location = new System.Drawing.Point(0, 59);
            this.mCtlFlowControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mCtlFlowControl.Name = "mCtlFlowControl";
            this.mCtlFlowControl.Size = new System.Drawing.Size(132, 24);
            this.mCtlFlowControl.TabIndex = 5;
            this.mCtlFlowControl.SelectedIndexChanged += new System.EventHandler(this.mCtlFlowControl_SelectedIndexChanged);
            // 
            // UartSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlBaudrate);
            this.Controls.Add(this.mCtlDataBits);
            this.Controls.Add(this.mCtlParity);
            this.Controls.Add(this.mCtlStopBits);
            this.Controls.Add(this.mCtlFlowControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UartSettings";
            this.Size = new System.Drawing.Size(133, 86);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox mCtlBaudrate;
        private System.Windows.Forms.ComboBox mCtlDataBits;
        private System.Windows.Forms.ComboBox mCtlParity;
        private System.Windows.Forms.ComboBox mCtlStopBits;
        private System.Windows.Forms.ComboBox mCtlFlowControl;
    }
}
