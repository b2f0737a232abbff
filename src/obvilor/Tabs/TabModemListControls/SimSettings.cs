using System;
using System.Windows.Forms;

namespace obvilor.Tabs.TabModemListControls
{
    /// <summary>
    /// Пользовательский элемент управления - настройки SIM-карты модема
    /// </summary>
    public partial class SimSettings : UserControl
    {
        /// <summary>
        /// Пользовательский элемент управления - настройки SIM-карты модема
        /// </summary>
        public SimSettings()
        {
            InitializeComponent();
            // Automatic APN is checked at creation, which disables the APN, user name and password
            // fields until a config turns it off.
            mCtlAutoApnEn.Checked = true;
        }

        /// <summary>
        /// Вызывается при нажатии пользователем на кнопку "Автоматическая" (Apn)
        /// Отображает/скрывает соответствующие поля ввода
        /// </summary>
        private void mCtlAutoApnEn_CheckedChanged(object sender, EventArgs e)
        {
            // The APN credentials are editable only when automatic APN is off.
            mCtlApn.Enabled = mCtlUserName.Enabled = mCtlPassword.Enabled = !mCtlAutoApnEn.Checked;
        }

        /// <summary>
        /// Вызывается при нажатии пользователем на кнопку "PIN-код" (PinCode)
        /// Отображает/скрывает соответствующие поля ввода
        /// </summary>
        private void mCtlPinCodeEn_CheckedChanged(object sender, EventArgs e)
        {
            mCtlPinCode.Enabled = mCtlPinCodeEn.Checked;
        }

        /// <summary>
        /// Загружает конфиг sim в поля ввода
        /// </summary>
        /// <param name="config">Загружаемый конфиг</param>
        /// <param name="typeModemSettings">Режим загрузки</param>
        public void LoadConfig(ref JsonModemCfg.sim config, TabModemList.TypeModemSettings typeModemSettings)
        {
            // The phone number is loaded only in Edit mode. In any other mode mCtlTel keeps its
            // current text, but ApplyConfig still writes that text back.
            if (typeModemSettings == TabModemList.TypeModemSettings.Edit)
            {
                mCtlTel.Text = config.Tel;
            }
            mCtlPinCodeEn.Checked = config.PinCodeEn;
            mCtlPinCode.Text = config.PinCode;
            // Setting Checked raises the CheckedChanged handlers only when the value actually
            // changes, and those handlers update which fields are enabled.
            mCtlAutoApnEn.Checked = config.AutoApnEn;
            mCtlApn.Text = config.Apn;
            mCtlUserName.Text = config.UserName;
            mCtlPassword.Text = config.Password;
            
        }

        /// <summary>
        /// Отображение/скрытие элемента
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisible(bool visible)
        {
            // Hidden, the height is reduced to the phone row; shown, it reaches down to the
            // password box again.
            mCtlPinCodeEn.Visible = mCtlPinCode.Visible = mCtlAutoApnEn.Visible = mCtlApn.Visible = mCtlUserName.Visible = mCtlPassword.Visible = visible;
            Height = visible ? mCtlPassword.Bottom : 10 + mCtlTel.Height;
        }

        /// <summary>
        /// Применяет конфиг из полей ввода
        /// </summary>
        /// <param name="config">Конфиг из полей ввода</param>
        public void ApplyConfig(ref JsonModemCfg.sim config)
        {
            // The text fields are copied even when their checkbox is off, so the PIN and APN
            // values are kept in the config while disabled.
            config.Tel = mCtlTel.Text;
            config.PinCodeEn = mCtlPinCodeEn.Checked;
            config.PinCode = mCtlPinCode.Text;
            config.AutoApnEn = mCtlAutoApnEn.Checked;
            config.Apn = mCtlApn.Text;
            config.UserName = mCtlUserName.Text;
            config.Password = mCtlPassword.Text;
        }

        /// <summary>
        /// Вызывается при запросе компоновщиком родительского элемента управления ширины элемента
        /// </summary>
        public int GetWidthCtl()
        {
            return mCtlApn.Width;
        }
    }
}
