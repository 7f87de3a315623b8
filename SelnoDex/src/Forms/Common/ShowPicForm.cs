/*
 * Shows one bill image at a time from a caller's list, with a main thumbnail, the bill's
 * attachments, and tools to zoom, rotate and save the large view. ShowBillInfo finds the bill in
 * that list and opens the form modally. OnLoad then calls ShowCurrent, which loads the image on a
 * background task and, back on the UI thread, fills the large picture box, the main thumbnail and
 * the attachment strip. Previous, Next and the arrow keys move CurrentBill and CurrentIndex
 * through the list's BillInfo tags. pictureBox.Tag holds the path of whatever the large view
 * shows, and Save writes back to that path.
 */
using CCWin;
using CCWin.SkinControl;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using SelnoDex.Common;
using SelnoDex.Core.Common;
using SelnoDex.Core.Controls;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Attachment;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Common;
using SelnoDex.Extensions;
using SelnoDex.Properties;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;

namespace SelnoDex.Forms.Common
{
    public partial class ShowPicForm : CCSkinMain
    {
        private static readonly ILog Log = LogManager.GetLogger("ShowPicForm");

        /// <summary>
        /// The caller's bill list, whose items carry BillInfo in their Tag. It is set only by the
        /// constructor that takes a RadListView, so navigation and ShowBillInfo need that
        /// constructor.
        /// </summary>
        private readonly RadListView _radList;

        public BillInfo CurrentBill { get; private set; }

        /// <summary>
        /// Position of CurrentBill in _radList's Items, not in a list of bills only, so non-bill
        /// items are counted too.
        /// </summary>
        public int CurrentIndex { get; private set; }

        /// <summary>
        /// Shown as the picture box's own previous arrow, so enabling navigation and showing the
        /// arrow are the same setting.
        /// </summary>
        public bool IsEnablePrevious
        {
            get { return pictureBox.ShowPreviousButton; }
            set { pictureBox.ShowPreviousButton = value; }
        }

        public bool IsEnableNext
        {
            get { return pictureBox.ShowNextButton; }
            set { pictureBox.ShowNextButton = value; }
        }

        /// <summary>
        /// Set to true after attachments are moved out, so the caller can tell that its data
        /// changed while the dialog was open.
        /// </summary>
        public bool NeedReload { get; private set; }

        public ShowPicForm()
        {
            InitializeComponent();
            // The picture box's arrows, the buttons and the arrow keys in ProcessCmdKey all call
            // the same navigation and image methods.
            pictureBox.PreviousEvent += (sender, e) => Previous();
            pictureBox.NextEvent += (sender, e) => Next();
            skinButtonLeftRotate.Click += (sender, e) => RotateLeft();
            skinButtonRightRotate.Click += (sender, e) => RotateRight();
            skinButtonEnlarge.Click += (sender, e) => EnlargeImage();
            skinButtonReduce.Click += (sender, e) => ReduceImage();
            skinButtonSave.Click += (sender, e) => Save();

            // Single clicks show a file in the large view, while double clicks open PDFs in the
            // system viewer instead of the placeholder image.
            pictureBox_Bill.Click += PictureBox_Bill_Click;
            pictureBox_Bill.DoubleClick += PictureBox_Bill_DoubleClick;

            this.radListViewAtt.ItemMouseClick += RadListViewAtt_ItemMouseClick;
            this.radListViewAtt.ItemMouseDoubleClick += RadListViewAtt_ItemMouseDoubleClick;

            // The observer is kept under the "bill" key until ShowPicForm_FormClosing removes it.
            // Uploader_Observer_Condition decides which uploads reach it.
            Uploader.RegistObserver("bill", Uploader_Observer, Uploader_Observer_Condition);

            FormClosing += ShowPicForm_FormClosing;

            Menu_init();
        }

        private void RadListViewAtt_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            AttachmentInfo att = e.Item.Tag as AttachmentInfo;
            if (att == null)
            {
                return;
            }

