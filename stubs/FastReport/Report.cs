// Stand-in for the FastReport library: no report renderer. A report keeps its template file, the
// registered tables and the parameters; Prepare lays them out as plain pages of text lines (title,
// parameters, then each table's columns and rows), which the preview control shows and Print sends
// to a printer. The template only gives the title and the page size and margins.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FastReport.Data;
using FastReport.Preview;

namespace FastReport
{
    public enum HorzAlign
    {
        Left,
        Center,
        Right
    }

    public class Base : Component
    {
        private Base _originalComponent;
        private static int _nameCount;

        public string Name { get; set; }
        public Base Parent { get; set; }

        /// <summary>A prepared page points at the template page it was made from; a template object at itself.</summary>
        public Base OriginalComponent
        {
            get { return _originalComponent ?? this; }
            set { _originalComponent = value; }
        }

        public void CreateUniqueName()
        {
            Name = GetType().Name + ++_nameCount;
        }
    }

    public class ComponentBase : Base
    {
        public RectangleF Bounds { get; set; }

        public float Height
        {
            get { return Bounds.Height; }
            set { Bounds = new RectangleF(Bounds.X, Bounds.Y, Bounds.Width, value); }
        }
    }

    public class BandBase : ComponentBase
    {
    }

    public class ReportTitleBand : BandBase
    {
    }

    public class PageHeaderBand : BandBase
    {
    }

    public class PageFooterBand : BandBase
    {
    }

    public class DataBand : BandBase
    {
    }

    public class TextObjectBase : ComponentBase
    {
        public string Text { get; set; }
    }

    public class TextObject : TextObjectBase
    {
        public Font Font { get; set; }
        public HorzAlign HorzAlign { get; set; }
    }

    /// <summary>Sizes and margins are in millimetres, as in the template file.</summary>
    public class ReportPage : ComponentBase
    {
        private bool _landscape;

        public ReportPage()
        {
            PaperWidth = 210;
            PaperHeight = 297;
            LeftMargin = TopMargin = RightMargin = BottomMargin = 10;
            Bands = new List<BandBase>();
        }

        public float PaperWidth { get; set; }
        public float PaperHeight { get; set; }
        public float LeftMargin { get; set; }
        public float TopMargin { get; set; }
        public float RightMargin { get; set; }
        public float BottomMargin { get; set; }
        public bool UnlimitedHeight { get; set; }
        public bool UnlimitedWidth { get; set; }
        public ReportTitleBand ReportTitle { get; set; }
        public PageHeaderBand PageHeader { get; set; }
        public PageFooterBand PageFooter { get; set; }
        public List<BandBase> Bands { get; private set; }

        /// <summary>Turning the page swaps paper width and height.</summary>
        public bool Landscape
        {
            get { return _landscape; }
            set
            {
                if (value != _landscape)
                {
                    var width = PaperWidth;
                    PaperWidth = PaperHeight;
                    PaperHeight = width;
                }
                _landscape = value;
            }
        }

        internal string Title { get; set; }
        internal List<PageLine> Lines { get; set; }

        internal ReportPage Copy()
        {
            return new ReportPage
            {
                OriginalComponent = this, _landscape = _landscape, PaperWidth = PaperWidth, PaperHeight = PaperHeight,
                LeftMargin = LeftMargin, TopMargin = TopMargin, RightMargin = RightMargin, BottomMargin = BottomMargin,
                UnlimitedHeight = UnlimitedHeight, UnlimitedWidth = UnlimitedWidth, Title = Title
            };
        }
    }

    public class ReportSettings
    {
        public bool ShowProgress { get; set; }
    }

    public class EnvironmentSettings : Component
    {
        public EnvironmentSettings()
        {
            ReportSettings = new ReportSettings();
        }

        public ReportSettings ReportSettings { get; set; }
    }

    public class PrintSettings
    {
        public PrintSettings()
        {
            ShowDialog = true;
        }

        public string Printer { get; set; }
        public bool ShowDialog { get; set; }
    }

