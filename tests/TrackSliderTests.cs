/*
 * Exercises TrackSlider inside a shown 300 by 80 form. The constructor finds the scale, the bar
 * and the handle by child index. Tests then set Value, move the real cursor and raise protected
 * handlers by reflection, checking clamping, handle position, resizing and the drawn scale.
 * Parallel runs are disabled because every test moves the one system cursor.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using FeedBack;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TrackSliderTests
{
    TrackSlider slider = new TrackSlider();
    Control bar, track, marks;

    public TrackSliderTests()
    {
        var form = new Form { ClientSize = new Size(300, 80) };
        form.Controls.Add(slider);
        form.Show();
        // These indices rely on TrackSlider's child order: the first child holds the scale, then
        // the bar, and the handle is the bar's first child.
        marks = slider.Controls[0].Controls[0];
        bar = slider.Controls[0].Controls[1];
        track = bar.Controls[0];
    }

    /// <summary>
    /// Calls a protected Control method such as OnClick by name, so its handler runs without real
    /// input.
    /// </summary>
    static void Raise(Control c, string on, object args)
    {
        typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new[] { args });
    }

    void MoveTo(int barX)
    {
        // DoEvents lets queued window messages run before the test reads any values.
        Cursor.Position = bar.PointToScreen(new Point(barX, bar.Height / 2));
        Application.DoEvents();
    }

    /// <summary>
    /// The range of track.Left, from 0 at value 0 to Travel at value 100.
    /// </summary>
    int Travel { get { return bar.Width - track.Width; } }

    [Fact]
    public void ValueIsClampedAndPlacesTheHandle()
    {
        slider.Value = 30;
        Assert.Equal(30, slider.Value);
        Assert.Equal(30, ((ProgressBar)bar).Value);
        // For example, with a Travel of 260, value 30 puts the handle at 78.
        Assert.Equal(30 * Travel / 100, track.Left);
        slider.Value = 150;
        Assert.Equal(100, slider.Value);
        Assert.Equal(Travel, track.Left);
        slider.Value = -5;
        Assert.Equal(0, slider.Value);
        Assert.Equal(0, track.Left);
    }

    [Fact]
    public void ClickOnTheBarCentresTheHandleUnderTheCursor()
    {
        // Puts the handle centre at three quarters of the travel, so the value is 75. The range
        // allows for integer rounding.
        int x = track.Width / 2 + Travel * 3 / 4;
        MoveTo(x);
        Raise(bar, "OnClick", System.EventArgs.Empty);
        Assert.InRange(slider.Value, 74, 75);
        Assert.InRange(track.Left + track.Width / 2 - x, -2, 0);
    }

    [Fact]
    public void DragFollowsTheCursorOnlyWhileHeld()
    {
        // Moves before the press and after the release leave the value alone. While the button is
        // held, the value follows the cursor and is clamped at 0 and 100.
        Assert.Equal(0, DragTo(bar.Width / 2));
        Raise(track, "OnMouseDown", Press);
        Assert.Equal(50, DragTo(bar.Width / 2));
        Assert.Equal(100, DragTo(bar.Width + 40));
        Assert.Equal(0, DragTo(-40));
        Raise(track, "OnMouseUp", Press);
        Assert.Equal(0, DragTo(bar.Width / 2));
    }

    /// <summary>
    /// Its coordinates are 0,0, so the expected values come from the cursor position set by MoveTo.
    /// </summary>
    static readonly MouseEventArgs Press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

    int DragTo(int barX)
    {
        MoveTo(barX);
        Raise(track, "OnMouseMove", Press);
        return slider.Value;
    }

    [Fact]
    public void ResizeKeepsTheHandleAsTallAsTheBarAndAtItsValue()
    {
        slider.Value = 40;
        slider.Size = new Size(500, 120);
        Application.DoEvents();
        Assert.True(bar.Width > 400);
        Assert.Equal(bar.Height, track.Height);
        Assert.Equal(40 * Travel / 100, track.Left);
        Assert.Equal(40, slider.Value);
    }

    [Fact]
    public void ScaleAndLabelsLineUpWithTheHandle()
    {
        slider.Value = 50;
        var image = new Bitmap(marks.Width, marks.Height);
        marks.DrawToBitmap(image, new Rectangle(Point.Empty, marks.Size));
        // One step is a twentieth of the travel, or 5 units. The long tick at the centre spans the
        // full height, and a short tick one step left reaches only the lower half. The label boxes
        // sit between values 0 and 10 and between 90 and 100.
        int centre = track.Left + track.Width / 2, step = Travel / 20, shortTick = centre - step, half = marks.Height / 2;
        Assert.True(Dark(image, centre - 1, 1, 3, 1) && Dark(image, centre - 1, marks.Height - 2, 3, 1));
        Assert.True(Dark(image, shortTick - 1, marks.Height * 3 / 4, 3, 1));
        Assert.False(Dark(image, shortTick - 1, half - 2, 3, 1));
        Assert.True(Dark(image, track.Width / 2 + 3, 0, step * 2 - 6, half));
        Assert.True(Dark(image, centre + step * 8 + 3, 0, step * 2 - 6, half));
    }

    /// <summary>
    /// True if any pixel in the rectangle has a brightness below 0.3.
    /// </summary>
    static bool Dark(Bitmap image, int left, int top, int width, int height)
    {
        for (int x = left; x < left + width; x++)
            for (int y = top; y < top + height; y++)
                if (image.GetPixel(x, y).GetBrightness() < 0.3f) return true;
        return false;
    }
}
