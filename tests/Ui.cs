/*
 * Lets the tests run the program's forms in process. Reflection reads private fields and calls
 * private methods by name. Until pumps the Windows Forms message loop while it polls a condition,
 * and Open waits for a form of one type to appear. Answer replies to a message box from a timer
 * tick, and CloseAll, TempDir and Image set up or remove windows and files. The assembly attribute
 * turns off parallel runs because the tests share one registry key, one queue file, one server
 * process and the open forms.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using _24uploader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's forms: reads their private controls and pumps the message loop.
/// </summary>
static class Ui
{
    /// <summary>
    /// Instance and static, public and non-public, so private control fields of a form can be
    /// found.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static T Get<T>(object o, string name)
    {
        // A wrong name makes GetField return null, so the call throws NullReferenceException.
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    public static object Call(object o, string name, params object[] args)
    {
        // Takes the first method with that name and argument count, so overloads with equal counts
        // are not told apart.
        return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
    }

    /// <summary>Installs the Windows Forms context, so background workers report to this thread.</summary>
    public static void Start()
    {
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
    }

    public static void Until(Func<bool> done, int ms = 20000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        // The condition is checked before the first pump. DoEvents lets clicks, worker callbacks
        // and timers run between checks. After the limit, which defaults to 20 seconds, a
        // TimeoutException ends the test.
        while (!done())
        {
            if (sw.ElapsedMilliseconds > ms)
            {
                throw new TimeoutException();
            }
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>Opens a login window and logs in with these texts typed.</summary>
    public static Form1 LogIn(string cn, string password)
    {
        Start();
        Form1 form = new Form1();
        form.Show();
        Get<TextBox>(form, "cn_input").Text = cn;
        Get<TextBox>(form, "pw_input").Text = password;
        Get<Button>(form, "bLogin").PerformClick();
        return form;
    }

    public static T Open<T>() where T : Form
    {
        T form = null;
        // The assignment inside the condition keeps the form that was found.
        Until(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null);
        return form;
    }

    /// <summary>Answers the next message box with this result; the function gives its caption once answered.</summary>
    public static Func<string> Answer(DialogResult result)
    {
        string caption = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 100;
        timer.Tick += (s, e) =>
        {
            // The box is found by its type name, MessageBoxForm.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                // Disposing the timer on the first box found means only one box is answered.
                timer.Dispose();
                caption = box.Text;
                // Setting DialogResult closes the modal box and hands this result to the code that
                // showed it.
                box.DialogResult = result;
            }
        };
        timer.Start();
        return () => caption;
    }

    /// <summary>Closes every window, the last opened first.</summary>
    public static void CloseAll()
    {
        // The list is copied first because closing changes OpenForms; the reverse order closes
        // later windows before earlier ones.
        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
        {
            form.Close();
            form.Dispose();
        }
        // Processes the messages that the closing queued.
        Application.DoEvents();
    }

    public static string TempDir(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "24uploader-tests", name);
        // Old contents are deleted so every test starts from an empty folder.
        if (Directory.Exists(dir))
        {
            Directory.Delete(dir, true);
        }
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static string Image(string path, int width, int height)
    {
        using (Bitmap bmp = new Bitmap(width, height))
        {
            // Only ".png" gets PNG data; every other name, ".gif" included, gets JPEG data.
            bmp.Save(path, path.EndsWith(".png") ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        return path;
    }
}
