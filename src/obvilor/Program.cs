/*
 * Starts the Windows Forms application after an administrator check and thread-pool sizing,
 * running MainForm on the STA thread; helpers check administrator rights and extract raw data from
 * a captured Mux stream.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.IO;
using obvilor.Tabs;

namespace obvilor
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The result is discarded here.
            IsUserAdministrator();

            // Задание количества потоков в пуле
            int mtn = Environment.ProcessorCount * 4;
            // Example: with 4 processors, both the worker and I/O limits become 16, while the
            // minimum stays at 2 each.
            System.Threading.ThreadPool.SetMaxThreads(mtn, mtn);
            System.Threading.ThreadPool.SetMinThreads(2, 2);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        public static bool IsUserAdministrator()
        {   // проверка на наличие прав администратора
            bool isAdmin;
            // Any exception yields false instead of propagating.
            try
            {
                WindowsIdentity user = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(user);
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (UnauthorizedAccessException)
            {
                isAdmin = false;
            }
            catch (Exception)
            {
                isAdmin = false;
            }
            return isAdmin;
        }        

        /// <summary>
        /// Decodes the whole file with MuxProtocol and writes only data-frame payloads, in decoding
        /// order, to the same path with an appended underscore; other frame types are skipped.
        /// </summary>
        static void GetRawData(string file)
        {
            byte[] datFile = File.ReadAllBytes(file);
            BinaryWriter fs = new BinaryWriter(File.Open(file + "_", FileMode.Create));
            Protocol.MuxProtocol dec = new Protocol.MuxProtocol();
            dec.FrameDetected += new EventHandler<Util.ReadOnlyEventArgs<Protocol.Frame.Mux.MuxFrame>>(
            (s, p) =>
            {
                Protocol.Frame.Mux.MuxFrame mFrame = p.Parameter;
                if (mFrame.FrameId == Protocol.Frame.Mux.DataFrame.frameId)
                {
                    byte[] data = (p.Parameter as Protocol.Frame.Mux.DataFrame).Data;
                    fs.Write(data);
                }
            });
            dec.Analyze(datFile, datFile.Length);
            fs.Close();
        }
    }
}
