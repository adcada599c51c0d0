using System;
using System.Windows.Forms;
using FeedBack;

static class Program
{
    /// <summary>
    /// Shows a TrackSlider filling a form, starting at the value given as the first argument, and
    /// prints the chosen value when the form is closed.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        TrackSlider slider = new TrackSlider();
        slider.Dock = DockStyle.Fill;
        if (args.Length > 0)
        {
            slider.Value = int.Parse(args[0]);
        }
        Form form = new Form();
        form.Text = "TrackSlider";
        form.ClientSize = slider.Size;
        form.Controls.Add(slider);
        Application.Run(form);
        Console.WriteLine(slider.Value);
    }
}
