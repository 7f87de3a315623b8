// Stand-in for Telerik UI for WinForms: the control and element bases, tool-tip and theme
// plumbing the project names. Theming is not rebuilt: theme names and packages are accepted and
// ignored.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum GradientStyles
    {
        Solid
    }

    public enum RadDropDownStyle
    {
        DropDownList
    }

    public class RadElement
    {
        private Color backColor;
        private Font font;

        public ContentAlignment Alignment { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public bool DrawBorder { get; set; } = true;

        public Font Font
        {
            get { return font; }
            set { font = value; OnChanged(); }
        }

        public GradientStyles GradientStyle { get; set; }
        public string Name { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }

        protected virtual void OnChanged()
        {
        }
    }

    public class RootRadElement : RadElement
    {
        public Rectangle ControlBounds { get; set; }
    }

    /// <summary>
    /// An element with text, image and a Tag. A change to any of them repaints the control that
    /// holds the item.
    /// </summary>
    public class RadItem : RadElement
    {
        private string text = string.Empty;
        private Image image;
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
        private TextImageRelation textImageRelation = TextImageRelation.ImageBeforeText;

        internal RadControl Owner;

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; OnChanged(); }
        }

        // Set even when it is the same image: the pixels may have been drawn on.
        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public object Tag { get; set; }

        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; OnChanged(); }
        }

        public TextImageRelation TextImageRelation
        {
            get { return textImageRelation; }
            set { textImageRelation = value; OnChanged(); }
        }

        protected override void OnChanged()
        {
            Owner?.ContentChanged();
        }
    }

    public class RadItemCollection : Collection<RadItem>
    {
        private readonly RadControl owner;

        internal RadItemCollection(RadControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(params RadItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, RadItem item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.ContentChanged();
        }
    }

    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public string ToolTipText { get; set; }
    }

    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    public class RadServiceStartingEventArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// Commit tells whether the drag ended over a place that accepted the drop.
    /// </summary>
    public class RadServiceStoppingEventArgs : CancelEventArgs
    {
        public RadServiceStoppingEventArgs(bool commit)
        {
            Commit = commit;
        }

        public bool Commit { get; set; }
    }

    /// <summary>
    /// HitTarget is the list item under the mouse (null over empty space). CanDrop starts true
    /// over an item; a handler may refuse the drop by setting it false.
    /// </summary>
    public class RadDragOverEventArgs : EventArgs
    {
        public RadDragOverEventArgs(UI.ListViewDataItem hitTarget)
        {
            HitTarget = hitTarget;
            CanDrop = hitTarget != null;
        }

        public UI.ListViewDataItem HitTarget { get; }
        public bool CanDrop { get; set; }
    }

    public static class ThemeResolutionService
    {
        /// <summary>
        /// Theme packages are not read: any assembly and name is accepted and nothing is loaded.
        /// </summary>
        public static bool LoadPackageResource(Assembly assembly, string resourceName)
        {
            return false;
        }
    }

    /// <summary>
    /// The base of the controls: a plain scrollable control. ThemeName is kept but not applied.
    /// </summary>
    public class RadControl : ScrollableControl, ISupportInitialize
    {
        private ToolTip toolTip;
        protected RadElement MainElement;

        public RadControl()
        {
            RootElement = new RootRadElement();
            MainElement = RootElement;
        }

        public bool EnableAnalytics { get; set; }
        public RootRadElement RootElement { get; }
        public string ThemeName { get; set; }

        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;

        public RadElement GetChildAt(int index)
        {
            return index == 0 ? MainElement : null;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Asks ToolTipTextNeeded for the text of the thing now under the mouse (sender), or
        /// clears the tip when sender is null.
        /// </summary>
        protected void UpdateToolTip(object sender)
        {
            string text = null;
            if (sender != null && ToolTipTextNeeded != null)
            {
                var args = new ToolTipTextNeededEventArgs();
                ToolTipTextNeeded(sender, args);
                text = args.ToolTipText;
            }
            if (toolTip == null)
            {
                if (string.IsNullOrEmpty(text)) return;
                toolTip = new ToolTip();
            }
            toolTip.SetToolTip(this, text);
        }

        /// <summary>
        /// Called from any thread when the content changes; repaints on the control's thread.
        /// </summary>
        internal void ContentChanged()
        {
            if (IsDisposed) return;
            if (InvokeRequired) BeginInvoke(new Action(OnContentChanged));
            else OnContentChanged();
        }

        protected virtual void OnContentChanged()
        {
            Invalidate(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
