/*
 * Queries a data service over TCP for connection statuses and returns them with a result code. A
 * reader thread parses incoming bytes into frames, queues them in a shared list and signals an
 * event. The calling thread sends one request, waits on that event and drains the list through
 * FindFrames. A size announcement is followed by data frames whose payloads are joined and passed
 * to ConnectStatus.Unpack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Protocol;
using Protocol.Frame.Mid;

namespace obvilor
{
	public class ConnectorToDs
	{
		public class ResultData
		{
			/// <summary>
			/// data is set only when connectResult is Ok.
			/// </summary>
			public RemoteConnectResult connectResult { get; set; }
			public System.Collections.Generic.List<ConnectStatus> data { get; set; }
		}

		public enum RemoteConnectResult
		{
			Ok,
			ConfigErr,
			IpAddrErr,
			ConnectingErr,
			ConnectionErr,
			IOErr,
			TimeoutErr,
			Other
		}

		/// <summary>
		/// Snapshots and empties the list under the reader's lock, so frames with other ids are
		/// discarded rather than kept for later.
		/// </summary>
		private static MidFrame[] FindFrames(List<MidFrame> frames, byte frameId)
		{
			MidFrame[] ret;
			lock (frames)
			{
				ret = frames.ToArray();
				frames.Clear();
			}
			return ret.Where(x => x.FrameId == frameId).ToArray();
		}

		public static ResultData Connect(int svcN)
		{
			lock (ConnectToDs.locker)
			{
				// Index 0 selects DataService and index 1 selects DataServiceAdd, and any other
				// value throws.
				JsonCfg.Service modem =
					new[] { Model.Instance.Config.DataService, Model.Instance.Config.DataServiceAdd }[svcN];
				if (modem.IpCtl == null || modem.PortCtl == 0)
				{
					return new ResultData {connectResult = RemoteConnectResult.ConfigErr};
				}
				IPAddress ipAddress;
				if (!IPAddress.TryParse(modem.IpCtl, out ipAddress))
				{
					return new ResultData {connectResult = RemoteConnectResult.IpAddrErr};
				}

				var tcpc = new TcpClient();
				tcpc.ReceiveTimeout = 1000;
				NetworkStream netStream;
				try
				{
					tcpc.Connect(ipAddress, modem.PortCtl);
					netStream = tcpc.GetStream();
				}
				catch
				{
					tcpc.Close();
					return new ResultData {connectResult = RemoteConnectResult.ConnectingErr};
				}
				var readBuf = new byte[1024];
				var protocol = new MidProtocol();

				RemoteConnectResult err = RemoteConnectResult.Ok;
				var waitHandler = new AutoResetEvent(false);
				var frames = new List<MidFrame>(16);
				new Thread(() =>
				{
					while (true)
					{
						int n = -1;
						try
						{
							n = netStream.Read(readBuf, 0, readBuf.Length);
						}
						catch
						{
							// This is how the reader ends. A one-second read timeout or closing
							// the client makes Read throw.
							err = RemoteConnectResult.IOErr;
							waitHandler.Set();
							return;
						}
						var frms = protocol.Analyze(readBuf, n);
						if (frms == null || frms.Length == 0)
						{
							continue;
						}
						lock (frames)
						{
							frames.AddRange(frms);
						}
						waitHandler.Set();
					}
				}).Start();

				try
				{
					MidFrame frm = ConnectStatusMidFrame.Create();
					byte[] req = protocol.ToPacket(frm);

					netStream.Write(req, 0, req.Length);
					// The WaitOne result is ignored. Without a signal, FindFrames finds nothing
					// and TimeoutErr follows.
					waitHandler.WaitOne(6000);

					IEnumerable<BlockTransmitRequestMidFrame> found =
						FindFrames(frames, BlockTransmitRequestMidFrame.frameId).Cast<BlockTransmitRequestMidFrame>();
					if (!found.Any())
					{
						err = RemoteConnectResult.TimeoutErr;
						tcpc.Close();
						
						throw new Exception();
					}
					if (!found.Any(x => x.Command == BlockTransmitRequestMidFrame.Command_.Request))
					{
						err = RemoteConnectResult.Other;
						tcpc.Close();
						throw new Exception();
					}
					BlockTransmitRequestMidFrame frmResp =
						found.FirstOrDefault(x => x.Command == BlockTransmitRequestMidFrame.Command_.Request);
					if (frmResp == null)
					{
						err = RemoteConnectResult.Other;
						tcpc.Close();
						throw new Exception();
					}

					// The Request frame's Data must begin with the total payload size as a 4-byte
					// int in machine byte order.
					if (frmResp.Data == null || frmResp.Data.Length < sizeof(int))
					{
						err = RemoteConnectResult.Other;
						tcpc.Close();
						throw new Exception();
					}
					int size = BitConverter.ToInt32(frmResp.Data, 0);
					if (size < 0)
					{
						err = RemoteConnectResult.Other;
						tcpc.Close();
						throw new Exception();
					}
					var dataResp = new byte[size];
					int index = 0;
					// Appends the payloads of ContentId-2 Data frames and rejects any that would
					// run past size; for example, size 40 with payloads of 16, 16 and 8 ends at
					// index 40. The loop repeats while new batches still contain ContentId-2
					// frames.
					do
					{
						IEnumerable<BlockTransmitRequestMidFrame> firstPart =
							found.Where(
								x => (x.ContentId == 2 && x.Command == BlockTransmitRequestMidFrame.Command_.Data));
						foreach (var p in firstPart)
						{
							if (p.Data == null || p.Data.Length > size - index)
							{
								err = RemoteConnectResult.Other;
								tcpc.Close();
								throw new Exception();
							}
							Array.Copy(p.Data, 0, dataResp, index, p.Data.Length);
							index += p.Data.Length;
							if (index >= size)
								break;
						}
						waitHandler.WaitOne(6000);
						found = FindFrames(frames, BlockTransmitRequestMidFrame.frameId).Cast<BlockTransmitRequestMidFrame>();
					} while (found.Any(x => x.ContentId == 2));
					// A short total falls through to the final Other result.
					if (index == size)
					{
						tcpc.Close();
						List<ConnectStatus> s = ConnectStatus.Unpack(dataResp, size);
						return new ResultData {connectResult = RemoteConnectResult.Ok, data = s};
					}
				}
				catch
				{
					tcpc.Close();
					// An exception thrown without setting err first, such as one from Unpack,
					// reports Other.
					return new ResultData {connectResult = err == RemoteConnectResult.Ok ? RemoteConnectResult.Other : err};
				}

				tcpc.Close();
				return new ResultData {connectResult = RemoteConnectResult.Other};
			}
		}
	}
}
