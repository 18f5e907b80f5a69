/*
 * Four WinForms control subclasses, nested in one container class, each change one behavior of
 * their base: vertical label text, a panel that ignores the mouse wheel, a text box that widens to
 * fit its text, and a track bar that shows float values over integer ticks. They share no state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivel
{
    class CustomControls
    {
        public class RotatedLabel : Label
        {
            /// <summary>
            /// Base OnPaint is not called, so the usual horizontal text is never drawn. The text is
            /// painted vertically from the top-left corner in fixed black Tahoma 10, and the Font
            /// and ForeColor properties are ignored.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                String text = this.Text;
                Graphics g = e.Graphics;
                using (Font font = new Font("Tahoma", 10))
                using (StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical))
                    g.DrawString(text, font, Brushes.Black, 0, 0, format);
            }
        }
        public class NoScrollPanel : Panel
        {
            /// <summary>
            /// Zakáže scrollovanie v paneli bolo vypnutie AutoScroll v Properties.
            /// </summary>
            protected override void OnMouseWheel(MouseEventArgs e)
            {
                // Base OnMouseWheel is not called, so the panel never scrolls. Marking the event
                // handled keeps the wheel from being passed on.
                HandledMouseEventArgs hme = (HandledMouseEventArgs)e;
                hme.Handled = true;
            }
        }
        public class AdaptiveSizeTextBox : TextBox
        {
            /// <summary>
            /// Automaticky nastavi šírku TextBoxu tak, aby sa zmestil celý text v roziahlosti všetkých znakov v ňom.
            /// </summary>
            protected override void OnTextChanged(System.EventArgs e)
            {
                using (Graphics g = CreateGraphics())
                {
                    SizeF size = g.MeasureString(Text, Font);
                    // Example: a measured width of 42.3 gives 43 + 5 = 48 pixels, and any width up
                    // to 20 gives a fixed 25.
                    if (size.Width > 20)
                        Width = (int)Math.Ceiling(size.Width) + 5;
                    else
                        Width = 25;
                }
                // Called after the resize, so TextChanged handlers see the new width.
                base.OnTextChanged(e);
            }
        }
        /// <summary>
        /// Keeps integer ticks in the base TrackBar and multiplies them by precision, so Value =
        /// 0.37 at 0.01 stores 37. Set Precision first, because changing it later does not rescale
        /// stored ticks: 100 ticks read 1.0 at 0.01 but 10 at 0.1.
        /// </summary>
        public class FloatTrackBar : TrackBar
        {
            /// <summary>
            /// Desatinne hodnoty
            /// </summary>
            private float precision = 0.01F;

            public float Precision
            {
                get { return precision; }
                set { precision = value; }
            }

            public float LargeChange
            {
                get { return base.LargeChange * precision; }
                set { base.LargeChange = (int)Math.Round(value / precision); }
            }

            public float Maximum
            {
                get { return base.Maximum * precision; }
                set { base.Maximum = (int)Math.Round(value / precision); }
            }


            public float Minimum
            {
                get { return base.Minimum * precision; }
                set { base.Minimum = (int)Math.Round(value / precision); }
            }

            public float SmallChange
            {
                get { return base.SmallChange * precision; }
                set { base.SmallChange = (int)Math.Round(value / precision); }
            }

            public float Value
            {
                get { return base.Value * precision; }
                set { base.Value = (int)Math.Round(value / precision); }
            }
        }
    }
}
