using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace SolutionsFrameworkService.HPDIA.Controls
{
    /// <summary>
    /// A progress bar that draws its percentage or text over the bar.
    /// </summary>
    public class HPProgressBar : System.Windows.Forms.UserControl
    {
        private int min = 0;
        private int max = 100;
        private int val = 0;
        private string text;

        private Color BarColor = ColorTranslator.FromHtml("#0096D6");
        private Font hpFont= new Font("IXVEVO Simplified", 11.0f, FontStyle.Italic | FontStyle.Bold);


        protected override void OnResize(EventArgs e)
        {

            this.Invalidate();

        }
       public int Minimum
        {
            get
            {
                return min;
            }
            set
            {
                // Prevent a negative value.
                if (value < 0)
                {
                    // Negative minimums are clamped to zero.
                    value = 0;
                }

                // Make sure that the minimum value is never set higher than the maximum value.
                if (value > max)
                {
                    // Raising the minimum past the maximum pushes the maximum up, so min never
                    // exceeds max.
                    max = value;
                }

                min = value;

                // Make sure that the value is still in range.
                if (val < min)
                {
                    val = min;
                }

                this.Invalidate();
            }
        }
        public int Maximum
        {
            get
            {
                return max;
            }
            set
            {
                // Make sure that the maximum value is never set lower than the minimum value.
                if (value < min)
                {
                    // Lowering the maximum below the minimum pulls the minimum down with it.
                    min = value;
                }

                max = value;

                // Make sure that the value is still in range.
                if (val > max)
                {
                    val = max;
                }

                this.Invalidate();
            }
        }
        public int Value
        {
            get
            {
                return val;
            }
            set
            {
                // Make sure that the value does not stray outside the valid range.
                if (value < min)
                {
                    // Out-of-range values are clamped rather than rejected.
                    val = min;
                }
                else if (value > max)
                {
                    val = max;
                }
                else
                {
                    val = value;
                }

                this.Invalidate(this.ClientRectangle);
            }
        }
        public new string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                this.Invalidate(this.ClientRectangle);
            }
        }
       
        protected override void OnPaint(PaintEventArgs e)
        {
            // Calculate area for drawing the progress.
            Graphics g = e.Graphics;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            SolidBrush brush = new SolidBrush(BarColor);
            // Fraction of the range filled, e.g. min 0, max 200, value 50 gives 0.25; an empty
            // range (equal min and max) counts as nothing filled.
            float percent = max == min ? 0 : (float)(val - min) / (max - min);
            Rectangle rect = this.ClientRectangle;
            rect.Width = (int)(rect.Width * percent);

            // Draw the progress meter.
            Rectangle rect1 = new Rectangle(0, 0, Width - 1, Height - 1);
            g.FillRectangle(Brushes.Gainsboro, rect1);
            g.DrawRectangle(Pens.LightGray, rect1);
            g.FillRectangle(brush, rect);
            // The default label shows the filled percentage, rounded to a whole number.
            string displayText = Math.Round(percent * 100).ToString() + "%";
            // A non-empty Text replaces the percentage label.
            if (string.IsNullOrEmpty(Text) == false)
            {
                displayText = Text;
            }
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            //Draw the text that is over the blue
            Region overBlue = new Region(rect);
            //Draw the text that is over the white
            Region overWhite = new Region(this.ClientRectangle);
            // Everything outside the filled part, so each half of the text is drawn once.
            overWhite.Exclude(overBlue);
            
            // The same string is drawn twice under two clips, white over the bar and bar-coloured
            // over the grey, so the colour splits where the bar ends.
            g.Clip = overBlue; //Text over blue
            SizeF textSize = g.MeasureString(displayText, this.hpFont);
            g.DrawString(displayText, this.hpFont, Brushes.White,
               Width / 2 - textSize.Width / 2 , 4);
            g.Clip = overWhite; //text over white
            g.DrawString(displayText, this.hpFont, brush,
               Width / 2 - textSize.Width / 2, 4);

            overBlue.Dispose();
            overWhite.Dispose();
            brush.Dispose();
        }
    }
}
