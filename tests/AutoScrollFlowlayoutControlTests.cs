/*
 * Checks that scrolling to a child leaves the panel's scroll position unchanged. A nested subclass
 * exposes the protected ScrollToControl so the test can call it directly. Ten 60-pixel buttons in
 * a shown form make content taller than the view, the panel is scrolled down, and then asking for
 * the first and the last child must both return the same position.
 */
using System.Drawing;
using System.Windows.Forms;
using SolutionsFrameworkService.HPDIA.Resources.Controls;
using Xunit;

namespace SolutionsFrameworkService.HPDIA.Tests
{
    public class AutoScrollFlowlayoutControlTests
    {
        // Mono's WinForms never calls ScrollToControl itself, so the test calls it.
        private class Panel : AutoScrollFlowlayoutControl
        {
            public Point ScrollTo(Control child) { return ScrollToControl(child); }
        }

        [Fact]
        public void KeepsTheScrollPositionWhenAChildIsScrolledTo()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
                for (int i = 0; i < 10; i++)
                {
                    panel.Controls.Add(new Button { Width = 300, Height = 60 });
                }
                form.Controls.Add(panel);
                form.Show();
                panel.AutoScrollPosition = new Point(0, 200);
                // Read back rather than reusing the Point set above, because WinForms reports
                // AutoScrollPosition as negative offsets.
                Point scrolled = panel.AutoScrollPosition;
                Assert.NotEqual(Point.Empty, scrolled);

                // The first child lies above the scrolled view and the last further down, so both
                // directions are covered.
                Assert.Equal(scrolled, panel.ScrollTo(panel.Controls[0]));
                Assert.Equal(scrolled, panel.ScrollTo(panel.Controls[9]));
            }
        }
    }
}