            // The path is stored before the PDF check, so Tag follows the selection even when the
            // file opens outside the form; Save then refuses it because it ends in ".pdf".
            pictureBox.Tag = att.FilePath;
            if (att.FilePath.ToLower().EndsWith(".pdf"))
            {
                System.Diagnostics.Process.Start(att.FilePath.ToAbsolutePath());
                return;
            }

            // GDI+ needs the source stream to stay open for an image made by Image.FromStream.
            // Copying it into a new Bitmap frees the view from the file, so the stream and the
            // first image can be closed.
            using (FileStream fs = new FileStream(att.FilePath.ToAbsolutePath(), FileMode.Open, FileAccess.Read))
            {
                Image image = Image.FromStream(fs);
                Bitmap newImage = new Bitmap(image);

                // Invoke is used because the image is set on the UI thread; from this UI event
                // handler it runs right away.
                this.Invoke(() =>
                {
                    this.UpdateButtonState(att.UploadState);
                    pictureBox.Image = newImage;
                    pictureBox.AutoZoom();
                });
                image.Dispose();
            }
        }

        private void PictureBox_Bill_DoubleClick(object sender, EventArgs e)
        {
            if (CurrentBill == null)
            {
                return;
            }

            // Same flow as the attachment double click, but for the bill's own image, with the
            // Save button following the bill's State.
            pictureBox.Tag = CurrentBill.ImagePath;
            if (CurrentBill.ImagePath.ToLower().EndsWith(".pdf"))
            {
                System.Diagnostics.Process.Start(CurrentBill.ImagePath.ToAbsolutePath());
                return;
            }

            using (FileStream fs = new FileStream(CurrentBill.ImagePath.ToAbsolutePath(), FileMode.Open, FileAccess.Read))
            {
                Image image = Image.FromStream(fs);
                Bitmap newImage = new Bitmap(image);

                this.Invoke(() =>
                {
                    this.UpdateButtonState(CurrentBill.State);
                    pictureBox.Image = newImage;
                    pictureBox.AutoZoom();
                });
                image.Dispose();
            }
        }

        public ShowPicForm(RadListView radListViewBill)
            : this()
        {
            _radList = radListViewBill;
        }

        public void ShowBillInfo(BillInfo bill, IWin32Window owner)
        {
            // Bills are matched by Equals against each item's Tag. If nothing matches, CurrentBill
            // and CurrentIndex keep their earlier values.
            for (int i = 0; i < _radList.Items.Count; i++)
            {
                object item = _radList.Items[i].Tag;
                if (bill.Equals(item))
                {
                    this.CurrentBill = bill;
                    this.CurrentIndex = i;
                    break;
                }
            }
            // Modal: returns only after the form closes, so the caller can read NeedReload
            // afterwards.
            ShowDialog(owner);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The first image and the arrow state are set before base.OnLoad raises Load.
            ShowCurrent();
            UpdateNavigationButtonState();
            base.OnLoad(e);
        }

        public BillInfo Previous()
        {
            BillInfo bill = null;
            bool shown = false;
            // Walks backward from the item before CurrentIndex. The first BillInfo found is shown
            // and becomes current, and the loop goes on only to learn whether an earlier bill
            // exists. For items [A, x, B, C] with CurrentIndex 3, B is shown at index 2 and Next
            // is enabled. x is skipped, then A makes Previous enabled and is returned.
            for (int i = this.CurrentIndex - 1; i >= 0; i--)
            {
                bill = _radList.Items[i].Tag as BillInfo;
                if (bill != null)
                {
                    if (shown)
                    {
                        this.IsEnablePrevious = true;
                        return bill;
                    }

                    this.IsEnableNext = true;
                    ShowCurrent(bill, i);
                    shown = true;
                }
            }
            // Reached when no second bill lies before the shown one, so the previous arrow is
            // hidden. bill then holds the tag of item 0 cast to BillInfo.
            this.IsEnablePrevious = false;
            return bill;
        }

