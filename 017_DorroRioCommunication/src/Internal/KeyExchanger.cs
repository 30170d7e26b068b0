/*
 * Completes the ECDH key exchange for a connection and installs the command encryption it settles
 * on. ValidateKeyExchange derives a shared secret from the server public key and checks it against
 * the server's encrypted process id. After any recorded error it asks the server for a fallback
 * key through a GetFallbackKey command. The chosen key then builds CmdCrypto; without one, Windows
 * falls back to the RC4 key and IV strings.
 */
using System;
using System.Collections.Generic;
using DorroRio.Security.KeyExchange;
using DorroRio.Communication.Security;
using System.Runtime.InteropServices;
using DorroRio.Security.Cryptography;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Internal
{
    class KeyExchanger
    {
        /// <summary>
        /// Any non-empty message makes ValidateKeyExchange request a fallback key; the method never
        /// resets it, so it carries over to later calls on the same instance.
        /// </summary>
        public string KeyExchangeErr { get; set; }
        public Exception KeyExchangeException { get; set; }
        public IEECDiffieHellman KeyExchange { get; set; }
        public IEDBCommCryptWrapper CmdCrypto { get; set; }



        public void ValidateKeyExchange(InternalConnection connection, ServerInfo info, EncryptionMode mode, string rc4Key, string rc4iv, bool shouldRaiseExceptionIfFailed)
        {
            var keyStr = "";
            // An empty but non-null public key means the server answered without a key; it is
            // recorded only if no earlier error is set, while a null key records nothing.
            if (info.ServerPublicKey != null && info.ServerPublicKey.Length == 0 && string.IsNullOrEmpty(KeyExchangeErr))
            {
                KeyExchangeErr = "Database server failed to return an ECDH public key.";
            }

            if (!string.IsNullOrEmpty(info.ServerPublicKey))
            {
                try
                {
                    // KeyExchange must already hold a key object here; with an existing key from
                    // the server the secret is derived from both values, otherwise from the public
                    // key alone.
                    if (!string.IsNullOrEmpty(info.ExistingKey))
                    {
                        keyStr = KeyExchange.GetSecretKeyWithExisting(info.ServerPublicKey, info.ExistingKey);
                    }
                    else
                    {
                        keyStr = KeyExchange.GetSecretKey(info.ServerPublicKey);
                    }
                }
                catch (Exception requestKeyEx)
                {
                    // Clearing keyStr skips the validation step below, and the saved exception is
                    // sent to the server with the fallback request.
                    keyStr = "";
                    KeyExchangeErr = "Client failed to create encryption key.";
                    KeyExchangeException = requestKeyEx;
                }
            }

            if (!string.IsNullOrEmpty(keyStr) && !string.IsNullOrEmpty(info.KeyExcValidation))
            {
                try
                {
                    // The server sends its process id encrypted with the shared key, so decrypting
                    // it with AES-256 and matching ProcessId shows both sides derived the same
                    // secret.
                    var pid = AES.Aes256DecryptString(info.KeyExcValidation, Convert.FromBase64String(keyStr), null);
                    if (pid != info.ProcessId)
                    {
                        KeyExchangeErr = "Client and Server keys do not match.";
                    }
                }
                catch (Exception ex)
                {
                    KeyExchangeErr = "Decryption of validation string failed.";
                    KeyExchangeException = ex;
                }
            }

            if (!string.IsNullOrEmpty(KeyExchangeErr))
            {
                var errorMessage = new CommandValues<string, string>();
                errorMessage.Value1 = KeyExchangeErr; 
                if(KeyExchangeException != null)
                {
                    // The exception is flattened into Value2 and then cleared so it is reported
                    // only once.
                    errorMessage.Value2 = GetErrorStringFromException(KeyExchangeException);
                    KeyExchangeException = null;
                }
                var encrytionKeyInfo = new CommandValue<string>();
                var getKeyCommand = new Command<CommandValues<string, string>, CommandValue<string>>("DorroRio.Control.GetFallbackKey");
                getKeyCommand.Request = errorMessage;
                getKeyCommand.Response = encrytionKeyInfo;

                connection.Execute(getKeyCommand, null);
                keyStr = encrytionKeyInfo.Value;
                // The fallback key arrives base64-encoded in the response value; an empty answer
                // throws EcfConnectionException.
                if (string.IsNullOrEmpty(keyStr))
                {
                    throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableToCreateSharedKey, connection.HostName, connection.Port, connection.ServerInfo.ProcessId, null, "15139");
                }
            }

            if (!string.IsNullOrEmpty(keyStr))
            {
                info.SecretKey = Convert.FromBase64String(keyStr);
                if (mode == EncryptionMode.New)
                {
                    CmdCrypto = CryptoFactory.Create(info.SecretKey);
                    // Only EncryptionMode.New builds key-based crypto, and the secondary handshake
                    // key is decrypted only if no error was recorded, so it is skipped whenever a
                    // fallback key was used.
                    if (!string.IsNullOrEmpty(info.EncryptedSecondaryHandshakeKey) && string.IsNullOrEmpty(KeyExchangeErr))
                    {
                        connection.ClientInfo.SecondaryHandshakeKey = CmdCrypto.Decrypt(info.EncryptedSecondaryHandshakeKey);
                    }
                }
            }
            
            if (CmdCrypto == null)
            {
                // Without key-based crypto, Windows uses the RC4 key and IV; elsewhere the
                // connection, which must be an EcfConnection, throws only when
                // shouldRaiseExceptionIfFailed is set, and otherwise CmdCrypto stays null.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    CmdCrypto = CryptoFactory.Create(rc4Key, rc4iv);
                }
                else if (shouldRaiseExceptionIfFailed)
                {
                    EcfConnection ecfConnection = (EcfConnection)connection;
                    ecfConnection.ThrowAesEncryptionOnlyException();
                }
            }

            //Temporarily set these key locations. This is so existing call methods will initialize the proper crypto provider on outgoing calls. 
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                connection.ClientInfo.EncryptionKey = rc4Key;
                connection.ClientInfo.EncryptionIV = rc4iv;
            }
        }

        /// <summary>
        /// Converts an exception into a string that represents the exception stack.
        /// List is kept simple so it is easier to parse on environment side.
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        static string GetErrorStringFromException(Exception ex)
        {
            // Each exception in the inner chain becomes type, message, source and method name
            // joined by U+000F, and entries are joined by U+000E, so an outer exception with one
            // inner one yields two entries and one U+000E.
            List<string> errorStack = new List<string>();
            while (ex != null)
            {
                errorStack.Add($"{ex.GetType().Name}\u000F{ex.Message}\u000F{ex.Source}\u000F{ex.TargetSite?.Name ?? ""}");
                ex = ex.InnerException;
            }
            return String.Join("\u000E", errorStack);
        }
    }
}
