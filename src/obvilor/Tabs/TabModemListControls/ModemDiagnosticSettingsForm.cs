/*
 * Shows a modem's connection-loss diagnostic settings for editing and hands the edited result back
 * through a callback. The constructor stores the current settings, the service and the callback.
 * On Load, LoadConfig copies the settings into the controls and shows or hides the no-data
 * threshold note. On Save, ApplyConfig fills a fresh object from the controls; only if every field
 * passes does the callback receive it and the form close. Cancel closes without calling the
 * callback.
 */
using System;
using System.Windows.Forms;
using static obvilor.JsonCfg;

namespace obvilor.Tabs.TabModemListControls
{
    /// <summary>
    /// Форма настройки диагностики модема
    /// </summary>
    public partial class ModemDiagnosticSettingsForm : Form
    {
        /// <summary>
        /// Source of the values shown on load; the form never writes to it, because Save builds a
        /// separate object.
        /// </summary>
        private ConnectStatusDiagnostic mCsd;
        private Service mService;

        /// <summary>
        /// Called through DynamicInvoke with a single ConnectStatusDiagnostic argument, so a
        /// delegate whose parameters don't match that call throws at run time rather than at
        /// compile time.
        /// </summary>
        private System.Delegate mDelegate;

        /// <summary>
        /// Форма настройки модема
        /// </summary>
        public ModemDiagnosticSettingsForm(ConnectStatusDiagnostic csd, Service service, System.Delegate _delegate)
        {
            InitializeComponent();
            mCsd = csd;
            mDelegate = _delegate;
            mService = service;
        }

        /// <summary>
        /// Вызывается до отображения формы
        /// Загружает конфиг модема в поля ввода
        /// </summary>
        private void ModemDiagnosticSettingsForm_Load(object sender, EventArgs e)
        {
            // Filling the controls here rather than in the constructor means they are populated
            // just before the form is shown.
            LoadConfig(mCsd, mService);
        }

        /// <summary>
        /// Загружает конфиг модема в поля ввода
        /// </summary>
        public void LoadConfig(ConnectStatusDiagnostic csd, Service service)
        {
            mCtlCheckConnectStatusTimeoutVal.Text = csd.CheckConnectStatusTimeout.ToString();
            mCtlCountConnectionLost.Checked = csd.FlagCountConnectionLost;
            mCtlWarnCountConnectionLostVal.Text = csd.WarnCountConnectionLost.ToString();
            mCtlCriticalCountConnectionLostVal.Text = csd.CriticalCountConnectionLost.ToString();
            mCtlTimeConnectionLost.Checked = csd.FlagTimeConnectionLost;
            mCtlWarnTimeConnectionLostVal.Text = csd.WarnTimeConnectionLost.ToString();
            mCtlCriticalTimeConnectionLostVal.Text = csd.CriticalTimeConnectionLost.ToString();

            // When NoDataTOEn is false the note stays hidden and keeps its designer text; when
            // true, the text is rebuilt with NoDataTO, e.g. 5 gives "...менее 5 минут".
            mCtlTimeoutThreshold.Visible = service.NoDataTOEn;
            if (service.NoDataTOEn)
            {
                mCtlTimeoutThreshold.Text = string.Format("В параметре 'Время без связи'\r\nНЕ учитываются провалы в связи менее {0} минут", service.NoDataTO);
            }
        }

