/*
 * Shows a small window with a slider above a logo link and keeps the window title in step with the
 * slider's value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Form form = new Form();
        SliderBar slider = new SliderBar();
        LogoLink logo = new LogoLink();
        form.ClientSize = new Size(240, 56);
        slider.Dock = DockStyle.Top;
        slider.Height = 32;
        logo.Dock = DockStyle.Bottom;
        logo.Height = 24;
        form.Controls.Add(slider);
        form.Controls.Add(logo);
        EventHandler showValue = delegate { form.Text = "Value " + slider.Value; };
        slider.ValueChanged += showValue;
        // Called once by hand so the title shows the starting value before any ValueChanged event
        // fires.
        showValue(slider, EventArgs.Empty);
        Application.Run(form);
    }
}
