using System.IO;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Epic.Release.IO
{
	public class SystemFileSystemJsonOperations : IFileSystemJsonOperations
	{
		public T ReadJson<T>(IFileInfo file, Encoding encoding)
		{
			using (var reader = new StreamReader(file.Open(FileMode.Open, FileAccess.Read, FileShare.Read), encoding))
			{
				return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
			}
		}

		public void WriteJsonImmediately<T>(IFileInfo file, T value) => Write(file, value, new UTF8Encoding(false));

		public void WriteJsonImmediately<T>(IFileInfo file, T value, Encoding encoding) => Write(file, value, encoding);

		public Task WriteJsonImmediatelyAsync<T>(IFileInfo file, T value) => Task.Run(() => Write(file, value, new UTF8Encoding(false)));

		/// <summary>
		/// Writes indented JSON, creating the folder, and flushes it to disk.
		/// </summary>
		internal static void Write<T>(IFileInfo file, T value, Encoding encoding)
		{
			string directory = file.DirectoryName;
			if (!string.IsNullOrEmpty(directory))
			{
				Directory.CreateDirectory(directory);
			}

			byte[] bytes = encoding.GetBytes(JsonConvert.SerializeObject(value, Formatting.Indented));
			using (var stream = new FileStream(file.FullName, FileMode.Create, FileAccess.Write, FileShare.None, 4096, FileOptions.WriteThrough))
			{
				stream.Write(bytes, 0, bytes.Length);
				stream.Flush(true);
			}

			file.Refresh();
		}
	}
}
