using System;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace obvilor.Tabs.TabModemListControls
{

    /// <summary>
    /// Расширение функционала класса SerialPort
    /// </summary>
    internal static class SerialPortExtensions
    {
        /// <summary>
        /// SetLastError is required so that GetLastWin32Error reports the failure code of
        /// SetCommState.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool SetCommState(SafeFileHandle hFile, IntPtr lpDCB);

        /// <summary>
        /// Установка управляющего флага
        /// http://stackoverflow.com/questions/17025903/force-serial-port-c-sharp-to-acknowledge-dtr-signal
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void SetFlag(this SerialPort port, string flag, object value)
        {
            // no lock needed, just duplicate port.BaseStream call
            // to make sure that underlying port was not changed
            if (port == null) throw new NullReferenceException();
            // Reading BaseStream on a closed SerialPort throws, so this guard applies only to an
            // open port.
            if (port.BaseStream == null) throw new InvalidOperationException("Cannot change X chars until after the port has been opened.");

            try
            {
                // duplicate port.BaseStream expression to make sure
                // underlying stream was not changed
                object stream = port.BaseStream;
                // The private fields "_handle" and "dcb" are looked up by name through reflection.
                // If the framework's internal stream type renames them, GetField returns null and
                // the next call throws NullReferenceException.
                Type streamType = stream.GetType();

                // get internal protected _handle field 
                SafeFileHandle handle = (SafeFileHandle)streamType.GetField("_handle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(stream);
                // get internal protected dcb struct field (DCB stands for "Device Control Block")
                FieldInfo fieldInfo = streamType.GetField("dcb", BindingFlags.Instance | BindingFlags.NonPublic);
                // get current value
                object dcb = fieldInfo.GetValue(stream);

                // set flag value
                dcb.GetType().GetField(flag).SetValue(dcb, value);

                // allocate unmanaged memory
                IntPtr unmanagedDcb = Marshal.AllocHGlobal(Marshal.SizeOf(dcb));

                // The DCB is applied to the device first and copied back into the stream's field
                // only after SetCommState succeeds. This keeps the cached DCB equal to what the
                // port actually uses.
                try
                {
                    // copy DCB structure to unmanaged memory
                    Marshal.StructureToPtr(dcb, unmanagedDcb, false);
                    // call unmanaged SetCommState method
                    if (!SetCommState(handle, unmanagedDcb)) throw new System.ComponentModel.Win32Exception(System.Runtime.InteropServices.Marshal.GetLastWin32Error());
                    // update SerialPort.dbc value
                    fieldInfo.SetValue(stream, dcb);
                }
                finally
                {
                    // clean up unmanaged memory
                    if (unmanagedDcb != IntPtr.Zero) Marshal.FreeHGlobal(unmanagedDcb);
                }
            }
            catch (SecurityException) { throw; }
            catch (OutOfMemoryException) { throw; }
            catch (System.ComponentModel.Win32Exception) { throw; }
            catch (Exception) { throw; }
        }
    }
}
