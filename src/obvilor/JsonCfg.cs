using System;
using System.IO;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using obvilor.Tabs.TabModemListControls;

namespace obvilor
{
    [Serializable]
    public class JsonCfg
    {
      #region CONSTANTS
        //==========================================
        /** Версия оборудования, соответствующая ProModem v8.5 и выше */
      public const int NewHardwareVersion = 75;
        //==========================================
        /** Версия оборудования, соответствующая ProModem v8.4 и ниже */
      public const int OldHardwareVersion = 74;
      #endregion CONSTANTS

      #region PRIVATE FIELDS
        /// <summary>
        /// Not saved to JSON; it is recomputed from the firmware file header whenever FwFileName is
        /// set, so it follows the file on disk rather than stored settings.
        /// </summary>
        [JsonIgnore]
        public byte SS;                  // индекс рабочей версии, deduced from FwFileName

        /// <summary> PRIVATE FIELD hold string assignment for 'FwFileName' property </summary>
        [JsonIgnore]
        private string mFwFileName;
      #endregion PRIVATE FIELDS

      #region PUBLIC FIELDS
        // Основное соединение: Прием данных
        /// <summary> Настройка службы</summary>
        public Service DataService;
        /// <summary> Настройка перенаправлений </summary>
        public ConnectingRule DsConnectingRule;

        // Дополнительное соединение: Прием данных
        public Service DataServiceAdd;
        /// <summary> Настройка перенаправлений </summary>
        public ConnectingRule DsAddConnectingRule;

        // Дополнительное соединение: Обновление встроенного ПО
        public Service UpdateService;

        public ConnectStatusDiagnostic connectStatusDiagnostic;

        /// <summary>
        /// Хост-фильтр
        /// </summary>
        public int FilterConnectStatus;
        /// <summary>
        /// Хост-фильтр
        /// </summary>
        public string FilterModemName;
        /// <summary>
        /// Хост-фильтр
        /// </summary>
        public string FilterModemId;

        /// <summary>
        /// Хост-сортировка
        /// </summary>
        public int SortedParam;
        public int SortedType;

        /// <summary> SystemType IS (byte)_SystemType.AutoModem or AutoModem_2IP</summary>
        public bool    AutoModemAny()
        {return SystemType == (byte)JsonCfg._SystemType.AutoModem
             || SystemType == (byte)JsonCfg._SystemType.AutoModem_2IP;}
        /// <summary> SystemType IS (byte)_SystemType.AutoModem_2IP</summary>
        public bool    AutoModem_2IP()  {return SystemType == (byte)JsonCfg._SystemType.AutoModem_2IP;}
        /// <summary> SystemType IS (byte)_SystemType.AutoModem    </summary>
        public bool    AutoModem()      {return SystemType == (byte)JsonCfg._SystemType.AutoModem;}

        /// <summary>
        /// Builds the channel setup for connection-status checks; with AutoModem_2IP both data
        /// ports are listed, otherwise one port chosen by svcNumForConnectStatus (0 picks
        /// DataService, any other value DataServiceAdd) and a second slot of 0.
        /// </summary>
        public LoggerModeParameter GetLoggerModeParameter(int svcNumForConnectStatus)
        {
         // Example: non-2IP with svcNumForConnectStatus = 1 gives ports {DataServiceAdd.Port, 0};
         // 2IP always gives {DataService.Port, DataServiceAdd.Port}.
         int[] ports = new[]{AutoModem_2IP() ? DataService   .Port : ((svcNumForConnectStatus == 0) ? DataService   .Port : DataServiceAdd.Port),
                             AutoModem_2IP() ? DataServiceAdd.Port : 0};
         // cntChannel is 2 only when the system is AutoModem_2IP and both services are enabled;
         // iStat picks index 1 only when 2IP has DataService off and DataServiceAdd on, so in
         // every other case channel 0 is used.
         var loggerModeParameter = new LoggerModeParameter(){
         // Три (2+1) варианта режима "установления связи с сервером" у AutoModem:
         // 1. DataService       подключен(+) или нет(-)
         // 2. DataService+Add   подключены
         // 3. DataService   (-) DsbEn на DataService выключен, DataService_Add включен
         cntChannel = AutoModem_2IP() && DsbEn && DsaEn ? 2 : 1,
         iStat      = AutoModem_2IP() && !DsbEn && DsaEn ? 1 : 0, // индекс (0 или 1) выбора одного из 2-х подключений, если cntChannel == 1
         ports      = ports
             };
         return loggerModeParameter;}

