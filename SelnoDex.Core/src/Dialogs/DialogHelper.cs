using DevComponents.DotNetBar;
using System;
using System.Drawing;
using System.Windows.Forms;
using SelnoDex.Core.Common;

namespace SelnoDex.Core.Dialogs
{
    /// <summary>
    /// 弹出窗体类
    /// </summary>
    public class DialogHelper
    {
        /// <summary>
        /// Toast宿主控件
        /// </summary>
        public static Control ToastHostControl { get; set; }

        /// <summary>
        /// 弹出提示框
        /// </summary>
        /// <exception cref="Exception"></exception>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static DialogResult Prompt(string msg)
        {
            // The title and button captions are fixed here, so every prompt looks the same. The
            // result is OK only when the button is pressed.
            return ShowInfo("操作提示", msg, "确定");
        }

        /// <summary>
        /// 吐斯
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="message"></param>
        public static void ShowToast(Control parent, string message)
        {
            // These colour and font settings are static on ToastNotification. Each call resets
            // them, so any toast shown elsewhere afterwards uses this look too.
            ToastNotification.ToastBackColor = Color.FromArgb(60, 73, 93);
            ToastNotification.ToastFont = new Font("微软雅黑", 10f);
            ToastNotification.ToastForeColor = Color.White;
            // The blank lines and the two spaces on each side pad the text inside the toast. It
            // stays centred over parent for 3000 ms, which is 3 seconds, and the call returns
            // without waiting.
            ToastNotification.Show(parent, $"\r\n  {message}  \r\n",null, 3000,
                eToastGlowColor.None, eToastPosition.MiddleCenter);
        }


        /// <summary>
        /// 弹出窗口
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="buttonName"></param>
        /// <exception cref="Exception"></exception>
        /// <returns></returns>
        public static DialogResult ShowInfo(string title, string message, string buttonName)
        {
            // ShowDialog blocks until the button or the close box shuts the form. The button gives
            // OK, and closing by any other means gives Cancel.
            DialogForm frm = new DialogForm(title, message, buttonName);
            return frm.ShowDialog();
        }

        /// <summary>
        /// 弹出窗口带两个按钮
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="buttonName"></param>
        /// <param name="SecondbuttonName"></param>
        /// <returns></returns>
        public static DialogResult ShowInfoFont(string title, string message,string Secondmessage, string buttonName, string SecondbuttonName)
        {
            // The result is OK for the first button and Cancel for the second button or the close
            // box, so callers should test for OK only.
            DialogFormFonts frm = new DialogFormFonts(title, message, Secondmessage, buttonName, SecondbuttonName);
            return frm.ShowDialog();
        }

        /// <summary>
        /// 第二个窗体
        /// </summary>
        /// <param name="title"></param>
        /// <param name="messageFirst"></param>
        /// <param name="messageSecond"></param>
        /// <param name="buttonName"></param>
        /// <returns></returns>
        public static DialogResult ShowInfo(string title, string messageFirst,string messageSecond, string buttonName)
        {
            // This overload has the same OK or Cancel result, and it also shows messageSecond on
            // the red second line.
            DialogForm frm = new DialogForm(title,messageFirst, messageSecond,buttonName);
            return frm.ShowDialog();
        }

      
    }
}
