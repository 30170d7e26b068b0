using System;
using System.Xml.Serialization;

namespace Epic.Release.Data
{
	/// <summary>
	/// An object that carries its own type name, so that a serialized copy says which type to rebuild.
	/// </summary>
	[Serializable]
	public abstract class VisibleTypeObjectBase
	{
		[XmlIgnore]
		public string AssemblyQualifiedName
		{
			get => GetType().AssemblyQualifiedName;
			set { }
		}
	}
}
