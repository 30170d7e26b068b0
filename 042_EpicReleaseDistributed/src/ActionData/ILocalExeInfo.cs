namespace Epic.Release.Distributed.ActionData
{
    public interface ILocalExeInfo : IExeInfo
    {
        /// <summary>
        /// Gets the file path to the exe
        /// </summary>
        string FilePath { get; }
    }
}
