namespace Epic.Release.Validation.IO
{
  /// <summary>
  /// Read-only view of the path to check and of the flag that sets the severity for an absent
  /// resource.
  /// </summary>
  public interface IFileSystemValidationConfiguration
  {
    string Path { get; }
    bool TreatAbsentResourceAsWarning { get; }
  }
}
