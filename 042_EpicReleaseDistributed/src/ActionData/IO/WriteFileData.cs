namespace Epic.Release.Distributed.ActionData.IO;

/// <summary>
/// Input for write file operation
/// </summary>
public class WriteFileData : WriteFileDataBase
{
    /// <summary>
    /// Encoding
    /// </summary>
    public string DataEncoding { get; set; }

    /// <summary>
    /// Contents
    /// </summary>
    public string FileContents { get; set; }
}
