using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Epic.Release")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("105.1.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
