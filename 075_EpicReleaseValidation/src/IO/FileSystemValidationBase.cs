/*
 * Holds the existence check shared by file and directory validations. Subclasses supply the
 * resource type and an evaluator, and Validate asks that evaluator whether the resource exists
 * through OperationWrapper, so exceptions come back as a failed check instead of propagating. A
 * failed check or an absent resource is logged and reported as an error or a warning, depending on
 * TreatAbsentResourceAsWarning. A found resource produces a Valid result that names the file name
 * part of the path.
 */
namespace Epic.Release.Validation.IO
{
  using Diagnostics;
  using System;
  using System.IO;

  public abstract class FileSystemValidationBase : ValidationBase, IFileSystemValidation
  {
    private readonly IFileSystemEvaluator _fileSystemEvaluator;

    /// <summary>
    /// Set on every path through Validate, so it holds the outcome of the most recent call.
    /// </summary>
    private ValidationResult _result;

    public abstract FileSystemResourceType ResourceType { get; }

    internal FileSystemValidationBase(
      IFileSystemValidationConfiguration configuration, IFileSystemEvaluator fileSystemEvaluator)
    {
      if (configuration == null) { throw new ArgumentNullException(nameof(configuration)); }
      if (fileSystemEvaluator == null) { throw new ArgumentNullException(nameof(fileSystemEvaluator)); }

      Configuration = configuration;
      _fileSystemEvaluator = fileSystemEvaluator;
    }

    public IFileSystemValidationConfiguration Configuration { get; }

    public override ValidationResult Validate()
    {
      // On failure, FileSystemResourceExists has already stored the error or warning result, so
      // Validate returns it unchanged.
      if (FileSystemResourceExists())
      {
        SetSuccessResult();
      }

      return _result;
    }

    private bool FileSystemResourceExists()
    {
      // The context uses the configuration flag to decide whether failures below count as warnings
      // or as errors.
      var statusMessageContext = new ValidationStatusMessageContext(this, Configuration.TreatAbsentResourceAsWarning);
      // Exceptions thrown by ResourceExists are captured in Succeeded and ExceptionThrown instead
      // of escaping Validate.
      var resourceCheck = OperationWrapper.RunOperation(_fileSystemEvaluator.ResourceExists);

      if (!resourceCheck.Succeeded)
      {
        statusMessageContext.LogErrorOrWarning(
            Knowledgebase.GetFSValResourceCheckError(resourceCheck.ExceptionThrown, this).Message);

        _result = new ValidationResult(statusMessageContext.GetErrorOrWarningStatus(), 
          "An error occurred when checking if " + GetResourceName() + " exists");
        return false;
      }

      // The check itself ran, but the resource is not there.
      if (!resourceCheck.Result)
      {
        statusMessageContext.LogErrorOrWarning(
          Knowledgebase.GetFSValResourceDoesNotExist(this).Message);

        _result = new ValidationResult(
            statusMessageContext.GetErrorOrWarningStatus(), 
            $"{ResourceType.ToString()} {GetResourceName()} was not found");
        return false;
      }

      OnVerbose($"{ResourceType.ToString()} \"{Configuration.Path}\" was found.");
      return true;
    }

    private string GetResourceName()
    {
      // Only the last path segment is used in result messages, for example "app.dll" for
      // "C:\app\bin\app.dll".
      return Path.GetFileName(Configuration.Path);
    }

    private void SetSuccessResult()
    {
      _result = new ValidationResult(
        ValidationStatus.Valid, ResourceType.ToString() + " " + GetResourceName() + " was found");
    }
  }
}
