// Stand-in for the outside ProgressControls library, which no registry serves: a plain control
// with the members MainForm sets and calls. While started it paints a circle with its Text and
// Percentage; clicking it raises Click, as MainForm's cancel question expects.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProgressControls
{
    [Flags]
    public enum TextDisplayModes
    {
        Text = 1,
        Percentage = 2,
        Both = Text | Percentage
    }

    public class ProgressIndicator : Control
    {
        private float percentage;
        private bool started;

        public Color CircleColor { get; set; }
        public bool ShowText { get; set; }
        public bool ShowPercentage { get; set; }
        public TextDisplayModes TextDisplay { get; set; }

        public float Percentage
        {
            get { return percentage; }
            set { percentage = value; this.Invalidate(); }
        }

        public void Start()
        {
            started = true;
            this.Invalidate();
        }

        public void Stop()
        {
            started = false;
            this.Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!started)
            {
                return;
            }
            int diameter = Math.Min(this.Width, this.Height) / 2;
            Rectangle circle = new Rectangle((this.Width - diameter) / 2, (this.Height - diameter) / 2, diameter, diameter);
            using (Pen pen = new Pen(this.CircleColor, 4))
            {
                e.Graphics.DrawArc(pen, circle, -90, 360 * percentage / 100);
            }
            string shown = string.Empty;
            if (this.ShowText && (this.TextDisplay & TextDisplayModes.Text) != 0)
            {
                shown = this.Text;
            }
            if (this.ShowPercentage && (this.TextDisplay & TextDisplayModes.Percentage) != 0)
            {
                shown += Environment.NewLine + percentage.ToString("0") + "%";
            }
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(shown, this.Font, brush, this.ClientRectangle, format);
            }
        }
    }
}
