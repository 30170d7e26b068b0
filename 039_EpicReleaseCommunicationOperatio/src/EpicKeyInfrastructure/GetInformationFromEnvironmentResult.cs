/*
 * Plain result of a key lookup in an environment: GUID, found and active flags, application
 * mnemonics, optional expiry, environment name and a bad-mnemonic flag.
 */
using System;
using System.Collections.Generic;

namespace Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure
{
	public class GetInformationFromEnvironmentResult
	{
		public Guid Guid { get; set; }
		public bool KeyFound { get; set; }
		public List<EnvironmentCommandRestrictionMnemonic> ApplicationMnemonics { get; set; }
		public bool IsActive { get; set; }
		public DateTime? ExpirationDate { get; set; }
		public string EnvironmentName { get; set; }
		public bool BadMnemonicFound { get; set; }
	}
}
