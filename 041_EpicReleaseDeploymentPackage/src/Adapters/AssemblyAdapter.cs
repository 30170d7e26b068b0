using System;
using System.IO;
using System.Reflection;

namespace Epic.Release.Deployment.Package.Adapters {
    /// <summary>
    /// Loads an assembly's bytes inside the app domain it is created in, and hands out copies of its manifest resources.
    /// </summary>
    internal class AssemblyAdapter : MarshalByRefObject, IAssembly {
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

        Stream IAssembly.GetManifestResourceStream(string name) {
            var bytes = GetManifestResourceBytes(name);
            return bytes == null ? null : new MemoryStream(bytes, false);
        }
    }
}
