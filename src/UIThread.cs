using System.Windows.Forms;

namespace tgui
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs code on the control's UI thread and waits for it, so callers can read what it set.
        /// </summary>
        public static void UIThread(this Control control, MethodInvoker code)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(code);
            }
            else
            {
                code();
            }
        }
    }
}
