using System;
using System.Text;
using Epic.Release.Distributed.Registry;
using Epic.Release.IO;

namespace Epic.Release.Distributed
{
	/// <summary>
	/// Loads and saves one settings object as a JSON file in the client's ProgramData directory. A missing file
	/// loads as the default object (from createDefault, else a new T, or null for a T without a parameterless
	/// constructor, such as ImageInfo, whose readers check for null). Kept in this part because it reads the
	/// directory from IRegistryModule (its callers all see Epic.Release.Distributed).
	/// </summary>
	public class DataAccessor<T>
	{
		private readonly string _fileName;
		private readonly IRegistryModule _registryModule;
		private readonly Func<T> _createDefault;

		public DataAccessor(string fileName, IRegistryModule registryModule) : this(fileName, registryModule, null)
		{
		}

		public DataAccessor(string fileName, IRegistryModule registryModule, Func<T> createDefault)
		{
			if (string.IsNullOrWhiteSpace(fileName))
			{
				throw new ArgumentNullException(nameof(fileName));
			}

			_fileName = fileName;
			_registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
			_createDefault = createDefault ?? CreateDefault;
		}

		private static T CreateDefault() => typeof(T).GetConstructor(Type.EmptyTypes) == null ? default(T) : Activator.CreateInstance<T>();

		public IFileInfo FileInfo => _registryModule.ProgramDataDirectory.GetFile(_fileName);

		public T Load()
		{
			IFileInfo file = FileInfo;
			if (!file.Exists)
			{
				return _createDefault();
			}

			T value = new SystemFileSystemJsonOperations().ReadJson<T>(file, Encoding.UTF8);
			return value == null ? _createDefault() : value;
		}

		public void Save(T value)
		{
			new SystemFileSystemJsonOperations().WriteJsonImmediately(FileInfo, value);
		}
	}
}
