using System;

namespace DorroRio.Attributes.TypingsGeneration
{
    /// <summary>Names the script file generated typings of a data class go to.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class OutputFileAttribute : Attribute
    {
        public OutputFileAttribute(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }
}
