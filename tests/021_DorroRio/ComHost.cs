using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.Win32;

namespace Proofs.Tests
{
    /// <summary>
    /// What COM does for the parts here, which Mono can't: activation by ProgID and registration.
    /// </summary>
    internal static class ComHost
    {
        /// <summary>
        /// A wrapper whose constructor activates its COM component through Type.GetTypeFromProgID (not on Mono):
        /// made without that constructor, with the objects its field initializers make and the given fields
        /// (the activated component among them). Its finalizer is suppressed.
        /// </summary>
        public static T Activated<T>(params (string, object)[] fields)
        {
            var obj = (T)FormatterServices.GetUninitializedObject(typeof(T));
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (f.GetValue(obj) != null)
                    continue;
                if (f.FieldType == typeof(object))
                    f.SetValue(obj, new object());
                else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(ConcurrentDictionary<,>))
                    f.SetValue(obj, Activator.CreateInstance(f.FieldType));
            }
            foreach (var (name, value) in fields)
                typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(obj, value);
            GC.SuppressFinalize(obj);
            return obj;
        }

        /// <summary>Registers a .NET class under a ProgID as regasm does (HKCR ProgID, CLSID, InprocServer32).</summary>
        public static IDisposable Register(string progId, Type type)
        {
            string clsid = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId + @"\CLSID"))
                key.SetValue(null, clsid);
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + clsid + @"\InprocServer32"))
            {
                key.SetValue("Class", type.FullName);
                key.SetValue("Assembly", type.Assembly.FullName);
                key.SetValue("CodeBase", new Uri(type.Assembly.Location).AbsoluteUri);
            }
            return new Cleanup(() =>
            {
                Registry.ClassesRoot.DeleteSubKeyTree(progId, false);
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + clsid, false);
            });
        }

        /// <summary>Marks a product version installed (HKLM install key, value product + version).</summary>
        public static IDisposable Install(string productAndVersion, string folder)
        {
            const string key = @"SOFTWARE\WOW6432Node\Epic Systems Corporation\Install";
            using (RegistryKey install = Registry.LocalMachine.CreateSubKey(key))
                install.SetValue(productAndVersion, folder);
            return new Cleanup(() =>
            {
                using (RegistryKey install = Registry.LocalMachine.OpenSubKey(key, true))
                    install?.DeleteValue(productAndVersion, false);
            });
        }

        private sealed class Cleanup : IDisposable
        {
            private readonly Action _action;
            public Cleanup(Action action) { _action = action; }
            public void Dispose() => _action();
        }
    }
}
