using System;

namespace _24uploader
{
    /// <summary>
    /// One line about the machine's system, sent with a login and a question.
    /// </summary>
    public class sysInfo
    {
        private string osInfo;

        public void getOSInfo()
        {
            osInfo = Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " 64bit" : " 32bit") + ", CLR " + Environment.Version;
        }

        public override string ToString()
        {
            return osInfo;
        }
    }
}
