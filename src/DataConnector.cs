/*
 * Connects a pooled serial port to two kinds of data listeners, and checks online for newer
 * software versions. ProtocolConnector parses incoming bytes into MuxFrame objects, and
 * StringConnector searches the incoming text with a regular expression. Each one signals its own
 * AutoResetEvent so that a waiting thread can take the result. SerialProtocolConnector subscribes
 * whichever of the two are set to a SerialConnector's data events, and its Connect blocks until
 * the connection reports back or a timeout passes. VersionController reads version.ini and may
 * download actual_version.ini in the background. It compares the versions, offers an update dialog
 * on the parent form's thread, and records the outcome back into version.ini.
 */
using obvilor;
using obvilor.Connector;
using Protocol;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Util;
using Protocol.Frame.Mux;
using System.Linq;

/// <summary>
/// Collects the frames parsed from serial data in the public frames list. frames is shared with
/// whoever reads it, so every access should lock on the list, as DataReceived does.
/// </summary>
public class ProtocolConnector
    {
    public AutoResetEvent waitDataEvent { get; set; }
    public List<MuxFrame> frames { get; set; } 
    MuxProtocol protocol { get; set; }
    public ProtocolConnector()
    {
        protocol = new MuxProtocol();
        frames = new List<MuxFrame>(16);
        waitDataEvent = new AutoResetEvent(false);
    }

    public void DataReceived(object sender, ReadOnlyEventArgs<byte[]> e)
    {
        // This is the event-handler form that is subscribed to
        // SerialConnector.ProtocolDataReceived; the whole array is passed as its own length.
        DataReceived(e.Parameter, e.Parameter.Length);
    }        

    public void DataReceived(byte[] data, int sz)
    {            
        // Analyze returns null or an empty array when a chunk gives no frame. Both cases leave
        // frames and the event untouched.
        var newFrames = protocol.Analyze(data, sz);
        if (newFrames == null || newFrames.Length == 0) return;
        lock (frames)
        {
            frames.AddRange(newFrames);
            // Equal counts mean the list was empty before this add, so the event is set only on
            // the change from empty to non-empty. For example, 2 frames still waiting plus 3 new
            // ones gives a count of 5, which is not 3, so a reader that has not drained the
            // earlier frames gets no second signal.
            if (newFrames.Length == frames.Count)
            {
                waitDataEvent.Set();
            }            
        }        
    }

}

/// <summary>
/// Waits for text answers that match RegSearch. Result holds the last matched text, and
/// waitDataEvent is set each time a match is found.
/// </summary>
public class StringConnector
{
    public AutoResetEvent waitDataEvent { get; set; }
    /// <summary>
    /// RegSearch is read on every chunk, so changing it affects the next chunk that arrives.
    /// </summary>
    public string RegSearch { get; set; }
    StringBuilder mPartStr { get; set; }
    public string Result { get; set; }

    public StringConnector(string regSearch)
    {
        waitDataEvent = new AutoResetEvent(false);
        RegSearch = regSearch;
        mPartStr = new StringBuilder();
    }

    public void DataReceived(object sender, ReadOnlyEventArgs<byte[]> e)
    {
        DataReceived(e.Parameter, e.Parameter.Length);
    }        

    public void DataReceived(byte[] data, int sz)
    {            
        // Chunks accumulate so a match split across reads is still found; the text up to the end
        // of a match is dropped, so the next answer is not matched against old text.
        mPartStr.Append(Encoding.UTF8.GetString(data, 0, data.Length));
        MatchCollection match = Regex.Matches(mPartStr.ToString(), RegSearch);
        // With no match the buffer keeps growing, and all of it is scanned again on each chunk
        // until a match appears.
        if (match.Count < 1)
        {
            return;
        }
        // Only the first match is taken; text after it waits for the next chunk.
        Result = match[0].Value;
        // For example, a buffer of "xxOKyy" with the match "OK" at index 2 and length 2 loses 4
        // characters, which leaves "yy" for the next search.
        mPartStr.Remove(0, match[0].Index + match[0].Length);
        waitDataEvent.Set();                            
    }
    
}


/// <summary>
/// Set stringConnector and/or protocolConnector before Connect, because AddListener subscribes only
/// those that are non-null at that moment. Disconnect unsubscribes the ones set at that time, so
/// they should stay the same until then.
/// </summary>
public class SerialProtocolConnector
{
    private delegate void OnConnectResult(bool connected);
    /// <summary>
    /// Set by onConnectResult and awaited by Connect.
    /// </summary>
    AutoResetEvent waitConnectEvent { get; set; }        
    public StringConnector stringConnector { get; set; }
    public ProtocolConnector protocolConnector { get; set; }    
    SerialConnector Connector { get; set; }
    public SerialProtocolConnector()
    {
        waitConnectEvent = new AutoResetEvent(false);            
    }

