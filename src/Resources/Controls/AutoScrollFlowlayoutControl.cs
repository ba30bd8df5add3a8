using System.Drawing;
using System.Windows.Forms;

namespace SolutionsFrameworkService.HPDIA.Resources.Controls
{
    /// <summary>
    /// A flow layout panel that keeps its scroll position when a child control gets focus.
    /// </summary>
    public class AutoScrollFlowlayoutControl : FlowLayoutPanel
    {
        /// <summary>
        /// Returning the current position stops the panel from scrolling a focused child into view,
        /// so the view stays where it was.
        /// </summary>
        protected override Point ScrollToControl(Control PobjActiveControl)
        {
            return this.AutoScrollPosition;

        }
    }
}
