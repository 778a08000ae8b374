/*
 * Checks the iResize library directly. The first test runs one batch resize with an 1800x1200
 * limit over five files of which three need no change; the second parses resolution strings. The
 * batch test records every progress event and waits up to 20 seconds on the done event before
 * checking.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using iResize;
using Xunit;

public class ResizeTests
{
    [Fact]
    public void BatchResizesOnlyImagesOverTheLimit()
    {
        string dir = Ui.TempDir("resize-in");
        string big = Ui.Image(Path.Combine(dir, "big.jpg"), 3000, 2000);
        string small = Ui.Image(Path.Combine(dir, "small.png"), 800, 600);
        string gif = Ui.Image(Path.Combine(dir, "other.gif"), 3000, 2000);
        string square = Ui.Image(Path.Combine(dir, "square.png"), 2000, 2000);
        string broken = Path.Combine(dir, "broken.jpg");
        File.WriteAllText(broken, "not an image");

        // Expected results: 3000x2000 becomes 1800x1200 and 2000x2000 becomes 1800x1800. 800x600,
        // the gif and the unreadable file are passed through.
        resize rsz = new resize(1800, 1200);
        // appName names the temp subfolder that receives the resized copies, as fileDone of the
        // first step shows.
        rsz.appName = "iResizeTest";
        rsz.showProgress = true;
        List<resizeProgress> steps = new List<resizeProgress>();
        resizeProgress end = null;
        ManualResetEvent done = new ManualResetEvent(false);
        rsz.progress += (s, rp) => steps.Add(rp);
        rsz.done += (s, rp) => { end = rp; done.Set(); };
        foreach (string f in new[] { big, small, gif, square, broken })
        {
            rsz.addFile(f);
        }
        rsz.run();

        Assert.True(done.WaitOne(20000));
        // One progress event per file in the order added, and the last one reports 100 percent.
        Assert.Equal(5, steps.Count);
        Assert.Equal(100f, steps[4].percentsDone);
        Assert.Equal(5, end.doneCount);
        // doneCount counts all five files; skippedCount counts the three passed through: small,
        // gif and broken.
        Assert.Equal(3, end.skippedCount);
        Assert.Equal(Path.Combine(Path.GetTempPath(), "iResizeTest", "big.jpg"), steps[0].fileDone);
        using (Image img = Image.FromFile(steps[0].fileDone))
        {
            Assert.Equal(new Size(1800, 1200), img.Size);
            Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
        }
        // A skipped file reports its own original path as fileDone.
        Assert.Equal(small, steps[1].fileDone);
        // The gif is over the limit but still kept as is.
        Assert.Equal(gif, steps[2].fileDone);
        using (Image img = Image.FromFile(steps[3].fileDone))
        {
            Assert.Equal(new Size(1800, 1800), img.Size);
        }
        Assert.Equal(broken, steps[4].fileDone);
    }

    [Fact]
    public void ResolutionReadsAxBInEitherOrderAndIgnoresABadString()
    {
        // The sides can come in either order. div is 1200/1800, and optimalize(2000, 3000) scales
        // by 0.6 to 1200 by 1800.
        resolution res = new resolution("1200x1800");
        Assert.Equal(1800, res.sizeMax);
        Assert.Equal(1200, res.sizeMin);
        Assert.Equal(1200f / 1800f, res.div);
        Assert.True(res.hasLimit());
        Assert.Equal(new[] { 1200, 1800 }, res.optimalize(2000, 3000));

        // Text that cannot be parsed, and null, give a resolution without a limit rather than
        // throwing.
        Assert.False(new resolution("A4").hasLimit());
        Assert.False(new resolution((string)null).hasLimit());
    }
}
