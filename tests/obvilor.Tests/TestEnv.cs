using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

// The program keeps one Model and works in the current folder: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace obvilor.Tests
{
    /// <summary>
    /// A new empty working folder for one test; the old one is restored on Dispose.
    /// </summary>
    public sealed class ScratchDir : IDisposable
    {
        readonly string mOld = Environment.CurrentDirectory;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "obvilor-" + Guid.NewGuid().ToString("N"));

        public ScratchDir()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = mOld;
        }
    }

    static class Reach
    {
        /// <summary>A private field of a form or control.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>A loopback port nothing listens on now.</summary>
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>A modem with default SIM and UART settings and the given link ports.</summary>
        public static JsonModemCfg Modem(string uId, int[] linkPorts, int[] linkPortsAdd)
        {
            var mdm = new JsonModemCfg { uId = uId, ModemName = "", Sim = new JsonModemCfg.sim[2], Uart = new JsonModemCfg.uart[2], LinkPorts = linkPorts, LinkPortsAdd = linkPortsAdd };
            for (int i = 0; i < 2; i++) { mdm.Sim[i].Default(); mdm.Uart[i].Default(); }
            return mdm;
        }
    }
}
