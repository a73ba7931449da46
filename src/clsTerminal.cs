/*
 * Static helpers for a Windows CE handheld: reading a version number and a text value from a
 * remote XML file, downloading a file to disk while showing progress, centring forms, and building
 * device identifiers. The version check and the download share no state and can be called in any
 * order. The hardware identifier comes from a kernel IOCTL call through coredll.dll, retried with
 * a larger buffer until it fits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Data;
using System.Text;

namespace PAPER_TERMINAL
{
    class clsTerminal
    {
        /// <summary>
        /// Win32 error codes that GetDeviceID checks after a failed KernelIoControl call.
        /// </summary>
        const int ERROR_NOT_SUPPORTED = 50;
        const int ERROR_INSUFFICIENT_BUFFER = 122;

        [DllImport("coredll.dll", SetLastError = true)]
        static extern bool KernelIoControl(int dwIoControlCode, IntPtr lpInBuf, int nInBufSize, byte[] lpOutBuf, int nOutBufSize, ref int lpBytesReturned);

        private static int METHOD_BUFFERED = 0;
        private static int FILE_ANY_ACCESS = 0;
        private static int FILE_DEVICE_HAL = 0x00000101;
        /// <summary>
        /// Packs device type, access, function 21 and method into one control code: (0x101 &lt;&lt;
        /// 16) | (21 &lt;&lt; 2) gives 0x01010054.
        /// </summary>
        private static int IOCTL_HAL_GET_DEVICEID = (FILE_DEVICE_HAL << 16) | (FILE_ANY_ACCESS << 14) | (21 << 2) | METHOD_BUFFERED;


        /// <summary>
        /// Returns MajorVer plus a fraction made from MinorVer, and puts the text of the New
        /// element into strx. Returns 0 if no version elements are found, and -1 on any exception,
        /// with strx set to the stack trace.
        /// </summary>
        internal static decimal CheckUpdates(ref string strx)
        {
            decimal retVal = 0;
            XmlTextReader textReader = new XmlTextReader("https://updates.example/Files/Terminal/Terminal.xml");
            try
            {
                // Read until end of file

                System.Net.ServicePointManager.Expect100Continue = false;   // bu olmazsa sitelere ulaşamıyor.
                decimal x = 0;
                while (textReader.Read())
                {
                    // Read stops at each node in document order, so MajorVer must come before
                    // MinorVer for the sum to be right.
                    if (textReader.Name == "MajorVer") { x = Convert.ToDecimal(textReader.ReadString()); }
                    else if (textReader.Name == "MinorVer")
                    {
                        decimal lolo = clsExtension._ToDecimalR(textReader.ReadString());
                        // Minor values below 10 take one decimal place and others take two:
                        // MajorVer 2 with MinorVer 5 gives 2.5, and with MinorVer 15 gives 2.15.
                        if (lolo < 10) { lolo = lolo / 10; } else { lolo = lolo / 100; }
                        x = x + lolo;
                    }
                    else if (textReader.Name == "New")
                    {                        
                        // Reading stops at New, so any version element after it is ignored.
                        strx = textReader.ReadString();
                        break;
                    }
                }

                retVal = x;
            }
            catch (System.Exception ex)
            {
                string strxx = ex.Message;
                strxx = strx = ex.StackTrace;
                retVal = -1;
            }
            finally
            {
                // Close reader
                textReader.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Streams url into destination in 10 KB chunks and updates the splash screen after each
        /// chunk. Returns true on success; on failure the partial file is deleted and false is
        /// returned.
        /// </summary>
        internal static bool DownloadFile(String url, String destination)
        {
            bool MyReturn = false;
            HttpWebRequest myrequest = null;
            WebResponse myresponse = null;
            Stream responseStream = null;
            FileStream localStream = null;
            SplashScreen splashSCR = new SplashScreen("Yeni Sürüm İndiriliyor...");
            splashSCR.Show();
            Application.DoEvents();
            try
            {
                myrequest = (HttpWebRequest)WebRequest.Create(url);
                myrequest.Method = WebRequestMethods.Http.Get;
                myrequest.Timeout = 100000;

                myresponse = myrequest.GetResponse();
                int fileSize = Convert.ToInt32(myresponse.ContentLength);

                responseStream = myresponse.GetResponseStream();
                localStream = File.Open(destination, System.IO.FileMode.Create, FileAccess.Write, FileShare.None);

                int BufferSize = 10240;

                byte[] byteBuffer = new byte[BufferSize];
                int bytesRead = 0;
                int total = 0;
                while ((bytesRead = responseStream.Read(byteBuffer, 0, BufferSize)) > 0)
                {
                    total += bytesRead;
                    // 100L keeps the product in long arithmetic so large files do not overflow
                    // int: 5120 of 10240 bytes gives 50.
                    splashSCR.ShowProgress(fileSize > 0 ? (int)(100L * total / fileSize) : 0, "Yeni Sürüm İndiriliyor...");
                    localStream.Write(byteBuffer, 0, bytesRead);
                    
                }
                splashSCR.ShowProgress(100, "İndirme Tamamlandı");
                splashSCR.Close();
                MyReturn = true;
            }
            catch (System.Exception ex)
            {
                MyReturn = false;
                System.Diagnostics.Debug.WriteLine(ex);
                // The splash screen is closed on both paths, so it never stays open after the
                // method returns.
                splashSCR.ShowProgress(100, "Hata:" + ex);
                splashSCR.Close();
            }
            finally
            {
                if (null != responseStream)
                    responseStream.Close();

                if (null != myresponse)
                    myresponse.Close();

                if (null != localStream)
                    localStream.Close();
            }
            // Runs after the finally block has closed localStream, so the file handle is released
            // before the delete.
            if (!MyReturn && File.Exists(destination))
                File.Delete(destination);
            return MyReturn;
        }

        /// <summary>
        /// Centres the form on the primary screen: a 200-pixel-high form on a 320-pixel screen gets
        /// Top 60.
        /// </summary>
        internal static void FormuOrtala(Form gelenFrm)
        {
            gelenFrm.Top = (Screen.PrimaryScreen.Bounds.Height - gelenFrm.Height) / 2;
            gelenFrm.Left = (Screen.PrimaryScreen.Bounds.Width - gelenFrm.Width) / 2;
        }
        /// <summary>
        /// Calls KernelIoControl until the buffer is big enough, then turns two byte ranges into
        /// uppercase hex joined by a dash.
        /// </summary>
        private static string GetDeviceID()
        {
            // Twenty bytes hold exactly the five Int32 header fields read at offsets 0 through 16.
            byte[] outBuf = new byte[20];
            int nBytesReturned;
            bool bIsDone = false;
            int nOutBufSize = outBuf.Length;

            // The output buffer for the IOCTL_HAL_GET_DEVICEID operation should start with the size of the buffer.
            BitConverter.GetBytes(nOutBufSize).CopyTo(outBuf, 0);

            nBytesReturned = 0;

            while (!bIsDone)
            {
                // No input buffer is passed; all data comes back in outBuf.
                if (KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, outBuf, nOutBufSize, ref nBytesReturned))
                {
                    bIsDone = true;
                }
                else
                {
                    int nError = Marshal.GetLastWin32Error();
                    switch (nError)
                    {
                        case ERROR_NOT_SUPPORTED:
                            throw new NotSupportedException("IOCTL_HAL_GET_DEVICEID is not supported on this device", new Win32Exception(nError));
                        case ERROR_INSUFFICIENT_BUFFER:
                            // Our output buffer was not big enough to contain all the device ID data.
                            // The required buffer size is returned in the first four bytes,
                            // so we can resize and reuse the buffer.
                            nOutBufSize = BitConverter.ToInt32(outBuf, 0);
                            // A new buffer is zeroed, so the size prefix must be written again
                            // before the retry.
                            outBuf = new byte[nOutBufSize];
                            BitConverter.GetBytes(nOutBufSize).CopyTo(outBuf, 0);
                            break;
                        default:
                            throw new Win32Exception(nError, "Unexpected error");
                    }
                }
            }

            // After the size prefix, the header holds four Int32 fields that give the offsets and
            // lengths read by the loops below.
            int nStructSize = BitConverter.ToInt32(outBuf, 4);
            int nDeviceIdOffset = BitConverter.ToInt32(outBuf, 8);
            int nPresetIDOffset = BitConverter.ToInt32(outBuf, 12);
            int nPresetIDSize = BitConverter.ToInt32(outBuf, 16);

            StringBuilder sbDeviceID = new StringBuilder();
            // Each byte becomes two hex digits, so the bytes 0x0A and 0xFF give "0AFF".
            for (int i = nStructSize; i < nStructSize + nDeviceIdOffset; i++)
                sbDeviceID.Append(String.Format("{0:X2}", outBuf[i]));
            sbDeviceID.Append("-");
            for (int i = nPresetIDOffset; i < nPresetIDOffset + nPresetIDSize; i++)
                sbDeviceID.Append(String.Format("{0:X2}", outBuf[i]));
            return sbDeviceID.ToString();
        }
        /// <summary>
        /// Returns the hex string built from the kernel device ID.
        /// </summary>
        public static string DeviceName()
        {
            return GetDeviceID();
        }
        /// <summary>
        /// Returns the DNS host name of the device, not the kernel ID.
        /// </summary>
        public static string DeviceID()
        {
            return Dns.GetHostName();
        }
    }
}