        public byte    SystemType       {get; set;} // Тип системы 0x00 -Client 0x01 -Server 0x02 -Callback 0x03 -AutoModem_2IP 0x04 -AutoModem
        public byte    DsType           {get; set;}  // Тип линии данных 0x00 -Promodem 0x01 -без аутентификации 0x02 -с аутентификацией

        /// <summary>
        /// Populate makes a JSON file with no DsbEn key load as true instead of false, so older
        /// settings files keep the main data service enabled.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(true)]                        // DataService  Enable
        public bool    DsbEn            {get; set;}
        public bool    DsaEn            {get; set;}                // DataServiceAdd Enable
        public bool    DsaNecessaryEn   {get; set;}
        public bool    RsvInetProviderEn{get; set;}
        public bool    RsvGsmOpreratorEn{get; set;}
        public bool    MdmUsbDataEn     {get; set;}
        public byte    MdmDiagMode      {get; set;}
        public bool    MdmRemMngEn      {get; set;}
        public byte    NoDataRebootTO   {get; set;}
        /// <summary>
        /// Setting a non-empty name reads the file at once through DeduceSS; a null or empty name
        /// leaves SS at its previous value.
        /// </summary>
        public string  FwFileName
        {
           get {return mFwFileName;}
           set {mFwFileName=value; if( !String.IsNullOrEmpty(mFwFileName) ) SS = DeduceSS(mFwFileName);}
        }

        public string[] AlarmTel        {get; set;}

        public ushort  NoDsConTO        {get; set;} // Таймаут установления связи
        public byte    NoConTelEnMask   {get; set;} // Маска разрешения

        public byte    SensorTrigger    {get; set;} // Включение отправки SMS при срабатывании сенсора
        public byte    SensorTelEnMask  {get; set;} // Маска разрешения
        public string  SensorRaiseText  {get; set;} // Текст сообщения
        public string  SensorFallText   {get; set;} // Текст сообщения
      #endregion PUBLIC FIELDS

      #region PUBLIC METHODS

        /// <summary>
        /// This function retrieves the firmware version number SS
        /// by scanning the firmware header at the beginning of the file.
        /// </summary>
        /// <param name="fileName">
        /// firmware file name (relative to FirmwareRootPath) to be parced with Regex for
        /// retrieving existing version
        /// </param>
        public static byte DeduceSS(string fileName)
        {
         // Stays 0 when the file is missing, shorter than 18 bytes, has no matching header, or the
         // number exceeds 255 (TryParse then yields 0).
         byte SS = 0;
         string fileFullname = System.IO.Path.Combine(MdmUpdater.FirmwareRootPath,fileName);
         if( File.Exists(fileFullname) )
         {
           using (var fs = File.OpenRead(fileFullname))
           {try{byte[] buffer = new byte[18];
                int numBytesRead = fs.Read(buffer, 0, buffer.Length);

                if( numBytesRead==buffer.Length)
                  {
                    // The trailing space is required, so a version followed by any other character
                    // does not match.
                    const string pattern = @"^ProModemGSM: v(\d{1,3}) ";
                    Regex r = new Regex(pattern, RegexOptions.Compiled);
                    MatchCollection ms = r.Matches(System.Text.Encoding.ASCII.GetString(buffer));
                    if (ms.Count > 0)
                     {GroupCollection groups = ms[0].Groups;
                      // Group index is a character offset; it equals the byte offset here because
                      // ASCII decoding maps one byte to one character.
                      string selectedVersion = System.Text.Encoding.ASCII.GetString(buffer
                                                                    ,groups[1].Index
                                                                    ,groups[1].Length
                                                                    );
                      byte.TryParse(selectedVersion, out SS);
                     }
                  }
            } finally{fs.Close();}}}
         return SS;}

