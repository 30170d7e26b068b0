namespace DorroRio.Interfaces
{
    /// <summary>
    /// An item that can tell whether it holds nothing (see IListExtensions).
    /// </summary>
    public interface IIsEmpty
    {
        bool IsEmpty();
    }
}
