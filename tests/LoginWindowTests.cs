using System.Drawing;
using System.Windows.Forms;
using _24uploader;
using Xunit;

public class LoginWindowTests
{
    [Fact]
    public void LanguageMenuSwitchesTextsAndFlag()
    {
        Ui.Start();
        using (Form1 form = new Form1())
        {
            form.Show();
            Assert.Equal("Klientské číslo:", Ui.Get<Label>(form, "label1").Text);
            Assert.Equal("Přihlásit", Ui.Get<Button>(form, "bLogin").Text);

            Ui.Get<ToolStripMenuItem>(form, "nemcinaToolStripMenuItem").PerformClick();
            Assert.Equal("Kundennummer:", Ui.Get<Label>(form, "label1").Text);
            Assert.Equal("Passwort speichern?", Ui.Get<CheckBox>(form, "chSavePass").Text);
            Assert.Equal(Pixel(INIReader.langIconLoader("de")), Pixel(Ui.Get<ToolStripSplitButton>(form, "smLanguage").Image));

            Ui.Get<ToolStripMenuItem>(form, "languageToolStripMenuItem").PerformClick();
            Assert.Equal("Heslo:", Ui.Get<Label>(form, "label2").Text);
            Assert.Equal(Pixel(INIReader.langIconLoader("cs")), Pixel(Ui.Get<ToolStripSplitButton>(form, "smLanguage").Image));
        }
    }

    static Color Pixel(Image img)
    {
        return ((Bitmap)img).GetPixel(0, 0);
    }
}
