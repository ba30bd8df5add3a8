/*
 * Checks HPButton's colours and cursor through hover, the red switch, disabling and link mode.
 * HoverButton calls the protected mouse enter and leave handlers directly because no real mouse is
 * involved. AssertColor compares colours by ARGB value, because Color equality also compares
 * names, so a named colour and an unnamed colour with the same value would not be equal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolutionsFrameworkService.HPDIA.Controls;
using Xunit;

namespace SolutionsFrameworkService.HPDIA.Tests
{
    public class HPButtonTests
    {
        // Raises the hover events as the mouse would.
        private class HoverButton : HPButton
        {
            public void MouseIn() { OnMouseEnter(EventArgs.Empty); }
            public void MouseOut() { OnMouseLeave(EventArgs.Empty); }
        }

        private static void AssertColor(string html, Color actual)
        {
            Assert.Equal(ColorTranslator.FromHtml(html).ToArgb(), actual.ToArgb());
        }

        [Fact]
        public void RestsBlueOrRedDarkensOnHoverAndGreysWhenDisabled()
        {
            // A new button is expected to rest blue and show the hand cursor.
            HoverButton button = new HoverButton { Width = 100, Height = 40 };
            AssertColor("#0096D6", button.BackColor);
            Assert.Same(Cursors.Hand, button.Cursor);
            button.MouseIn();
            AssertColor("#006699", button.BackColor);
            button.MouseOut();
            AssertColor("#0096D6", button.BackColor);

            // Switching to red while not hovered must show the resting red at once.
            button.IsRedButton = true;
            AssertColor("#D7410B", button.BackColor);
            button.MouseIn();
            AssertColor("#C1401A", button.BackColor);
            button.MouseOut();
            AssertColor("#D7410B", button.BackColor);

            using (Bitmap bitmap = new Bitmap(100, 40))
            {
                // The centre pixel must be the red fill, while the top-right corner pixel must be
                // the window colour, so the fill is not expected to reach that corner.
                button.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 40));
                AssertColor("#D7410B", bitmap.GetPixel(50, 20));
                Assert.Equal(SystemColors.Window.ToArgb(), bitmap.GetPixel(99, 0).ToArgb());
            }

            // Disabled means GrayText and the default cursor, and a later hover must not change
            // the colour.
            button.Enabled = false;
            Assert.Equal(SystemColors.GrayText.ToArgb(), button.BackColor.ToArgb());
            Assert.Same(Cursors.Default, button.Cursor);
            button.MouseIn();
            Assert.Equal(SystemColors.GrayText.ToArgb(), button.BackColor.ToArgb());
        }

        [Fact]
        public void StaysALinkThroughColourEnabledAndHoverChanges()
        {
            HoverButton button = new HoverButton { IsLinkButton = true };
            Assert.Equal(SystemColors.Window.ToArgb(), button.BackColor.ToArgb());
            Assert.Same(Cursors.Hand, button.Cursor);

            // Each of these changes would recolour a normal button. After all of them, link mode
            // must still hold and the background must stay the window colour.
            button.IsRedButton = true;
            button.Enabled = false;
            button.Enabled = true;
            button.MouseIn();
            button.MouseOut();
            button.IsRedButton = false;
            Assert.True(button.IsLinkButton);
            Assert.Equal(SystemColors.Window.ToArgb(), button.BackColor.ToArgb());

            // Leaving link mode with IsRedButton false must bring back the blue.
            button.IsLinkButton = false;
            AssertColor("#0096D6", button.BackColor);
        }
    }
}