    /// <summary>
    /// Needs Connect to have run first, because Connector is null until then.
    /// </summary>
    public Stream Stream
    {
        get
        {
            return Connector.Stream;
        }
    }

    public void Connect(string portName, bool reconnect)
    {
        // Connectors are pooled by port name, so several instances can share one SerialConnector
        // and its events.
        if (SerialConnector.poolSerialConnector.ContainsKey(portName))
        {
            Connector = SerialConnector.poolSerialConnector[portName];
            AddListener();
            if (reconnect)
            {
                // Reconnect is awaited for up to 10 s. On a timeout onConnectResult is not called,
                // so the WaitOne below waits another 10 s, up to 20 s in all.
                Connector.Reconnect();
                if (Connector.waitReconnectEvent.WaitOne(10000))
                {
                    onConnectResult(true);
                }
            }
            else
                onConnectResult(true);
        }
        else
        {
            Connector = new SerialConnector();
            AddListener();
            // onConnectResult is passed as the callback, and it signals waitConnectEvent when the
            // connection attempt reports.
            Connector.Start(portName, false, true, onConnectResult);
        }  
        // The result of the wait is ignored, so whether the port opened is visible only through
        // Connected.
        waitConnectEvent.WaitOne(10000);            
    }

    /// <summary>
    /// The connected flag is not used; the call only wakes Connect.
    /// </summary>
    private void onConnectResult(Boolean connected)
    {
        waitConnectEvent.Set();            
    }

    private void AddListener()
    {
        if (protocolConnector != null)
        {
            Connector.ProtocolDataReceived += protocolConnector.DataReceived;                
        }
        if (stringConnector != null)
        {
            Connector.RegexDataReceived += stringConnector.DataReceived;
        }
    }

    private void RemoveListener()
    {
        if (protocolConnector != null)
        {                
            Connector.ProtocolDataReceived -= protocolConnector.DataReceived;
        }
        if (stringConnector != null)
        {
            Connector.RegexDataReceived -= stringConnector.DataReceived;
        }
    }

    /// <summary>
    /// Listeners are removed first, so no more data reaches them. Without force, the shared
    /// connector stays open while its isMonitoring flag is set.
    /// </summary>
    public void Disconnect(bool force)
    {
        RemoveListener();
        if (force)
        {
            Connector.Disconnect();
        }
        else if(!Connector.isMonitoring)
        {
            Connector.Disconnect();
        }
    }

    /// <summary>
    /// Returns false before the first Connect, when there is no connector yet.
    /// </summary>
    public bool Connected
    {
        get
        {
            if (Connector != null)
            {
                return Connector.Connected;
            }
            return false;
        }
    }
}

public class Version
{
    public string NumVersion { get; set; }
    public String DateVersion { get; set; }
    /// <summary>
    /// For example, NumVersion "9.5" parses to 9.5, which is below 10, so the result is "v09.5",
    /// while "12.2" gives "v12.2". A non-numeric or null value makes Parse throw; the empty catch
    /// then leaves no zero, and a null value prints just "v". DateVersion, when set, is added after
    /// a fixed word.
    /// </summary>
    public override string ToString()
    {
        string first = "";
        try
        {
            // InvariantCulture makes '.' the decimal separator whatever the system locale.
            if(double.Parse(NumVersion, System.Globalization.CultureInfo.InvariantCulture) < 10)
            {
                first = "0";
            }
        }catch(Exception)
        {

        }
        return string.Format("v{0}{1}{2}", first, NumVersion, string.IsNullOrEmpty(DateVersion) ? "" : string.Format(" от {0}", DateVersion));
    }
}

