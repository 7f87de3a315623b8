/*
 * Holds a cancellation flag that Cancel raises under a lock on the instance, which callers poll
 * through IsCancellationRequested.
 */
namespace SelnoDex.Common
{
    public class CancellationTokenSource
    {
        // Properties

        public bool IsCancellationRequested { get; set; }

        public bool IsCancelled { get; internal set; }

        // Methods
        
        public void Cancel()
        {
            lock (this)
            {
                this.IsCancellationRequested = true;
            }

        }

    }
}