    public class Report : Base
    {
        private XmlDocument _template = new XmlDocument();
        private PreviewControl _preview;

        public Report()
        {
            Dictionary = new Dictionary();
            Pages = new List<ReportPage>();
            PreparedPages = new PreparedPages();
            PrintSettings = new PrintSettings();
        }

        public string FileName { get; set; }
        public Dictionary Dictionary { get; set; }
        public List<ReportPage> Pages { get; private set; }
        public PreparedPages PreparedPages { get; private set; }
        public PrintSettings PrintSettings { get; private set; }

        public PreviewControl Preview
        {
            get { return _preview; }
            set
            {
                _preview = value;
                if (value != null)
                {
                    value.Report = this;
                }
            }
        }

        /// <summary>Throws as the file does when it is missing or is not XML.</summary>
        public void Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                Load(stream);
            }
            FileName = fileName;
        }

        public void Load(Stream stream)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            _template = doc;
            Pages.Clear();
            var page = new ReportPage();
            var pageNode = doc.SelectSingleNode("//ReportPage") as XmlElement;
            if (pageNode != null)
            {
                page.Name = pageNode.GetAttribute("Name");
                // Turned first: the file holds the width and height of the turned page.
                page.Landscape = pageNode.GetAttribute("Landscape") == "true";
                page.PaperWidth = Number(pageNode, "PaperWidth", page.PaperWidth);
                page.PaperHeight = Number(pageNode, "PaperHeight", page.PaperHeight);
                page.LeftMargin = Number(pageNode, "LeftMargin", page.LeftMargin);
                page.TopMargin = Number(pageNode, "TopMargin", page.TopMargin);
                page.RightMargin = Number(pageNode, "RightMargin", page.RightMargin);
                page.BottomMargin = Number(pageNode, "BottomMargin", page.BottomMargin);
            }
            page.Title = doc.DocumentElement.GetAttribute("ReportInfo.Name");
            Pages.Add(page);
        }

        public void Save(Stream stream)
        {
            _template.Save(stream);
        }

        /// <summary>Tables are registered under their names; a table of the same name is replaced.</summary>
        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
            {
                Dictionary.DataSources.RemoveAll(s => s.Name == table.TableName);
                Dictionary.DataSources.Add(new DataSourceBase { Name = table.TableName, Table = table, Enabled = true });
            }
        }

        public DataSourceBase GetDataSource(string alias)
        {
            return Dictionary.DataSources.FirstOrDefault(s => s.Name == alias);
        }

        public void SetParameterValue(string name, object value)
        {
            Dictionary.Parameters[name] = value;
        }

        /// <summary>Lays out the title, the parameters and the enabled tables as pages of text lines.</summary>
        public bool Prepare()
        {
            PreparedPages.Clear();
            if (Pages.Count == 0)
            {
                Pages.Add(new ReportPage());
            }
            var template = Pages[0];
            var width = template.PaperWidth - template.LeftMargin - template.RightMargin;
            var lines = new List<PageLine>();
            foreach (System.Collections.DictionaryEntry parameter in Dictionary.Parameters)
            {
                lines.Add(new PageLine(width, false, parameter.Key + "：" + parameter.Value));
            }
            foreach (var source in Dictionary.DataSources.Where(s => s.Enabled))
            {
                var columns = source.Table.Columns.Cast<DataColumn>().ToList();
                var rows = source.Table.Rows.Cast<DataRow>().Select(r => columns.Select(c => Convert.ToString(r[c], CultureInfo.CurrentCulture)).ToArray()).ToList();
                var header = columns.Select(c => c.ColumnName).ToArray();
                // Each column gets a share of the width after its longest text (wide characters counting
                // twice) and a gap of one character.
                var weights = header.Select((h, i) => 1f + Math.Min(24, Math.Max(2, rows.Select(r => r[i]).Concat(new[] { h }).Max(TextWidth)))).ToArray();
                var total = weights.Sum();
                var widths = weights.Select(w => width * w / total).ToArray();
                lines.Add(new PageLine(width, false, ""));
                lines.Add(new PageLine(width, true, source.Name));
                lines.Add(new PageLine(widths, true, header));
                lines.AddRange(rows.Select(r => new PageLine(widths, false, r)));
            }
            var perPage = Math.Max(1, (int)((template.PaperHeight - template.TopMargin - template.BottomMargin) / PageLine.Height) - 1);
            for (var start = 0; start == 0 || start < lines.Count; start += perPage)
            {
                var page = template.Copy();
                page.Lines = lines.GetRange(start, Math.Min(perPage, lines.Count - start));
                PreparedPages.Add(page);
            }
            return true;
        }

        /// <summary>Prepares the report and shows its pages in the assigned preview control.</summary>
        public void Show()
        {
            Prepare();
            Preview?.UpdatePages();
        }

        /// <summary>Prints the prepared pages; throws when the printer does not exist.</summary>
        public void Print()
        {
            if (PreparedPages.Count == 0)
            {
                Prepare();
            }
            using (var document = new PrintDocument())
            {
                // Looked up before it is set: Mono fails on setting the name of a printer it lacks.
                var printers = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
                if (string.IsNullOrEmpty(PrintSettings.Printer) ? printers.Count == 0 : !printers.Contains(PrintSettings.Printer))
                {
                    throw new InvalidOperationException("找不到打印机：" + PrintSettings.Printer);
                }
                if (!string.IsNullOrEmpty(PrintSettings.Printer))
                {
                    document.PrinterSettings.PrinterName = PrintSettings.Printer;
                }
                if (PrintSettings.ShowDialog)
                {
                    using (var dialog = new PrintDialog { Document = document })
                    {
                        if (dialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                var index = 0;
                document.QueryPageSettings += (s, e) =>
                {
                    e.PageSettings.Landscape = false;
                    e.PageSettings.PaperSize = Paper(PreparedPages.GetPage(index));
                };
                // Mono's printer graphics work in points whatever the page unit, and size the whole job
                // by the default page settings alone.
                document.DefaultPageSettings.PaperSize = Paper(PreparedPages.GetPage(0));
                document.PrintPage += (s, e) =>
                {
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(72 / 25.4f, 0, 0, 72 / 25.4f, 0, 0);
                    PageLine.Draw(e.Graphics, PreparedPages.GetPage(index));
                    e.HasMorePages = ++index < PreparedPages.Count;
                };
                document.Print();
            }
        }

        // The page's size in hundredths of an inch.
        private static PaperSize Paper(ReportPage page)
        {
            return new PaperSize("Custom", (int)(page.PaperWidth / 0.254f), (int)(page.PaperHeight / 0.254f));
        }

        /// <summary>
        /// Shows the template file's text in a small modal editor whose 保存 button writes it back to
        /// the file and closes it; true when the file was changed.
        /// </summary>
        public bool Design()
        {
            var text = File.ReadAllText(FileName);
            using (var editor = new Form { Text = "修改打印模板 - " + Path.GetFileName(FileName), Size = new Size(760, 560), StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false })
            {
                var box = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = text };
                var save = new Button { Text = "保存", Dock = DockStyle.Bottom, Height = 32 };
                save.Click += (s, e) =>
                {
                    File.WriteAllText(FileName, box.Text);
                    editor.Close();
                };
                editor.Controls.Add(box);
                editor.Controls.Add(save);
                editor.Shown += (s, e) => box.Select(0, 0);
                editor.ShowDialog();
            }
            return File.ReadAllText(FileName) != text;
        }

        private static float Number(XmlElement node, string name, float value)
        {
            var text = node.GetAttribute(name);
            return text == "" ? value : float.Parse(text, CultureInfo.InvariantCulture);
        }

        private static int TextWidth(string text)
        {
            return text.Sum(c => c >= 0x2E80 ? 2 : 1);
        }
    }
}
