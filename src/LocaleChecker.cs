/*
 * Reads whether the current UI language is written right to left, and applies that direction to a
 * WinForms form, a WinForms user control or a WPF user control. Each adjust method sets the
 * left-to-right values too, so calling it again after the culture changes switches a mirrored
 * control back.
 */
using System.Linq;
using System.Windows.Forms;

namespace RemoteplayUI
{
    public static class LocaleChecker
    {
        public static bool IsRtl()
        {
            // Checks the UI culture, which sets the display language, rather than the formatting
            // culture.
            return System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
        }

        public static void AdjustFontAndLayoutForWindowsForm(System.Windows.Forms.Form form)
        {
            if (IsRtl() == true)
            {
                // set the right text layout
                form.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

                // make the text layout go from right to left
                form.RightToLeftLayout = true;
            }
            else
            {
                form.RightToLeft = System.Windows.Forms.RightToLeft.No;
                form.RightToLeftLayout = false;
            }
        }

        public static void AdjustFontForUserControl(System.Windows.Forms.UserControl userControl)
        {
            if (IsRtl() == true)
            {
                // Only text direction is set here, while forms also get mirrored layout.
                userControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            else
            {
                userControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }
        }

        public static void AdjustFontAndLayoutForWindowsControls(System.Windows.Controls.UserControl userControl)
        {
            if (IsRtl() == true)
            {
                // WPF uses FlowDirection instead, and child elements inherit it.
                userControl.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }
            else
            {
                userControl.FlowDirection = System.Windows.FlowDirection.LeftToRight;
            }
        }

    }
}
