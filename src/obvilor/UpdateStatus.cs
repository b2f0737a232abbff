using System;
using Newtonsoft.Json;

namespace obvilor
{
    /// <summary>
    /// Статус обновления модема
    /// </summary>
    [Serializable]
    public struct UpdateStatus
    {
        /// <summary>
        /// Коды завершения
        /// </summary>
        public enum Result
        {
            /// <summary>
            /// Успешно
            /// </summary>
            Ok,
            /// <summary>
            /// Ошибка подключения
            /// </summary>
            Connector,
            /// <summary>
            /// Нет DSR сигнала
            /// </summary>
            NoDsr,
            /// <summary>
            /// Неверный тип модема
            /// </summary>
            WrongId,
            /// <summary>
            /// Неверная прошивка
            /// </summary>
            Firmware,
            /// <summary>
            /// Неисправность модема
            /// </summary>
            Misbehavior,
            /// <summary>
            /// Неверная команда (Дозвон)
            /// </summary>
            Dial,
            /// <summary>
            /// Таймаут (Ожидание)
            /// </summary>
            Wait,
            /// <summary>
            /// Внутренняя ошибка
            /// </summary>
            Internal,
            /// <summary>
            /// Другая ошибка
            /// </summary>
            Other,
            /// <summary>
            /// Нет сигнала
            /// </summary>
            NoFrameDetected,
            /// <summary>
            /// Порт шлюза занят
            /// </summary>
            Bsy,
            /// <summary>
            /// Нет ответа
            /// </summary>
            NoAnswer
        }
        /// <summary>
        /// Состояния обновления
        /// </summary>
        public enum State
        {
            /// <summary>
            /// Не обновлять
            /// </summary>
            None,
            /// <summary>
            /// Обновление успешно завершено
            /// </summary>
            Complete,
            /// <summary>
            /// Отправлена команда 700D
            /// </summary>
            Notify,
            /// <summary>
            /// Установлено соединение
            /// </summary>
            Connect,
            /// <summary>
            /// Запись в модем
            /// </summary>
            Upload,
            /// <summary>
            /// Ожидание подтверждения обновления
            /// </summary>
            Confirm
        }
        /// <summary>
        /// The ts field holds the time this status was recorded.
        /// </summary>
        public jId id;
        public State state;
        public Result result;
        public DateTime ts;
        public bool syncTime;
    }
}
#nullable restore
