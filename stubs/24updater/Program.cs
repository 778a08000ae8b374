// Stand-in for the shop's updater (24updater.exe), which can't be had here: it only records that it was
// started, as a line in 24updater.log of the temp folder.
using System;
using System.IO;

static class Program
{
    static void Main()
    {
        File.AppendAllText(Path.Combine(Path.GetTempPath(), "24updater.log"), DateTime.Now.ToString("s") + " started\n");
    }
}
