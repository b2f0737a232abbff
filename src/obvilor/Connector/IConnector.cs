using System;
using System.IO.Ports;
using System.Net.Sockets;
using Util;

#nullable enable
namespace obvilor.Connector
{
    /// <summary>
    /// Connector interface
    /// </summary>
    public interface IConnector
    {
        /// <summary>
        /// Event handler of disconnecting
        /// </summary>
        event EventHandler<EventArgs>? Disconnected;

        /// <summary>
        /// Raised when the link to the port is being re-established.
        /// </summary>
        event EventHandler<EventArgs>? Reconnected;

        /// <summary>
        /// Raised with each chunk of bytes read from the port.
        /// </summary>
        event EventHandler<ReadOnlyEventArgs<byte[]>>? DataReceived;

        /// <summary>
        /// Raised with the data after a write succeeds.
        /// </summary>
        event EventHandler<ReadOnlyEventArgs<byte[]>>? DataSent;

        /// <summary>
        /// Status text with the color to show it in.
        /// </summary>
        event EventHandler<ReadOnlyEventArgs<Tuple<string, System.Drawing.Color>>>? DataInfo;
        /// <summary>
        /// Connected state
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Disconnect from port
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Write data
        /// </summary>
        /// <param name="data">Byte array</param>
        void Write(byte[] data);
    }
}
#nullable restore