        /// <summary>
        /// Применяет конфиг из полей ввода
        /// </summary>
        /// <param name="csd">Конфиг из полей ввода</param>
        public bool ApplyConfig(ref ConnectStatusDiagnostic csd)
        {
            // Checks run in field order and stop at the first failure, showing a message with the
            // bad text and the caption of the related row. An empty box yields "" and fails
            // TryParse. Only the poll period has a range check: 5 or 4000 is rejected, 10 and 3600
            // pass. Warning and critical thresholds are not compared with each other.
            int CheckConnectStatusTimeout = 0;
            if (!Int32.TryParse(mCtlCheckConnectStatusTimeoutVal.Text, out CheckConnectStatusTimeout))
            {
                MessageBox.Show(String.Format("Невалидное значение {0} в параметре '{1}'", mCtlCheckConnectStatusTimeoutVal.Text, mCtlCheckConnectStatusTimeout.Text), "Ошибка");
                return false;
            }
            if (CheckConnectStatusTimeout < 10 || CheckConnectStatusTimeout > 3600)
            {
                MessageBox.Show(String.Format("Значение {0} вне диапазона [10-3600] в параметре '{1}'", mCtlCheckConnectStatusTimeoutVal.Text, mCtlCheckConnectStatusTimeout.Text), "Ошибка");
                return false;
            }

            int WarnCountConnectionLost = 0;
            if (!Int32.TryParse(mCtlWarnCountConnectionLostVal.Text, out WarnCountConnectionLost))
            {
                MessageBox.Show(String.Format("Невалидное значение {0} в параметре '{1}'", mCtlWarnCountConnectionLostVal.Text, mCtlCountConnectionLost.Text), "Ошибка");
                return false;
            }
            int CriticalCountConnectionLost = 0;
            if (!Int32.TryParse(mCtlCriticalCountConnectionLostVal.Text, out CriticalCountConnectionLost))
            {
                MessageBox.Show(String.Format("Невалидное значение {0} в параметре '{1}'", mCtlCriticalCountConnectionLostVal.Text, mCtlCountConnectionLost.Text), "Ошибка");
                return false;
            }
            int WarnTimeConnectionLost = 0;
            if (!Int32.TryParse(mCtlWarnTimeConnectionLostVal.Text, out WarnTimeConnectionLost))
            {
                MessageBox.Show(String.Format("Невалидное значение {0} в параметре '{1}'", mCtlWarnTimeConnectionLostVal.Text, mCtlTimeConnectionLost.Text), "Ошибка");
                return false;
            }
            int CriticalTimeConnectionLost = 0;
            if (!Int32.TryParse(mCtlCriticalTimeConnectionLostVal.Text, out CriticalTimeConnectionLost))
            {
                MessageBox.Show(String.Format("Невалидное значение {0} в параметре '{1}'", mCtlCriticalTimeConnectionLostVal.Text, mCtlTimeConnectionLost.Text), "Ошибка");
                return false;
            }
            // All assignments come after every check, so a false return leaves csd exactly as it
            // was passed in.
            csd.CheckConnectStatusTimeout = CheckConnectStatusTimeout;
            csd.FlagCountConnectionLost = mCtlCountConnectionLost.Checked;
            csd.FlagTimeConnectionLost = mCtlTimeConnectionLost.Checked;
            csd.WarnCountConnectionLost = WarnCountConnectionLost;
            csd.CriticalCountConnectionLost = CriticalCountConnectionLost;
            csd.WarnTimeConnectionLost = WarnTimeConnectionLost;
            csd.CriticalTimeConnectionLost = CriticalTimeConnectionLost;
            return true;
        }

        /// <summary>
        /// Вызывается по нажатию кнопки "Сохранить"
        /// Сохраняет изменения и закрывает форму
        /// </summary>
        private void mCtlSaveButton_Click(object sender, EventArgs e)
        {
            // A new object rather than mCsd, so the caller's original settings change only if the
            // callback applies the result.
            ConnectStatusDiagnostic csd = new ConnectStatusDiagnostic();

            if (ApplyConfig(ref csd))
            {
                // With no callback the edits are discarded, though the form still closes.
                if (mDelegate != null) mDelegate.DynamicInvoke(new object[] { csd });
                Close();
            }
        }

        /// <summary>
        /// Вызывается по нажатию кнопки "Отменить"
        /// Закрывает форму без сохранения изменений
        /// </summary>
        private void mCtlCancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
