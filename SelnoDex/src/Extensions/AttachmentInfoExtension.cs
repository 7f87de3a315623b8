/*
 * Wraps an AttachmentInfo as a Telerik list view item that shows its thumbnail above the text, and
 * caches that item in the attachment's Tag so each attachment maps to one item. An UpdateEvent
 * handler closes over the item and, when the attachment reports it is uploaded, stamps the
 * billMark image at its center.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using SelnoDex.Data.Attachment;
using SelnoDex.Data.Bill;

namespace SelnoDex.Extensions
{
    /// <summary>
    /// 附件信息扩展
    /// </summary>
    public static class AttachmentInfoExtension
    {
        /// <summary>
        /// 转换为列表视图数据项
        /// </summary>
        /// <param name="attachmentInfo"></param>
        /// <returns></returns>
        public static ListViewDataItem ToListViewDataItem(this AttachmentInfo attachmentInfo)
        {
            // An item already stored in Tag is returned as is, so repeat calls add no second
            // UpdateEvent handler.
            if (attachmentInfo.Tag != null && attachmentInfo.Tag is ListViewDataItem)
            {
                return attachmentInfo.Tag as ListViewDataItem;
            }

            ListViewDataItem result = new ListViewDataItem();
            result.Image = attachmentInfo.ThumbnailImage;
            result.Tag = attachmentInfo;
            attachmentInfo.Tag = result;
            result.ImageAlignment = ContentAlignment.MiddleCenter;
            result.TextAlignment = ContentAlignment.BottomCenter;
            result.TextImageRelation = TextImageRelation.ImageAboveText;

            attachmentInfo.UpdateEvent += (sender, e) =>
            {
                AttachmentInfo info = sender as AttachmentInfo;
                if (info == null)
                {
                    return;
                }
                // Only the Uploaded state draws anything; other states leave the image untouched.
                if (info.UploadState == UploadStateEnum.Uploaded)
                {
                    Graphics graphics = Graphics.FromImage(result.Image);
                    DrawMark(result.Image, graphics);
                    graphics.Save();
                }

            };

            attachmentInfo.Update();

            return result;
        }

        private static void DrawMark(Image image, Graphics graphics)
        {
            Bitmap billMark = new Bitmap(Properties.Resources.billMark);
            // Integer division centers the mark; for example, a 100x80 image and a 20x20 mark give
            // x=40, y=30.
            int x = (image.Width - billMark.Width) / 2;
            int y = (image.Height - billMark.Height) / 2;
            graphics.DrawImage(billMark, x, y);
        }
    }
}
