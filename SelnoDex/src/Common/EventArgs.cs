/*
 * Generic event argument whose only content is the payload in Data.
 */
using System;

namespace SelnoDex.Common
{
    public class EventArgs<T> : EventArgs
    {
        public T Data { get; set; }
    }
}
