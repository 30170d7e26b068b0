using System.Text;
using System.Threading.Tasks;

namespace Epic.Release.IO
{
	public interface IFileSystemJsonOperations
	{
		T ReadJson<T>(IFileInfo file, Encoding encoding);

		/// <summary>
		/// Writes the object as indented JSON, flushed through to disk before returning.
		/// </summary>
		void WriteJsonImmediately<T>(IFileInfo file, T value);

		void WriteJsonImmediately<T>(IFileInfo file, T value, Encoding encoding);

		Task WriteJsonImmediatelyAsync<T>(IFileInfo file, T value);
	}
}
