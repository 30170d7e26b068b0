using System;
using System.Collections.Generic;

namespace Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure
{
    /// <summary>
    /// Information to update application mnemonics in EAI device registry.
    /// </summary>
    public class UpdateCommandRestrictionMnemonicsInfo
    {
        /// <summary>
        /// Client Guid
        /// </summary>
        public Guid ClientGuid { get; set; }

        /// <summary>
        /// Application mnemonics that has access to the device identified by <see cref="ClientGuid"/>. If null, it will
        /// remove <see cref="ClientGuid"/> device from device registry.
        /// </summary>
        public IList<EnvironmentCommandRestrictionMnemonic> AppMnemonics { get; set; }
    }
}
