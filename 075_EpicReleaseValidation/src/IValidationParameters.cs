namespace Epic.Release.Validation
{
  /// <summary>
  /// Type used to describe how to construct a validation set.
  /// </summary>
  public interface IValidationParameters
  {
    /// <summary>
    /// The three strings together describe how to construct a validation set: its type, its
    /// configuration type and the configuration data.
    /// </summary>
    string ValidationSetTypeName { get; set; }

    string ValidationSetConfigurationTypeName { get; set; }

    string ValidationSetConfigurationData { get; set; }
  }
}
