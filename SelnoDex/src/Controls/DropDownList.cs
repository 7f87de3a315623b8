/*
 * A pop-up list of option rows with an optional "add" strip at the bottom. Expand sizes it to fit
 * the rows, up to 100 px, so any further rows scroll, then shows it on top. UnExpand only hides
 * it. While its handle exists, the control is registered as an application-wide message filter.
 * Any mouse press outside its screen rectangle then hides it, and the click still reaches its
 * target. The add strip hides the panel before it raises AddButtonClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoDex.Controls
{
    /// <summary>
    /// 下拉面板：调用方把它放到顶层窗体上，在 Children 中放入 25 px 高的选项行；
    /// 多于 3 行时出现滚动条，ShowAddButton 为 true 时底部有“添加”按钮。
    /// 点击面板以外的地方即收起。
    /// </summary>
    public class DropDownList : UserControl, IMessageFilter
    {
        /// <summary>
        /// 选项区最大高度：4 行（101 px）已放不下，需滚动
        /// </summary>
        private const int MaxListHeight = 100;

        private readonly Panel panelList;
        private readonly Label labelAdd;
        private bool showAddButton;

        public DropDownList()
        {
            // AutoScroll lets rows beyond the visible height scroll. Dock Fill gives the list
            // whatever height the bottom label leaves.
            panelList = new Panel { AutoScroll = true, BackColor = Color.White, Dock = DockStyle.Fill };
            labelAdd = new Label
            {
                Text = "添加",
                Dock = DockStyle.Bottom,
                Height = 25,
                BackColor = Color.White,
                ForeColor = Color.FromArgb(61, 200, 223),
                Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                TextAlign = ContentAlignment.MiddleCenter,
                Cursor = Cursors.Hand,
                Visible = false
            };
            labelAdd.Click += (sender, e) =>
            {
                // Hiding the panel first means a handler that opens another window starts with the
                // list already closed.
                UnExpand();
                AddButtonClick?.Invoke(this, e);
            };
            // The Fill panel is added before the Bottom label, so the label takes its strip first
            // and the list fills only the rest.
            Controls.Add(panelList);
            Controls.Add(labelAdd);
        }

        /// <summary>
        /// 底部“添加”按钮点击时
        /// </summary>
        public event EventHandler<EventArgs> AddButtonClick;

        /// <summary>
        /// 选项行
        /// </summary>
        public ControlCollection Children => panelList.Controls;

        /// <summary>
        /// 是否显示底部的“添加”按钮
        /// </summary>
        public bool ShowAddButton
        {
            get => showAddButton;
            // The chained assignment keeps the field and the label's visibility in step.
            set => labelAdd.Visible = showAddButton = value;
        }

        /// <summary>
        /// 按选项行数调整高度后显示在最上层
        /// </summary>
        public void Expand()
        {
            // Scrolling back to the top makes child Bottom values measure from the unscrolled
            // origin; otherwise the computed height would shrink.
            panelList.AutoScrollPosition = Point.Empty;
            int bottom = 0;
            foreach (Control child in panelList.Controls)
            {
                // Rows at y 0, 25 and 50 give 76; a fourth row at 75 gives 101, which exceeds
                // MaxListHeight. With no rows the value stays 0.
                bottom = Math.Max(bottom, child.Bottom + 1);
            }
            // For three rows with Padding 1, the height is 76 + 2 = 78. With the add strip shown
            // it is 78 + 25 = 103.
            Height = Math.Min(bottom, MaxListHeight) + Padding.Vertical + (showAddButton ? labelAdd.Height : 0);
            Visible = true;
            BringToFront();
        }

        /// <summary>
        /// 收起
        /// </summary>
        public void UnExpand()
        {
            Visible = false;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The filter lives exactly as long as the handle and is removed in OnHandleDestroyed.
            Application.AddMessageFilter(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// 鼠标在面板以外按下时收起（消息照常分发）
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_NCLBUTTONDOWN = 0xA1;
            // MousePosition is in screen coordinates, so the client rectangle is converted to
            // match. Non-client presses such as title-bar clicks also collapse the list.
            if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN)
                && Visible && !RectangleToScreen(ClientRectangle).Contains(MousePosition))
            {
                UnExpand();
            }
            // Returning false lets every message continue to its normal target.
            return false;
        }
    }
}