        public BillInfo Next()
        {
            BillInfo bill = null;
            bool shown = false;
            // Mirror of Previous: shows the first later bill and returns the one after it when
            // there is one, enabling each arrow along the way.
            for (int i = this.CurrentIndex + 1; i < _radList.Items.Count; i++)
            {
                bill = _radList.Items[i].Tag as BillInfo;
                if (bill != null)
                {
                    if (shown)
                    {
                        this.IsEnableNext = true;
                        return bill;
                    }

                    this.IsEnablePrevious = true;
                    ShowCurrent(bill, i);
                    shown = true;
                }
            }
            this.IsEnableNext = false;
            return bill;
        }

        public void EnlargeImage()
        {
            // Enlarge passes -1 and Reduce passes +1. The picture box's Zoom turns the sign into a
            // direction, with the step size ZoomRatio set to 1.2 in the designer.
            pictureBox.Zoom(-1.0f);
        }

        public void ReduceImage()
        {
            pictureBox.Zoom(1.0f);
        }

        public void RotateLeft()
        {
            pictureBox.RotateToLeft();
        }

        public void RotateRight()
        {
            pictureBox.RotateToRight();
        }

        public void Save()
        {
            try
            {
                // Once a bill is uploaded, the button only hides the form and writes nothing.
                if (CurrentBill.State == UploadStateEnum.Uploaded)
                {
                    base.Hide();
                    return;
                }

                // Tag holds the path last put into the large view, by ShowCurrent or one of the
                // click handlers. That path decides whether the bill or an attachment gets the
                // write.
                string imagePath = pictureBox.Tag as string;
                if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath) || imagePath.ToLower().EndsWith(".pdf"))
                {
                    return;
                }

                Image image = pictureBox.Save(imagePath);
                // A write to the bill's own image refreshes the cached thumbnail, the list item in
                // the caller's list and the main thumbnail, in that order.
                if (imagePath == CurrentBill.ImagePath)
                {
                    CurrentBill.ThumbnailImage = ThumbnailProvider.GetThumbnailImage(image);
                    ThumbnailProvider.UpdateThumbnailImage(imagePath, CurrentBill.ThumbnailImage);
                    if (CurrentBill.Tag is ListViewDataItem)
                    {
                        ((ListViewDataItem)CurrentBill.Tag).Image = CurrentBill.ThumbnailImage;
                    }

                    this.ShowMainBill(image);
                }
                else
                {
                    // Otherwise the attachment item with the same path gets a new thumbnail with
                    // the blue attachment mark. If no item matches, only the file is written.
                    ListViewDataItem item = radListViewAtt.Items.Where(i => i.Tag is AttachmentInfo).FirstOrDefault(i => ((AttachmentInfo)i.Tag).FilePath == imagePath);
                    if (item != null)
                    {
                        Image thumbnailImage = ThumbnailProvider.GetThumbnailImage(image);
                        ThumbnailProvider.UpdateThumbnailImage(imagePath, thumbnailImage);

                        DrawMark(thumbnailImage, "附", Color.FromArgb(78, 181, 239));

                        item.Image = thumbnailImage;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a null CurrentBill, is logged and leaves the form open.
                Log.Error("保存图片时错误:" + e.Message);
            }
        }

        public void UpdateNavigationButtonState()
        {
            // Non-bill tags become null entries, so indices match _radList. With three bill items
            // and CurrentBill at 0, Previous is hidden and Next shown. When CurrentBill is
            // missing, IndexOf gives -1, which hides Previous and shows Next.
            List<BillInfo> bill_list = _radList.Items.Select(i => i.Tag as BillInfo).ToList();
            int billIndex = bill_list.IndexOf(this.CurrentBill);
            IsEnablePrevious = billIndex > 0;
            IsEnableNext = billIndex < bill_list.Count - 1;
        }

