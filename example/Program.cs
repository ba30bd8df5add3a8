/*
 * Builds one window with a scrolling flow panel full of sample buttons and progress bars, then
 * runs the message loop until that window is closed. Main enables visual styles, creates the form
 * and panel, fills the panel, puts the panel on the form and passes the form to Application.Run.
 */
using System;
using System.Windows.Forms;
using SolutionsFrameworkService.HPDIA.Controls;
using SolutionsFrameworkService.HPDIA.Resources.Controls;

namespace SolutionsFrameworkService.HPDIA.Example
{
    /// <summary>
    /// Opens one window that shows the library's controls.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // Visual styles must be enabled before any control is created, or the controls below
            // are drawn without them.
            Application.EnableVisualStyles();
            Form form = new Form { Text = "HPDIA controls", Width = 320, Height = 280 };
            AutoScrollFlowlayoutControl panel = new AutoScrollFlowlayoutControl { Dock = DockStyle.Fill, AutoScroll = true };
            panel.Controls.Add(new HPButton { Text = "Blue", Width = 120, Height = 40 });
            panel.Controls.Add(new HPButton { Text = "Red", Width = 120, Height = 40, IsRedButton = true });
            panel.Controls.Add(new HPButton { Text = "Link", Width = 120, Height = 40, IsLinkButton = true });
            panel.Controls.Add(new HPButton { Text = "Disabled", Width = 120, Height = 40, Enabled = false });
            // 50 of 200 is the same fill as 25 of 100.
            panel.Controls.Add(new HPProgressBar { Width = 250, Height = 30, Maximum = 200, Value = 50 });
            panel.Controls.Add(new HPProgressBar { Width = 250, Height = 30, Value = 70, Text = "Copying files" });
            // These extra buttons make the content taller than the window, so the panel has
            // something to scroll.
            for (int i = 1; i <= 6; i++)
            {
                panel.Controls.Add(new HPButton { Text = "More " + i, Width = 120, Height = 40 });
            }
            form.Controls.Add(panel);
            // Blocks until the form is closed.
            Application.Run(form);
        }
    }
}
