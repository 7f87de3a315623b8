// Stand-in for the CCWin (CSkin) library: the simpler skinned controls, each on its plain
// Windows Forms counterpart; the skin-only properties are kept and mostly left unused.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinLabel : Label
    {
        public ArtTextStyle ArtTextStyle { get; set; }
        public Color BorderColor { get; set; }
    }

    public class SkinPictureBox : PictureBox
    {
    }

    public class SkinComboBox : ComboBox
    {
    }

    /// <summary>
    /// The check images and LightEffect are only stored in this stub, so the box keeps the plain
    /// Windows look, unlike CSkin, which draws the check from NormlBack, MouseBack, DownBack and
    /// their Selected forms by state.
    /// </summary>
    public class SkinCheckBox : CheckBox
    {
        public ControlState ControlState { get; set; }
        public int DefaultCheckButtonWidth { get; set; }
        public Image DownBack { get; set; }
        public bool LightEffect { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Image SelectedDownBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedNormlBack { get; set; }
    }

    public class SkinPanel : Panel
    {
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }

        public Image NormlBack
        {
            get => BackgroundImage;
            set => BackgroundImage = value;
        }
    }

    /// <summary>A horizontal line of LineColor, LineHeight pixels thick.</summary>
    public class SkinLine : Control
    {
        private Color lineColor = Color.Gray;
        private int lineHeight = 1;

        public SkinLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        public Color LineColor { get => lineColor; set { lineColor = value; Invalidate(); } }
        public int LineHeight { get => lineHeight; set { lineHeight = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(lineColor))
                e.Graphics.FillRectangle(brush, 0, (Height - lineHeight) / 2, Width, lineHeight);
        }
    }

    /// <summary>
    /// All these colours and radii are only stored in this stub and the menu keeps the default
    /// renderer, unlike CSkin, which paints its items, title and arrows in them.
    /// </summary>
    public class SkinContextMenuStrip : ContextMenuStrip
    {
        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Color Base { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color Fore { get; set; }
        public Color HoverFore { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; }
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public Color ItemSplitter { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }
    }

    public class SkinListBoxItem
    {
        public SkinListBoxItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
        public object Tag { get; set; }

        public override string ToString() => Text;
    }

    public class SkinListBoxItemCollection : ListBox.ObjectCollection
    {
        public SkinListBoxItemCollection(SkinListBox owner) : base(owner)
        {
        }

        public new SkinListBoxItem this[int index] => (SkinListBoxItem)base[index];

        public int Add(SkinListBoxItem item) => base.Add(item);
    }

    /// <summary>A list of SkinListBoxItem, each shown by its text.</summary>
    public class SkinListBox : ListBox
    {
        public new SkinListBoxItemCollection Items => (SkinListBoxItemCollection)base.Items;

        protected override ObjectCollection CreateItemCollection() => new SkinListBoxItemCollection(this);

        public Image Back { get; set; }
        public bool ImageVisble { get; set; }
        public bool ItemBorderVisble { get; set; }
        public bool ItemGlassVisble { get; set; }
        public Color MouseColor { get; set; }
        public int Radius { get; set; }
        public Color RowBackColor2 { get; set; }
        public Color SelectedColor { get; set; }
    }
}