        private void ShowCurrent(BillInfo bill = null, int index = -1)
        {
            // No argument redisplays CurrentBill. An index of -1 keeps CurrentIndex, as OnLoad
            // does.
            if (bill == null)
            {
                bill = CurrentBill;
            }
            else
            {
                this.CurrentBill = bill;
            }
            if (index >= 0)
            {
                this.CurrentIndex = index;
            }

            // The file is read off the UI thread. Several loads can be running when the user
            // navigates quickly.
            Task.RunInBackground(() =>
            {
                using (FileStream fs = new FileStream(bill.ImagePath.ToAbsolutePath(), FileMode.Open, FileAccess.Read))
                {
                    Image image = bill.ImagePath.ToLower().EndsWith(".pdf") ? Resources.pdf : Image.FromStream(fs);
                    Bitmap newImage = new Bitmap(image);

                    ControlExtension.Invoke(this, () =>
                    {
                        // Only the load for the bill that is still current may draw, so a slower
                        // earlier load cannot overwrite a newer one.
                        if (bill != CurrentBill) return;
                        this.UpdateButtonState(bill.State);
                        pictureBox.Tag = bill.ImagePath;
                        pictureBox.Image = newImage;
                        pictureBox.AutoZoom();

                        this.ShowMainBill(newImage);
                        // A load that navigation has overtaken returns above, so CurrentBill is
                        // the captured bill here.
                        this.ShowAtt(CurrentBill);
                    });
                    image.Dispose();
                }
            });

            // This is the form's own ContextMenuStrip, not the attachment list's. It is hidden for
            // bills whose State is Normal.
            if (this.ContextMenuStrip != null)
            {
                this.ContextMenuStrip.Visible = bill.State != UploadStateEnum.Normal;
            }
        }

        private void ShowMainBill(Image image)
        {
            // The main thumbnail is a 146 by 96 copy, so the red mark is drawn on the copy and not
            // on the cached thumbnail.
            Image mainImage = ThumbnailProvider.GetThumbnailImage(image, 146, 96).Copy();
            DrawMark(mainImage, "主", Color.FromArgb(214, 50, 12));

            // Bills whose header or whole bill is uploaded also get the DrawMark extension's
            // overlay, which returns a new image.
            if (CurrentBill.State == UploadStateEnum.HeaderUploaded || CurrentBill.State == UploadStateEnum.Uploaded)
            {
                mainImage = mainImage.DrawMark();
            }

            pictureBox_Bill.Image = mainImage;
        }

        private void ShowAtt(BillInfo bill)
        {
            // Clearing and refilling happen under one lock, and the move-out removal takes the
            // same lock.
            lock (this.radListViewAtt)
            {
                this.radListViewAtt.Items.Clear();
                // Passing null leaves the strip empty.
                if (bill == null)
                {
                    return;
                }

                List<AttachmentInfo> attList = DataProvider.SelectAttachmentsByBill(bill);
                foreach (AttachmentInfo att in attList)
                {
                    // Each thumbnail is copied before the blue "附" mark is drawn. Uploaded
                    // attachments also get the upload overlay.
                    Image image = ThumbnailProvider.GetThumbnailImage(att.FilePath.ToAbsolutePath()).Copy();
                    DrawMark(image, "附", Color.FromArgb(78, 181, 239));
                    if (att.UploadState == UploadStateEnum.Uploaded)
                    {
                        image = image.DrawMark();
                    }
                    ListViewDataItem item = new ListViewDataItem()
                    {
                        ImageAlignment = ContentAlignment.MiddleCenter,
                        TextAlignment = ContentAlignment.BottomCenter,
                        TextImageRelation = TextImageRelation.ImageAboveText,
                        Image = image,
                        Tag = att
                    };
                    this.radListViewAtt.Items.Add(item);
                }
            }
        }

        private static void DrawMark(Image image, string str, Color backColor)
        {
            // Draws straight onto the given image, changing it in place.
            Graphics graphics = Graphics.FromImage(image);
            DrawMark(graphics, str, backColor);
            graphics.Save();
        }

