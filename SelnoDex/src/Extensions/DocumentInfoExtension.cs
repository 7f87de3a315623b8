/*
 * Maps a DocumentInfo to one cached Telerik list view item and links the two through their Tag
 * properties. The static UpdateEvent handler reads the item back from Tag, clones the thumbnail
 * and draws onto the copy: an orange count badge near the center, a colored kind square in the
 * top-right corner, and the billMark stamp once the document is uploaded. The finished copy
 * replaces the item's image, so every update repaints from the unmarked thumbnail.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using SelnoDex.Data.Document;
using SelnoDex.Data.Bill;

namespace SelnoDex.Extensions
{
    public static class DocumentInfoExtension
    {
        public static ListViewDataItem ToListViewDataItem(this DocumentInfo documentInfo)
        {
            // An item already stored in Tag is returned, so UpdateEvent gets this handler only
            // once per document.
            if (documentInfo.Tag != null && documentInfo.Tag is ListViewDataItem)
            {
                return (ListViewDataItem)documentInfo.Tag;
            }
            ListViewDataItem result = new ListViewDataItem();
            result.Image = documentInfo.ThumbnailImage;
            result.Tag = documentInfo;
            // Tag must be set before Update() below, because the handler finds the item only
            // through info.Tag.
            documentInfo.Tag = result;
            result.Text = documentInfo.Name;
            result.ImageAlignment = ContentAlignment.MiddleCenter;
            result.TextAlignment = ContentAlignment.BottomCenter;
            result.TextImageRelation = TextImageRelation.ImageAboveText;

            documentInfo.UpdateEvent += DocumentInfo_UpdateEvent;

            documentInfo.Update();

            return result;
        }

        private static void DocumentInfo_UpdateEvent(object sender, EventArgs e)
        {
            // These are hard casts: a sender that is not a DocumentInfo, or a Tag holding another
            // type, throws InvalidCastException.
            DocumentInfo info = (DocumentInfo)sender;
            ListViewDataItem item = (ListViewDataItem)info.Tag;
            DocumentKind kind = info.Kind;
            // Cloning keeps the badges off info.ThumbnailImage, so repeated updates never stack
            // drawings.
            Image image = (Image)info.ThumbnailImage.Clone();
            Graphics graphics = Graphics.FromImage(image);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int cnt = info.TotalCount;
            DrawCount(image, graphics, cnt.ToString());
            // The mark is drawn last, so wherever it overlaps the count badge it lies on top.
            DrawKind(image, graphics, kind);
            if (info.UploadState == UploadStateEnum.Uploaded)
            {
                DrawMark(image, graphics);
            }
            graphics.Save();
            item.Image = image;
        }


        private static void DrawCount(Image img, Graphics graphics, string count)
        {
            Font font = new Font("微软雅黑", 12F);
            Color color = Color.FromArgb(215, 132, 0);
            SizeF size = graphics.MeasureString(count, font);
            int offsetY = 10;
            // The badge is centered horizontally and sits 10 px below the vertical center; a 20x22
            // text size on a 100x100 image gives (40, 49).
            RectangleF originalRect = new RectangleF((img.Width - size.Width) / 2, (img.Height - size.Height) / 2 + offsetY, size.Width, size.Height);
            RectangleF increaseRect = new RectangleF((img.Width - size.Width) / 2, (img.Height - size.Height) / 2 + offsetY, size.Width, size.Height);
            graphics.FillRectangle(new SolidBrush(color), increaseRect);
            // Circles as wide as the text is tall, centered on the rectangle's edges, round off
            // the badge's ends.
            graphics.FillEllipse(new SolidBrush(color), increaseRect.X - increaseRect.Height / 2, increaseRect.Y, increaseRect.Height, increaseRect.Height);
            graphics.FillEllipse(new SolidBrush(color), increaseRect.X + increaseRect.Width - increaseRect.Height / 2, increaseRect.Y, increaseRect.Height, increaseRect.Height);
            graphics.DrawString(count, font, Brushes.White, originalRect.X, originalRect.Y + 2);
        }
        private static void DrawKind(Image img, Graphics graphics, DocumentKind kind)
        {
            string str = string.Empty;
            Color color = Color.Empty;
            // Borrower gets 借 in green, Invoice gets 请 in blue, and every other kind, Bill
            // included, gets 报 in red.
            if (kind == DocumentKind.Borrower)
            {
                str = "借";
                color = Color.FromArgb(9, 183, 66);
            }
            else if (kind == DocumentKind.Invoice)
            {
                str = "请";
                color = Color.FromArgb(75, 183, 230);
            }
            else
            {
                str = "报";
                color = Color.FromArgb(214, 52, 0);
            }

            Font font = new Font("微软雅黑", 12F);
            int size = 25;
            // The 25x25 square sits flush with the top-right corner, and the StringFormat centers
            // the character inside it.
            RectangleF semiRect = new RectangleF(img.Width - size, 0, size, size);
            graphics.FillRectangle(new SolidBrush(color), semiRect);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            graphics.DrawString(str, font, Brushes.White, semiRect, sf);

        }


        private static void DrawMark(Image image, Graphics graphics)
        {
            Bitmap billMark = new Bitmap(Properties.Resources.billMark);
            int x = (image.Width - billMark.Width) / 2;
            int y = (image.Height - billMark.Height) / 2;
            graphics.DrawImage(billMark, x, y);
        }
    }
}
