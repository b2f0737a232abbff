/*
 * Keeps device-monitor display settings in static properties, reads and writes them in the
 * "devmon" section of settings.ini, and picks a text colour by matching a string against three
 * keyword lists. Until Load or a setter fills the lists, they are null and GetColor returns black.
 */
using IniParser;
using IniParser.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace obvilor
{
    public class Settings
    {
        /// <summary>
        /// Resolved against the process's current directory.
        /// </summary>
        const String settPath = @".\settings.ini";

        public static bool DevMonitorDateTimeView { get; set; }

        public static bool DevMonitorLog { get; set; }

        public static List<String> lstGreen { get; set; }
        public static List<String> lstBlue { get; set; }
        public static List<String> lstRed { get; set; }

        public static void Load()
        {
            // Without a file, the properties keep their defaults: false flags and null lists.
            if (!File.Exists(settPath))
            {
                
                return;
            }

            var parser = new FileIniDataParser();
 
            IniData data = null;

            try
            {
                data = parser.ReadFile(settPath);
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                return;
            }

            if (data == null)
            {
                Console.Write("error read ini file!");
                return;
            }

            // A missing key counts as "0". Only 1 gives true, and a non-numeric value leaves the
            // flag unchanged.
            if (int.TryParse(data["devmon"]?["datetimeview"] ?? "0", out int datetimeview))
            {
                DevMonitorDateTimeView = datetimeview == 1;
            }

            if (int.TryParse(data["devmon"]?["log"] ?? "0", out int log))
            {
                DevMonitorLog = log == 1;
            }

            // Entries are upper-cased and split on ',' or ';'. A missing key leaves the list null,
            // and empty items, as in "A;;B", are kept.
            lstGreen = data["devmon"]?["green"]?.ToUpper().Split(new char[] { ',', ';' }).ToList();
            lstBlue = data["devmon"]?["blue"]?.ToUpper().Split(new char[] { ',', ';' }).ToList();
            lstRed = data["devmon"]?["red"]?.ToUpper().Split(new char[] { ',', ';' }).ToList();


        }


        public static void Save()
        {
            // Builds a fresh document with only the devmon section and replaces the file as a
            // whole. Lists are joined with ';', so commas read by Load come back as semicolons.
            var data = new IniParser.Model.IniData();
            data["devmon"]["datetimeview"] = DevMonitorDateTimeView ? "1" : "0";
            data["devmon"]["log"] = DevMonitorLog ? "1" : "0";
            if (lstGreen != null)
                data["devmon"]["green"] = string.Join(";", lstGreen);
            if (lstBlue != null)
                data["devmon"]["blue"] = string.Join(";", lstBlue);
            if (lstRed != null)
                data["devmon"]["red"] = string.Join(";", lstRed);

            var parser = new FileIniDataParser();
            parser.WriteFile(settPath, data);
        }

        public static Color GetColor(string checkStr)
        {
            // Later checks overwrite earlier ones, so red beats green, green beats blue, and blue
            // beats black. Matching uses case-sensitive Contains against upper-case entries, and
            // an empty entry matches any string.
            Color color = Color.Black;

            if(lstBlue != null && lstBlue.Any(x => checkStr.Contains(x)))
            {
                color = Color.Blue;
            }

            if (lstGreen != null && lstGreen.Any(x => checkStr.Contains(x)))
            {
                color = Color.Green;
            }

            if (lstRed != null && lstRed.Any(x => checkStr.Contains(x)))
            {
                color = Color.Red;
            }


            return color;

        }

    }
}
