/*
 * Checks that HPProgressBar keeps its range and value consistent, and that its drawing depends
 * only on the filled fraction and the text. Draw renders a 200 by 30 bar with the given settings
 * into a bitmap. SameDrawing compares two such bitmaps pixel by pixel. MarkedBar checks that a
 * subclass can paint over the bar after the base paint.
 */
using System.Drawing;
using System.Windows.Forms;
using SolutionsFrameworkService.HPDIA.Controls;
using Xunit;

namespace SolutionsFrameworkService.HPDIA.Tests
{
    public class HPProgressBarTests
    {
        // Draws a red mark with the paint event's Graphics after the bar has painted.
        private class MarkedBar : HPProgressBar
        {
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.FillRectangle(Brushes.Red, 0, 0, 5, 5);
            }
        }

        private static Bitmap Draw(int minimum, int maximum, int value, string text)
        {
            HPProgressBar bar = new HPProgressBar { Width = 200, Height = 30, Maximum = maximum, Minimum = minimum, Value = value, Text = text };
            Bitmap bitmap = new Bitmap(200, 30);
            bar.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 30));
            return bitmap;
        }

        /// <summary>
        /// Walks the size of a and reads the same pixels from b, which is safe here because every
        /// Draw result is 200 by 30.
        /// </summary>
        private static bool SameDrawing(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
            {
                for (int y = 0; y < a.Height; y++)
                {
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        [Fact]
        public void KeepsValueInRangeAndDrawsTheFilledPercentage()
        {
            // A Value of 60 above Maximum 50 is expected to become 50, and a Value of 5 below
            // Minimum 10 is expected to become 10.
            HPProgressBar bar = new HPProgressBar { Minimum = 10, Maximum = 50, Value = 60 };
            Assert.Equal(50, bar.Value);
            bar.Value = 5;
            Assert.Equal(10, bar.Value);
            bar.Minimum = -3;
            Assert.Equal(0, bar.Minimum);
            // Raising Minimum to 70, past Maximum 50, pulls Maximum and Value up to 70. Lowering
            // Maximum to 20 then pulls Minimum and Value down to 20.
            bar.Minimum = 70;
            Assert.Equal(70, bar.Maximum);
            Assert.Equal(70, bar.Value);
            bar.Maximum = 20;
            Assert.Equal(20, bar.Minimum);
            Assert.Equal(20, bar.Value);

            // 50 of 200 and 25 of 100 are both 25 percent.
            Assert.True(SameDrawing(Draw(0, 200, 50, null), Draw(0, 100, 25, null)));
            // With no text, the bar is expected to look the same as with the text "59%".
            Assert.True(SameDrawing(Draw(0, 100, 59, null), Draw(0, 100, 59, "59%")));
            // 100 in the range 50 to 150 is halfway, the same as 50 of 100, so the fill uses the
            // offset from Minimum over the span.
            Assert.True(SameDrawing(Draw(50, 150, 100, "Copying"), Draw(0, 100, 50, "Copying")));
            Assert.False(SameDrawing(Draw(0, 100, 50, "Copying"), Draw(0, 100, 50, null)));
            // An empty range of 0 to 0 must draw like 0 of 100 rather than fail on a zero span.
            Assert.True(SameDrawing(Draw(0, 0, 0, null), Draw(0, 100, 0, null)));

            Bitmap marked = new Bitmap(200, 30);
            new MarkedBar { Width = 200, Height = 30 }.DrawToBitmap(marked, new Rectangle(0, 0, 200, 30));
            // The red mark at (1,1) shows that the subclass's drawing reaches the bitmap on top of
            // the bar.
            Assert.Equal(Color.Red.ToArgb(), marked.GetPixel(1, 1).ToArgb());
        }
    }
}
