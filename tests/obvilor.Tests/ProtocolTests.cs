/*
 * Checks the wire-level helpers offline: mux frames fed back one byte at a time with modem text
 * between them, mid frames parsed from one buffer that holds a corrupted packet, the CRC-32
 * routine against the standard check value and in chained parts, and the BCD and hex string
 * conversions with the inputs they reject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ConversionExtensions;
using Protocol;
using Protocol.Frame.Mid;
using Protocol.Frame.Mux;
using Util.Crypt;
using Xunit;

namespace obvilor.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// Returns a new array on each read, so no test can change the id another test sees. It
        /// holds 0x7E and 0x7D, values the data frames below also carry.
        /// </summary>
        static byte[] Id8 => new byte[] { 0x22, 0x11, 0x15, 0x45, 0x11, 0x00, 0x7E, 0x7D };

        /// <summary>
        /// Makes one analyze call per byte, reusing the same one-byte buffer each time, so a parser
        /// passes only if it keeps partial frames between calls.
        /// </summary>
        static List<T> FeedByteByByte<T>(Func<byte[], int, T[]> analyze, byte[] stream)
        {
            var rtn = new List<T>();
            var one = new byte[1];
            foreach (byte b in stream)
            {
                one[0] = b;
                rtn.AddRange(analyze(one, 1));
            }
            return rtn;
        }

        [Fact]
        public void MuxFramesSurviveByteByByteWithTextBetween()
        {
            var data = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            var pcs = PcsDataFrame.Split(2, data, 256);
            var stream = new List<byte>();
            stream.AddRange(MuxProtocol.ToPacket(IdentFrame.Create(Id8, 1024)));
            stream.AddRange(Encoding.ASCII.GetBytes("+CREG: 1\r\nOK\r\n"));
            foreach (var f in pcs)
                stream.AddRange(MuxProtocol.ToPacket(f));
            stream.AddRange(MuxProtocol.ToPacket(DataFrame.Create(1, new byte[] { 0x7E, 1, 0x7D })));

            var protocol = new MuxProtocol();
            int detected = 0;
            protocol.FrameDetected += (s, e) => detected++;
            var frames = FeedByteByByte(protocol.Analyze, stream.ToArray());

            // Only two frames besides the pieces are expected, the ident and the last data frame,
            // which shows the text between packets produced none.
            Assert.Equal(2 + pcs.Length, frames.Count);
            Assert.Equal(frames.Count, detected);
            var ident = Assert.IsType<IdentFrame>(frames[0]);
            Assert.Equal(Id8, ident.Ident);
            Assert.Equal(1024, ident.MRU);
            var got = frames.OfType<PcsDataFrame>().SelectMany(f => f.Data).ToArray();
            Assert.Equal(data, got);
            Assert.Equal(new byte[] { 0x7E, 1, 0x7D }, Assert.IsType<DataFrame>(frames.Last()).Data);

            // the text answers, as the serial connector's regex listener takes them: each one once
            var text = new StringConnector(@"\+\w+: \d+");
            foreach (var answer in new[] { "+CREG: 1\r\nOK\r\n", "+CSQ: 20\r\n" })
            {
                text.DataReceived(Encoding.ASCII.GetBytes(answer), answer.Length);
                // WaitOne(0) only tests the event, so it must already be set when DataReceived
                // returns. Result is expected to be the answer's first line, such as "+CREG: 1".
                Assert.True(text.waitDataEvent.WaitOne(0));
                Assert.Equal(answer.Split('\r')[0], text.Result);
            }
        }

        [Fact]
        public void MidFramesRoundTripAndCorruptPacketIsDropped()
        {
            var protocol = new MidProtocol();
            byte[] bad = protocol.ToPacket(IdentMidFrame.Create(Id8, 4096));
            // Flipping one bit of the first packet makes it invalid. The two expected frames show
            // the parser drops it and still finds both packets after it.
            bad[3] ^= 0x01;
            var stream = bad
                .Concat(protocol.ToPacket(BlockTransmitRequestMidFrame.Create(1, BlockTransmitRequestMidFrame.Command_.Data, new byte[] { 9, 0x7E, 8 })))
                .Concat(protocol.ToPacket(IdentMidFrame.Create(Id8, 4096)))
                .ToArray();

            var frames = protocol.Analyze(stream, stream.Length);

            Assert.Equal(2, frames.Length);
            var blk = Assert.IsType<BlockTransmitRequestMidFrame>(frames[0]);
            Assert.Equal(BlockTransmitRequestMidFrame.Command_.Data, blk.Command);
            Assert.Equal(new byte[] { 9, 0x7E, 8 }, blk.Data);
            Assert.Equal(Id8, Assert.IsType<IdentMidFrame>(frames[1]).Id);
        }

        [Fact]
        public void Crc32CheckValueAndChaining()
        {
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xCBF43926u, CRC32._EDB88320.compute(0xFFFFFFFF, check, 0, check.Length) ^ 0xFFFFFFFF);

            // The unfinished value, not yet XORed, is passed as the start of the second call; 4
            // bytes and then the remaining 5 give the same result as one call.
            uint chained = CRC32._EDB88320.compute(0xFFFFFFFF, check, 0, 4);
            chained = CRC32._EDB88320.compute(chained, check, 4, 5);
            Assert.Equal(0xCBF43926u, chained ^ 0xFFFFFFFF);
        }

        [Fact]
        public void BcdAndHexConversions()
        {
            // Packs two digits per byte, so "123409" becomes 12 34 09; a letter or an odd length
            // throws FormatException.
            Assert.Equal(new byte[] { 0x12, 0x34, 0x09 }, "123409".StrBCD2Bin());
            Assert.Throws<FormatException>(() => "12a4".StrBCD2Bin());
            Assert.Throws<FormatException>(() => "123".StrBCD2Bin());

            // Hex input may mix upper and lower case, and output is uppercase.
            Assert.Equal(new byte[] { 0x0A, 0xFF, 0x10 }, "0aFF10".StrHEX2Bin());
            Assert.Throws<FormatException>(() => "0G".StrHEX2Bin());
            Assert.Equal("0AFF10", new byte[] { 0x0A, 0xFF, 0x10 }.Bin2StrHEX());
        }
    }
}
