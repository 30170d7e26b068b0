namespace Epic.Release.Validation.IO
{
  /// <summary>
  /// The single existence query that file system validations make through their evaluator.
  /// </summary>
  internal interface IFileSystemEvaluator
  {
    bool ResourceExists();
  }
}
