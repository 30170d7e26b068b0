using System;

namespace Epic.Release.Distributed.Registry
{
    public partial class RegistryModule
    {
        /// <summary>
        /// Reads a value SetEncryptedValue wrote: decrypts it and gives it back as the string or bytes it was.
        /// </summary>
        public TVal ReadEncryptedValue<TVal>(string registryKeyName)
        {
            var decrypted = Encryptor.Decrypt(ReadValue<byte[]>(registryKeyName));
            if (typeof(TVal) == typeof(string))
            {
                return (TVal)(object)UnicodeConverter.ConvertFrom(decrypted);
            }

            if (typeof(TVal) == typeof(byte[]))
            {
                return (TVal)(object)decrypted;
            }

            throw new NotSupportedException("Decrypting types other than strings or byte arrays is not yet supported.");
        }
    }
}
