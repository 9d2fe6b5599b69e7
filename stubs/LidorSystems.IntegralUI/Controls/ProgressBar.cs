// Stand-in for LidorSystems.IntegralUI.Controls.ProgressBar (a commercial WinForms control suite):
// the WinForms ProgressBar, with its Style reachable as ProgressStyle.
using System.Windows.Forms;

namespace LidorSystems.IntegralUI.Controls
{
    public class ProgressBar : System.Windows.Forms.ProgressBar
    {
        public ProgressBarStyle ProgressStyle
        {
            get { return Style; }
            set { Style = value; }
        }
    }
}
