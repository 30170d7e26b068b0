using System.IO;

namespace DorroRio.Data.Pools
{
    public class MemoryStreamPool : ObjectPool<MemoryStream>
    {
        public MemoryStreamPool(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// Streams are pooled as they are returned; neither Return nor Retrieve resets position or
        /// length.
        /// </summary>
        public override void Return(ref MemoryStream item)
        {
            if (item == null)
            {
                return;
            }

            if (Pool.Count < Capacity)
            {
                // There is plenty of room
                Pool.Add(item);
                item = null;
            }
            else
            {
                // There isn't room - take an item from the pool and keep the larger one
                MemoryStream pooledStream;

                // When the pool is full, the stream with the larger Capacity is kept. On equal
                // capacity the pooled stream stays and the caller keeps its own. A displaced
                // stream is dropped from the pool, not disposed.
                if (Pool.TryTake(out pooledStream))
                {
                    if (item.Capacity > pooledStream.Capacity)
                    {
                        Pool.Add(item);
                        item = null;
                    }
                    else
                    {
                        // Add it back because it is not smaller
                        Pool.Add(pooledStream);
                    }
                }
            }
        }
    }
}
