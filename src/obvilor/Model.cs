/*
 * Model is a lazily created, process-wide singleton. It holds the application config, a concurrent
 * map of modem configurations keyed by a 64-bit id, a remote updater and a version controller. It
 * stores each modem's update status in a binary file of 18-byte records (8-byte id, two status
 * bytes, 8-byte timestamp). Loading attaches records only to modems already in ModemList, so the
 * list must be filled first. Status changes raise events and are counted so that the file is
 * rewritten after a batch of them. Port and IP helpers gather values already taken by modems and
 * local services, so Config must be set before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections.Concurrent;
using obvilor.Tabs.TabModemListControls;

namespace obvilor
{
    public sealed class Model
    {
        /// <summary>
        /// The volatile field and the double check under syncRoot in Instance ensure that only one
        /// Model is built when threads race on first access.
        /// </summary>
        private static volatile Model instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// Counts status changes not yet written to disk: NotifyUpdateStatusChanged increments it
        /// and SaveUpdateStatus resets it to zero.
        /// </summary>
        private int mUpdateListChanges;

        private Model()
        {
            mVersionController = new VersionController();
            ModemList = new ConcurrentDictionary<UInt64, JsonModemCfg>();
            RemoteUpdater = new MdmRemoteUpdater();
        }

        public static Model Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Model();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Start at -1 until UpdateDsBscNextPortFree or UpdateDsAddNextPortFree seeds them from the
        /// ports in use; the GetNextFreePort methods then move them forward and keep the result
        /// between calls.
        /// </summary>
        public int DsBscNextPortFree = -1;
        public int DsAddNextPortFree = -1;

        public JsonCfg Config { get; set; }
        public readonly ConcurrentDictionary<UInt64, JsonModemCfg> ModemList;
        public readonly MdmRemoteUpdater RemoteUpdater;
        public readonly VersionController mVersionController;

        // Событие обновления статуса обновления
        public event EventHandler<Util.ReadOnlyEventArgs<UInt64>> OnDirectUpdateStatusChanged;
        public event EventHandler<Util.ReadOnlyEventArgs<UInt64>> OnUpdateStatusChanged;
        // Событие получаемого ID модема
        public event EventHandler<Util.ReadOnlyEventArgs<UInt64>> OnGetId;
        // Событие получаемого IMEI модема
        public event EventHandler<Util.ReadOnlyEventArgs<JsonModemCfg>> OnGetIMEI;

        /// <summary>
        /// The relative path is resolved against the process working directory, not the
        /// executable's folder.
        /// </summary>
        private static string UpdateFileName = "./update";

        // Загрузка статусов обновления из файла
        public void LoadUpdateStatus()
        {
            if (File.Exists(UpdateFileName))
            {
                using (FileStream fs = File.Open(UpdateFileName, FileMode.Open))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        UpdateStatus _us = new UpdateStatus();
                        try {
                            // The loop has no exit condition of its own: reading past the end of
                            // the file throws, and the empty catch turns that into the normal
                            // exit. A truncated last record ends reading the same way, and records
                            // applied before it are kept.
                            while (true) {
                                _us.id.Id = br.ReadUInt64();
                                _us.state = (UpdateStatus.State)br.ReadByte();
                                _us.result = (UpdateStatus.Result)br.ReadByte();
                                _us.ts = DateTime.FromBinary(br.ReadInt64());
                                JsonModemCfg modem;
                                // Records are matched by ABCH against the dictionary keys; a
                                // record whose modem is not in ModemList is skipped.
                                if (ModemList.TryGetValue(_us.id.ABCH, out modem))
                                    modem.UpStatus = _us;
                                };
                        }
                        catch (Exception) { };
                        br.Close();
                    }
                    fs.Close();
                }
            }
        }

        // Сохранение статусов обновления в файл
        public void SaveUpdateStatus(bool checkCanges = true)
        {
            // Если изменений не было, выходим.
            if (checkCanges && mUpdateListChanges == 0)
                return;

            // FileMode.Create truncates the file, so after a save it holds exactly one record per
            // modem currently in ModemList. The field order must match the reads in
            // LoadUpdateStatus.
            using (FileStream fs = File.Open(UpdateFileName, FileMode.Create))
            {
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    foreach (var it in ModemList.Values)
                    {
                        bw.Write(it.UpStatus.id.Id);
                        bw.Write((byte)it.UpStatus.state);
                        bw.Write((byte)it.UpStatus.result);
                        bw.Write(it.UpStatus.ts.ToBinary());
                    }
                    bw.Close();
                }
                fs.Close();
            }
            mUpdateListChanges = 0;
        }

        // Генерация события обновления статуса обновления
        public void NotifyUpdateStatusChanged(UInt64 uid) {
            // The save is a batch flush: the 31st unsaved change triggers SaveUpdateStatus, which
            // resets the counter to 0. The event is raised whether or not a save happened.
            if (++mUpdateListChanges > 30)
            {
                SaveUpdateStatus();
            }

            // Generate update event
            Util.RaiseEventArgs.RaiseEvent(OnUpdateStatusChanged, this,
                                           new Util.ReadOnlyEventArgs<UInt64>(uid));
        }

        // Генерация события обновления статуса обновления
        public void NotifyDirectUpdateStatusChanged(UInt64 uid)
        {
            // Generate update event
            Util.RaiseEventArgs.RaiseEvent(OnDirectUpdateStatusChanged, this,
                                           new Util.ReadOnlyEventArgs<UInt64>(uid));
        }

        // Генерация события получения ID модема
        public void NotifyGetId(UInt64 uid)
        {
            // Generate update event
            Util.RaiseEventArgs.RaiseEvent(OnGetId, this,
                                           new Util.ReadOnlyEventArgs<UInt64>(uid));
         }

        // Генерация события получения IMEI модема
        public void NotifyGetIMEI(JsonModemCfg cfg)
        {
            // The configuration is written to disk before subscribers to OnGetIMEI are notified.
            UpdateCfgJson(cfg);

            // Generate update event
            Util.RaiseEventArgs.RaiseEvent(OnGetIMEI, this,
                                           new Util.ReadOnlyEventArgs<JsonModemCfg>(cfg));
        }

        /// <summary>
        /// Обновление файла конфигурации
        /// </summary>
        private void UpdateCfgJson(JsonModemCfg cfg)
        {
            // The file name is ABCH as 13 upper-case hex digits padded with zeros, so 0x1A2B gives
            // "0000000001A2B.json". A failed serialization is swallowed and the event is still
            // raised.
            string fileName = Path.Combine(MdmUpdater.ConfigRootPath, cfg._Id.ABCH.ToString("X13") + ".json");
            try {
                Serializer.Serialize(cfg, fileName);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Получить следующий свободный порт
        /// </summary>
        /// <returns>
        /// Возвращает первый свободный порт
        /// </returns>
        public int GetNextFreePortBasic(List<int> servicesPortsBusy)
        {
            // The counter is advanced past ports used by modems and by the given service ports.
            // For example, with the counter at 5000, modem ports {5000, 5001} and service ports
            // {5002}, the result is 5003. The returned port is not recorded as busy, so a second
            // call before it is assigned returns the same value.
            List<Int32> portsBusy = PortsBusy(false);

            while (portsBusy.Contains(DsBscNextPortFree) || servicesPortsBusy.Contains(DsBscNextPortFree))
            {
                DsBscNextPortFree++;
            }
            return DsBscNextPortFree;
        }

        public int GetNextFreePortAdd()
        {
            List<int> portsBusy = PortsBusy(true);

            // Only modem ports are checked here; service ports are not considered.
            while (portsBusy.Contains(DsAddNextPortFree)) {
                DsAddNextPortFree++;
            }
            return DsAddNextPortFree;
        }

        public void UpdateDsBscNextPortFree()
        {
            // All positive LinkPorts of every modem are flattened, and the next port is set one
            // above the highest. Ports {5000, 5003} give 5004, so gaps below the maximum are not
            // reused. With no ports in use, the counter falls back to DsConnectingRule.BegPort.
            List<Int32> portsBusy = ModemList
                .Select(x => new List<Int32>(x.Value.LinkPorts
                .Where(y => y > 0 ? true : false)))
                .SelectMany(x => x)
                .ToList();
            DsBscNextPortFree = portsBusy.Count > 0 ? portsBusy.Max() + 1 : Config.DsConnectingRule.BegPort;
        }

        public void UpdateDsAddNextPortFree()
        {
            // Same as UpdateDsBscNextPortFree but over LinkPortsAdd, falling back to
            // DsAddConnectingRule.BegPort.
            List<Int32> portsBusy = ModemList
                .Select(x => new List<Int32>(x.Value.LinkPortsAdd
                .Where(y => y > 0 ? true : false)))
                .SelectMany(x => x)
                .ToList();
            DsAddNextPortFree = portsBusy.Count > 0 ? portsBusy.Max() + 1 : Config.DsAddConnectingRule.BegPort;
        }

        /// <summary>
        /// Получить заданное количество свободных портов
        /// </summary>
        /// <param name="startPort">
        /// Начало диапазона
        /// </param>
        /// <param name="cnt">
        /// Количество свободных портов
        /// </param>
        /// <returns>
        /// Возвращает список свободных портов начиная со значения startPort
        /// </returns>
        public List<int> GetPortFreeInterval(int startPort, int cnt)
        {
            List<int> freePorts = new List<int>();
            // Busy ports are the union of service ports and the basic-source modem ports.
            List<Int32> portsBusy = GetServicesPortsBusy();
            portsBusy.AddRange(PortsBusy(false));
            int runPort = startPort;
            // Если включены оба источника, то количество портов будет в 2 раза больше.
            int nMax = (Instance.Config.DsbEn && Instance.Config.DsaEn) ? cnt * 2 : cnt;

            // The scan climbs from startPort and collects unused values, which are not necessarily
            // contiguous. For example, startPort 6000, nMax 4 and busy {6001} give {6000, 6002,
            // 6003, 6004}. If cnt is zero or negative, the result is an empty list.
            while (freePorts.Count() < nMax)
            {
                if (!portsBusy.Contains(runPort))
                {
                    freePorts.Add(runPort);
                    portsBusy.Add(runPort);
                }
                runPort++;
            }
            return freePorts;
        }

        public enum ResultCheckFreePortCode
        {
            Ok,
            AlredyExist,
            LessMinValue,
            InvalidValue
        }

        /// <summary>
        /// Проверка значения порта
        /// </summary>
        /// <param name="currValue">
        /// Текущее значение
        /// </param>
        /// <param name="excludeValue">
        /// Исключаемое значение
        /// </param>
        /// <param name="minValue">
        /// Минимальное значение
        /// </param>
        /// <param name="isAdd">
        /// Базовый источник или дополнительный
        /// </param>
        /// <param name="servicesPortsBusy">
        /// Порты локальных сервисов
        /// </param>
        /// <returns>
        /// Код результата проверки
        /// </returns>
        public ResultCheckFreePortCode CheckFreePort(int currValue, int excludeValue, int minValue, bool isAdd, List<Int32> servicesPortsBusy)
        {
            // The excluded value, normally the modem's own current port, passes at once, even if
            // it is below minValue.
            if (currValue == excludeValue)
            {
                return ResultCheckFreePortCode.Ok;
            }

            List<Int32> portsBusy = PortsBusy(isAdd);

            // The busy check runs before the minimum check, so a taken port below minValue reports
            // AlredyExist rather than LessMinValue.
            if (portsBusy.Contains(currValue) || servicesPortsBusy.Contains(currValue))
            {
                return ResultCheckFreePortCode.AlredyExist;
            }

            if (currValue < minValue)
            {
                return ResultCheckFreePortCode.LessMinValue;
            }

            return ResultCheckFreePortCode.Ok;
        }

        private List<Int32> PortsBusy(bool isAdd)
        {
            // The dual-IP auto mode is tested before plain auto mode. In dual-IP mode a modem's
            // LinkPorts index 0 counts only if DsbEn and index 1 only if DsaEn. Plain auto mode
            // counts index 0 only. In both auto modes isAdd is ignored. Values of zero or below
            // count as unset everywhere.
            if (Config.AutoModem_2IP())
            {
                return ModemList
                .Select(x => new List<Int32>(x.Value.LinkPorts
                .Where((y, i) => ((i == 0 && Config.DsbEn || i == 1 && Config.DsaEn) && y > 0) ? true : false)))
                .SelectMany(x => x)
                .ToList();
            }
            else if (Config.AutoModem())
            {
                return ModemList
                .Select(x => new List<Int32>(x.Value.LinkPorts
                .Where((y, i) => (i == 0 && y > 0) ? true : false)))
                .SelectMany(x => x)
                .ToList();
            }
            else
                return ModemList
                .Select(x => new List<Int32>(isAdd ? x.Value.LinkPortsAdd.Where(y => y > 0 ? true : false)
                                                   : x.Value.LinkPorts.Where(y => y > 0 ? true : false)))
                .SelectMany(x => x)
                .ToList();
        }

        /// <summary>
        /// Проверка IP
        /// </summary>
        /// <param name="currValue">
        /// Текущее значение
        /// </param>
        /// <param name="id">
        /// ID модема
        /// </param>
        /// <returns>
        /// Код результата проверки
        /// </returns>
        public ResultCheckFreeIpCode CheckFreeIp(string currValue, UInt64 id, bool RsvGsmOperatorEn)
        {
            List<String> ipBusy = IpBusy(RsvGsmOperatorEn, id);

            // The comparison is an exact string match, so the same address written differently is
            // not seen as a duplicate.
            if (ipBusy.Contains(currValue))
            {
                return ResultCheckFreeIpCode.AlredyExist;
            }

            return ResultCheckFreeIpCode.Ok;
        }

        public enum ResultCheckFreeIpCode
        {
            Ok,
            AlredyExist,
            AnySimExist,
            NotSet
        }

        /// <summary>
        /// Treated like null or empty: a SIM holding this address is not counted as using an IP.
        /// </summary>
        public const String IpEmpty = "0.0.0.0";

        private List<String> IpBusy(bool RsvGsmOperatorEn, UInt64 id)
        {
            // The modem with the given id is left out, so re-entering its own current IP passes.
            // Second-SIM addresses are added only when RsvGsmOperatorEn is set.
            List<String> ipBusy = ModemList
                .Where(x => x.Key != id && !string.IsNullOrEmpty(x.Value.Sim[0].Ip) && !x.Value.Sim[0].Ip.Equals(IpEmpty))
                .Select(x => x.Value.Sim[0].Ip)
                .ToList();

            if (RsvGsmOperatorEn)
                ipBusy.AddRange(ModemList
                                    .Where(x => x.Key != id && !string.IsNullOrEmpty(x.Value.Sim[1].Ip) && !x.Value.Sim[1].Ip.Equals(IpEmpty))
                                    .Select(x => x.Value.Sim[1].Ip)
                                    .ToList()
                                );
            return ipBusy;
        }

        /// <summary>
        /// Получить идентификатор модема, связанного с заданным портом
        /// </summary>
        /// <param name="port">
        /// Номер порта
        /// </param>
        /// <returns>
        /// Идентификатор модема
        /// </returns>
        public UInt64? GetModemIDOnPort(int port)
        {
            // When nothing matches, FirstOrDefault returns a default pair whose Value is null,
            // which becomes the null result. If several modems match, the dictionary's enumeration
            // order decides which one is returned. Both port lists are searched, and non-positive
            // values are not filtered out here.
            var portOnline = ModemList.FirstOrDefault(x => x.Value.LinkPorts.Contains(port) || x.Value.LinkPortsAdd.Contains(port));
            return portOnline.Value == null ? (UInt64?)null : portOnline.Key;
        }

        /// <summary>
        /// Получить идентификатор модема, связанного с заданным IP
        /// </summary>
        /// <param name="value">
        /// IP
        /// </param>
        /// <returns>
        /// Идентификатор модема
        /// </returns>
        public UInt64? GetModemIDOnIp(String value, UInt64 id, bool RsvGsmOperatorEn)
        {
            // This works like IpBusy but compares raw values and does not exclude IpEmpty. The
            // modem with the given id is skipped, and the second SIM is searched only when
            // RsvGsmOperatorEn is set.
            var IpOnline = ModemList.FirstOrDefault(x => x.Key != id && (x.Value.Sim[0].Ip == value || (RsvGsmOperatorEn && x.Value.Sim[1].Ip == value)));
            return IpOnline.Value == null ? (UInt64?)null : IpOnline.Key;
        }

        public bool CheckModemInList(string uid)
        {
            jId nextId = new jId();
            // Spaces are removed and "000" is appended before parsing, and the parsed ABCH is then
            // compared with the dictionary keys.
            nextId.Assign((uid + "000").Replace(" ", ""));

            var ModemOnline = ModemList.FirstOrDefault(x => x.Key == nextId.ABCH);
            return ModemOnline.Value != null;
        }

        /// <summary>
        /// Получить список портов, по которым работают локальные сервисы
        /// </summary>
        /// <returns>
        /// Список портов
        /// </returns>
        public List<Int32> GetServicesPortsBusy()
        {
            // The set depends on the mode. Dual-IP auto mode adds each data port only if its
            // source is enabled, plus the control port. Plain auto mode adds the data and control
            // ports. Any other mode also adds the update service port and, when DsaEn is set, both
            // ports of the additional data service.
            List<Int32> servicesPorts = new List<Int32>();

            if (Instance.Config.AutoModem_2IP())
            {
                if (Config.DsbEn)
                {
                    servicesPorts.Add(Config.DataService.Port);
                }

                if (Config.DsaEn)
                {
                    servicesPorts.Add(Config.DataServiceAdd.Port);
                }

                servicesPorts.Add(Config.DataService.PortCtl);
                return servicesPorts;
            }
            else if (Instance.Config.AutoModem())
            {
                servicesPorts.Add(Config.DataService.Port);
                servicesPorts.Add(Config.DataService.PortCtl);
                return servicesPorts;
            }
            else
            {
                servicesPorts.Add(Config.UpdateService.Port);
                servicesPorts.Add(Config.DataService.PortCtl);
                servicesPorts.Add(Config.DataService.Port);

                if (Config.DsaEn)
                {
                    servicesPorts.Add(Config.DataServiceAdd.Port);
                    servicesPorts.Add(Config.DataServiceAdd.PortCtl);
                }

                return servicesPorts;
            }
        }
    }
}
