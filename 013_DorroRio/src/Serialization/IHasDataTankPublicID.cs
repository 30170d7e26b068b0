/*
 * Lets an object report the DataTank public ID assigned to it, as a string.
 */
namespace DorroRio.Serialization
{
    public interface IHasDataTankPublicID
    {
        string GetAssignedDataTankPublicID();
    }
}
