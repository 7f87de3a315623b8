/*
 * Extends the standard cancelable event arguments with a typed payload carried in Data.
 */
using System.ComponentModel;

namespace SelnoDex.Common
{
    public class CancelEventArgs<T> : CancelEventArgs
    {
        public T Data { get; set; }
    }
}