/// <summary>
/// Start must run first, because it sets Parent and the current service and firmware versions. The
/// download, comparison and dialog then follow in the background without blocking the caller.
/// </summary>
public class VersionController
{
    /// <summary>
    /// This is the fallback that GetUrlUpdate returns while actual_version.ini has given no update
    /// URL.
    /// </summary>
    private const string UrlUpdateDefault = "https://www.modem-vendor.example/produkty/po-dlya-modemov-serii-gsm-i-3g/servisnoe-po-gsmconfig-.html#card-nav-down";
    /// <summary>
    /// Both ini paths are relative, so they resolve against the process's current directory.
    /// </summary>
    private const string actual_version = ".\\actual_version.ini";
    private const string current_version = ".\\version.ini";
    /// <summary>
    /// Must be a Form, because CompareVersion casts it to marshal the dialog onto its thread.
    /// </summary>
    private Object Parent;
    public Version GSMServiceVersion { get; set; }
    public Version GSMFwVersion { get; set; }
    public Version ActualGSMServiceVersion { get; set; }
    public Version ActualGSMConfigVersion { get; set; }
    public Version ActualGSMFwVersion { get; set; }
    /// <summary>
    /// The current configuration version is fixed here rather than read from a file, and
    /// CompareVersion uses it as the config baseline.
    /// </summary>
    public readonly Version GSMConfigVersion = new Version() { NumVersion = "12.2", DateVersion = "21.06.2023" };
    public string UrlUpdate { get; set; }
    public string UrlDescriptionVersion { get; set; }
    /// <summary>
    /// Read from version.ini by GetNewVersion and written back by Save, so that the next run can
    /// still find the request URL.
    /// </summary>
    private string urlRequestVersion { get; set; }

    public string GetUrlUpdate()
    {
        // UrlUpdate stays null until a download completes and reads the url/update key.
        return (UrlUpdate ?? UrlUpdateDefault);
    }

    public void Start(Object obj, Byte SS)
    {
        Parent = obj;
        GSMServiceVersion = GetVersion("service", current_version);

        // The firmware version comes from the byte passed in; for example, SS = 7 gives NumVersion
        // "7", which ToString shows as "v07".
        GSMFwVersion = new Version() { NumVersion = SS.ToString() };
        // The online check runs on a thread-pool thread, so Start returns at once.
        ThreadPool.QueueUserWorkItem(new WaitCallback((state) =>
        {
            GetNewVersion();
        }));
    }

    private void GetNewVersion()
    {
        // Stops at once unless isFullAbout is true. It also stops when version.ini has no url/path
        // or no service section.
        if (!FactoryStylized.isFullAbout()) return;
        urlRequestVersion = GetParameterFromIni("url", "path", current_version);
        if (urlRequestVersion == null || GSMServiceVersion == null)
        {
            return;
        }
        // nextdate is the day up to which online checks are postponed, stored as dd.MM.yyyy.
        string strNextDate = GetParameterFromIni("check_version", "nextdate", current_version);
        try
        {
            if (!string.IsNullOrEmpty(strNextDate))
            {
                // Day, month and year are taken from characters 0–1, 3–4 and 6–9. A shorter or
                // non-numeric string, or an invalid date, throws, and the catch below then skips
                // the request.
                int day = int.Parse(strNextDate.Substring(0, 2));
                int month = int.Parse(strNextDate.Substring(3, 2));
                int year = int.Parse(strNextDate.Substring(6, 4));
                DateTime requestDate = new DateTime(year, month, day);
                // A date after today loads the cached actual_version.ini without going online and
                // shows no dialog. Today or earlier goes on to the download.
                if (requestDate > DateTime.Now.Date)
                {
                    ActualGSMConfigVersion = GetVersion("config", actual_version);
                    ActualGSMServiceVersion = GetVersion("service", actual_version);
                    ActualGSMFwVersion = GetVersion("firmware", actual_version);
                    return;
                }
            }
            RequestActualVersion(urlRequestVersion);
        }
        catch (Exception)
        {

        }
    }

    private void RequestActualVersion(string url)
    {
        try
        {
            // Для https
            if (url.Contains("https"))
            {
                // This sets a process-wide ServicePointManager setting, so it affects every later
                // connection in the process. The check matches "https" anywhere in the URL.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }
            var webClientGetVersion = new WebClient();
            webClientGetVersion.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);
            // The download overwrites actual_version.ini, and Completed runs later on another
            // thread. Errors thrown before the download starts, such as a malformed URI, are
            // swallowed by the catch.
            webClientGetVersion.DownloadFileAsync(new Uri(url), actual_version);
        }
        catch { }
    }

