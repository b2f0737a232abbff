/*
 * Holds one modem's configuration as read from and written to JSON with Newtonsoft.Json: SIM and
 * UART settings, the server port and two sets of three ports toward DS. The members marked
 * JsonIgnore hold runtime state that is not written: update status, statistics, events and
 * connection status. The identifier lives in the _Id field and reaches JSON only through the uId
 * string property. The nested uart struct can also pack its settings into one integer through
 * bits.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing.Design;

namespace obvilor
{
    [Serializable]
    public class JsonModemCfg
    {
        [JsonIgnore]
        public UpdateStatus UpStatus;

        public const Int32 cntChStat = 2;
        [JsonIgnore]
        public obvilor.Statistic[] Statistic;
        /// <summary>
        /// This field is not serialized itself; uId reads and writes it, so removing or renaming
        /// uId drops the identifier from saved files.
        /// </summary>
        [JsonIgnore]
        public jId _Id;

        public _ModemType ModemType { get; set; }
        [JsonIgnore]
        public List<Events> Events { get; set; }
        [JsonIgnore]
        public ConnStatus[] ConnStatus { get; set; }

        /// <summary>
        /// уникальный 16-и значный идентификатор в 16-ти ричном формате: При длине меньше 16 дополняется нулями справа
        /// </summary>
        public string uId
        {
            // Formats ABCH as upper-case hex with at least 13 digits, so a value that needs fewer
            // digits gains leading zeros.
            get
            {
                UInt64 value = _Id.ABCH;
                return value.ToString("X13");
            }
            // Input shorter than 16 characters is right-padded with '0' before Assign, so "ABC"
            // becomes "ABC0000000000000". Longer input is passed on unchanged.
            set
            {
                _Id.Assign(value.PadRight(16, '0'));
            }
        }

        /// <summary>
        /// Имя подключаемого модема
        /// </summary>
        public string ModemName { get; set; }
        public String ModemIMEI { get; set; }

        /// <summary>
        /// Параметры sim-карты
        /// </summary>
        public sim[] Sim { get; set; }

        /// <summary>
        /// Параметры порта UART
        /// </summary>
        public uart[] Uart { get; set; }

        /// <summary>
        /// Номер порта соединения с DS
        /// </summary>
        public int ServerPort { get; set; }

        /// <summary>
        /// Номер порта к DS
        /// </summary>
        public int[] LinkPorts { get; set; }
        /// <summary>
        /// Дополнительный порт для подключения к DS (в случаи превышения кол-ва турбо моделей)
        /// </summary>
        public int[] LinkPortsAdd { get; set; }

        /// <summary>
        /// параметр для дампа
        /// </summary>
        public bool bDiagnostic { get; set; }

        [Serializable]
        public struct sim
        {

            public String Tel { get; set; }
            public Boolean PinCodeEn { get; set; }
            public String PinCode { get; set; }
            public Boolean AutoApnEn { get; set; }
            public String Apn { get; set; }
            public String UserName { get; set; }
            public String Password { get; set; }
            public String Ip { get; set; }
            /// <summary>
            /// As a struct method it resets the element in place when called on an array slot such
            /// as Sim[i]. Called on a copy held in a local, it changes only that copy.
            /// </summary>
            public void Default()
            {
                Tel = "+";
                PinCodeEn = false;
                PinCode = "";
                AutoApnEn = true;
                Apn = "";
                UserName = "";
                Password = "";
                Ip = "0.0.0.0";
            }
        }

        [Serializable]
        public struct uart
        {
            public UInt32 Baudrate { get; set; }
            public Byte DataBits { get; set; }
            public String Parity { get; set; }
            public Byte StopBits { get; set; }
            public String FlowControl { get; set; }
            public void Default()
            {
                Baudrate = 115200;
                DataBits = 8;
                Parity = "N";
                StopBits = 1;
                FlowControl = "None";
            }

            [JsonIgnore]
            public int bits
            {
                // Packs the settings into one integer. Bits 8 and up hold the index of Baudrate in
                // the table. Bits 6-7 hold data bits plus one parity bit, minus 8. Bits 4-5 hold
                // parity: "E" is 1, "O" is 2, anything else 0. Bits 2-3 hold 3 for two stop bits,
                // otherwise 1. Bits 0-1 hold 3 for "CTS/RTS". Defaults give 7<<8 + 1<<2 = 1796;
                // 9600 8E2 with CTS/RTS gives 768+64+16+12+3 = 863.
                get
                {
                    Int32 cr = ((Array.IndexOf(new UInt32[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400, 460800 }, Baudrate)) << 8);
                    cr |= (DataBits + ((Parity == "E" || Parity == "O") ? 1 : 0) - 8) << 6;
                    cr |= ((Parity == "E") ? 1 : ((Parity == "O") ? 2 : 0)) << 4;
                    cr |= ((StopBits == 2) ? 3 : 1) << 2;
                    cr |= (FlowControl == "CTS/RTS") ? 3 : 0;
                    return cr;
                }
            }
        }
    }
}
