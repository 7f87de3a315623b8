/*
 * Wraps Control.Invoke and BeginInvoke so UI work is skipped when the control has no handle or is
 * already disposed; the BeginInvoke wrapper returns null in that case.
 */
namespace SelnoDex.Extensions;

using Common;
using System.Windows.Forms;

public static class ControlExtension
{
    /// <summary>
    /// 跨线程调用
    /// </summary>
    public static void Invoke(this Control control, Action action)
    {
        if (control.IsHandleCreated && !control.IsDisposed)
        {
            //解决窗体关闭时出现“访问已释放句柄”的异常  
            if (control.InvokeRequired)
            {
                // The instance Invoke(Delegate) is chosen over this extension, so this does not
                // recurse; it blocks until the UI thread has run the action.
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }

    public static System.IAsyncResult BeginInvoke(this Control control, Action action)
    {
        if (control.IsHandleCreated && !control.IsDisposed)
        {
            //解决窗体关闭时出现“访问已释放句柄”的异常  
            return control.BeginInvoke(action);
        }

        return null;
    }
}
