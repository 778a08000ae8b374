using System.Collections.Generic;
using System.Drawing;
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

        resize rsz = new resize(1800, 1200);
        rsz.appName = "iResizeTest";
        rsz.showProgress = true;
        List<resizeProgress> steps = new List<resizeProgress>();
        resizeProgress end = null;
        ManualResetEvent done = new ManualResetEvent(false);
        rsz.progress += (s, rp) => steps.Add(rp);
        rsz.done += (s, rp) => { end = rp; done.Set(); };
        foreach (string f in new[] { big, small, gif })
        {
            rsz.addFile(f);
        }
        rsz.run();

        Assert.True(done.WaitOne(20000));
        Assert.Equal(3, steps.Count);
        Assert.Equal(100f, steps[2].percentsDone);
        Assert.Equal(3, end.doneCount);
        Assert.Equal(2, end.skippedCount);
        Assert.Equal(Path.Combine(Path.GetTempPath(), "iResizeTest", "big.jpg"), steps[0].fileDone);
        using (Image img = Image.FromFile(steps[0].fileDone))
        {
            Assert.Equal(new Size(1800, 1200), img.Size);
        }
        Assert.Equal(small, steps[1].fileDone);
        Assert.Equal(gif, steps[2].fileDone);
    }

    [Fact]
    public void ResolutionReadsAxBInEitherOrderAndIgnoresABadString()
    {
        resolution res = new resolution("1200x1800");
        Assert.Equal(1800, res.sizeMax);
        Assert.Equal(1200, res.sizeMin);
        Assert.Equal(1200f / 1800f, res.div);
        Assert.True(res.hasLimit());
        Assert.Equal(new[] { 1200, 1800 }, res.optimalize(2000, 3000));

        Assert.False(new resolution("A4").hasLimit());
        Assert.False(new resolution((string)null).hasLimit());
    }
}