        private static void DrawMark(Graphics graphics, string str, Color backColor)
        {
            Font font = new Font("微软雅黑", 12f);
            int size = 25;
            // The mark is a 25 by 25 pixel square at the image's top-left corner, filled with
            // backColor, with the text centred in white.
            RectangleF markRect = new RectangleF(0, 0, size, size);
            graphics.FillRectangle(new SolidBrush(backColor), markRect);
            StringFormat sf = new StringFormat()
             {
                 Alignment = StringAlignment.Center,
                 LineAlignment = StringAlignment.Center
             };
            graphics.DrawString(str, font, Brushes.White, markRect, sf);
        }

        private void UpdateButtonState(UploadStateEnum state)
        {
            // Save is offered only while the shown item's state is Normal; any uploaded or partly
            // uploaded state hides it.
            this.skinButtonSave.Visible = state == UploadStateEnum.Normal;
        }

        private void PictureBox_Bill_Click(object sender, EventArgs e)
        {
            if (CurrentBill == null)
            {
                return;
            }
            pictureBox.Tag = CurrentBill.ImagePath;
            // A PDF is shown in the large view as the bundled pdf image instead of its pages.
            if (CurrentBill.ImagePath.ToLower().EndsWith(".pdf"))
            {
                Bitmap newImage = new Bitmap(Resources.pdf);
                this.Invoke(() =>
                {
                    this.UpdateButtonState(CurrentBill.State);
                    pictureBox.Image = newImage;
                    pictureBox.AutoZoom();
                });
                return;
            }

            using (FileStream fs = new FileStream(CurrentBill.ImagePath.ToAbsolutePath(), FileMode.Open, FileAccess.Read))
            {
                Image image = Image.FromStream(fs);
                Bitmap newImage = new Bitmap(image);

                this.Invoke(() =>
                {
                    this.UpdateButtonState(CurrentBill.State);
                    pictureBox.Image = newImage;
                    pictureBox.AutoZoom();
                });
                image.Dispose();
            }
        }

        private void RadListViewAtt_ItemMouseClick(object sender, ListViewItemEventArgs e)
        {
            AttachmentInfo att = e.Item.Tag as AttachmentInfo;
            if (att == null)
            {
                return;
            }
            pictureBox.Tag = att.FilePath;
            // Same as PictureBox_Bill_Click, but for an attachment, with the Save button following
            // its UploadState.
            if (att.FilePath.ToLower().EndsWith(".pdf"))
            {
                Bitmap newImage = new Bitmap(Resources.pdf);
                this.Invoke(() =>
                {
                    this.UpdateButtonState(att.UploadState);
                    pictureBox.Image = newImage;
                    pictureBox.AutoZoom();
                });
                return;
            }

            using (FileStream fs = new FileStream(att.FilePath.ToAbsolutePath(), FileMode.Open, FileAccess.Read))
            {
                Image image = Image.FromStream(fs);
                Bitmap newImage = new Bitmap(image);

                this.Invoke(() =>
                {
                    this.UpdateButtonState(att.UploadState);
                    pictureBox.Image = newImage;
                    pictureBox.AutoZoom();
                });
                image.Dispose();
            }
        }

        private void Menu_init()
        {
            // One handler runs on mouse down and on both selection events, so the Move Out item
            // tracks the selection however it changes.
            this.radListViewAtt.MouseDown += RadListViewAtt_SelectedItemChanged;
            this.radListViewAtt.SelectedItemChanged += RadListViewAtt_SelectedItemChanged;
            this.radListViewAtt.SelectedItemsChanged += RadListViewAtt_SelectedItemChanged;
            this.toolStripMenuItemMoveOut.Click += ToolStripMenuItemMoveOut_Click;
        }

        private void RadListViewAtt_SelectedItemChanged(object sender, EventArgs e)
        {
            List<AttachmentInfo> select_att_list = this.radListViewAtt
                .SelectedItems.Select(i => i.Tag as AttachmentInfo).ToList();

            // This counts selected items, not attachments, since a non-attachment tag still adds a
            // null entry.
            this.toolStripMenuItemMoveOut.Visible = select_att_list.Count > 0;
        }

