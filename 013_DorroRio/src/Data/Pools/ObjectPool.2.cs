using System.Collections.Concurrent;

namespace DorroRio.Data.Pools
{
    /// <summary>
    /// Implementation of the Object Pool pattern that allows users to borrow expensive objects to avoid garbage collection costs.
    /// </summary>
    /// <typeparam name="T">Type of object to be pooled.</typeparam>
    public class ObjectPool<T> where T : class, new()
    {
        /// <summary>
        /// The number of items in the object pool.
        /// </summary>
        protected int Capacity { get; set; }
        
        /// <summary>
        /// Constructs a new pool of objects.
        /// </summary>
        /// <param name="capacity">Capacity of items to store in the pool.</param>
        public ObjectPool(int capacity)
        {
            // ConcurrentBag does not preserve order, so Retrieve can hand out any pooled item.
            Pool = new ConcurrentBag<T>();
            Capacity = capacity;
        }

        /// <summary>
        /// Create an object to be stored in the pool.
        /// </summary>
        /// <returns>New object for the pool.</returns>
        protected virtual T Create()
        {
            return new T();
        }

        /// <summary>
        /// Retrieves an object from the pool, if the pool is empty, creates an object and
        /// returns it not adding it to the pool.
        /// </summary>
        /// <returns>An object</returns>
        public virtual T Retrieve()
        {
            T item;

            // A taken item is no longer in the pool; the caller owns it until it hands it back
            // with Return.
            if (Pool.TryTake(out item))
            {
                return item;
            }

            // On an empty pool a new object is created and not counted against Capacity.
            return Create();
        }

        /// <summary>
        /// Returns the object into the pool, if the pool is at capacity, discards the object so
        /// it can be garbage collected.
        /// </summary>
        /// <param name="item">Object to store in pool.</param>
        public virtual void Return(ref T item)
        {
            // When the pool is full the reference is left set, and the caller can tell the item
            // was not pooled because it is not null.
            if (item != null && Pool.Count < Capacity)
            {
                // Because of the ref parameter, the caller's variable is set to null below once
                // the pool owns the item.
                Pool.Add(item);

                //item handed over to the pool, make sure to prevent anyone wanting to use it again
                item = null;
            }
        }

        /// <summary>
        /// Concurrent pool of objects stored.
        /// </summary>
        protected ConcurrentBag<T> Pool { get; set; }
    }
}
