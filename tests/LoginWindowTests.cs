/*
 * Drives the login window from start to finish against the local shop server. The constructor
 * starts a fresh server and clears the stored login and queue, and Dispose closes every window and
 * stops the server. xUnit builds a new instance for each Fact, so each test starts clean. The
 * tests cover switching language, a login that opens the uploader, wrong or empty input, an
 * unreachable server, the remembered password hash, the version check that starts the updater, and
 * sending a question.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _24uploader;
using Utility.ModifyRegistry;
using Xunit;

public class LoginWindowTests : IDisposable
{
    public LoginWindowTests()
    {
        // Shop.Start also deletes the stored nick and pass and empties the queue, so nothing
        // remembered by an earlier test leaks into this one.
        Shop.Start();
    }

    public void Dispose()
    {
        Ui.CloseAll();
        Shop.Stop();
    }

    [Fact]
    public void LanguageMenuSwitchesTextsAndFlag()
    {
        Ui.Start();
        Form1 form = new Form1();
        form.Show();
        Assert.Equal("Klientské číslo:", Ui.Get<Label>(form, "label1").Text);
        Assert.Equal("Přihlásit", Ui.Get<Button>(form, "bLogin").Text);

        // The menu click reloads every text from the German file, and the flag follows the
        // language.
        Ui.Get<ToolStripMenuItem>(form, "nemcinaToolStripMenuItem").PerformClick();
        Assert.Equal("Kundennummer:", Ui.Get<Label>(form, "label1").Text);
        Assert.Equal("Passwort speichern?", Ui.Get<CheckBox>(form, "chSavePass").Text);
        // Images are compared by their top-left pixel, not by reference.
        Assert.Equal(Pixel(INIReader.langIconLoader("de")), Pixel(Ui.Get<ToolStripSplitButton>(form, "smLanguage").Image));

        Ui.Get<ToolStripMenuItem>(form, "languageToolStripMenuItem").PerformClick();
        Assert.Equal("Heslo:", Ui.Get<Label>(form, "label2").Text);
        Assert.Equal(Pixel(INIReader.langIconLoader("cs")), Pixel(Ui.Get<ToolStripSplitButton>(form, "smLanguage").Image));
    }

    [Fact]
    public void LoginOpensTheUploaderWithNumberProductsAndAdvert()
    {
        // LogIn only clicks; Open then pumps messages until the uploader window exists.
        Form1 form = Ui.LogIn("1001", "heslo1");
        uploader up = Ui.Open<uploader>();
        Assert.False(form.Visible);
        Assert.Equal("1001", Ui.Get<Label>(up, "cn_label").Text);
        Assert.Equal("Fotografie 15x15", Ui.Get<ComboBox>(up, "cbChoice").Items[1].ToString());
        PictureBox advert = Ui.Get<PictureBox>(up, "reklama");
        // The advert arrives in the background; the hand cursor is awaited before its size is
        // checked.
        Ui.Until(() => advert.Cursor == Cursors.Hand);
        Assert.Equal(new Size(344, 66), advert.Image.Size);
    }

    [Fact]
    public void WrongPasswordOrEmptyNumberKeepTheLoginWindow()
    {
        Form1 form = Ui.LogIn("1001", "spatne");
        Button login = Ui.Get<Button>(form, "bLogin");
        // The button being enabled again marks the end of the failed attempt.
        Ui.Until(() => login.Enabled);
        Assert.Equal("Chybné klientské číslo nebo heslo", Ui.Get<ToolStripStatusLabel>(form, "l_progressStatus").Text);
        Assert.Empty(Application.OpenForms.OfType<uploader>());

        TextBox cn = Ui.Get<TextBox>(form, "cn_input");
        // An empty number is caught on click: the box turns pink and the button stays usable.
        cn.Text = "";
        login.PerformClick();
        Assert.Equal(Color.LightPink, cn.BackColor);
        Assert.True(login.Enabled);
    }

    [Fact]
    public void ServerDownShowsTheConnectionError()
    {
        // Stops the server the constructor started, so the login finds nothing to connect to.
        Shop.Stop();
        Form1 form = Ui.LogIn("1001", "heslo1");
        Ui.Until(() => Ui.Get<Button>(form, "bLogin").Enabled);
        Assert.Equal("Server není dostupný", Ui.Get<ToolStripStatusLabel>(form, "l_progressStatus").Text);
    }

    [Fact]
    public void RememberedPasswordLogsInWithTheStoredHash()
    {
        Ui.Start();
        Form1 first = new Form1();
        first.Show();
        // With save checked, the login stores the number and the MD5 of the password in the
        // registry.
        Ui.Get<CheckBox>(first, "chSavePass").Checked = true;
        Ui.Get<TextBox>(first, "cn_input").Text = "1001";
        Ui.Get<TextBox>(first, "pw_input").Text = "heslo1";
        Ui.Get<Button>(first, "bLogin").PerformClick();
        Ui.Open<uploader>();
        Ui.CloseAll();
        Assert.Equal(registration.md5("heslo1"), new ModifyRegistry().Read("pass"));

        Form1 next = new Form1();
        next.Show();
        CheckBox save = Ui.Get<CheckBox>(next, "chSavePass");
        Assert.True(save.Checked);
        // A stored hash disables the password box, and the login uses the hash instead.
        Assert.False(Ui.Get<TextBox>(next, "pw_input").Enabled);
        Assert.Equal("1001", Ui.Get<TextBox>(next, "cn_input").Text);
        Ui.Get<Button>(next, "bLogin").PerformClick();
        Ui.Open<uploader>().Close();

        // Unchecking deletes the stored hash at once and enables the password box again.
        save.Checked = false;
        Assert.Null(new ModifyRegistry().Read("pass"));
        Assert.True(Ui.Get<TextBox>(next, "pw_input").Enabled);
    }

    [Fact]
    public void NewerVersionClosesTheProgramAndStartsTheUpdater()
    {
        string data = Path.Combine(Path.GetTempPath(), "24uploader-tests", "shop-update.json");
        // The server's data is copied with subversion raised from 2 to 3, and the login answer
        // then carries the higher number.
        File.WriteAllText(data, File.ReadAllText(Path.Combine(Shop.Repo, "stubs", "shop.json")).Replace("\"subversion\": 2", "\"subversion\": 3"));
        Shop.Start("--data", data);
        new ModifyRegistry().Write("nick", "1001");
        new ModifyRegistry().Write("pass", registration.md5("heslo1"));
        // Flush writes the stored login out before the separate program process reads it.
        Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\24uploader").Flush();
        string log = Path.Combine(Path.GetTempPath(), "24updater.log");
        File.Delete(log);

        // The program runs as its own process because it is expected to end itself.
        using (Process program = Process.Start("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "24uploader.exe")))
        {
            // xdotool waits for that process's visible window titled exactly 24uploader, sleeps 2
            // seconds, and clicks at 208,44 inside it.
            Process.Start("xdotool", "search --sync --onlyvisible --pid " + program.Id + " --name ^24uploader$ sleep 2 mousemove --window %1 208 44 click 1").WaitForExit();
            // If the program is still running after 20 seconds, it is killed before the assert
            // fails, so it does not outlive the test.
            bool closed = program.WaitForExit(20000);
            if (!closed)
            {
                program.Kill();
            }
            Assert.True(closed);
        }
        // The updater writes this log file when it starts, and the file was deleted above, so its
        // appearance shows the updater ran.
        Ui.Until(() => File.Exists(log));
    }

    [Fact]
    public void QuestionReachesTheShopUnlessEmpty()
    {
        Ui.LogIn("1001", "heslo1");
        Ui.Get<ToolStripMenuItem>(Ui.Open<uploader>(), "položitDotazToolStripMenuItem").PerformClick();
        dotaz question = Ui.Open<dotaz>();
        // An empty question only shows a status text and is not sent.
        Ui.Get<Button>(question, "bSend").PerformClick();
        Assert.Equal("Nejprve položte dotaz", Ui.Get<ToolStripStatusLabel>(question, "lProces").Text);

        // The text holds &, = and #, so the exact match below shows they reach the shop unaltered.
        Ui.Get<TextBox>(question, "tDotaz").Text = "Kdy bude hotovo? 10x15 & 9x13 = 2 #3";
        Ui.Get<Button>(question, "bSend").PerformClick();
        // After a successful send, the window disposes itself.
        Ui.Until(() => question.IsDisposed);
        string[] log = Shop.Log("questions.log");
        Assert.Single(log);
        Assert.Contains("\"cn\": \"1001\", \"q\": \"Kdy bude hotovo? 10x15 & 9x13 = 2 #3\", \"machine\": \"", log[0]);

        // With the server gone, the send fails, the status shows it and the window stays open.
        Shop.Stop();
        Ui.Get<ToolStripMenuItem>(Ui.Open<uploader>(), "položitDotazToolStripMenuItem").PerformClick();
        question = Ui.Open<dotaz>();
        Ui.Get<TextBox>(question, "tDotaz").Text = "Kdy bude hotovo?";
        Ui.Get<Button>(question, "bSend").PerformClick();
        Ui.Until(() => Ui.Get<ToolStripStatusLabel>(question, "lProces").Text == "Dotaz se nepodařilo odeslat");
        Assert.False(question.IsDisposed);
    }

    static Color Pixel(Image img)
    {
        return ((Bitmap)img).GetPixel(0, 0);
    }
}
