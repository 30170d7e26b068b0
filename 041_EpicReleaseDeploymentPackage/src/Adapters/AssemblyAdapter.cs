using System;
using System.IO;
using System.Reflection;

namespace Epic.Release.Deployment.Package.Adapters {
    /// <summary>
    /// Loads an assembly's bytes inside the app domain it is created in, and hands out copies of its manifest resources
    /// (by value, so only bytes cross the domain boundary).
    /// </summary>
    internal class AssemblyAdapter : MarshalByRefObject {
        private Assembly _assembly;

        public void Load(byte[] rawAssembly) {
            _assembly = Assembly.Load(rawAssembly);
        }

        public string[] GetManifestResourceNames() => _assembly.GetManifestResourceNames();

        public byte[] GetManifestResourceBytes(string name) {
            using (var stream = _assembly.GetManifestResourceStream(name)) {
                if (stream == null) {
                    return null;
                }
                var memory = new MemoryStream();
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>The caller's side of an assembly loaded in another domain.</summary>
        internal class Remote : IAssembly {
            private readonly AssemblyAdapter _adapter;

            public Remote(AssemblyAdapter adapter) {
                _adapter = adapter;
            }

            public string[] GetManifestResourceNames() => _adapter.GetManifestResourceNames();

            public Stream GetManifestResourceStream(string name) {
                var bytes = _adapter.GetManifestResourceBytes(name);
                return bytes == null ? null : new MemoryStream(bytes, false);
            }
        }
    }
}