        private void ToolStripMenuItemMoveOut_Click(object sender, EventArgs e)
        {
            // The selected items are copied to a list first, because the removal below changes the
            // list's item collection.
            List<ListViewDataItem> select_att_items = this.radListViewAtt.SelectedItems.ToList();
            List<AttachmentInfo> select_att_list = select_att_items.Select(i => i.Tag as AttachmentInfo).ToList();
            if (select_att_list.Count == 0)
            {
                return;
            }

            // Goes on only after the user confirms the prompt showing the number of attachments to
            // move.
            if (DialogHelper.ShowInfo("提示", string.Format("是否要将{0}张附件移出?", select_att_list.Count), "确定") != DialogResult.OK)
            {
                return;
            }

            // The data change happens before the strip is updated, so a failure here leaves the
            // strip unchanged.
            DataProvider.MoveOutAttachment(CurrentBill, select_att_list);

            lock (radListViewAtt)
            {
                foreach (ListViewDataItem item in select_att_items)
                {
                    radListViewAtt.Items.Remove(item);
                }
            }

            // Drops the cached thumbnail for the bill's image path after the attachments change.
            ThumbnailProvider.Clear(CurrentBill.ImagePath);

            this.radListViewAtt.SelectedItem = null;

            NeedReload = true;
        }

        #region uploader

        /// <summary>
        /// Called from the upload threads. A change to the bill on screen copies its state and
        /// number and redraws the main thumbnail and the Save button; a change to one of its
        /// attachments reloads the attachment strip. Both are drawn on the UI thread.
        /// </summary>
        private void Uploader_Observer(UploadableBase uploadable)
        {
            // Reads CurrentBill once, so navigation on the UI thread cannot change which bill this
            // call compares and updates.
            BillInfo bill = CurrentBill;
            if (bill == null)
            {
                return;
            }
            if (uploadable is UploadableBillInfo && ((UploadableBillInfo)uploadable).Bill.Id == bill.Id)
            {
                // State and Number are copied onto the form's bill object before the UI update is
                // queued, so the queued code reads the new state.
                bill.State = ((UploadableBillInfo)uploadable).Bill.State;
                bill.Number = ((UploadableBillInfo)uploadable).Bill.Number;
                ControlExtension.BeginInvoke(this, () =>
                {
                    this.UpdateButtonState(bill.State);
                    this.ShowMainBill(bill.ImagePath.ToLower().EndsWith(".pdf") ? Resources.pdf : ThumbnailProvider.GetThumbnailImage(bill.ImagePath.ToAbsolutePath()));
                });
            }
            else if (uploadable is UploadableAttachmentInfo && ((UploadableAttachmentInfo)uploadable).Attachment.ParentId == bill.Id)
            {
                // BeginInvoke queues the reload without blocking the upload thread.
                ControlExtension.BeginInvoke(this, () => this.ShowAtt(bill));
            }
        }

        private bool Uploader_Observer_Condition(UploadableBase uploadable)
        {
            // Updates reach the observer only while both Global.Customer and Global.Period are
            // set, and document uploads never do.
            return SelnoDex.Providers.Global.Customer != null
                && SelnoDex.Providers.Global.Period != null
                && !(uploadable is SelnoDex.Data.Document.UploadableDocumentInfo);
        }
        #endregion

        void ShowPicForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the observer registered under the same "bill" key in the constructor.
            Uploader.UnRegistObserver("bill");
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true keeps the key from reaching the focused control. Left and Right
            // navigate like the picture box's arrows, Escape closes, and other keys go on as
            // usual.
            switch (keyData)
            {
                case Keys.Left:
                    Previous();
                    return true;
                case Keys.Right:
                    Next();
                    return true;
                case Keys.Escape:
                    this.Close();
                    return true;
                default:
                    return false;
            }
        }
    }
}
