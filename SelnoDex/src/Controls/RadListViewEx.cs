using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using SelnoDex.Common;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.Document;

namespace SelnoDex.Controls
{
    public partial class RadListViewEx : RadListView
    {
        public class DragItemsEventArgs
        {
            /// <summary>
            /// 拖着的元素
            /// </summary>
            public List<ListViewDataItem> DraggedItems { get; set; }

            /// <summary>
            /// 拖动目标
            /// </summary>
            public ListViewDataItem Target { get; set; }

            /// <summary>
            /// 是否取消操作
            /// </summary>
            public bool Cancel { get; set; }
        }

        /// <summary>
        /// 定义拖动元素的事件
        /// </summary>
        public event SelnoDex.Common.Action<RadListViewEx, DragItemsEventArgs> DragItemsEvent;

        /// <summary>
        /// 定义删除元素的事件
        /// </summary>
        public event EventHandler<EventArgs> DeleteItemsEvent;

        /// <summary>
        /// Delete never reaches the base handler. It raises DeleteItemsEvent only when something is
        /// selected. Other keys pass through.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (this.SelectedItems.Count == 0) return;
                if (DeleteItemsEvent != null) DeleteItemsEvent(this, new EventArgs());
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// The drag-drop service belongs to the element, so the handlers are attached as it is
        /// created.
        /// </summary>
        protected override RadListViewElement CreateListViewElement()
        {
            var element = new RadListViewElement();
            element.DragDropService.Starting += DragDropService_Starting;
            element.DragDropService.Stopping += DragDropService_Stopping;
            element.DragDropService.PreviewDragOver += DragDropService_PreviewDragOver;
            return element;
        }

        /// <summary>
        /// Cancels the whole drag if any selected item has a tag that is neither a string nor a
        /// BillInfo in the Normal state with an empty ReuploadNumber. Items with a null tag never
        /// block the drag.
        /// </summary>
        private void DragDropService_Starting(object sender, RadServiceStartingEventArgs e)
        {
            foreach (ListViewDataItem item in this.SelectedItems)
            {
                if (item.Tag != null && !(item.Tag is string))
                {
                    if (!(item.Tag is BillInfo) || ((BillInfo)item.Tag).State != UploadStateEnum.Normal || !string.IsNullOrEmpty(((BillInfo)item.Tag).ReuploadNumber))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The item under the mouse that last accepted the drop.
        /// </summary>
        private ListViewDataItem _dropTarget;

        /// <summary>
        /// A drop is allowed only onto an item that is not itself dragged and holds an auxiliary
        /// folder, document, bill or directory.
        /// </summary>
        private void DragDropService_PreviewDragOver(object sender, RadDragOverEventArgs e)
        {
            var target = e.HitTarget;
            e.CanDrop = target != null && !this.SelectedItems.Contains(target)
                && (target.Tag is AuxiliaryInfo || target.Tag is DocumentInfo || target.Tag is BillInfo || target.Tag is GalvaRaDirectoryInfo);
            _dropTarget = e.CanDrop ? target : null;
        }

        /// <summary>
        /// A committed drop raises DragItemsEvent with the selected items and the target. The
        /// consumer moves the items itself, so the service's own commit is always cancelled.
        /// </summary>
        private void DragDropService_Stopping(object sender, RadServiceStoppingEventArgs e)
        {
            var target = _dropTarget;
            _dropTarget = null;
            if (e.Commit && target != null && DragItemsEvent != null)
            {
                DragItemsEvent(this, new DragItemsEventArgs() { DraggedItems = this.SelectedItems.ToList(), Target = target });
            }
            e.Commit = false;
        }
    }
}
