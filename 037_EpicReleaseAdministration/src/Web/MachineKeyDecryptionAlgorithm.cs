/*
 * Decryption algorithms that can be chosen for the machineKey decryption attribute.
 */
namespace Epic.Release.Administration.Web
{
    public enum MachineKeyDecryptionAlgorithm
    {
        AES = 0,
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot start with a digit.
        /// </summary>
        _3DES = 6
    }
}