        /// <summary> Заполнение настройками по умолчанию </summary>
        public void InitDefault()
        {
            MdmDiagMode = 0;
            DsbEn       = true;
            DsaEn       = false;
            AlarmTel    = new string[]{"", "", "", ""};
            NoDsConTO   = 30;

            // Each Assign needs exactly 16 hex digits; a rejected string leaves the Id unchanged
            // rather than failing.
            DataService._jId.Assign("2000200000100011");
            DataService.Ip         = "...";
            DataService.IpRsv      = "0.0.0.0";
            DataService.Port       = 39999;
            DataService.NoDataTOEn = true;
            DataService.NoDataTO   = 3;
            DataService.IpCtl      = "127.0.0.1";
            DataService.PortCtl    = 39998;
            DsConnectingRule.SockRole   = 1;
            DsConnectingRule.OpenRuleEn = true;

            DataServiceAdd._jId.Assign("2000300000100011");
            DataServiceAdd.Ip         = "...";
            DataServiceAdd.IpRsv      = "0.0.0.0";
            DataServiceAdd.Port       = 39999;
            DataServiceAdd.NoDataTOEn = true;
            DataServiceAdd.NoDataTO   = 3;
            DataServiceAdd.IpCtl      = "...";
            DataServiceAdd.PortCtl    = 39998;
            DsAddConnectingRule.SockRole   = 1;
            DsAddConnectingRule.OpenRuleEn = true;

            UpdateService._jId.Assign("2000100000100011");
            UpdateService.Ip         = "...";
            UpdateService.IpRsv      = "0.0.0.0";
            UpdateService.Port       = 29999;
            UpdateService.NoDataTOEn = false;
            // -1 goes together with NoDataTOEn = false for the update service.
            UpdateService.NoDataTO   = -1;
            UpdateService.IpCtl      = "...";
            UpdateService.PortCtl    = 0;

            DsConnectingRule.BegPort    = 30000;
            DsAddConnectingRule.BegPort = 30000;

            connectStatusDiagnostic.CheckConnectStatusTimeout   = 10;
            connectStatusDiagnostic.WarnCountConnectionLost     = 5;
            connectStatusDiagnostic.CriticalCountConnectionLost = 20;
            connectStatusDiagnostic.WarnTimeConnectionLost      = 30;
            connectStatusDiagnostic.CriticalTimeConnectionLost  = 60;
            connectStatusDiagnostic.FlagCountConnectionLost     = true;
            connectStatusDiagnostic.FlagTimeConnectionLost      = true;
        }

        /// <summary>
        /// Equality is a comparison of CRC32 hashes of the binary-serialized object, so two
        /// different configurations whose hashes collide count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            return GetHashCode() == obj.GetHashCode();
        }

