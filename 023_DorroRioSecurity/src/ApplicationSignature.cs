/*
 * Holds an application's public key and signature, deriving the key token from the key and
 * checking it against a separately supplied token.
 */
namespace DorroRio.Security
{
	public class ApplicationSignature
	{
		private byte[] _publicKey = new byte[0];
		private byte[] _signature = new byte[0];
		private string _publicKeyToken;
        private string _publicKeyTokenInFile;

		public string PublicKeyToken
		{
			get
			{
				if (_publicKeyToken == null)
				{
					_publicKeyToken = SignatureHelper.GetToken(_publicKey);
				}

                // The setter stores an expected value, not the token itself. A mismatch with the
                // token derived from PublicKey throws on every read, and a new PublicKey forces a
                // fresh derivation.
                if (_publicKeyTokenInFile != null && _publicKeyToken != _publicKeyTokenInFile)
                {
                    throw new SignatureValidationException(Properties.Resources.ApplicationSignature_InvalidPublicKeyToken);
                }
				return _publicKeyToken;
			}
			set
			{
                _publicKeyTokenInFile = value;
			}
		}
		  
		public byte[] PublicKey
		{
			get
			{
				return _publicKey;
			}
			set
			{
				_publicKey = value;
				_publicKeyToken = null;
			}
		}

		public byte[] Signature
		{
			get
			{
				return _signature;
			}
			set
			{
				_signature = value;
			}
		}
	}
}
