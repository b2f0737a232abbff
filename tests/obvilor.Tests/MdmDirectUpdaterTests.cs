/*
 * Runs MdmUpdater.UpdaterProcess against a modem played over a loopback TCP pair. A background
 * thread feeds the program side's bytes into a ProtocolConnector, while a task on the other socket
 * sends the modem's IdentFrame and gathers the PcsDataFrame blocks by channel. One test walks an
 * update through two connections: the first checks the firmware and new id sent, the second the
 * move to Complete. The other test checks that a modem calling under another ABCH gets WrongId and
 * no blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Protocol;
using Protocol.Frame.Mux;
using obvilor.Tabs.TabModemListControls;
using Xunit;

namespace obvilor.Tests
{
    public class MdmDirectUpdaterTests
    {
        // The far end plays the modem: sends its IdentFrame, then takes the PcsDataFrame blocks until
        // the program stops sending, checking each block's CRC-32. Returns the blocks by channel.
        static Dictionary<byte, byte[]> PlayModem(Stream s, ulong id)
        {
            var packet = MuxProtocol.ToPacket(IdentFrame.Create(new jId(id).GetBytes(), 1024));
            s.Write(packet, 0, packet.Length);
            var protocol = new MuxProtocol();
            var collector = new PcsCollector();
            var blocks = new Dictionary<byte, byte[]>();
            var b = new byte[1024];
            int n;
            // Read returns 0 only after the program side shuts down its sending half, which
            // Connect does once UpdaterProcess returns; until then this loop blocks.
            while ((n = s.Read(b, 0, b.Length)) > 0)
                foreach (var f in protocol.Analyze(b, n).OfType<PcsDataFrame>())
                {
                    var block = collector.Put(f);
                    // Fragments that don't finish a block are skipped; a block counts only once
                    // Offset reaches its buffer length.
                    if (block == null || block.Offset != block.Buffer.Length)
                        continue;
                    Assert.Equal(f.TotalChecksum, block.Crc32);
                    // A later complete block on the same channel replaces the earlier one.
                    blocks[block.ChIdx] = block.Buffer;
                }
            return blocks;
        }

        // One connection of the modem; the program's side is read into a ProtocolConnector, as the
        // serial connector does, and runs UpdaterProcess.
        static Dictionary<byte, byte[]> Connect(ulong modemId, ulong abch, out UpdateStatus.Result result)
        {
            // Port 0 lets the system pick a free port, read back below from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var modem = new TcpClient())
            {
                modem.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                using (var link = listener.AcceptTcpClient())
                {
                    // Only one connection is needed; stopping the listener leaves the accepted
                    // socket open.
                    listener.Stop();
                    var stream = link.GetStream();
                    var pConnector = new ProtocolConnector();
                    new Thread(() =>
                    {
                        var b = new byte[128];
                        int n;
                        // Any exception, such as the socket closing when the using blocks exit,
                        // just ends the reader thread.
                        try { while ((n = stream.Read(b, 0, b.Length)) > 0) pConnector.DataReceived(b, n); }
                        catch { }
                    }) { IsBackground = true }.Start();
                    var far = Task.Run(() => PlayModem(modem.GetStream(), modemId));
                    // abch goes by ref, so UpdaterProcess may change Connect's copy but not the
                    // test's value.
                    result = MdmUpdater.UpdaterProcess(pConnector, stream, ref abch, true);
                    // Without this shutdown, PlayModem's Read would never return 0 and far.Result
                    // would block.
                    link.Client.Shutdown(SocketShutdown.Send);
                    return far.Result;
                }
            }
        }

        [Fact]
        public void UpdateGoesConnectConfirmComplete()
        {
            // Two SIM and UART slots are allocated here and given defaults below.
            var mdm = new JsonModemCfg { uId = "0000100000001", ModemName = "", Sim = new JsonModemCfg.sim[2], Uart = new JsonModemCfg.uart[2] };
            using (var dir = new ScratchDir())
            {
                try
                {
                    Directory.CreateDirectory(MdmUpdater.ConfigRootPath);
                    // The firmware begins with a version header of the form a modem parses for its
                    // number, followed by 1200 counting bytes.
                    var fw = Encoding.ASCII.GetBytes("ProModemGSM: v72 \n").Concat(Enumerable.Range(0, 1200).Select(i => (byte)i)).ToArray();
                    File.WriteAllBytes("fw.bin", fw);
                    var cmn = new JsonCfg();
                    cmn.InitDefault();
                    cmn.FwFileName = Path.Combine(dir.Dir, "fw.bin");
                    cmn.AlarmTel = new[] { "+", "+", "+", "+" };
                    cmn.SensorRaiseText = cmn.SensorFallText = "";
                    cmn.DataService.Gateway = cmn.DataServiceAdd.Gateway = cmn.UpdateService.Gateway = new JsonCfg.Service.Gatway_ { Tel = "+", TelRsv = "+" };
                    Model.Instance.Config = cmn;

                    for (int i = 0; i < 2; i++) { mdm.Sim[i].Default(); mdm.Uart[i].Default(); }
                    mdm.LinkPorts = mdm.LinkPortsAdd = new[] { -1, -1, -1 };
                    mdm.UpStatus.id = mdm._Id;
                    // as the first pass of MdmDirectUpdater.Update leaves it
                    mdm.UpStatus.state = UpdateStatus.State.Connect;
                    mdm.UpStatus.result = UpdateStatus.Result.Ok;
                    // ModemList is keyed by ABCH, the same value Connect hands to UpdaterProcess.
                    Model.Instance.ModemList[mdm._Id.ABCH] = mdm;

                    // The calling id's upper 13 hex digits match the registered ABCH, so the
                    // update proceeds.
                    var blocks = Connect(0x0000100000001463, mdm._Id.ABCH, out var result);
                    Assert.Equal(UpdateStatus.Result.Ok, result);
                    Assert.Equal(UpdateStatus.State.Confirm, mdm.UpStatus.state);
                    // Channel 2 must carry the firmware file byte for byte; channel 0 carries the
                    // configuration image.
                    Assert.Equal(fw, blocks[2]);
                    // the modem restarts with the id written in its new configuration (after the name)
                    var newId = new jId();
                    newId.Assign(blocks[0].Skip(30).Take(8).ToArray());
                    Assert.Equal(0x0000100000001484UL, newId.Id);

                    // The call back under the new id gets no blocks and moves the state from
                    // Confirm to Complete, recording that id.
                    Assert.Empty(Connect(newId.Id, mdm._Id.ABCH, out result));
                    Assert.Equal(UpdateStatus.Result.Ok, result);
                    Assert.Equal(UpdateStatus.State.Complete, mdm.UpStatus.state);
                    Assert.Equal(newId.Id, mdm.UpStatus.id.Id);
                }
                finally
                {
                    Model.Instance.ModemList.TryRemove(mdm._Id.ABCH, out _);
                    // Removes the .bin file named after the ABCH that the update leaves in the
                    // config folder.
                    File.Delete(Path.Combine(MdmUpdater.ConfigRootPath, "0000100000001.bin"));
                }
            }
        }

        [Fact]
        public void ModemWithOtherAbchIsRefused()
        {
            // The calling id's ABCH, 0x0000200000001, differs from the expected 0x0000100000001,
            // so nothing is sent and the result is WrongId.
            Assert.Empty(Connect(0x0000200000001463, 0x0000100000001, out var result));
            Assert.Equal(UpdateStatus.Result.WrongId, result);
        }
    }
}