        /// <summary>
        /// Hashes all serializable fields, including JsonIgnore ones such as SS and _jId, so the
        /// value changes whenever any setting changes; it must not be used as a key while the
        /// object is mutated.
        /// </summary>
        public override int GetHashCode()
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(null,
                                    new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Clone));
                formatter.Serialize(ms, this);
                ms.Seek(0, SeekOrigin.Begin);
                return (int)Util.Crypt.CRC32._EDB88320.compute(UInt64.MaxValue, ms);
            }
        }

        public static void SaveDebugInfoToFile(string info)
        {
            string debugFileName = System.IO.Path.Combine(MdmUpdater.ExecPath, "debug.txt");
            // The path is built before the check, but an empty message writes nothing.
            if (String.IsNullOrEmpty(info))
                return;

            string previousText = null;
            if (File.Exists(debugFileName))
                previousText = File.ReadAllText(debugFileName);

            // Newest entry goes last: old text, blank line, then timestamp and message; the whole
            // file is rewritten each call.
            string text = String.Format("{0}\r\n{1} {2}",
                                        String.IsNullOrWhiteSpace(previousText) ? "" : String.Format("\r\n{0}", previousText),
                                        DateTime.Now,
                                        info);
            // Write failures go only to the console and are not rethrown.
            try
            {
                using (var sw = new StreamWriter(debugFileName, false, System.Text.Encoding.UTF8))
                {
                    sw.Write(text);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + " " + ex.StackTrace);
            }
        }
      #endregion PUBLIC METHODS

      #region STRUCTURES

        /// <summary> Описание настроек оборудования (Основное соединение: Прием данных + Дополнительное соединение: Прием данных + Дополнительное соединение: Обновление встроенного ПО)</summary>
        [Serializable]
        public struct Service
        {
         /// <summary> Уникальный Id оборудования </summary>
         [JsonIgnore]
         public jId     _jId;
         /// <summary> Id оборудования - адрес в строковом задании</summary>
        public string Id
         {
             // Always 16 upper-case hex digits, zero-padded.
             get {
                 return _jId.Id.ToString("X16");
                 }
             set {
                 // Invalid strings (not 16 hex digits) are ignored and the previous Id stays.
                 _jId.Assign(value);
                 }
         }
         /// <summary> Ip оборудования </summary>
        public string  Ip           {get; set;}
         public bool    DnsSelected  {get; set;}
         public string  Dns          {get; set;}

         public string  IpRsv        {get; set;}
         public bool    DnsRsvSelected{get; set;}
         public string  DnsRsv       {get; set;}
         public ushort  Port         {get; set;}
         public string  IpCtl        {get; set;}
         public ushort  PortCtl      {get; set;}
         public bool    IsolatedPortEn { get; set; } // Разрешить изолированное прослушивание
         public bool    NoDataTOEn   {get; set;}  // Разрешение таймаута сброса соединения по неактивности
         public short   NoDataTO     {get; set;}  // Таймаут сброса соединения по неактивности, с
         public Gatway_ Gateway;    // Реквизиты шлюза
         public bool    DiagConnectStatus { get; set; }
        
         /// <summary> Реквизиты шлюза </summary>
         [Serializable]
         public struct Gatway_
         {
            public string PortName {get; set;}
         	public string Tel      {get; set;}
            public string TelRsv   {get; set;}
         }
        }

        [Serializable]
        public struct ConnectStatusDiagnostic
        {
            public int CheckConnectStatusTimeout;//sec
            public bool FlagCountConnectionLost;
            public int WarnCountConnectionLost;
            public int CriticalCountConnectionLost;

            public bool FlagTimeConnectionLost;
            public int WarnTimeConnectionLost;//sec
            public int CriticalTimeConnectionLost;//sec
        }

        [Serializable]
        public struct ConnectingRule
        {
            public byte   Type       ;
            public byte   SockRole   ;
            public string SockIp     ;
            public ushort BegPort    ;
            public byte   Protocol   ;
            public bool   OpenRuleEn ;
        }
      #endregion STRUCTURES

      #region TYPES

        /// <summary> DsType </summary>
        public enum _DsType : int
        {
            Promodem               = 0x00,
            UserNoneAuthentication = 0x01,
            Authentication         = 0x02,
        }

        /// <summary> SystemType </summary>
        public enum _SystemType : int
        {
            Client       = 0x00,
            Server       = 0x01,
            Callback     = 0x02,
            AutoModem_2IP= 0x03,
            AutoModem    = 0x04,
        }

        /// <summary> ConnectingRule.Type </summary>
        public static class Connector
        {
            public const byte Socket = 0x00;
            public const byte Serial = 0x01;
        }

        /// <summary> ConnectingRule.Protocol </summary>
        public static class ProtocolType
        {
            public const byte Mdm = 0x01;
        }
      #endregion TYPES
    }
}
