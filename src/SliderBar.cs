/*
 * A horizontal slider for an integer from 0 to 100, drawn as a rounded track, a filled part and a
 * round thumb. Dragging, the wheel and keys all go through SetByUser, which clamps, repaints and
 * raises ValueChanged only on a real change. The Value setter clamps and repaints but raises no
 * event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

class SliderBar : Control
{
    public Color Accent = Color.DodgerBlue, Track = Color.Gray;
    private int val;
    public event EventHandler ValueChanged;
    public SliderBar()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        TabStop = true;
    }

    public int Value
    {
        get { return val; }
        set { val = Math.Max(0, Math.Min(100, value)); Invalidate(); }
    }
    private void SetByUser(int v)
    {
        v = Math.Max(0, Math.Min(100, v));
        if (v == val) return;
        val = v; Invalidate();
        if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Thumb radius, leaving 2 pixels above and below; the track runs from R + 2 to Width - R - 2.
    /// </summary>
    private int R { get { return Height / 2 - 2; } }

    private void FromMouse(int x)
    {
        // Inverts the thumb position used in OnPaint: with Width 104 and Height 24, R is 10, the
        // track spans 80 pixels from 12, and x 52 gives 50.
        SetByUser((int)Math.Round((x - R - 2) * 100.0 / (Width - 2 * R - 4)));
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        // Taking focus on click lets the keys work afterwards.
        Focus();
        if (e.Button == MouseButtons.Left) FromMouse(e.X);
    }
    protected override void OnMouseMove(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left) FromMouse(e.X);
    }
    protected override void OnMouseWheel(MouseEventArgs e)
    {
        // Each wheel event moves 5, whatever the size of Delta.
        SetByUser(val + (e.Delta > 0 ? 5 : -5));
    }
    protected override bool IsInputKey(Keys k)
    {
        // Claiming the arrows as input keys sends them to OnKeyDown instead of moving focus.
        if (k == Keys.Left || k == Keys.Right || k == Keys.Up || k == Keys.Down) return true;
        return base.IsInputKey(k);
    }
    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Down) SetByUser(val - (e.Control ? 10 : 1));
        else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Up) SetByUser(val + (e.Control ? 10 : 1));
        else if (e.KeyCode == Keys.Home) SetByUser(0);
        else if (e.KeyCode == Keys.End) SetByUser(100);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.Clear(BackColor);
        int r = R, cy = Height / 2;
        int x0 = r + 2, x1 = Width - r - 2;
        int thx = x0 + (int)Math.Round((x1 - x0) * val / 100.0);
        float th = Math.Max(4f, Height / 7f);
        // A disabled slider draws its filled part and dot in the track colour.
        Color accent = Enabled ? Accent : Track;
        using (Pen p = new Pen(Track, th))
        {
            p.StartCap = p.EndCap = LineCap.Round;
            g.DrawLine(p, x0, cy, x1, cy);
        }
        using (Pen p = new Pen(accent, th))
        {
            p.StartCap = p.EndCap = LineCap.Round;
            g.DrawLine(p, x0, cy, thx, cy);
        }
        // Filling with BackColor hides the track under the thumb before the outline and accent dot
        // are drawn.
        using (SolidBrush b = new SolidBrush(BackColor))
            g.FillEllipse(b, thx - r, cy - r, 2 * r, 2 * r);
        using (Pen p = new Pen(Track, 1f))
            g.DrawEllipse(p, thx - r, cy - r, 2 * r, 2 * r);
        int d = Math.Max(3, r * 6 / 10);
        using (SolidBrush b = new SolidBrush(accent))
            g.FillEllipse(b, thx - d, cy - d, 2 * d, 2 * d);
    }
}
