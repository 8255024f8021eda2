/*
 * Tests LogoLink's behaviour: a click must lead to the expected address being written to the file
 * named by OPENED, and painting must put the emblem right of centre with the wordmark after it. A
 * subclass exposes the protected OnClick so a click can be raised without a mouse.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class LogoLinkTests
{
    class Logo : LogoLink
    {
        public void Press() { OnClick(EventArgs.Empty); }
    }

    [Fact]
    public void ClickOpensSite()
    {
        string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        string opened = Path.GetTempFileName();
        // Putting the stubs folder first on PATH makes programs found there win over same-named
        // ones for anything the click starts.
        Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("OPENED", opened);
        new Logo().Press();
        // Polls up to 50 times at 100 ms, about five seconds, because the file may be written
        // after Press returns.
        for (int i = 0; i < 50 && new FileInfo(opened).Length == 0; i++) Thread.Sleep(100);
        Assert.Equal("https://syrodor.com/\n", File.ReadAllText(opened));
    }

    [Fact]
    public void PaintsWordmarkRightOfEmblem()
    {
        LogoLink logo = new LogoLink();
        logo.Size = new Size(300, 24);
        logo.BackColor = Color.White;
        logo.ForeColor = Color.Blue;
        // The start values lie outside any real pixel column, so if either colour is never found
        // the final ordering check fails.
        int markLeft = 300, markRight = -1, wordLeft = 300;
        using (Bitmap bmp = new Bitmap(300, 24))
        {
            logo.DrawToBitmap(bmp, new Rectangle(0, 0, 300, 24));
            for (int x = 0; x < 300; x++)
                for (int y = 0; y < 24; y++)
                {
                    Color c = bmp.GetPixel(x, y);
                    // Blue pixels belong to the wordmark, greenish ones to the emblem.
                    if (c.B > c.G) wordLeft = Math.Min(wordLeft, x);
                    else if (c.G > c.B) { markLeft = Math.Min(markLeft, x); markRight = x; }
                }
        }
        // Blank left half, then the emblem, then the wordmark.
        Assert.True(150 < markLeft && markLeft < markRight && markRight < wordLeft && wordLeft < 300);
    }
}
