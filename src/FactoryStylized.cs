/*
 * Supplies branding strings and the style switch. currentUserStyle is private and nothing here
 * assigns it, so isFullAbout returns true, which lets VersionController's online check run, and
 * getWWW returns the site string.
 */
using Newtonsoft.Json;
using System.Runtime;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

public class FactoryStylized
{
    public enum Factory
    {
        None = 0,
        Prirotec = 1
    }

    private static Factory currentUserStyle = Factory.Prirotec;
    private const string productName = "Технологическое ПО\r\nPRIROTEC® GSMConfig\r\nВектор-Связь®, 2022";

    /// <summary>
    /// The title ignores the current style.
    /// </summary>
    public static string getTitleLabel()
    {
            return "ПО PRIROTEC GSMConfig";
    }

    public static string getProductName()
    {
        return productName;
    }

    /// <summary>
    /// Only the Prirotec style has a site; any other style gets an empty string.
    /// </summary>
    public static string getWWW()
    {

            switch (currentUserStyle)
            {
                default:

                    return "";
                case Factory.Prirotec:

                    {
                        return "http://www.modem-vendor.example";
                    }
            }

    }

    public static bool isFullAbout()
    {
        return (currentUserStyle == Factory.Prirotec);
    }
}
