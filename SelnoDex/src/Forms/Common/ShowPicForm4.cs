/*
 * A modal viewer that shows one bill image at a time, taken from the items of a list view, and
 * lets the user zoom, rotate and save it, or step to neighbouring items with the arrow keys or the
 * picture box's own navigation buttons. Items are matched by their Tag string. CurrentBill and
 * CurrentIndex hold the position, and ShowCurrent loads each image on a background task and hands
 * it back to the UI thread. Save writes the image, refreshes that item's thumbnail and closes the
 * dialog with OK. ShowBillInfo and navigation read the list passed to the two-argument
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using Telerik.WinControls.UI;
using SelnoDex.Common;
using SelnoDex.Core.Common;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Bill;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;
using Image = System.Drawing.Image;

namespace SelnoDex.Forms.Common
{
    public partial class ShowPicForm4 : CCSkinMain
    {
        public ShowPicForm4()
        {
            InitializeComponent();
            // The picture box's own previous/next buttons lead to the same navigation as the
            // Left/Right keys.
            pictureBox.PreviousEvent += (sender, e) => Previous();
            pictureBox.NextEvent += (sender, e) => Next();
            skinButtonLeftRotate.Click += (sender, e) => RotateLeft();
            skinButtonRightRotate.Click += (sender, e) => RotateRight();
            skinButtonEnlarge.Click += (sender, e) => EnlargeImage();
            skinButtonReduce.Click += (sender, e) => ReduceImage();
            skinButtonSave.Click += (sender, e) => Save();
        }

        static readonly log4net.ILog Log = log4net.LogManager.GetLogger("ShowPicForm4");

        private readonly RadListView _radList;

        /// <summary>
        /// Chains to this() so the controls are built and their events wired before the list and
        /// directory are stored.
        /// </summary>
        public ShowPicForm4(RadListView radListViewBill, GalvaRaDirectoryInfo directoryInfo)
            : this()
        {
            _radList = radListViewBill;
            DirectoryInfo = directoryInfo;
        }

        public GalvaRaDirectoryInfo DirectoryInfo { get; }
        public string CurrentBill { get; private set; }
        public int CurrentIndex { get; private set; }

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
        /// Records the index of the first item whose Tag equals bill, then blocks in ShowDialog
        /// until the form closes. OnLoad does the display. If nothing matches, CurrentBill and
        /// CurrentIndex keep their old values (null and 0 on a fresh form).
        /// </summary>
        public void ShowBillInfo(string bill, IWin32Window owner)
        {
            for (int i = 0; i < _radList.Items.Count; i++)
            {
                var tag = _radList.Items[i].Tag;
                if (bill.Equals(tag))
                {
                    CurrentBill = bill;
                    CurrentIndex = i;
                    break;
                }
            }
            ShowDialog(owner);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Loads the current bill before base.OnLoad raises Load.
            ShowCurrent();
            UpdateNavigationButtonState();
            base.OnLoad(e);
        }

        /// <summary>
        /// 显示前一个
        /// </summary>
        /// <returns></returns>
        public string Previous()
        {
            string tag = null;
            bool isFind = false;
            // Walks backwards, skipping items whose Tag is not a string. The first string found is
            // shown at once. The loop then goes on only to learn whether another one lies before
            // it, which decides IsEnablePrevious. Example: CurrentIndex 3, with string tags at 2
            // and 0. Item 2 is shown, item 0 turns Previous on, and tag 0 is returned, not the
            // shown tag.
            for (int i = CurrentIndex - 1; i >= 0; i--)
            {
                tag = _radList.Items[i].Tag as string;
                if (tag == null) continue;
                if (isFind)
                {
                    IsEnablePrevious = true;
                    return tag;
                }
                IsEnableNext = true;
                ShowCurrent(tag, i);
                isFind = true;
            }
            IsEnablePrevious = false;
            return tag;
        }

        /// <summary>
        /// 显示后一个
        /// </summary>
        /// <returns></returns>
        public string Next()
        {
            string tag = null;
            bool isFind = false;
            // Mirror of Previous, going forwards. With no further string tag it returns the last
            // tag read, or null if none was found.
            for (int i = CurrentIndex + 1; i < _radList.Items.Count; i++)
            {
                tag = _radList.Items[i].Tag as string;
                if (tag == null) continue;
                if (isFind)
                {
                    IsEnableNext = true;
                    return tag;
                }
                IsEnablePrevious = true;
                ShowCurrent(tag, i);
                isFind = true;
            }
            IsEnableNext = false;
            return tag;
        }

        public void EnlargeImage()
        {
            // A negative step enlarges here and a positive one reduces, in ReduceImage.
            this.pictureBox.Zoom(-1);
        }

        public void ReduceImage()
        {
            this.pictureBox.Zoom(1);
        }

        public void RotateLeft()
        {
            this.pictureBox.RotateToLeft();
        }

        public void RotateRight()
        {
            this.pictureBox.RotateToRight();
        }

        public void Save()
        {
            try
            {
                // When the bill may not be edited it returns without saving. AllowEdit also hides
                // the Save button in that case.
                if (!AllowEdit(CurrentBill)) return;
                // The saved image is used only to build the new list thumbnail, then disposed. The
                // cached thumbnail for this bill is also cleared.
                var image = this.pictureBox.Save(CurrentBill);
                var thumbImage = ThumbnailProvider.GetThumbnailImage(image);
                var radListDataItem =
                    _radList.Items.FirstOrDefault(i => object.Equals(i.Tag, CurrentBill));
                if (radListDataItem != null)
                {
                    radListDataItem.Image = thumbImage;
                }
                image.Dispose();
                ThumbnailProvider.Clear(CurrentBill);
                // Setting DialogResult on a modal form closes it, so the picture box is disposed
                // last.
                DialogResult = DialogResult.OK;
                pictureBox.Dispose();
            }
            catch (Exception er)
            {
                // Only the message is logged and the dialog stays open.
                Log.Error("保存图片时错误:" + er.Message);
            }
        }

        /// <summary>
        /// 更新导航栏按钮的状态
        /// </summary>
        public void UpdateNavigationButtonState()
        {
            // Non-string tags become null entries, so positions match the item indices. Example: 3
            // items with CurrentBill at index 2 gives Previous on and Next off. If the bill is not
            // found, the index is -1: Previous is off, and Next is on for any non-empty list.
            List<string> curList = _radList.Items.Select(i => i.Tag as string).ToList();
            int index = curList.IndexOf(CurrentBill);
            IsEnablePrevious = index > 0;
            IsEnableNext = index < curList.Count - 1;
        }

        /// <summary>
        /// 显示指定图片
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="index"></param>
        private void ShowCurrent(string bill = null, int index = -1)
        {
            // A null bill redisplays CurrentBill. Otherwise the given bill becomes current, and an
            // index of -1 leaves CurrentIndex unchanged.
            if (bill == null)
            {
                bill = CurrentBill;
            }
            else
            {
                CurrentBill = bill;
            }
            if (index >= 0)
            {
                CurrentIndex = index;
            }
            // The image is loaded off the UI thread, sized 2 pixels smaller than the box on each
            // axis, and Invoke applies it on the UI thread.
            Task.RunInBackground(() =>
            {
                var newImage = pictureBox.ShowPic(bill, pictureBox.Width - 2, pictureBox.Height - 2);
                Invoke(new EventHandler((o, eventArgs) =>
                {
                    // Drops the result if the user has moved to another bill before loading
                    // finished, so only the latest bill's image appears.
                    if (!string.Equals(bill, CurrentBill)) return;
                    UpdateButtonState(bill);
                    pictureBox.Image = newImage;
                    pictureBox.AutoZoom();
                }
                    ));
            });
        }

        /// <summary>
        /// 修改按钮的状态
        /// </summary>
        /// <param name="bill"></param>
        private void UpdateButtonState(string bill)
        {
            // Rotate and Save are shown first, and AllowEdit then hides Save again for a bill that
            // cannot be edited.
            skinButtonLeftRotate.Visible = true;
            skinButtonRightRotate.Visible = true;
            skinButtonSave.Visible = true;
            AllowEdit(CurrentBill);
        }

        public virtual bool AllowEdit(string file)
        {
            // The assignment sets Save's visibility and returns the same value. A bill with no
            // record, or in Normal upload state, counts as editable.
            BillInfo billInfo = DataProvider.FindBill(DirectoryInfo, file);
            return
                skinButtonSave.Visible = billInfo == null || billInfo.State == UploadStateEnum.Normal;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Left, Right and Escape are consumed by returning true, before the focused control
            // sees them.
            switch (keyData)
            {
                //上一个
                case Keys.Left:
                    Previous();
                    return true;
                    //下一个
                case Keys.Right:
                    Next();
                    return true;
                    //关闭
                case Keys.Escape:
                    Close();
                    return true;
            }
            return false;
        }
    }
}
