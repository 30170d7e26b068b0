using System;
using System.IO;

namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Reads in and writes out the lines in a text file.
	/// </summary>
	internal class FileLineReaderWriter : IFileLineReaderWriter
	{
		private readonly string _path;

		public FileLineReaderWriter(string path)
		{
			// An empty path is rejected as well as null, though both report ArgumentNullException.
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentNullException("path");
			}

			_path = path;
		}

		public string[] Read()
		{
			return File.ReadAllLines(_path);
		}

		public void Write(string[] lines)
		{
			// Lines are written back in the default UTF-8 encoding, whatever encoding the file was
			// read in.
			File.WriteAllLines(_path, lines);
		}
	}
}
