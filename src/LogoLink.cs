/*
 * Draws a clickable logo: a row of evenly spaced letters set flush right, with a line-drawn mark
 * to their left. Both are sized from the control's height and laid out again on every paint. A
 * click hands off to AppInfo.OpenSite.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

class LogoLink : Control
{
    /// <summary>
    /// Stroke colour of the logomark; the letters use ForeColor.
    /// </summary>
    public Color Mark = Color.FromArgb(0x9D, 0xAE, 0x8C);

    public LogoLink()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Cursor = Cursors.Hand;
    }

    protected override void OnClick(EventArgs e)
    {
        AppInfo.OpenSite();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.Clear(BackColor);
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

        const string w = "SYRODOR";
        using (Font f = new Font("Segoe UI", 7.5f))
        using (StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone())
        using (SolidBrush b = new SolidBrush(ForeColor))
        using (Pen pen = new Pen(Mark, Math.Max(1.2f, Height / 16f)))
        {
            // Each letter is measured alone and followed by a Height/9 gap, the last one included,
            // so the trailing gap becomes the right margin; at Height 18 the gap is 2.
            float gap = Height / 9f, total = 0;
            float[] ws = new float[w.Length];
            for (int i = 0; i < w.Length; i++)
            {
                ws[i] = g.MeasureString(w.Substring(i, 1), f, 100, sf).Width;
                total += ws[i] + gap;
            }
            float x = Width - total, ty = (Height - f.GetHeight(g)) / 2;
            for (int i = 0; i < w.Length; i++)
            {
                g.DrawString(w.Substring(i, 1), f, b, x, ty, sf);
                x += ws[i] + gap;
            }
            // The mark fills a square of side Height - 2 set 1 pixel from the top and ending
            // Height/3 left of the text; k scales 100-unit coordinates, so Height 18 gives s 16
            // and k 0.16.
            float s = Height - 2, k = s / 100f;
            float ox = Width - total - s - Height / 3f, oy = 1f;
            pen.LineJoin = LineJoin.Round;
            PointF[] outer = {
                P(50, 4, k, ox, oy), P(89.837f, 27, k, ox, oy), P(89.837f, 73, k, ox, oy),
                P(50, 96, k, ox, oy), P(10.163f, 73, k, ox, oy), P(10.163f, 27, k, ox, oy)
            };
            PointF[] inner = {
                P(50, 21.48f, k, ox, oy), P(89.837f, 50, k, ox, oy), P(50, 78.52f, k, ox, oy), P(10.163f, 50, k, ox, oy)
            };
            g.DrawPolygon(pen, outer);
            g.DrawPolygon(pen, inner);
            // Both diagonals join vertices three indices apart, so they cross at the hexagon's
            // centre.
            g.DrawLine(pen, outer[5], outer[2]);
            g.DrawLine(pen, outer[1], outer[4]);
        }
    }

    // Logomark geometry, 100x100 box.
    private static PointF P(float x, float y, float k, float ox, float oy)
    {
        // Scales a design-box point by k, then shifts it by ox and oy.
        return new PointF(ox + x * k, oy + y * k);
    }
}
