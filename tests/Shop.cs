/*
 * Starts and stops the local shop server as a python process, wiping its record folder first. It
 * also resets the program's per-user state, so each test begins logged out with an empty queue.
 * Log reads one record file from that folder, and Ftp gives the path where an upload for an
 * account lands.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using _24uploader;
using Utility.ModifyRegistry;

/// <summary>
/// Runs the shop's stand-in (stubs/shop.py) with its records in a folder of the tests, and resets what the
/// program keeps between runs (stored login, queue).
/// </summary>
static class Shop
{
    /// <summary>
    /// Four folders up from the test binaries, where the stubs folder is looked up.
    /// </summary>
    public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "24uploader-tests", "shop");
    static Process process;

    public static void Start(params string[] args)
    {
        // Stops any running server first, so two server processes never run at once.
        Stop();
        if (Directory.Exists(Root))
        {
            Directory.Delete(Root, true);
        }
        // The arguments are joined with spaces and not quoted, so each one must be free of spaces.
        ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3", Path.Combine(Repo, "stubs", "shop.py") + " " + string.Join(" ", args));
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        psi.EnvironmentVariables["SHOP_ROOT"] = Root;
        process = Process.Start(psi);
        // Blocks until the server prints its first line; null means it ended without printing
        // anything.
        if (process.StandardOutput.ReadLine() == null)
        {
            throw new InvalidOperationException("the shop stand-in did not start");
        }
        ModifyRegistry registry = new ModifyRegistry();
        registry.DeleteKey("nick");
        registry.DeleteKey("pass");
        new db().clear();
    }

    public static void Stop()
    {
        if (process != null && !process.HasExited)
        {
            // Waiting for exit keeps the old process from overlapping the next Start.
            process.Kill();
            process.WaitForExit();
        }
    }

    public static string[] Log(string name)
    {
        string path = Path.Combine(Root, name);
        // A record file that does not exist means no records, so callers get an empty array.
        return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
    }

    public static string Ftp(string nick, string file)
    {
        // For example, Ftp("u1001", "big.jpg") is Root/ftp/u1001/big.jpg.
        return Path.Combine(Root, "ftp", nick, file);
    }
}
