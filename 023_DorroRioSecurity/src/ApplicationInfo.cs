/*
 * Describes a running application by type, name, base directory and executable, and lazily works
 * out its public key token. For ASP.NET applications the constructor may replace the given name
 * with one read from an Application.info XML file in the base directory, and the token is then
 * taken from that directory rather than from the executable path. The token is computed once per
 * instance under a lock and reused on later reads.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace DorroRio.Security
{
    public class ApplicationInfo
	{
        private ApplicationType _applicationType;
        private string _applicationName;
        private string _exe;
        private string _baseDirectory;
        private string _publicKeyToken;

        [DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", SetLastError = true)]
        private static extern int GetModuleFileName([In]int hModule, [Out]char[] path, [In]int maxPathSize);

        private static ApplicationInfo _current = null;
        private static object _staticLockObject = new object();
        private object _instanceLockObject = new object();

        /// <summary>
        /// Any failure reading or parsing Application.info, such as a missing file or malformed
        /// XML, is swallowed, so the name passed in stays in effect.
        /// </summary>
        public ApplicationInfo(ApplicationType applicationType, string applicationName, string baseDirectory, string exe)
        {
            _applicationType = applicationType;
            _applicationName = applicationName;
            _baseDirectory = baseDirectory;
            _exe = exe;

            if (applicationType == ApplicationType.AspDotNet)
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Config));
                    Config configuration;
                    using (XmlReader reader = XmlReader.Create(Path.Combine(_baseDirectory, "Application.info")))
                    {
                        configuration = (Config)serializer.Deserialize(reader);
                    }
                    // An empty or absent Name attribute also keeps the name passed in, because
                    // ApplicationSpec initialises Name to an empty string.
                    if (!string.IsNullOrEmpty(configuration.Application.Name))
                    {
                        _applicationName = configuration.Application.Name;
                    }
                }
                catch
                {
                    //Leave the Application name as is.
                }
            }

        }

        /// <summary>
        /// Expected shape of Application.info: a root element named Application.Information holding
        /// an Application element whose Name attribute carries the name.
        /// </summary>
        [XmlRoot("Application.Information")]
        public class Config
        {
            [XmlElement]
            public ApplicationSpec Application = new ApplicationSpec();

            public class ApplicationSpec
            {
                [XmlAttribute]
                public string Name = String.Empty;
            }
        }
        #region Public Properties
        
        public ApplicationType ApplicationType
        {
            get
            {
                return _applicationType;
            }
        }


        public string ApplicationName
        {
            get 
            {
                return _applicationName;
            }
        }

        public string BaseDirectory
        {
            get
            {
                return _baseDirectory;
            }
        }

        public string Exe
        {
            get 
            {
                return _exe;
            }
        }

        public string PublicKeyToken
        {
            get
            {
                // Double-checked lock: the outer test skips locking once the token is set, and the
                // inner test keeps two threads from both computing it. If SignatureHelper returns
                // null, the work repeats on the next read.
                if (_publicKeyToken == null)
                {
                    lock (_instanceLockObject)
                    {
                        if (_publicKeyToken == null)
                        {
                            if (_applicationType == ApplicationType.AspDotNet)
                            {
                                _publicKeyToken = SignatureHelper.ValidateSignature(_baseDirectory);
                            }
                            else
                            {
                                _publicKeyToken = SignatureHelper.ValidateSignature(Path.Combine(_baseDirectory, _exe));
                            }
                        }
                    }
                }
                return _publicKeyToken;
            }
        }
        #endregion

    }
}
