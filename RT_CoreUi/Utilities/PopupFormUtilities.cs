using System.Drawing;
using System.Windows.Forms;

namespace RT_CoreUi.Utilities
{
    /// <summary>
    /// Sizes for popup forms.
    /// </summary>
    public static class PopupFormUtilities
    {
        /// <summary>
        /// The given shares of the primary screen's working area.
        /// </summary>
        public static Size GetPopupFormScreenSize(decimal widthShare, decimal heightShare)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            return new Size((int)(area.Width * widthShare), (int)(area.Height * heightShare));
        }
    }
}
