/*
 * Tests drive SliderBar's protected mouse, wheel and key handlers through a subclass that counts
 * ValueChanged events in Raised. Together they fix the range 0 to 100, the step size for each
 * input and clamping at both ends. They also check that setting Value in code, or a step that
 * cannot move the value, raises no event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class SliderBarTests
{
    class Slider : SliderBar
    {
        public int Raised;
        public Slider() { Width = 120; Height = 20; ValueChanged += delegate { Raised++; }; }
        public void Mouse(MouseButtons b, int x) { OnMouseDown(new MouseEventArgs(b, 1, x, 10, 0)); }
        public void Drag(MouseButtons b, int x) { OnMouseMove(new MouseEventArgs(b, 0, x, 10, 0)); }
        public void Wheel(int delta) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 60, 10, delta)); }
        public void Key(Keys k) { OnKeyDown(new KeyEventArgs(k)); }
        public bool Input(Keys k) { return IsInputKey(k); }
    }

    [Fact]
    public void MouseSetsValueFromPositionAndClamps()
    {
        Slider s = new Slider();
        // On the 120-pixel width set by the subclass, x = 60 is halfway across, so Value becomes
        // 50.
        s.Mouse(MouseButtons.Left, 60);
        Assert.Equal(50, s.Value);
        Assert.Equal(1, s.Raised);
        s.Drag(MouseButtons.Left, -40);
        Assert.Equal(0, s.Value);
        s.Drag(MouseButtons.Left, 400);
        Assert.Equal(100, s.Value);
        // A move with no button held is not a drag, so Value stays at 100.
        s.Drag(MouseButtons.None, 60);
        Assert.Equal(100, s.Value);
    }

    [Fact]
    public void KeysStepByOneOrTenAndJumpToEnds()
    {
        Slider s = new Slider();
        s.Key(Keys.Right); s.Key(Keys.Up);
        Assert.Equal(2, s.Value);
        // Holding Control turns the one-step arrow into a step of ten, so 2 becomes 12.
        s.Key(Keys.Right | Keys.Control);
        Assert.Equal(12, s.Value);
        s.Key(Keys.Left); s.Key(Keys.Down);
        Assert.Equal(10, s.Value);
        s.Key(Keys.Down | Keys.Control);
        Assert.Equal(0, s.Value);
        s.Key(Keys.End);
        Assert.Equal(100, s.Value);
        s.Key(Keys.Home);
        Assert.Equal(0, s.Value);
        Assert.True(s.Input(Keys.Left) && s.Input(Keys.Right) && s.Input(Keys.Up) && s.Input(Keys.Down));
    }

    [Fact]
    public void WheelStepsByFiveAndSkipsEventAtLimit()
    {
        Slider s = new Slider();
        // Any positive delta, even 1, moves one step of 5 rather than a share of 120.
        s.Wheel(1);
        Assert.Equal(5, s.Value);
        s.Wheel(-360);
        Assert.Equal(0, s.Value);
        Assert.Equal(2, s.Raised);
        // Setting Value directly raises no event, and a wheel step already at 100 changes nothing
        // and raises none, so Raised stays 2.
        s.Value = 100;
        s.Wheel(120);
        Assert.Equal(100, s.Value);
        Assert.Equal(2, s.Raised);
    }

    [Fact]
    public void ValueClampsWithoutEvent()
    {
        Slider s = new Slider();
        s.Value = 150;
        Assert.Equal(100, s.Value);
        s.Value = -5;
        Assert.Equal(0, s.Value);
        Assert.Equal(0, s.Raised);
    }

    [Fact]
    public void PaintsAccentLeftOfThumbAndTrackWhenDisabled()
    {
        Slider s = new Slider();
        Color accent = s.Accent, track = s.Track;
        s.Value = 30;
        // Value 30 puts the thumb roughly 30 percent across, so x = 20 falls in the accent fill
        // and x = 80 on the plain track.
        Assert.Equal(accent.ToArgb(), Pixel(s, 20));
        Assert.Equal(track.ToArgb(), Pixel(s, 80));
        s.Enabled = false;
        Assert.Equal(track.ToArgb(), Pixel(s, 20));
    }

    static int Pixel(Control c, int x)
    {
        using (Bitmap bmp = new Bitmap(c.Width, c.Height))
        {
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            // Samples the middle row, where the track is expected to run.
            return bmp.GetPixel(x, c.Height / 2).ToArgb();
        }
    }
}
