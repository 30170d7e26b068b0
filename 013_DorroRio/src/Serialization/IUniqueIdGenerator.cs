/*
 * Hands out IDs as strings, one for each GetNextId call.
 */
namespace DorroRio.Serialization
{
    public interface IUniqueIdGenerator
    {
        string GetNextId();
    }
}
