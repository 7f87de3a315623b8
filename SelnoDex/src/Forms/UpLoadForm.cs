/*
 * Shows a grid of uploads and keeps each row in step with its upload object. Watch adds a row,
 * links the row and the uploadable to each other through their Tag properties, and subscribes to
 * UpdateEvent. The event handler picks an UpdateInfo overload by the uploadable's concrete type,
 * and that overload moves onto the UI thread with BeginInvoke before writing cells. Adding,
 * clearing and counting rows all lock on the grid control itself. When the form closes, UnWatch
 * runs for each entry in Uploader.UploadList, clearing the Tag and unsubscribing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CCWin;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using SelnoDex.Common;
using SelnoDex.Data.Attachment;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Common;
using SelnoDex.Data.Document;
using SelnoDex.Extensions;
using SelnoDex.Forms.Main;
using SelnoDex.Providers;
using SelnoDex;
using SelnoDex.Core.Common;
using SelnoDex.Core.Extensions;

namespace SelnoDex.Forms
{
    public partial class UpLoadForm : CCSkinMain
    {
        /// <summary>
        /// Set only by the second constructor, so it is null when the form is built with the
        /// parameterless one.
        /// </summary>
        public MainForm MainForm { get; }

        public UpLoadForm()
        {
            InitializeComponent();
            this.radGridViewFileList.TableElement.RowHeight = 32;
            this.radGridViewFileList.TableElement.AlternatingRowColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.Icon = CommonUtil.LogoIcon;
            // The two labels act as buttons; the designer gives them a hand cursor and tooltips.
            this.labelReUpLoad.Click += LabelReUpLoad_Click; ;
            this.labelClearRecords.Click += LabelClearRecords_Click; ;
        }

        public UpLoadForm(MainForm mainForm) : this()
        {
            MainForm = mainForm;
        }

        /// <summary>
        /// The two-way Tag link means a later update finds its row without searching, and clearing
        /// finds each row's uploadable. The lock keeps AddNew from interleaving with clearing or
        /// counting.
        /// </summary>
        public void Watch(UploadableBase uploadable)
        {
            lock (radGridViewFileList)
            {
                var row = radGridViewFileList.Rows.AddNew();
                row.Cells["fileName"].Value = uploadable.CustomerName;
                row.Cells["fileSize"].Value = uploadable.FileSize;
                row.Cells["resut"].Value = uploadable.Message;
                row.Tag = uploadable;
                uploadable.Tag = row;
                uploadable.UpdateEvent += Uploadable_UpdateEvent;
            }
        }

        /// <summary>
        /// The disposal check drops updates that arrive after the form is gone. When this runs off
        /// the UI thread, the overload only queues work, so the lock covers the post rather than
        /// the cell write.
        /// </summary>
        void Uploadable_UpdateEvent(UploadableBase uploadable)
        {
            lock (radGridViewFileList)
            {
                if (IsDisposed || radGridViewFileList.IsDisposed) return;

                if (uploadable is UploadableBillInfo)
                {
                    this.UpdateInfo((UploadableBillInfo)uploadable);
                }

                if (uploadable is UploadableDocumentInfo)
                {
                    this.UpdateInfo((UploadableDocumentInfo)uploadable);
                }

                if (uploadable is UploadableAttachmentInfo)
                {
                    this.UpdateInfo((UploadableAttachmentInfo)uploadable);
                }
            }
        }

        private delegate void UpdateInfoDelegate(UploadableBillInfo uploadable);

        /// <summary>
        /// Besides the result, a bill update replaces the name cell once the bill number is
        /// non-empty. For example, customer "A" with number "001" shows "A/001". A null or non-row
        /// Tag, such as one cleared by UnWatch before a queued call runs, ends the update.
        /// </summary>
        private void UpdateInfo(UploadableBillInfo uploadable) {
            //线程调用检查
            if (InvokeRequired) {
                BeginInvoke(new UpdateInfoDelegate(UpdateInfo), uploadable);
                return;
            }
            if (uploadable == null) {
                return;
            }
            if (uploadable.Tag == null) {
                return;
            }
            if (!(uploadable.Tag is GridViewRowInfo)) {
                return;
            }
            var row = (GridViewRowInfo)uploadable.Tag;
            if (!string.IsNullOrEmpty(uploadable.Bill.Number)) {
                row.Cells["fileName"].Value = uploadable.Bill.Customer.CustomerName + "/" + uploadable.Bill.Number;
            }
            row.Cells["resut"].Value = uploadable.Message;
            radGridViewFileList.MasterTemplate.Refresh(null);
        }

        /// <summary>
        /// Documents update only the result cell; a cleared Tag makes the `as` cast yield null, and
        /// the update stops.
        /// </summary>
        private void UpdateInfo(UploadableDocumentInfo uploadable)
        {
            //线程调用检查
            if (InvokeRequired)
            {
                BeginInvoke(new Action<UploadableDocumentInfo>(UpdateInfo), uploadable);
                return;
            }
            var row = uploadable.Tag as GridViewRowInfo;
            if (row == null)
            {
                return;
            }
            row.Cells["resut"].Value = uploadable.Message;
            radGridViewFileList.MasterTemplate.Refresh(null);
        }

        private void UpdateInfo(UploadableAttachmentInfo uploadable)
        {
            //线程调用检查
            if (InvokeRequired)
            {
                BeginInvoke(new Action<UploadableAttachmentInfo>(UpdateInfo), uploadable);
                return;
            }
            var row = uploadable.Tag as GridViewRowInfo;
            if (row == null)
            {
                return;
            }
            row.Cells["resut"].Value = uploadable.Message;
            radGridViewFileList.MasterTemplate.Refresh(null);
        }

        /// <summary>
        /// The grid row stays in place; only the link and the subscription go, so later events from
        /// this uploadable no longer reach the form.
        /// </summary>
        public void UnWatch(UploadableBase uploadable)
        {
            uploadable.Tag = null;
            uploadable.UpdateEvent -= Uploadable_UpdateEvent;
        }

        private void LabelReUpLoad_Click(object sender, EventArgs e)
        {
            Uploader.ReUpload();
        }

        /// <summary>
        /// Only rows whose upload is Uploaded or Failed are removed, and rows still in progress
        /// stay. Any exception is logged and not rethrown.
        /// </summary>
        private void LabelClearRecords_Click(object sender, EventArgs e)
        {
            lock (radGridViewFileList)
            {
                try
                {
                    if (IsDisposed || radGridViewFileList.IsDisposed) return;

                    // Rows are gathered first and removed afterwards, because removing while
                    // indexing by i would shift later rows down and skip some.
                    var rows = new List<GridViewRowInfo>();
                    for (var i = 0; i < radGridViewFileList.RowCount; i++)
                    {
                        var row = radGridViewFileList.Rows[i];
                        var uploadable = row.Tag as UploadableBase;

                        if (uploadable != null && (uploadable.UploadState == UploadStateEnum.Uploaded
                            || uploadable.UploadState == UploadStateEnum.Failed))
                        {
                            rows.Add(row);
                        }
                    }

                    foreach (var r in rows)
                    {
                        radGridViewFileList.Rows.Remove(r);
                    }
                    Uploader.ClearFialed();
                }
                catch (Exception ex)
                {
                    Log.Error("清除记录出现异常：" + ex.Message);
                    System.Diagnostics.Trace.Write("清除记录出现异常：" + ex.Message, ex.StackTrace);
                }

            }
        }

        /// <summary>
        /// Each upload in Uploader.UploadList is unwatched, so the closed form receives no further
        /// update events.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Uploader.UploadList.ForEach(UnWatch);
        }

        private static readonly ILog Log = LogManager.GetLogger("UpLoadForm");

        private void radGridViewFileList_CreateCell(object sender, GridViewCreateCellEventArgs e)
        {
            // Every cell is built as a plain data cell with its border turned off.
            e.CellElement = new GridDataCellElement(e.Column, e.Row);
            e.CellElement.DrawBorder = false;
        }

        /// <summary>
        /// Counts only bill uploads that are not yet Uploaded; document and attachment rows become
        /// null in the projection and are excluded. For example, three bill rows with one uploaded
        /// plus one document row gives 2.
        /// </summary>
        public int GetCountToUpload()
        {
            lock (radGridViewFileList)
            {
                var tempUploadables = radGridViewFileList.Rows.Select(i => i.Tag as UploadableBillInfo);
                var tempCount = tempUploadables.Count(i => i != null && i.UploadState != UploadStateEnum.Uploaded);
                return tempCount;
            }
        }

        private void radGridViewFileList_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            var cell = sender as GridDataCellElement;
            if (cell != null)
            {
                // The tooltip repeats the cell's full text, which can be longer than the fixed
                // column width shows.
                e.ToolTipText = cell.Value.ToString();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Rows added before the form loads are reflected in the count here.
            this.labelCount.Text = string.Format("共{0}张票据", radGridViewFileList.RowCount);
        }

        private void radGridViewFileList_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // RowsChanged can fire from Watch on a non-UI thread, or before the window has a handle
            // (OnLoad sets the label then), so the label is set through the Invoke extension.
            ControlExtension.Invoke(this, ()=> {
                this.labelCount.Text = string.Format("共{0}张票据", radGridViewFileList.RowCount);
            });
        }
    }
}
