/*
 * Uploads one file by FTP on a background thread. OnDoWork takes an FtpSettings as its argument
 * and reads the whole file into memory. It builds the target URL from the host, the folder and the
 * file name with diacritics removed and escaped, then writes the data in 8 KB chunks, reporting
 * the percent and kB sent after each chunk. On success the same settings object becomes Result, so
 * the completion handler gets doc and LVIdoc back; a WebException or IOException raised inside the
 * try sets Cancel instead.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace _24uploader
{
    public class FtpSettings
    {
        public string Host;
        public string Username;
        public string Password;
        public string TargetFolder;
        public string SourceFile;
        public bool Passive;
        /// <summary>
        /// Not read here; they only travel with the settings, which come back as Result.
        /// </summary>
        public object doc;
        public object LVIdoc;
    }

    /// <summary>
    /// Uploads SourceFile to the FTP server at Host (port included) into TargetFolder, named without
    /// diacritics; Result is the settings. A refused or broken transfer ends Cancelled.
    /// </summary>
    public class FtpProgress : BackgroundWorker
    {
        public FtpProgress()
        {
            WorkerReportsProgress = true;
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            FtpSettings settings = (FtpSettings)e.Argument;
            byte[] data = File.ReadAllBytes(settings.SourceFile);
            string name = functions.removeDiacritics(Path.GetFileName(settings.SourceFile));
            // Trim and TrimStart keep exactly one slash between folder and name, and none when the
            // folder is empty. For example, folder "/photos/" and name "a & b #1.jpg" give
            // "photos/a%20%26%20b%20%231.jpg", and an empty folder gives just the escaped name.
            string target = (settings.TargetFolder.Trim('/') + "/" + Uri.EscapeDataString(name)).TrimStart('/');

            ReportProgress(0, "ftp://" + settings.Host);
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + settings.Host + "/" + target));
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(settings.Username, settings.Password);
                request.UsePassive = settings.Passive;
                // Binary mode sends the bytes unaltered, which the upload tests check byte for
                // byte.
                request.UseBinary = true;
                request.ContentLength = data.Length;

                using (Stream stream = request.GetRequestStream())
                {
                    for (int sent = 0; sent < data.Length; )
                    {
                        int count = Math.Min(8192, data.Length - sent);
                        stream.Write(data, sent, count);
                        sent += count;
                        // The product is computed in long because sent * 100 passes int range for
                        // files over about 21 MB. For example, 8192 of 20000 bytes gives 819200 /
                        // 20000 = 40 percent, and kB values are truncated. An empty file never
                        // enters the loop, so there is no division by zero.
                        ReportProgress((int)((long)sent * 100 / data.Length), string.Format("{0} ({1} / {2} kB)", name, sent / 1024, data.Length / 1024));
                    }
                }
                // The transfer is only confirmed by the response, so a refusal by the server
                // surfaces here as a WebException.
                request.GetResponse().Close();
                e.Result = settings;
            }
            catch (WebException)
            {
                e.Cancel = true;
            }
            catch (IOException)
            {
                e.Cancel = true;
            }
        }
    }
}
