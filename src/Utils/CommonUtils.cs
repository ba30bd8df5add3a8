using System.Windows.Forms;

namespace SolutionsFrameworkService.HPDIA.Utils
{
    /// <summary>
    /// Helpers shared by the controls.
    /// </summary>
    public static class CommonUtils
    {
        /// <summary>
        /// Whether the system's high-contrast mode is on.
        /// </summary>
        public static bool IsHighContrast
        {
            get
            {
                return SystemInformation.HighContrast;
            }
        }
    }
}
