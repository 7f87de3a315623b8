/*
 * Starts delegates on new threads and returns each started thread so callers can join or abort it.
 * The background variants mark their threads as background threads, so those threads do not keep
 * the process alive.
 */
using System;
using System.Threading;

namespace SelnoDex.Common
{
    public class Task
    {
        public static Thread Run(Action action)
        {
            var thread = new Thread(() => action());
            thread.Start();
            return thread;
        }

        public static Thread Run(Action<object> action, object param)
        {
            // The thread's own argument o is ignored, and the lambda passes the captured param
            // instead, which is the same value handed to Start.
            var thread = new Thread(o => action(param));
            thread.Start(param);
            return thread;
        }

        public static Thread RunInBackground(Action action)
        {
            var thread = new Thread(() => action()) {IsBackground = true};
            thread.Start();
            return thread;
        }

        public static Thread RunInBackground(Action<object> action, object param)
        {
            var thread = new Thread(o => action(param)) {IsBackground = true};
            thread.Start(param);
            return thread;
        }
    }
}
