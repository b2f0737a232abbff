using System.Windows.Forms;

namespace obvilor
{
    partial class ModemPoolSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModemPoolSettingsForm));
            mCtlSave = new Button();
            mCtlPanelId = new Panel();
            mCtlModemIdLastVal = new MaskedTextBox();
            mCtlModemIdLast = new Label();
            mCtlModemId = new Label();
            mCtlModemIdVal = new MaskedTextBox();
            mCtlDispSoftPortGroup = new GroupBox();
            label2 = new Label();
            mCtlDispSoftPortAddLastVal = new MaskedTextBox();
            mCtlDispSoftPortBasicLastVal = new MaskedTextBox();
            mCtlDispSoftPortLabel = new Label();
            mCtlDispSoftPortAddVal = new MaskedTextBox();
            mCtlDispSoftPortBasicVal = new MaskedTextBox();
            mCtlDispSoftPortGroupLabel = new Label();
            mCtlDispSoftPortGroupLabelBasic = new Label();
            mCtlDispSoftPortGroupLabelAdd = new Label();
            mCtlDiagGroup = new Panel();
            mCtlDiag = new Label();
            mCtlDiagVal = new CheckBox();
            mCtlPanelId.SuspendLayout();
            mCtlDispSoftPortGroup.SuspendLayout();
            mCtlDiagGroup.SuspendLayout();
            SuspendLayout();
            // 
            // mCtlSave
            // 
            mCtlSave.Dock = DockStyle.Bottom;
            mCtlSave.Enabled = false;
            mCtlSave.Location = new System.Drawing.Point(0, 237);
            mCtlSave.Margin = new Padding(4);
            mCtlSave.Name = "mCtlSave";
            mCtlSave.Size = new System.Drawing.Size(475, 36);
            mCtlSave.TabIndex = 9;
            mCtlSave.Text = "Создать множество";
            mCtlSave.UseVisualStyleBackColor = false;
            mCtlSave.Click += mCtlSave_Click;
            // 
            // mCtlPanelId
            // 
            mCtlPanelId.Controls.Add(mCtlModemIdLastVal);
            mCtlPanelId.Controls.Add(mCtlModemIdLast);
            mCtlPanelId.Controls.Add(mCtlModemId);
            mCtlPanelId.Controls.Add(mCtlModemIdVal);
            mCtlPanelId.Dock = DockStyle.Top;
            mCtlPanelId.Location = new System.Drawing.Point(0, 0);
            mCtlPanelId.Margin = new Padding(3, 2, 3, 2);
            mCtlPanelId.Name = "mCtlPanelId";
            mCtlPanelId.Size = new System.Drawing.Size(475, 83);
            mCtlPanelId.TabIndex = 16;
            // 
            // mCtlModemIdLastVal
            // 
            mCtlModemIdLastVal.BackColor = System.Drawing.SystemColors.Control;
            mCtlModemIdLastVal.BorderStyle = BorderStyle.None;
            mCtlModemIdLastVal.Enabled = false;
            mCtlModemIdLastVal.Font = new System.Drawing.Font("Lucida Console", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            mCtlModemIdLastVal.Location = new System.Drawing.Point(201, 47);
            mCtlModemIdLastVal.Margin = new Padding(4);
            mCtlModemIdLastVal.Mask = ">aaa aa 000000 00";
            mCtlModemIdLastVal.Name = "mCtlModemIdLastVal";
            mCtlModemIdLastVal.Size = new System.Drawing.Size(192, 19);
            mCtlModemIdLastVal.TabIndex = 8;
            mCtlModemIdLastVal.TextChanged += mCtlModemIdLastVal_TextChanged;
            // 
            // mCtlModemIdLast
            // 
            mCtlModemIdLast.AutoSize = true;
            mCtlModemIdLast.Enabled = false;
            mCtlModemIdLast.Location = new System.Drawing.Point(9, 47);
            mCtlModemIdLast.Margin = new Padding(4, 0, 4, 0);
            mCtlModemIdLast.Name = "mCtlModemIdLast";
            mCtlModemIdLast.Size = new System.Drawing.Size(101, 17);
            mCtlModemIdLast.TabIndex = 7;
            mCtlModemIdLast.Text = "ID последнего";
            // 
            // mCtlModemId
            // 
            mCtlModemId.AutoSize = true;
            mCtlModemId.Location = new System.Drawing.Point(9, 12);
            mCtlModemId.Margin = new Padding(4, 0, 4, 0);
            mCtlModemId.Name = "mCtlModemId";
            mCtlModemId.Size = new System.Drawing.Size(77, 17);
            mCtlModemId.TabIndex = 3;
            mCtlModemId.Text = "ID первого";
            // 
            // mCtlModemIdVal
            // 
            mCtlModemIdVal.BackColor = System.Drawing.SystemColors.Control;
            mCtlModemIdVal.BorderStyle = BorderStyle.None;
            mCtlModemIdVal.Font = new System.Drawing.Font("Lucida Console", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            mCtlModemIdVal.Location = new System.Drawing.Point(201, 11);
            mCtlModemIdVal.Margin = new Padding(4);
            mCtlModemIdVal.Mask = ">aaa aa 000000 00";
            mCtlModemIdVal.Name = "mCtlModemIdVal";
            mCtlModemIdVal.Size = new System.Drawing.Size(192, 19);
            mCtlModemIdVal.TabIndex = 6;
            mCtlModemIdVal.TextChanged += mCtlModemIdVal_TextChanged;
            // 
            // mCtlDispSoftPortGroup
            // 
            mCtlDispSoftPortGroup.Controls.Add(label2);
            mCtlDispSoftPortGroup.Controls.Add(mCtlDispSoftPortAddLastVal);
            mCtlDispSoftPortGroup.Controls.Add(mCtlDispSoftPortBasicLastVal);
            mCtlDispSoftPortGroup.Controls.Add(mCtlDispSoftPortLabel);
            mCtlDispSoftPortGroup.Controls.Add(mCtlDispSoftPortAddVal);
            mCtlDispSoftPortGroup.Controls.Add(mCtlDispSoftPortBasicVal);
            mCtlDispSoftPortGroup.Controls.Add(mCtlDispSoftPortGroupLabel);
            mCtlDispSoftPortGroup.Controls.Add(mCtlDispSoftPortGroupLabelBasic);
            mCtlDispSoftPortGroup.Controls.Add(mCtlDispSoftPortGroupLabelAdd);
            mCtlDispSoftPortGroup.Dock = DockStyle.Top;
            mCtlDispSoftPortGroup.Enabled = false;
            mCtlDispSoftPortGroup.Location = new System.Drawing.Point(0, 83);
            mCtlDispSoftPortGroup.Margin = new Padding(4);
            mCtlDispSoftPortGroup.Name = "mCtlDispSoftPortGroup";
            mCtlDispSoftPortGroup.Padding = new Padding(4);
            mCtlDispSoftPortGroup.Size = new System.Drawing.Size(475, 114);
            mCtlDispSoftPortGroup.TabIndex = 17;
            mCtlDispSoftPortGroup.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(8, 90);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(121, 17);
            label2.TabIndex = 12;
            label2.Text = "Порт последнего";
            // 
            // mCtlDispSoftPortAddLastVal
            // 
            mCtlDispSoftPortAddLastVal.BackColor = System.Drawing.SystemColors.Control;
            mCtlDispSoftPortAddLastVal.BorderStyle = BorderStyle.None;
            mCtlDispSoftPortAddLastVal.Enabled = false;
            mCtlDispSoftPortAddLastVal.Location = new System.Drawing.Point(339, 91);
            mCtlDispSoftPortAddLastVal.Margin = new Padding(4);
            mCtlDispSoftPortAddLastVal.Mask = "00000";
            mCtlDispSoftPortAddLastVal.Name = "mCtlDispSoftPortAddLastVal";
            mCtlDispSoftPortAddLastVal.Size = new System.Drawing.Size(55, 15);
            mCtlDispSoftPortAddLastVal.TabIndex = 11;
            mCtlDispSoftPortAddLastVal.Text = "00000";
            mCtlDispSoftPortAddLastVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            mCtlDispSoftPortAddLastVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mCtlDispSoftPortBasicLastVal
            // 
            mCtlDispSoftPortBasicLastVal.BackColor = System.Drawing.SystemColors.Control;
            mCtlDispSoftPortBasicLastVal.BorderStyle = BorderStyle.None;
            mCtlDispSoftPortBasicLastVal.Enabled = false;
            mCtlDispSoftPortBasicLastVal.Location = new System.Drawing.Point(201, 91);
            mCtlDispSoftPortBasicLastVal.Margin = new Padding(4);
            mCtlDispSoftPortBasicLastVal.Mask = "00000";
            mCtlDispSoftPortBasicLastVal.Name = "mCtlDispSoftPortBasicLastVal";
            mCtlDispSoftPortBasicLastVal.Size = new System.Drawing.Size(53, 15);
            mCtlDispSoftPortBasicLastVal.SkipLiterals = false;
            mCtlDispSoftPortBasicLastVal.TabIndex = 10;
            mCtlDispSoftPortBasicLastVal.Text = "00000";
            mCtlDispSoftPortBasicLastVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            mCtlDispSoftPortBasicLastVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mCtlDispSoftPortLabel
            // 
            mCtlDispSoftPortLabel.AutoSize = true;
            mCtlDispSoftPortLabel.Location = new System.Drawing.Point(8, 65);
            mCtlDispSoftPortLabel.Margin = new Padding(4, 0, 4, 0);
            mCtlDispSoftPortLabel.Name = "mCtlDispSoftPortLabel";
            mCtlDispSoftPortLabel.Size = new System.Drawing.Size(97, 17);
            mCtlDispSoftPortLabel.TabIndex = 9;
            mCtlDispSoftPortLabel.Text = "Порт первого";
            // 
            // mCtlDispSoftPortAddVal
            // 
            mCtlDispSoftPortAddVal.BackColor = System.Drawing.SystemColors.Control;
            mCtlDispSoftPortAddVal.BorderStyle = BorderStyle.None;
            mCtlDispSoftPortAddVal.Enabled = false;
            mCtlDispSoftPortAddVal.Location = new System.Drawing.Point(339, 66);
            mCtlDispSoftPortAddVal.Margin = new Padding(4);
            mCtlDispSoftPortAddVal.Mask = "00000";
            mCtlDispSoftPortAddVal.Name = "mCtlDispSoftPortAddVal";
            mCtlDispSoftPortAddVal.Size = new System.Drawing.Size(55, 15);
            mCtlDispSoftPortAddVal.TabIndex = 8;
            mCtlDispSoftPortAddVal.Text = "00000";
            mCtlDispSoftPortAddVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            mCtlDispSoftPortAddVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            mCtlDispSoftPortAddVal.TextChanged += mCtlDispSoftPortBasicVal_TextChanged;
            // 
            // mCtlDispSoftPortBasicVal
            // 
            mCtlDispSoftPortBasicVal.BackColor = System.Drawing.SystemColors.Control;
            mCtlDispSoftPortBasicVal.BorderStyle = BorderStyle.None;
            mCtlDispSoftPortBasicVal.Location = new System.Drawing.Point(201, 66);
            mCtlDispSoftPortBasicVal.Margin = new Padding(4);
            mCtlDispSoftPortBasicVal.Mask = "00000";
            mCtlDispSoftPortBasicVal.Name = "mCtlDispSoftPortBasicVal";
            mCtlDispSoftPortBasicVal.Size = new System.Drawing.Size(53, 15);
            mCtlDispSoftPortBasicVal.SkipLiterals = false;
            mCtlDispSoftPortBasicVal.TabIndex = 7;
            mCtlDispSoftPortBasicVal.Text = "00000";
            mCtlDispSoftPortBasicVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            mCtlDispSoftPortBasicVal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            mCtlDispSoftPortBasicVal.TextChanged += mCtlDispSoftPortBasicVal_TextChanged;
            // 
            // mCtlDispSoftPortGroupLabel
            // 
            mCtlDispSoftPortGroupLabel.AutoSize = true;
            mCtlDispSoftPortGroupLabel.ForeColor = System.Drawing.Color.FromArgb(45, 164, 74);
            mCtlDispSoftPortGroupLabel.Location = new System.Drawing.Point(8, 0);
            mCtlDispSoftPortGroupLabel.Margin = new Padding(4);
            mCtlDispSoftPortGroupLabel.Name = "mCtlDispSoftPortGroupLabel";
            mCtlDispSoftPortGroupLabel.Size = new System.Drawing.Size(250, 17);
            mCtlDispSoftPortGroupLabel.TabIndex = 6;
            mCtlDispSoftPortGroupLabel.Text = "Подключение к Диспетчерскому ПО";
            // 
            // mCtlDispSoftPortGroupLabelBasic
            // 
            mCtlDispSoftPortGroupLabelBasic.AutoSize = true;
            mCtlDispSoftPortGroupLabelBasic.ForeColor = System.Drawing.Color.FromArgb(45, 164, 74);
            mCtlDispSoftPortGroupLabelBasic.Location = new System.Drawing.Point(187, 39);
            mCtlDispSoftPortGroupLabelBasic.Margin = new Padding(4, 0, 4, 0);
            mCtlDispSoftPortGroupLabelBasic.Name = "mCtlDispSoftPortGroupLabelBasic";
            mCtlDispSoftPortGroupLabelBasic.Size = new System.Drawing.Size(73, 17);
            mCtlDispSoftPortGroupLabelBasic.TabIndex = 0;
            mCtlDispSoftPortGroupLabelBasic.Text = "Основное";
            mCtlDispSoftPortGroupLabelBasic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlDispSoftPortGroupLabelAdd
            // 
            mCtlDispSoftPortGroupLabelAdd.AutoSize = true;
            mCtlDispSoftPortGroupLabelAdd.ForeColor = System.Drawing.Color.FromArgb(45, 164, 74);
            mCtlDispSoftPortGroupLabelAdd.Location = new System.Drawing.Point(309, 39);
            mCtlDispSoftPortGroupLabelAdd.Margin = new Padding(4, 0, 4, 0);
            mCtlDispSoftPortGroupLabelAdd.Name = "mCtlDispSoftPortGroupLabelAdd";
            mCtlDispSoftPortGroupLabelAdd.Size = new System.Drawing.Size(121, 17);
            mCtlDispSoftPortGroupLabelAdd.TabIndex = 0;
            mCtlDispSoftPortGroupLabelAdd.Text = "Дополнительное";
            mCtlDispSoftPortGroupLabelAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlDiagGroup
            // 
            mCtlDiagGroup.Controls.Add(mCtlDiag);
            mCtlDiagGroup.Controls.Add(mCtlDiagVal);
            mCtlDiagGroup.Dock = DockStyle.Top;
            mCtlDiagGroup.Enabled = false;
            mCtlDiagGroup.Location = new System.Drawing.Point(0, 197);
            mCtlDiagGroup.Margin = new Padding(3, 2, 3, 2);
            mCtlDiagGroup.Name = "mCtlDiagGroup";
            mCtlDiagGroup.Size = new System.Drawing.Size(475, 37);
            mCtlDiagGroup.TabIndex = 18;
            // 
            // mCtlDiag
            // 
            mCtlDiag.AutoSize = true;
            mCtlDiag.Location = new System.Drawing.Point(8, 9);
            mCtlDiag.Margin = new Padding(0);
            mCtlDiag.Name = "mCtlDiag";
            mCtlDiag.Size = new System.Drawing.Size(190, 17);
            mCtlDiag.TabIndex = 11;
            mCtlDiag.Text = "Персональная диагностика";
            // 
            // mCtlDiagVal
            // 
            mCtlDiagVal.AutoSize = true;
            mCtlDiagVal.Location = new System.Drawing.Point(227, 9);
            mCtlDiagVal.Margin = new Padding(0, 2, 3, 2);
            mCtlDiagVal.Name = "mCtlDiagVal";
            mCtlDiagVal.RightToLeft = RightToLeft.Yes;
            mCtlDiagVal.Size = new System.Drawing.Size(18, 17);
            mCtlDiagVal.TabIndex = 0;
            mCtlDiagVal.UseVisualStyleBackColor = true;
            // 
            // ModemPoolSettingsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(475, 273);
            Controls.Add(mCtlSave);
            Controls.Add(mCtlDiagGroup);
            Controls.Add(mCtlDispSoftPortGroup);
            Controls.Add(mCtlPanelId);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ModemPoolSettingsForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Создание множества модемов";
            Shown += ModemSettingsForm_Shown;
            mCtlPanelId.ResumeLayout(false);
            mCtlPanelId.PerformLayout();
            mCtlDispSoftPortGroup.ResumeLayout(false);
            mCtlDispSoftPortGroup.PerformLayout();
            mCtlDiagGroup.ResumeLayout(false);
            mCtlDiagGroup.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private Button mCtlSave;
        private Panel mCtlPanelId;
        private MaskedTextBox mCtlModemIdLastVal;
        private Label mCtlModemIdLast;
        private Label mCtlModemId;
        private MaskedTextBox mCtlModemIdVal;
        private GroupBox mCtlDispSoftPortGroup;
        private Label mCtlDispSoftPortLabel;
        private MaskedTextBox mCtlDispSoftPortAddVal;
        private MaskedTextBox mCtlDispSoftPortBasicVal;
        private Label mCtlDispSoftPortGroupLabel;
        private Label mCtlDispSoftPortGroupLabelBasic;
        private Label mCtlDispSoftPortGroupLabelAdd;
        private Panel mCtlDiagGroup;
        private CheckBox mCtlDiagVal;
        private Label mCtlDiag;
        private MaskedTextBox mCtlDispSoftPortAddLastVal;
        private MaskedTextBox mCtlDispSoftPortBasicLastVal;
        private Label label2;
    }
}
