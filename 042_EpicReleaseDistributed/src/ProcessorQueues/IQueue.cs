namespace Epic.Release.Distributed.ProcessorQueues
{
    /// <summary>
    /// Describes a simple queue of items.
    /// </summary>
    /// <typeparam name="T">The type of the items in the queue.</typeparam>
    public interface IQueue<T>
    {
        /// <summary>
        /// Gets the count of the queue.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Removes and returns the next item of the queue.
        /// </summary>
        T Pop();

        /// <summary>
        /// Adds an item to the queue.
        /// </summary>
        /// <param name="item">The item to add.</param>
        void Push(T item);
    }
}
