using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoDex.Core.Controls
{
    /// <summary>
    /// 自绘下拉框：按常态、悬停、按下（展开）、禁用四种状态取背景、边框和文字颜色，
    /// 下拉项按常态/悬停取颜色。需要 DrawMode 为 OwnerDrawFixed 或 OwnerDrawVariable。
    /// </summary>
    public class GalvaraComboBox : ComboBox
    {
        private const int WM_PAINT = 0x000F;
        private bool _hover;

        public Color NormalBackColor { get; set; } = Color.White;
        public Color NormalBorderColor { get; set; } = Color.FromArgb(238, 238, 238);
        public Color NormalForeColor { get; set; } = Color.Black;
        public Color HoverBackColor { get; set; } = Color.White;
        public Color HoverBorderColor { get; set; } = Color.FromArgb(228, 228, 228);
        public Color HoverForeColor { get; set; } = Color.Black;
        public Color PressBackColor { get; set; } = Color.White;
        public Color PressBorderColor { get; set; } = Color.FromArgb(228, 228, 228);
        public Color PressForeColor { get; set; } = Color.Black;
        public Color DisabledBackColor { get; set; } = Color.White;
        public Color DisabledBorderColor { get; set; } = Color.FromArgb(238, 238, 238);
        public Color DisabledForeColor { get; set; } = Color.Black;
        public Color NormalItemBackColor { get; set; } = Color.White;
        public Color NormalItemForeColor { get; set; } = Color.Black;
        public Color HoverItemBackColor { get; set; } = Color.FromArgb(238, 238, 238);
        public Color HoverItemForeColor { get; set; } = Color.Black;

        private Color StateBackColor => !Enabled ? DisabledBackColor : DroppedDown ? PressBackColor : _hover ? HoverBackColor : NormalBackColor;
        private Color StateBorderColor => !Enabled ? DisabledBorderColor : DroppedDown ? PressBorderColor : _hover ? HoverBorderColor : NormalBorderColor;
        private Color StateForeColor => !Enabled ? DisabledForeColor : DroppedDown ? PressForeColor : _hover ? HoverForeColor : NormalForeColor;

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = ItemHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // The edit part of a DropDownList box is drawn here too, in the colours of the box's
            // state; the items of the open list use the item colours.
            var edit = (e.State & DrawItemState.ComboBoxEdit) != 0;
            var selected = (e.State & DrawItemState.Selected) != 0;
            var back = edit ? StateBackColor : selected ? HoverItemBackColor : NormalItemBackColor;
            var fore = edit ? StateForeColor : selected ? HoverItemForeColor : NormalItemForeColor;
            using (var brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, fore,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            base.OnDrawItem(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (var g = CreateGraphics())
                using (var pen = new Pen(StateBorderColor))
                {
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            Invalidate();
            base.OnDropDown(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            Invalidate();
            base.OnDropDownClosed(e);
        }
    }
}
