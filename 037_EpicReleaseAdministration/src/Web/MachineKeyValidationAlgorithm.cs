/*
 * Validation algorithms for the machineKey validation attribute, numbered from zero by declaration
 * order.
 */
namespace Epic.Release.Administration.Web
{
    public enum MachineKeyValidationAlgorithm
    {
        AES,
        HMACSHA256,
        HMACSHA384,
        HMACSHA512,
        MD5,
        SHA1,
        _3DES
    }
}
