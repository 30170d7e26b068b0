using System.IO;

namespace DorroRio.Data.Pools
{
    /// <summary>
    /// A concurrent pool of MemoryStream objects.
    /// </summary>
    public class MemoryStreamPool : ObjectPool<MemoryStream>
    {
        /// <summary>
        /// Constructs a new MemoryStream pool.
        /// </summary>
        /// <param name="capacity">Capacity of items to store in the pool.</param>
        public MemoryStreamPool(int capacity)
            : base(capacity)
        { }

        /// <inheritdoc cref="ObjectPool{T}.Return(ref T)"/>
        public override void Return(ref MemoryStream item)
        {
            // A null stream is ignored and the caller's reference stays null.
            if (item == null) { return; }

            //if the pool is not full, just add the stream
            if (this.Pool.Count < this.Capacity)
            {
                this.Pool.Add(item);
                //make sure we don't ever put this back in our hands
                item = null;
            }
            else
            {
                //pool is full, take random memory stream from pool and keep the larger one
                MemoryStream poolMemStream;
                // When the pool is full, one pooled stream is swapped out so that the pool keeps
                // the larger buffers. Example: returning a stream with capacity 8192 replaces a
                // pooled one with capacity 1024.
                if (this.Pool.TryTake(out poolMemStream))
                {
                    //if new memory stream used larger buffer, then take it's place
                    if (item.Capacity > poolMemStream.Capacity)
                    {
                        this.Pool.Add(item);
                        //make sure we don't ever put this back in our hands
                        item = null;
                    }
                    else
                    {
                        //else put pool memory stream back and dump new memory stream
                        this.Pool.Add(poolMemStream);
                    }
                }
            }
        }
    }
}
