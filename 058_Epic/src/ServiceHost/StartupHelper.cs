/*
 * Finds a public static Main(string[]) on a type given by name and runs it with stored arguments.
 * It falls back to EmptyService's Main when the type or method can't be resolved. Exceptions from
 * the invoked method are swallowed.
 */
using System;
using System.Reflection;

namespace ServiceHost
{
    /// <summary>
    /// Serializable so an instance can be passed by value across AppDomain boundaries.
    /// </summary>
    [Serializable]
    public class StartupHelper
    {
        private string _typeName;
        private string[] _args;

        private Type _type;
        private MethodInfo _method;

        public StartupHelper(string typeName, string[] args)
        {
            _typeName = typeName;
            _args = args;
        }

        public Type Type { get { return _type; } }
        public MethodInfo Method { get { return _method; } }

        public void Start()
        {
            try
            {                
                // An unknown or null type name ends up in the catch, leaving _method null.
                _type = Type.GetType(_typeName);
                _method = _type.GetMethod("Main", BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.Static, null, new Type[] { typeof(string[]) }, null);
            }
            catch (Exception)
            {
            }

            if (_method == null)
            {
                _type = typeof(Epic.Monitoring.EmptyService);
                // The match ignores case but still needs a single string[] parameter.
                _method = _type.GetMethod("Main", BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.Static, null, new Type[] { typeof(string[]) }, null);
            }

            try
            {
                _method.Invoke(null, new object[] { _args });
            }
            catch(Exception)
            {
            }
        }
    }
}
