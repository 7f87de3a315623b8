/*
 * Immutable event data: the index is set at construction and can only be read.
 */
using System;

namespace SelnoDex.Core.Controls
{
    /// <summary>
    /// GalvaraButtonGroup 中被选中的按钮序号
    /// </summary>
    public class ItemSelectedEventArgs : EventArgs
    {
        public ItemSelectedEventArgs(int index)
        {
            Index = index;
        }
        public int Index { get; }
    }
}
