/*
 * Reports whether a control runs inside a designer: true when the license manager is in
 * design-time mode, or when the control or any of its ancestors has a site in design mode.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

namespace Gartetix.GartetixX.Controls
{
    public class PmBasics
    {
        public static bool IsDesignMode(System.Windows.Forms.Control control)
        {
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return true;

            while (control != null)
            {
                if (control.Site != null && control.Site.DesignMode)
                    return true;

                control = control.Parent;
            }
            return false;
        }
    }
}
