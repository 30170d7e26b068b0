using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;
using Epic.Monitoring;

namespace Epic.Monitoring {
	/// <summary>
	/// Encapsulates a memory mapped file for dependent classes.  When any of the
	/// Read or Write functions are used only the addressable file area can be accessed;
	/// the metadata used by the underlying OS are not accessible through this class.
	/// </summary>
	sealed class MemoryMap : IDisposable {
		public MemoryMap(string name)	: this(name, 4096) {}
		public MemoryMap(string name, int length) : this(name, length, false) {}
		
		public MemoryMap(string name, int length, bool isMasterProcess) {
			// Always true, since both the create and open paths request ReadWrite access.
			_writeable		= true;
			_mapLength		= (long)length;
			_isMaster		= isMasterProcess;
			// The named mutex orders creation against another process opening the same name, and
			// it is held only while the map and view are set up.
			using (Mutex mux = new Mutex(initiallyOwned: false, name: "mutex-" + name)) {

				if (mux.WaitOne(10000, false)) {
					try {
						if (isMasterProcess == true) {
							// CreateNew throws if the name already exists, so only one master per
							// name can run. OpenExisting throws if the master has not created the
							// map yet.
							_mmfFile = MemoryMappedFile.CreateNew(name, length, MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.None, null, HandleInheritability.Inheritable);
						}
						else {
							_mmfFile = MemoryMappedFile.OpenExisting(name, MemoryMappedFileRights.ReadWrite);
						}

						// A newly created mapping is zero-filled, so the queue status reads as
						// Uninitialized until MemoryMapQueue writes its header.
						_mmfView	= _mmfFile.CreateViewAccessor(0, length, MemoryMappedFileAccess.ReadWrite);
					} finally {
						mux.ReleaseMutex();
					}
				}
				else {
					throw new ApplicationException("Unable to aquire lock after wait");
				}
			}
		}

		// Properties
		public bool Writeable		{ get { return _writeable; } }
		public long Length			{ get { return _mapLength; } }
		public bool IsDisposed		{ get { return _disposed; } }
		public bool IsMaster 		{ get { return _isMaster; } }


		/// <summary>
		/// Writes a block of bytes to the file stream.
		/// </summary>
		/// <param name="data">The byte array buffer containing data to write to the stream.</param>
		/// <param name="length">The count of bytes to write to the underlying file stream.</param>
		/// <param name="position">The position, in bytes, within the file to begin writing at.</param>
		public void Write(byte[] data, int length, int position) {
			// Positions are byte offsets from the start of the view; reading or writing past
			// Length throws from the accessor.
			_mmfView.WriteArray<byte>((long)position, data, 0, length);
		}

		/// <summary>
		/// Writes a 32-bit integer directly to the memory map.
		/// </summary>
		/// <param name="number">The integer value to write to the map.</param>
		/// <param name="position">The byte position (offset) within the map to write to.</param>
		public void WriteInt32(int number, int position) {
			_mmfView.Write<int>((long)position, ref number);
		}
		
		/// <summary>
		/// Writes a 64-bit long directly to the memory map.
		/// </summary>
		/// <param name="number">The integer value to write to the map.</param>
		/// <param name="position">The byte position (offset) within the map to write to.</param>
		public void WriteInt64(long number, int position) {
			_mmfView.Write<long>((long)position, ref number);
		}
		
		/// <summary>
		/// Read task.
		/// </summary>
		/// <returns>A long with the contents of the Memory Map at the specified
		/// zero-based position within the map.</returns>
		public long ReadInt64(int position) {
			long number;

			_mmfView.Read<long>((long)position, out number);

			return number;
		}
		
		/// <summary>
		/// Read task.
		/// </summary>
		/// <returns>An integer with the contents of the Memory Map at the specified
		/// zero-based position within the map.</returns>
		///
		public int ReadInt32(int position) {
			int number;

			_mmfView.Read<int>((long)position, out number);

			return number;
		}

		/// <summary>
		/// Reads the contents of the file stream into the specified buffer.
		/// </summary>
		/// <param name="buffer">
		/// The byte array buffer to store read data in.
		/// </param>
		/// <param name="size">
		/// The count of bytes to read from the underlying file stream.
		/// </param>
		/// <param name="position">
		/// The starting position within the underlying stream to read from.
		/// If the start position plus count is greater than the size of the file an
		/// exception is thrown.
		/// </param>
		public void Read(byte[] buffer, int size, int position) {
			_mmfView.ReadArray<byte>((long)position, buffer, 0, size);
		}

		// Class destructor, does nothing if 'Dispose' is called.
		~MemoryMap() {
			Dispose(false);
		}

		/// <summary>
		/// Called by the default destructor if Dispose is not explicitly called.
		/// This function is responsible from disposing the underlying file once
		/// the class is marked for garbage collection.
		/// </summary>
		private void Dispose(bool disposing) {
			// Each handle is nulled after disposal, so a second call does nothing.
			_disposed = true;

			// If any processes have a handle open, then the memory mapped file
			// isn't actually completely freed.  So this will only completely free
			// the object when no processes are using it anymore (or Service Host goes
			// down).
			if(_mmfView != null)
			{
				_mmfView.Dispose();
				_mmfView = null;
			}

			if(_mmfFile != null)
			{
				_mmfFile.Dispose();
				_mmfFile = null;
			}
		}

		/// <summary>
		/// Public disposal function, frees the underlying stream and file resources.
		/// </summary>
		public void Dispose() {
			// Suppressing finalization keeps the finalizer from running this cleanup a second
			// time.
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}
		

		private bool		_disposed;
        private bool        _isMaster;
		private long		_mapLength;
		private bool		_writeable;

		private MemoryMappedFile _mmfFile;
		private MemoryMappedViewAccessor _mmfView;
	}
}
