/*
 * Serializable flag model; setting the key is requested unless a caller clears it.
 */
using System;

namespace Epic.Release.Distributed.Actions.Environments
{
    [Serializable]
    public class SchUseStrongCryptoRegistryKeyModel
    {
        public bool ShouldSetRegistryKey { get; set; } = true;
    }
}
