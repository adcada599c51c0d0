/*
 * Shows a 0–100 ProgressBar with a button thumb laid over it and a tick scale above it. Clicks on
 * the bar and drags of the thumb turn the cursor's X position into a percentage, and refreshTrack
 * clamps that percentage, stores it in the field, sets the bar and moves the thumb. Resize and
 * Load re-place the thumb from the stored value. Ticks and thumb positions share the same span,
 * bar width minus thumb width, so tick i lines up with the thumb's centre at value 5·i.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FeedBack
{
    public partial class TrackSlider : UserControl
    {
        /// <summary>
        /// Added to the bar's Controls, so its Location is in the bar's client coordinates.
        /// </summary>
        private Button track = new Button();
        /// <summary>
        /// True between MouseDown and MouseUp on the thumb; only then do thumb MouseMove events
        /// re-read the cursor.
        /// </summary>
        private bool mouseDown = false;

        public TrackSlider()
        {
            InitializeComponent();
            track.Text = "^";
            track.TextAlign = ContentAlignment.TopCenter;
            track.Height = sliderBar.Size.Height;
            track.Width = 20;
            track.Margin = new Padding(0);
            refreshTrack(value);
            sliderBar.Controls.Add(track);
            sliderBar.Invalidate();
            track.MouseDown += new MouseEventHandler(Track_MouseDown);
            track.MouseUp += new MouseEventHandler(Track_MouseUp);
            track.MouseMove += new MouseEventHandler(Track_MouseMove);
        }

        private void Track_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                refreshTrack();
            }
        }

        private void Track_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void Track_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
        }

        private int value = 0;
        public int Value
        {
            get
            {
                return value;
            }
            // Here value is the assigned value, which shadows the field; refreshTrack clamps it
            // and writes the field.
            set
            {
                refreshTrack(value);
            }
        }

        /// <summary>
        /// Clamping first keeps the ProgressBar from rejecting values outside its default 0–100
        /// range.
        /// </summary>
        private void refreshTrack(int setValue)
        {
            if (setValue < 0) setValue = 0;
            if (setValue > 100) setValue = 100;
            sliderBar.Value = setValue;
            value = setValue;

            // Multiplying before dividing keeps integer precision: bar 223, thumb 20, value 50
            // gives 50*203/100 = 101.
            track.Location = new Point(setValue * (sliderBar.Width - track.Width) / 100, 0);
            track.Invalidate();
            sliderBar.Invalidate();
        }

        private void refreshTrack()
        {
            // Avoids dividing by zero when the bar is no wider than the thumb.
            if (sliderBar.Width == track.Width) return;
            // Subtracting half the thumb width aims the thumb's centre at the cursor: bar 223,
            // thumb 20, cursor at 111 gives pX 101, then 101*100/203 = 49.
            int pX = sliderBar.PointToClient(Control.MousePosition).X - track.Width / 2;
            // Integer division truncates, and a cursor left of the bar gives a negative result that
            // the overload below clamps to 0.
            refreshTrack(pX * 100 / (sliderBar.Width - track.Width));
        }

        private void sliderBar_Click(object sender, EventArgs e)
        {
            refreshTrack();
        }

        private void sliderBar_Resize(object sender, EventArgs e)
        {
            track.Margin = new Padding(0);
            // Makes the thumb fill the bar's height.
            track.Height = sliderBar.Height- track.Margin.Top - track.Margin.Bottom;
            refreshTrack(value);
        }

        private void markPanel_Paint(object sender, PaintEventArgs e)
        {
            //Do pretty pictures
            for (int i = 0; i < 21; i++)
            {
                // Ticks run in 5% steps: 0, 10 and 20 span the full height, 5 and 15 three
                // quarters, the rest half.
                float lineX = dimX(i);


                PointF lineFrom;
                if (i == 0 || i == 10 || i == 20)
                {
                    lineFrom = new PointF(lineX, 0);
                }
                else if (i == 5 || i == 15)
                {
                    lineFrom = new PointF(lineX, markPanel.Height * 0.25f);
                }
                else
                {
                    lineFrom = new PointF(lineX, markPanel.Height * 0.5f);
                }
                Pen pen = new Pen(Color.Black, 2);
                e.Graphics.DrawLine(pen, lineFrom, new PointF(lineX, markPanel.Height));
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                StringFormat sf2 = new StringFormat();
                sf2.Alignment = StringAlignment.Far;
                // The font is a quarter of the panel height, but never smaller than 2.
                Font myFont = new Font(SystemFonts.DefaultFont.FontFamily, (Math.Abs(markPanel.Height * 0.25f) > 2) ? Math.Abs(markPanel.Height * 0.25f) : 2);
                // The right label box runs from the middle tick to the last tick and is
                // far-aligned, so "Very High" ends at the last tick.
                RectangleF rf2 = new RectangleF(dimX(10), 0, dimX(10, false), markPanel.Height * 0.5f);
                RectangleF rf = new RectangleF(dimX(0), 0, dimX(10, false), markPanel.Height * 0.5f);
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                e.Graphics.DrawString("Very Low", myFont, System.Drawing.SystemBrushes.WindowText, rf, sf);
                e.Graphics.DrawString("Very High", myFont, System.Drawing.SystemBrushes.WindowText, rf2, sf2);
                pen.Dispose();
                myFont.Dispose();
                sf.Dispose();
                sf2.Dispose();
            }
        }

        private float dimX(int i)
        {
            return dimX(i, true);
        }

        /// <summary>
        /// Panel 223 and thumb 20 give a 203 span, so i=10 is 10 + 101.5 = 111.5.
        /// </summary>
        private float dimX(int i, bool incGapConst)
        {
            if (incGapConst)
            {
                return track.Width / 2.0f + i * (markPanel.Width - track.Width) / 20.0f;
            }
            else
            {
                return i * (markPanel.Width - track.Width) / 20.0f;
            }
        }

        private void markPanel_Resize(object sender, EventArgs e)
        {
            // Invalidates the panel so the ticks are redrawn for the new width.
            markPanel.Invalidate();
        }

        private void TrackSlider_Load(object sender, EventArgs e)
        {
            // Re-places the thumb once the control's sizes are set.
            refreshTrack(value);
            this.Invalidate();
        }
    }
}
