/*
 * Maps each machine key validation or decryption algorithm to the key length it needs, as a
 * MachineKeyLength value. Any algorithm not listed in a switch throws ArgumentOutOfRangeException
 * instead of falling back to a default length. Both methods are internal and virtual, so a derived
 * class can replace the mapping.
 */
using System;

namespace Epic.Release.Administration.Web
{
    internal class MachineKeyAlgorithmLengthMapping
    {
        internal virtual MachineKeyLength GetValidationKeyLength(MachineKeyValidationAlgorithm validationAlgorithm)
        {
            switch (validationAlgorithm)
            {
                case MachineKeyValidationAlgorithm.MD5:
                    return MachineKeyLength.Bits128;
                case MachineKeyValidationAlgorithm.SHA1:
                    return MachineKeyLength.Bits160;
                case MachineKeyValidationAlgorithm._3DES:
                    return MachineKeyLength.Bits192;
                case MachineKeyValidationAlgorithm.AES:
                // AES and HMACSHA256 share one case, so both give a 256-bit validation key length.
                case MachineKeyValidationAlgorithm.HMACSHA256:
                    return MachineKeyLength.Bits256;
                case MachineKeyValidationAlgorithm.HMACSHA384:
                    return MachineKeyLength.Bits384;
                case MachineKeyValidationAlgorithm.HMACSHA512:
                    return MachineKeyLength.Bits512;
                default:
                    throw new ArgumentOutOfRangeException(nameof(validationAlgorithm), validationAlgorithm, "Unsupported validation algorithm");
            }
        }

        internal virtual MachineKeyLength GetDecryptionKeyLength(MachineKeyDecryptionAlgorithm decryptionAlgorithm)
        {
            switch (decryptionAlgorithm)
            {
                case MachineKeyDecryptionAlgorithm.AES:
                    return MachineKeyLength.Bits256;
                case MachineKeyDecryptionAlgorithm._3DES:
                    return MachineKeyLength.Bits192;
                // Only AES and _3DES are accepted for decryption; every other enum value ends here
                // and throws.
                default:
                    throw new ArgumentOutOfRangeException(nameof(decryptionAlgorithm), decryptionAlgorithm, "Unsupported decryption algorithm");
            }
        }
    }
}
