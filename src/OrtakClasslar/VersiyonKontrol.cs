/*
 * Compares the running assembly's version with the version published in a remote XML file, and
 * downloads the setup package when they differ. Program calls CheckUpdates first; only on a false
 * result does it call DownloadFile, which streams the package to setup.cab under clsTools.Path
 * while a splash screen shows progress. The single instance is created lazily the same way as in
 * the other shared classes.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;

namespace PAPER_TERMINAL.OrtakClasslar
{
    public sealed class VersiyonKontrol
    {
        const string versiyonUrl = @"https://updates.example/Files/Products/Projects/paper/versiyon.xml";
        const string dosyaUrl = @"https://updates.example/Files/Products/Projects/paper/setup.CAB";

        static VersiyonKontrol __ornek;
        static readonly object __kilit = new object();

        public static VersiyonKontrol Ornekle
        {
            get
            {
                if (__ornek == null)
                {
                    lock (__kilit)
                    {
                        if (__ornek == null)
                        {
                            __ornek = new VersiyonKontrol();
                        }
                    }
                }
                return __ornek;
            }
        }

        internal bool CheckUpdates(out string newMessage)
        {
            ServicePointManager.CertificatePolicy = new TrustAllCertificatePolicy();
            Assembly _assembly = Assembly.GetExecutingAssembly();
            XmlTextReader _reader = new XmlTextReader(versiyonUrl);

            string ver = "";
            newMessage = "Güncel Versiyon\n";

            try
            {
                ServicePointManager.Expect100Continue = false;
                //Line read
                while (_reader.Read())
                {
                    //Check element ("Version")
                    if (_reader.Name == "Ver")
                        ver = _reader.ReadString();

                    //Check new message element ("New")
                    else if (_reader.Name == "New")
                    {
                        // Reading stops at the first New element, so a Ver that appears after it
                        // is never read.
                        newMessage += String.Format("{0}\n{1}", ver, _reader.ReadString());
                        break;
                    }
                }

                //Comprasion
                return ver == _assembly.GetName().Version.ToString();

            }
            catch (Exception _hata)
            {
                // Any failure, such as an unreachable server, returns true with the error text in
                // newMessage, so the caller continues as if the version were current.
                newMessage = _hata.Message;
                return true;
            }
            finally
            {
                _reader.Close();
            }
        }

        internal bool DownloadFile()
        {
            WebResponse _response = null;
            Stream _stream = null;
            FileStream _fileStream = null;

            string defPath = Path.Combine(clsTools.Path, "setup.cab");

            bool res = false;

            HttpWebRequest request = null;

            #region Splash SağOrta
            SplashScreen splash = new SplashScreen("Yeni Sürüm İndiriliyor...");
            splash.Show();
            Application.DoEvents();
            #endregion

            try
            {
                request = (HttpWebRequest)HttpWebRequest.Create(dosyaUrl);
                request.Method = "GET";
                request.Timeout = 100000;

                //Request boilerplate
                _response = request.GetResponse();
                // ContentLength is -1 when the server sends no length. The progress line then
                // shows 0 until the end.
                int iSize = Convert.ToInt32(_response.ContentLength);

                //Request read
                _stream = _response.GetResponseStream();
                _fileStream = File.Open(defPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

                int iBufferSize = 10240;
                byte[] _buffer = new byte[iBufferSize];
                int iRead = 0;
                int iTotalRead = 0;
                while ((iRead = _stream.Read(_buffer, 0, iBufferSize)) > 0)
                {
                    iTotalRead += iRead;

                    // The 100L keeps the product in long range for large files. With iSize 50000
                    // and 10240 bytes read, progress is 100*10240/50000 = 20.
                    splash.ShowProgress(iSize > 0 ? (int)(100L * iTotalRead / iSize) : 0, "Yeni Sürüm İndiriliyor...");
                    _fileStream.Write(_buffer, 0, iRead);
                }
                splash.ShowProgress(100, "İndirme Tamamlandı");
                splash.Close();
                res = true;
            }
            catch (Exception _hata)
            {
                res = false;
                Debug.WriteLine(_hata);
                splash.ShowProgress(100, "Hata:" + _hata);
                splash.Close();
            }
            finally
            {
                if (null != _stream)
                    _stream.Close();
                if (null != _response)
                    _response.Close();
                if (null != _fileStream)
                    _fileStream.Close();
            }

            // A failed download deletes any partial setup.cab, so a true result means the loop
            // read the stream to its end.
            if (!res)
                if (File.Exists(defPath))
                    File.Delete(defPath);

            return res;
        }
    }

    public class TrustAllCertificatePolicy : ICertificatePolicy
    {
        public bool CheckValidationResult(ServicePoint sp,
           System.Security.Cryptography.X509Certificates.X509Certificate cert,
           WebRequest req, int problem)
        {
            // Accepts a certificate only when the reported problem code is 0.
            return problem == 0;
        }
        public TrustAllCertificatePolicy() { }
    }
}
