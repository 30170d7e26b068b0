using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.ActionData.IO;

/// <summary>
/// Input data for WriteBytesToFileOperation
/// </summary>
public class WriteBytesToFileData : WriteFileDataBase
{
    /// <summary>
    /// Content for writing to disk
    /// </summary>
    public byte[] FileData { get; set; }

    /// <summary>
    /// Will not create an empty file if this is false.
    /// </summary>
    public bool ErrorIfFileDataEmpty { get; set; } = true;
}
