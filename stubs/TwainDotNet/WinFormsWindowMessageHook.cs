// Stand-in for the TwainDotNet library (namespace spelled as the project spells it): ties the
// stand-in scanner to a form, on whose UI thread the pages are delivered.
using System.Windows.Forms;

namespace TwainDotNet.WinFroms
{
    public class WinFormsWindowMessageHook : IWindowsMessageHook
    {
        public WinFormsWindowMessageHook(Form window)
        {
            Form = window;
        }

        public Form Form { get; private set; }
    }
}
