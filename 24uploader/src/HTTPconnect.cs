using System.ComponentModel;
using System.Net;
using System.Text;

namespace FTPuploader2
{
    public class HttpSettings
    {
        public string Host;
        public string TargetFolder;
        public string RequestFile;
    }

    /// <summary>
    /// GETs Host + TargetFolder + RequestFile (a query starting with '?' or a file name) and gives the
    /// answer's body as Result; a failed connection ends Cancelled.
    /// </summary>
    public class HTTPconnect : BackgroundWorker
    {
        public HTTPconnect()
        {
            WorkerReportsProgress = true;
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            HttpSettings hs = (HttpSettings)e.Argument;
            string url = hs.Host.TrimEnd('/') + "/" + hs.TargetFolder.Trim('/');
            url += hs.RequestFile.StartsWith("?") ? hs.RequestFile : "/" + hs.RequestFile;

            ReportProgress(0, "Připojuji " + hs.Host);
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    e.Result = wc.DownloadString(url);
                }
            }
            catch (WebException)
            {
                e.Cancel = true;
            }
        }
    }
}
