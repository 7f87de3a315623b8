/*
 * Runs a fixed number of background worker threads that drain a shared queue, passing each
 * dequeued item to the callback given at construction. Items enter through QueueUserWorkItem, and
 * workers keep polling the queue, sleeping one second whenever it yields null. Start launches the
 * workers once, and Stop aborts them and clears the running flag.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SelnoDex.Core.Extensions;

namespace SelnoDex.Common
{
    public class ThreadPool<T>
        where T : class
    {
        private readonly Queue<T> _dataList = new Queue<T>();

        private readonly List<Thread> _threadList = new List<Thread>();

        public readonly int MaxThread = 1;

        public ThreadPool(int maxThread, Action<T> callBack)
        {
            MaxThread = maxThread;
            CallBack = callBack;
            IsRunning = false;
        }

        public void QueueUserWorkItem(T uploadable)
        {
            _dataList.EnqueueSync(uploadable);
        }

        /// <summary>
        /// 启动多线程
        /// </summary>
        public void Start()
        {
            if (CallBack == null)
            {
                throw new ArgumentNullException("CallBack不能为空.");
            }

            if (MaxThread < 1)
            {
                throw new ArgumentException("MaxThread必须为正整数.");
            }
            // Repeated Start calls return here, so only the first run creates MaxThread workers.
            if (IsRunning)
            {
                return;
            }

            IsRunning = true;
            for (var i = 0; i < MaxThread; i++)
            {
                Thread thread = null;
                thread = Common.Task.RunInBackground(() =>
                {
                    while (true)
                    {
                        // A null result is treated as an empty queue, which is why T is limited to
                        // reference types.
                        var data = _dataList.DequeueSync();
                        if (data != null)
                        {
                            CallBack(data);
                            continue;
                        }

                        Thread.Sleep(1000);
                    }
                });
                _threadList.Add(thread);
            }
        }

        /// <summary>
        /// 结束工作线程池
        /// </summary>
        public void Stop()
        {
            try
            {
                foreach (var thread in _threadList)
                {
                    thread.Abort();
                }
            }
            finally
            {
                // This runs in finally so the flag resets even if aborting a thread throws.
                IsRunning = false;
            }
        }

        public bool IsRunning { get; private set; }

        public Action<T> CallBack { get; }
    }
}
