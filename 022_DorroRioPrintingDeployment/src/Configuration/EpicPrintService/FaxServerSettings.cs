/*
 * Describes fax servers as a list of entries, each carrying connection attributes and a password
 * kept in two linked forms. Only the encrypted form is read from or written to XML; the plain form
 * is ignored by the serializer and derived from it on demand. Setting either form clears the
 * other, and the missing one is rebuilt through the crypto helper on its first read and then
 * cached.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	using DorroRio.Printing.Configuration;
	using Epic.Release.Xml;

	[Serializable]
	public class FaxServerSettings
	{
		public FaxServerSettings()
		{
			Servers = new List<FaxServerSetting>();
		}

		[XmlArray("FaxServers")]
		[XmlArrayItem("FaxServer", typeof (FaxServerSetting))]
		public List<FaxServerSetting> Servers { get; set; }
	}

	[Serializable]
	public class FaxServerSetting
	{
		private string _password;
		private string _encryptedPassword;

		public FaxServerSetting()
		{
			Protocol = "TCP/IP";
			PassThrough = true;
			Wait = false;
			TimeoutMinutes = 5;
		}

		[XmlAttribute("server")]
		public string Server { get; set; }

		[XmlAttribute("passthrough")]
		public bool PassThrough { get; set; }

		[XmlAttribute("username")]
		public string UserName { get; set; }

		[XmlAttribute("password")]
		[SensitiveConfigurationData]
		public string EncryptedPassword
		{
			get
			{
				// Encrypts the plain password on the first read after Password was set and caches
				// the result; with both fields null it returns null.
				if (_encryptedPassword == null && _password != null)
				{
					_encryptedPassword = PasswordCrypto.EncyrptPassword(_password);
				}
				return _encryptedPassword;
			}
			set
			{
				_password = null;
				_encryptedPassword = value;
			}
		}

		[XmlIgnore]
		public string Password
		{
			get
			{
				// Decrypted text is cut at its first null character, so a result like "abc\0\0"
				// becomes "abc".
				if (_password == null && _encryptedPassword != null)
				{
					_password = PasswordCrypto.DecryptPassword(_encryptedPassword);

					if(!String.IsNullOrEmpty(_password))
					{
						int zeroByteLocation = _password.IndexOf('\0');
						if (zeroByteLocation >= 0)
						{
							_password = _password.Substring(0, _password.IndexOf('\0'));
						}
					}
				}
				return _password;
			}
			set
			{
				_encryptedPassword = null;
				_password = value;
			}
		}

		[XmlAttribute("protocol")]
		public string Protocol { get; set; }

		[XmlAttribute("timeout")]
		public int TimeoutMinutes { get; set; }

		[XmlAttribute("Wait")]
		public bool Wait { get; set; }
	}
}
