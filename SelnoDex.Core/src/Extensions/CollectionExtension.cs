/*
 * Small helpers over dictionaries and queues.
 */
using System.Collections.Generic;

namespace SelnoDex.Core.Extensions
{
    public static class CollectionExtension
    {
        /// <summary>
        /// Keeps the existing value when the key is already present, whereas AddOrUpdate overwrites
        /// it.
        /// </summary>
        public static void AddIfNotExist<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (!dictionary.ContainsKey(key))
                dictionary.Add(key, value);
        }

        public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary[key] = value;
        }

        /// <summary>
        /// The queue itself is the lock object, so EnqueueSync and DequeueSync exclude each other.
        /// A plain Enqueue or Dequeue call takes no lock.
        /// </summary>
        public static void EnqueueSync<T>(this Queue<T> queue, T item)
        {
            lock (queue)
            {
                queue.Enqueue(item);
            }
        }

        /// <summary>
        /// 队列为空时返回 default
        /// </summary>
        public static T DequeueSync<T>(this Queue<T> queue)
        {
            lock (queue)
            {
                // For value types, an empty queue and a stored default look the same: a Queue<int>
                // returns 0 in both cases.
                return queue.Count > 0 ? queue.Dequeue() : default(T);
            }
        }
    }
}
