// Contracts of the session crypto and of the Key Infrastructure (EKI) commands that the DorroRio.Communication.Security
// files implement or return (AESEncryption,
// RC4Encryption, KeyExchanger, EkiMethodsWrapper, the EKI command objects, 039's EkiMethodsWrapperHandler).
using System;
using System.Collections.Generic;

namespace DorroRio.Communication.Security
{
    /// <summary>Encrypts the text of commands and properties of a session.</summary>
    public interface IEDBCommCryptWrapper : IDisposable
    {
        string Encrypt(string plain);

        string Decrypt(string encrypted);

        /// <summary>Length of the encrypted text for a plain text of the given length.</summary>
        int GetEncryptedLength(int dataLength);

        /// <summary>Most plain characters whose encrypted text fits the given length.</summary>
        int GetMaxCharsForEncryptedLength(int encryptedLength);
    }

    public interface IEkiCommandResult
    {
        bool Succeed { get; }

        string ErrorMessage { get; }
    }

    public interface IEkiCommandResultWithGuid : IEkiCommandResult
    {
        string ClientGuid { get; }
    }

    public interface IBulkRegisterResult : IEkiCommandResultWithGuid
    {
        bool ShouldRotate { get; }

        DateTime? ExpirationInstant { get; }
    }

    public interface IGetExpInstantsForGuidsResult : IEkiCommandResult
    {
        Dictionary<string, DateTime> GuidToExpInstantDict { get; }
    }

    public interface IGetGuidDataResult : IEkiCommandResult
    {
        Dictionary<string, ClientData> GuidData { get; }
    }

    public interface IBulkRegisterInfo
    {
        string ClientGuid { get; }

        string PublicKey { get; }

        bool ShouldRotate { get; }

        string Descriptor { get; }

        IList<string> AppMnemonics { get; }

        bool PreventEcfAutoKeyRotation { get; }
    }

    public interface IGuidAppMnemonicPair
    {
        string ClientGuid { get; }

        IList<string> AppMnemonics { get; }
    }
}