    private void Completed(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
    {
        ((WebClient)sender).Dispose();
        // On a failed download nothing is compared, so no dialog appears and version.ini is not
        // rewritten.
        if (e.Error != null)
        {
            Console.Write(e.Error.Message);
            return;
        }
        ActualGSMConfigVersion = GetVersion("config", actual_version);
        ActualGSMServiceVersion = GetVersion("service", actual_version);
        ActualGSMFwVersion = GetVersion("firmware", actual_version);
        UrlUpdate = GetParameterFromIni("url", "update", actual_version);
        UrlDescriptionVersion = GetParameterFromIni("url", "description", actual_version);
        // The fix_* sections hold versions that Save recorded as already handled; they are absent
        // until Save writes them.
        Version fixConfig = GetVersion("fix_config", current_version);
        Version fixService = GetVersion("fix_service", current_version);
        Version fixFw = GetVersion("fix_firmware", current_version);
        String strNextDate = GetParameterFromIni("check_version", "nextdate", current_version);
        string info = "";
        // Reads at most 9 message lines, str1 to str9, and stops at the first missing or empty
        // one, so a gap hides every later line.
        for (int i = 1; i < 10; i++)
        {
            string str = GetParameterFromIni("Message", "str" + i, actual_version);
            if (string.IsNullOrEmpty(str))
            {
                break;
            }
            info += str + "\r\n";
        }
        if (info.Length > 0)
        {
            info += "\r\n";
        }
        CompareVersion(GSMConfigVersion,
            GSMServiceVersion, GSMFwVersion,
            ActualGSMConfigVersion,
            ActualGSMServiceVersion,
            ActualGSMFwVersion,
            fixConfig,
            fixService,
            fixFw,
            strNextDate,
            info);
    }

    /// <summary>
    /// Ends in one of three outcomes: nothing when checks are postponed, a silent Save for tomorrow
    /// when nothing is newer, or the update dialog. Any parse failure ends in the catch with no
    /// dialog.
    /// </summary>
    private void CompareVersion(Version curConfig, Version curService, Version curFw,
        Version newConfig,
        Version newService,
        Version newFw,
        Version fixConfig,
        Version fixService,
        Version fixFw,
        string strNextDate,
        string info)
    {
        try
        {
            // This is checked again because nextdate is read fresh here, after the download.
            if (!String.IsNullOrEmpty(strNextDate))
            {
                int day = int.Parse(strNextDate.Substring(0, 2));
                int month = int.Parse(strNextDate.Substring(3, 2));
                int year = int.Parse(strNextDate.Substring(6, 4));
                DateTime dateSave = new DateTime(year, month, day);
                if (dateSave > DateTime.Now.Date)
                {
                    return;
                }
            }
            // Если известна ошибка в последней версии раньше выпустили
            if (fixConfig != null && fixService != null && fixFw != null &&
                newConfig != null && newService != null && newFw != null &&
                double.Parse(newConfig.NumVersion, System.Globalization.CultureInfo.InvariantCulture) <= double.Parse(fixConfig.NumVersion, System.Globalization.CultureInfo.InvariantCulture) &&
                double.Parse(newService.NumVersion, System.Globalization.CultureInfo.InvariantCulture) <= double.Parse(fixService.NumVersion, System.Globalization.CultureInfo.InvariantCulture) &&
                double.Parse(newFw.NumVersion, System.Globalization.CultureInfo.InvariantCulture) <= double.Parse(fixFw.NumVersion, System.Globalization.CultureInfo.InvariantCulture)
                )
            {
                Save(DateTime.Now.Date.AddDays(1), fixConfig, fixService, fixFw);
                return;

            }
            // Версия совпадает та что выпущена этой же датой
            if (newConfig != null && newService != null && newFw != null && curConfig != null && curService != null && curFw != null &&
                double.Parse(newConfig.NumVersion, System.Globalization.CultureInfo.InvariantCulture) <= double.Parse(curConfig.NumVersion, System.Globalization.CultureInfo.InvariantCulture) &&
                double.Parse(newService.NumVersion, System.Globalization.CultureInfo.InvariantCulture) <= double.Parse(curService.NumVersion, System.Globalization.CultureInfo.InvariantCulture) &&
                double.Parse(newFw.NumVersion, System.Globalization.CultureInfo.InvariantCulture) <= double.Parse(curFw.NumVersion, System.Globalization.CultureInfo.InvariantCulture))
            {
                Save(DateTime.Now.Date.AddDays(1), curConfig, curService, curFw);
                return;
            }
            // Иначе выводим окно об обновлении
            ((Form)Parent).Invoke(new Action(() =>
            {
                InfoMessageShow(newConfig, newService, newFw, info);
            }));
        }
        catch (Exception) { }
    }

    private void InfoMessageShow(Version newConfig, Version newService, Version newFw, string info)
    {
        string messageView;
        // The service version line appears only when the configured DsType matches this _DsType
        // value.
        if (Model.Instance.Config.DsType == (byte)JsonCfg._DsType.Promodem)
        {
            messageView = string.Format("{0}:\r\n\t\tдоступна версия {1}\r\n\r\nСлужба GSMService:\r\n\t\tдоступна версия {2}\r\n\r\nПрошивка модема:\r\n\t\tдоступна  версия {3}\r\n\r\n{4}",
                FactoryStylized.getTitleLabel(), newConfig, newService, newFw, info);
        }
        else
        {
            messageView = string.Format("{0}:\r\n\t\tдоступна версия {1}\r\n\r\nПрошивка модема:\r\n\t\tдоступна  версия {2}\r\n\r\n{3}",
                FactoryStylized.getTitleLabel(), newConfig, newFw, info);
        }
        var dialogResult = (new FormUpdateInfo(Model.Instance.mVersionController, messageView)).ShowDialog();
        // No saves nextdate as today with the offered versions as fix ones. The next run therefore
        // still downloads, because today is not after today, but case 1 then matches and stays
        // silent until a higher version appears.
        if (dialogResult == DialogResult.No)
        {
            Save(DateTime.Now, newConfig, newService, newFw);
        }
        else
        {
            // Any other answer postpones the check to tomorrow without fix sections. The rewrite
            // drops earlier fix records, so the offer comes back if it is still newer.
            Save(DateTime.Now.Date.AddDays(1), null, null, null);
        }
    }

    /// <summary>
    /// Returns null when the file cannot be read or the section is missing or empty. A present
    /// section that lacks "version" or "date_version" gives null in that property, which later
    /// makes double.Parse throw. The file is read with the parser's default encoding, unlike
    /// GetParameterFromIni.
    /// </summary>
    public Version GetVersion(String key, String filename)
    {
        var fileIniDataParser = new IniParser.FileIniDataParser();
        IniParser.Model.IniData iniData = null;

        try
        {
            iniData = fileIniDataParser.ReadFile(filename);
        }
        catch (Exception e)
        {
            Console.Write(e.Message);
            return null;
        }

        if (iniData != null && iniData[key] != null && iniData[key].Count > 0)
        {
            return new Version { NumVersion = iniData[key]["version"], DateVersion = iniData[key]["date_version"] };
        }
        else return null;
    }
    public string GetParameterFromIni(String key, String parameter, String filename)
    {
        var fileIniDataParser = new IniParser.FileIniDataParser();
        IniParser.Model.IniData iniData = null;
        try
        {
            iniData = fileIniDataParser.ReadFile(filename, Encoding.UTF8);
        }
        catch (Exception e)
        {
            Console.Write(e.Message);
            return null;
        }
        // The null-conditional lookups return null for a missing section or key instead of
        // throwing.
        return iniData?[key]?[parameter];
    }
    /// <summary>
    /// Rewrites version.ini as a whole, so only the sections written here survive. The url/path
    /// entry is carried over so that GetNewVersion can find it next time.
    /// </summary>
    private void Save(DateTime nextDate, Version fixConfig, Version fixService, Version fixFw)
    {
        var data = new IniParser.Model.IniData();
        // Placeholder values are written when no service version was read.
        data["service"]["version"] = GSMServiceVersion?.NumVersion ?? "-1";
        data["service"]["date_version"] = GSMServiceVersion?.DateVersion ?? "01.01.2000";
        data["url"]["path"] = (urlRequestVersion != null) ? urlRequestVersion : "";
        // Written as dd.MM.yyyy, the same layout GetNewVersion and CompareVersion parse by
        // character position.
        data["check_version"]["nextdate"] = nextDate.Date.ToString("dd.MM.yyyy");
        if (fixConfig != null)
        {
            data["fix_config"]["version"] = fixConfig.NumVersion;
            data["fix_config"]["date_version"] = fixConfig.DateVersion;
        }
        if (fixService != null)
        {
            data["fix_service"]["version"] = fixService.NumVersion;
            data["fix_service"]["date_version"] = fixService.DateVersion;
        }
        if (fixFw != null)
        {
            data["fix_firmware"]["version"] = fixFw.NumVersion;
            data["fix_firmware"]["date_version"] = fixFw.DateVersion;
        }

        var fileIniDataParser = new IniParser.FileIniDataParser();
        fileIniDataParser.WriteFile(current_version, data);
    }
}
