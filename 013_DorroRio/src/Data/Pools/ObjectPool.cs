using System;
using System.Collections.Concurrent;

namespace DorroRio.Data.Pools
{
    /// <summary>
    /// Simple object pool.
    /// </summary>
    /// <typeparam name="T">Type to pool</typeparam>
    public class ObjectPool<T> where T : class, new()
    {
        /// <summary>
        /// ConcurrentBag gives no ordering, so Retrieve may return any pooled instance.
        /// </summary>
        protected ConcurrentBag<T> Pool { get; set; }
        protected int Capacity { get; set; }

        public ObjectPool(int capacity)
        {
            Pool = new ConcurrentBag<T>();
            Capacity = capacity;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        protected virtual T Create()
        {
            return new T();
        }

        /// <summary>
        /// Retrieves an instance out of the pool.
        /// </summary>
        public virtual T Retrieve()
        {
            T item;

            // An empty pool is not an error; a new instance is created.
            if (!Pool.TryTake(out item))
            {
                item = Create();
            }

            return item;
        }

        /// <summary>
        /// Returns an instance to the pool.
        /// </summary>
        public virtual void Return(ref T item)
        {
            // Setting the caller's reference to null marks that the pool now owns the item. When
            // the pool is full, the item is not pooled and the caller's reference stays set.
            if (item != null && Pool.Count < Capacity)
            {
                Pool.Add(item);
                item = null;
            }
        }
    }
}
