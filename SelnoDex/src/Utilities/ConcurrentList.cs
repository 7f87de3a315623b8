/*
 * Guards a List<T> with a lock on the list itself, so Add, Remove, RemoveAll and Count run one at
 * a time across threads. ForEach copies the items under the lock and runs the action after
 * releasing it, so the action may change the list but sees only the snapshot.
 */
using System;
using System.Collections.Generic;

namespace SelnoDex.Utilities
{
    /// <summary>
    /// 线程安全列表。ForEach遍历快照，处理方法可以再次修改列表。
    /// </summary>
    public class ConcurrentList<T>
    {
        private readonly List<T> list = new List<T>();

        public void Add(T item)
        {
            lock (list)
            {
                list.Add(item);
            }
        }

        public bool Remove(T item)
        {
            lock (list)
            {
                return list.Remove(item);
            }
        }

        public int RemoveAll(Predicate<T> match)
        {
            lock (list)
            {
                return list.RemoveAll(match);
            }
        }

        /// <summary>
        /// The predicate runs while the list is locked and enumerated, so it must not add or remove
        /// items, unlike a ForEach action.
        /// </summary>
        public int Count(Func<T, bool> predicate)
        {
            lock (list)
            {
                int count = 0;
                foreach (T item in list)
                {
                    if (predicate(item))
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        public void ForEach(Action<T> action)
        {
            T[] items;
            lock (list)
            {
                items = list.ToArray();
            }
            foreach (T item in items)
            {
                action(item);
            }
        }
    }
}
