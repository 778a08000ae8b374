/*
 * Drives the uploader window after a login. Files are dropped by calling its drag handlers through
 * reflection. The tests check the list, the queue file, what reaches the shop's FTP folder and
 * upload records, resizing for an order, error reports and logging out. The field initializer
 * makes an empty photos folder for each test, since xUnit builds a new instance per test. Each
 * test starts the server itself, and Dispose closes windows and stops the server.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _24uploader;
using Xunit;

public class UploaderWindowTests : IDisposable
{
    readonly string dir = Ui.TempDir("photos");

    public void Dispose()
    {
        Ui.CloseAll();
        Shop.Stop();
    }

    /// <summary>
    /// Passes these arguments to the server, such as --no-ftp.
    /// </summary>
    uploader LogIn(params string[] shopArgs)
    {
        Shop.Start(shopArgs);
        Ui.LogIn("1001", "heslo1");
        return Ui.Open<uploader>();
    }

    /// <summary>Drags these files onto the window and drops them.</summary>
    static void Drop(uploader up, params string[] files)
    {
        DataObject data = new DataObject();
        data.SetData(DataFormats.FileDrop, files);
        // The first file is also given under the "FileName" format.
        data.SetData("FileName", new[] { files[0] });
        // Copy is the only allowed effect and Effect starts at None, so the check below shows that
        // OnDragOn accepted the drop before OnDragDrop runs.
        DragEventArgs e = new DragEventArgs(data, 0, 100, 100, DragDropEffects.Copy, DragDropEffects.None);
        Ui.Call(up, "OnDragOn", up, e);
        Assert.Equal(DragDropEffects.Copy, e.Effect);
        Ui.Call(up, "OnDragDrop", up, e);
    }

    static ListView Queue(uploader up)
    {
        return Ui.Get<ListView>(up, "documentQueue2");
    }

    [Fact]
    public void DroppedFilesJoinTheQueueAndShowStepTwo()
    {
        uploader up = LogIn();
        Assert.False(Ui.Get<Button>(up, "bUpload").Visible);
        string a = Ui.Image(Path.Combine(dir, "a.jpg"), 400, 200);
        string b = Ui.Image(Path.Combine(dir, "b.png"), 300, 300);

        Drop(up, a, b);
        // The list shows file names in drop order.
        Assert.Equal(new[] { "a.jpg", "b.png" }, Queue(up).Items.Cast<ListViewItem>().Select(i => i.Text));
        Assert.Equal("2", Ui.Get<Label>(up, "l_souboru").Text);
        // The thumbnail keeps the 2:1 shape of the 400x200 image: 50 by 25.
        Assert.Equal(new Size(50, 25), Ui.Get<PictureBox>(up, "thumbnail").Size);
        Assert.True(Ui.Get<Button>(up, "bUpload").Visible);
        Assert.True(Ui.Get<Button>(up, "bOrder").Visible);
        // The queue file keeps the full paths, in the same order.
        Assert.Equal(new[] { a, b }, new db().items);
    }

    [Fact]
    public void NextWindowOffersTheKeptQueue()
    {
        uploader up = LogIn();
        string a = Ui.Image(Path.Combine(dir, "a.jpg"), 400, 200);
        Drop(up, a);
        // Closing the uploader brings the login window back.
        up.Close();
        Form1 form = Ui.Open<Form1>();
        Ui.Get<TextBox>(form, "pw_input").Text = "heslo1";

        // Answer must be armed before the click because the box is modal. Yes accepts the kept
        // queue, which refills the list.
        Ui.Answer(DialogResult.Yes);
        Ui.Get<Button>(form, "bLogin").PerformClick();
        up = Ui.Open<uploader>();
        Ui.Until(() => Queue(up).Items.Count == 1);
        Assert.True(Ui.Get<Button>(up, "bUpload").Visible);
        up.Close();

        Ui.Get<TextBox>(form, "pw_input").Text = "heslo1";
        // No discards the kept queue, and the file becomes empty.
        Ui.Answer(DialogResult.No);
        Ui.Get<Button>(form, "bLogin").PerformClick();
        up = Ui.Open<uploader>();
        Ui.Until(() => new db().isEmpty);
        Assert.Empty(Queue(up).Items);
    }

    [Fact]
    public void GalleryUploadSendsFilesUnchangedAndEmptiesTheQueue()
    {
        uploader up = LogIn();
        // The accented name lands as "Leto.jpg", while the record keeps "Léto.jpg" as origFilename
        // and product null.
        string big = Ui.Image(Path.Combine(dir, "Léto.jpg"), 3000, 2000);
        string doc = Path.Combine(dir, "list.pdf");
        File.WriteAllText(doc, "%PDF-1.4");
        // Spaces, & and # survive in the name because the FTP path is escaped.
        string marked = Ui.Image(Path.Combine(dir, "a & b #1.jpg"), 40, 20);
        Drop(up, big, doc, marked);

        Ui.Get<Button>(up, "bUpload").PerformClick();
        Ui.Until(() => Shop.Log("uploads.log").Length == 3);
        Assert.Empty(Queue(up).Items);
        Assert.True(new db().isEmpty);
        // Byte equality shows the 3000x2000 image was not resized for a gallery upload.
        Assert.Equal(File.ReadAllBytes(big), File.ReadAllBytes(Shop.Ftp("u1001", "Leto.jpg")));
        Assert.Equal(File.ReadAllBytes(doc), File.ReadAllBytes(Shop.Ftp("u1001", "list.pdf")));
        Assert.Contains("\"file\": \"Leto.jpg\", \"origFilename\": \"Léto.jpg\", \"product\": null", Shop.Log("uploads.log")[0]);
        Assert.True(File.Exists(Shop.Ftp("u1001", "a & b #1.jpg")));
        // The third record belongs to the third dropped file, so records follow drop order.
        Assert.Contains("\"file\": \"a & b #1.jpg\", \"origFilename\": \"a & b #1.jpg\"", Shop.Log("uploads.log")[2]);
    }

    [Fact]
    public void RefusedOrUnansweredUploadReportIsShown()
    {
        Shop.Start();
        Form1 form = Ui.LogIn("1001", "heslo1");
        Ui.Open<uploader>();
        foreach (string shop in new[] { "refuses", "down" })
        {
            Func<string> caption = Ui.Answer(DialogResult.OK);
            // The first round runs with the server up and the second with it stopped; Answer is
            // armed anew before each call.
            form.sendFile("never-sent.jpg");
            Ui.Until(() => caption() != null);
            Assert.Equal("Chyba při odesílání", caption());
            // Stopping twice is harmless because Stop checks HasExited.
            Shop.Stop();
        }
    }

    [Fact]
    public void OrderOffersTheBetterSizeAndResizesToItButNotTheNextGalleryUpload()
    {
        uploader up = LogIn();
        string big = Ui.Image(Path.Combine(dir, "big.jpg"), 3000, 2000);
        string small = Ui.Image(Path.Combine(dir, "small.jpg"), 900, 600);
        Drop(up, big, small);
        ComboBox choice = Ui.Get<ComboBox>(up, "cbChoice");
        // Index 1 selects the product whose optimal size the label then shows.
        choice.SelectedIndex = 1;
        Assert.Equal("Optimální velikost: 1500x1500", Ui.Get<Label>(up, "infoText").Text);

        // Yes accepts the offered change of product. The selection then moves to index 0, the big
        // image is sent at 1800x1200, and both records carry product "foto-10x15".
        Func<string> caption = Ui.Answer(DialogResult.Yes);
        Ui.Get<Button>(up, "bOrder").PerformClick();
        Ui.Until(() => Shop.Log("uploads.log").Length == 2);
        Assert.Equal("Změna výběru", caption());
        Assert.False(Ui.Get<Label>(up, "l_stav").Visible);
        Assert.Equal(0, choice.SelectedIndex);
        using (Image sent = Image.FromFile(Shop.Ftp("u1001", "big.jpg")))
        {
            Assert.Equal(new Size(1800, 1200), sent.Size);
        }
        // 900x600 is under the limit and arrives byte for byte.
        Assert.Equal(File.ReadAllBytes(small), File.ReadAllBytes(Shop.Ftp("u1001", "small.jpg")));
        Assert.All(Shop.Log("uploads.log"), line => Assert.Contains("\"product\": \"foto-10x15\"", line));

        // A gallery upload after the order sends 3000x2000 unchanged, so the order's resizing does
        // not carry over.
        string next = Ui.Image(Path.Combine(dir, "next.jpg"), 3000, 2000);
        Drop(up, next);
        Ui.Get<Button>(up, "bUpload").PerformClick();
        Ui.Until(() => Shop.Log("uploads.log").Length == 3);
        Assert.Equal(File.ReadAllBytes(next), File.ReadAllBytes(Shop.Ftp("u1001", "next.jpg")));
    }

    [Fact]
    public void OrderResizesASquareImageAndSendsAnUnreadableOneUnchanged()
    {
        uploader up = LogIn();
        string square = Ui.Image(Path.Combine(dir, "square.jpg"), 3000, 3000);
        string broken = Path.Combine(dir, "broken.jpg");
        File.WriteAllText(broken, "not an image");
        Drop(up, square, broken);
        // No box is answered here; the square image arrives at 1500x1500, and the unreadable file
        // arrives byte for byte.
        Ui.Get<ComboBox>(up, "cbChoice").SelectedIndex = 1;

        Ui.Get<Button>(up, "bOrder").PerformClick();
        Ui.Until(() => Shop.Log("uploads.log").Length == 2);
        using (Image sent = Image.FromFile(Shop.Ftp("u1001", "square.jpg")))
        {
            Assert.Equal(new Size(1500, 1500), sent.Size);
        }
        Assert.Equal(File.ReadAllBytes(broken), File.ReadAllBytes(Shop.Ftp("u1001", "broken.jpg")));
    }

    [Fact]
    public void RefusedTransferKeepsTheQueueAndOffersStepTwoAgain()
    {
        // The server is started with --no-ftp, under which the transfer fails.
        uploader up = LogIn("--no-ftp");
        string a = Ui.Image(Path.Combine(dir, "a.jpg"), 400, 200);
        Drop(up, a);

        Ui.Get<Button>(up, "bUpload").PerformClick();
        ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(up, "uploaderLabel");
        Ui.Until(() => status.Text == "Chyba při odesílání");
        // After the failure, the upload button is offered again, the list and queue file keep the
        // file, and no record exists.
        Assert.True(Ui.Get<Button>(up, "bUpload").Visible);
        Assert.Single(Queue(up).Items);
        Assert.Equal(new[] { a }, new db().items);
        Assert.Empty(Shop.Log("uploads.log"));
    }

    [Fact]
    public void LogOutRemovesResizedCopiesAndShowsTheLoginWindow()
    {
        uploader up = LogIn();
        // A file placed in the temp folder of resized copies must disappear at logout, together
        // with the folder.
        string copies = Path.Combine(Path.GetTempPath(), "24uploader");
        Ui.Image(Path.Combine(Directory.CreateDirectory(copies).FullName, "a.jpg"), 10, 10);

        Ui.Get<ToolStripMenuItem>(up, "konecToolStripMenuItem1").PerformClick();
        Form1 form = Ui.Open<Form1>();
        Ui.Until(() => form.Visible);
        Assert.False(Directory.Exists(copies));
        Assert.Equal("Odhlášeno", Ui.Get<ToolStripStatusLabel>(form, "l_progressStatus").Text);
        // The password box is emptied on logout.
        Assert.Equal("", Ui.Get<TextBox>(form, "pw_input").Text);
    }
}
