/*
 * Builds the summary message for two or more file system results. It sorts each result's status
 * into a file counter or a directory counter according to the validation's resource type. It then
 * writes either an all-found sentence or a not-found sentence that gives the count, the severity
 * and the kinds of resource involved. The message is computed on first read of Message and cached.
 */
namespace Epic.Release.Validation.IO
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  internal class MultiResultMessageBuilder
  {
    private readonly IReadOnlyCollection<ValidatorResultPair<IFileSystemValidation>> _validatorResults;
    /// <summary>
    /// The Lazy wrapper makes PopulateCounters run at most once; the counters only add, so a second
    /// pass would double every count.
    /// </summary>
    private readonly Lazy<string> _lazyMessage;

    private readonly ValidationStatusCounter _fileCounter = new ValidationStatusCounter();
    private readonly ValidationStatusCounter _directoryCounter = new ValidationStatusCounter();

    public MultiResultMessageBuilder(
      IReadOnlyCollection<ValidatorResultPair<IFileSystemValidation>> validatorResults)
    {
      if (validatorResults == null)
      {
        throw new ArgumentNullException(nameof(validatorResults));
      }

      // Single results keep their own message in the composite validation, so fewer than two is
      // rejected here.
      if (validatorResults.Count < 2)
      {
        throw new ArgumentOutOfRangeException(
          nameof(validatorResults), validatorResults.Count, "The number of validator results must be greater than one.");
      }

      _validatorResults = validatorResults;
      _lazyMessage = new Lazy<string>(GetMessage);
    }

    public string Message => _lazyMessage.Value;

    private string GetMessage()
    {
      PopulateCounters();

      // The all-found sentence is used only when neither counter holds any error or warning.
      if (!HasErrors() && !HasWarnings())
      {
        return GetValidMessage();
      }

      return GetErrorOrWarningMessage();
    }

    private void PopulateCounters()
    {
      foreach (var result in _validatorResults)
      {
        // Any resource type other than Directory is counted as a file.
        var counter = SelectCounterForResult(result);
        counter.AddStatus(result.Result.Status);
      }
    }

    private ValidationStatusCounter SelectCounterForResult(ValidatorResultPair<IFileSystemValidation> result)
    {
      return
        result.Validation.ResourceType == FileSystemResourceType.Directory
        ? _directoryCounter : _fileCounter;
    }

    private string GetValidMessage()
    {
      var resourceTypes = GetValidResourceTypes();
      // For example, two valid files and one valid directory give "3 expected files and
      // directories were found."
      return $"{TotalValidCount()} expected {resourceTypes} were found.";
    }

    private string GetValidResourceTypes()
    {
      // When no file is valid, this falls through to "directories".
      if (_fileCounter.ValidCount > 0)
      {
        return (_directoryCounter.ValidCount > 0) ? "files and directories" : "files";
      }
      else
      {
        return "directories";
      }
    }

    private string GetErrorOrWarningMessage()
    {
      var recommendationLevel = GetRecommendationLevel();
      var resourceTypes = GetErrorAndWarningResourceTypes();

      // For example, one file error and two directory warnings give "3 recommended or required
      // files and directories were not found."; a single file error gives "1 required file was not
      // found."
      return (TotalErrorAndWarningCount() > 1) ?
          $"{TotalErrorAndWarningCount()} {recommendationLevel} {resourceTypes} were not found." :
          "1 " + recommendationLevel + " " + resourceTypes + " was not found.";
    }

    private string GetRecommendationLevel()
    {
      // Errors map to "required" and warnings to "recommended"; a mix of both gets the combined
      // wording.
      if (HasBothErrorsAndWarnings()) { return "recommended or required"; }
      else if (HasErrors()) { return "required"; }
      else { return "recommended"; }
    }

    private string GetErrorAndWarningResourceTypes()
    {
      if (HasFileErrors() || HasFileWarnings())
      {
        if (HasDirectoryErrors() || HasDirectoryWarnings())
        {
          return "files and directories";
        }
        else
        {
          // In this branch no directory failed, so the overall total equals the file total, and
          // the singular form is used only for exactly one.
          return TotalErrorAndWarningCount() > 1 ? "files" : "file";
        }
      }
      else
      {
        return TotalErrorAndWarningCount() > 1 ? "directories" : "directory";
      }
    }

    private bool HasFileErrors()
    {
      return _fileCounter.ErrorCount > 0;
    }

    private bool HasFileWarnings()
    {
      return _fileCounter.WarningCount > 0;
    }

    private bool HasDirectoryErrors()
    {
      return _directoryCounter.ErrorCount > 0;
    }

    private bool HasDirectoryWarnings()
    {
      return _directoryCounter.WarningCount > 0;
    }

    private bool HasErrors()
    {
      return HasFileErrors() || HasDirectoryErrors();
    }

    private bool HasWarnings()
    {
      return HasFileWarnings() || HasDirectoryWarnings();
    }

    private bool HasBothErrorsAndWarnings()
    {
      return HasErrors() && HasWarnings();
    }

    /// <summary>
    /// Valid results are left out, so two found files and one missing directory give a count of 1.
    /// </summary>
    private int TotalErrorAndWarningCount()
    {
      return _fileCounter.ErrorCount + _fileCounter.WarningCount +
        _directoryCounter.ErrorCount + _directoryCounter.WarningCount;
    }

    private int TotalValidCount()
    {
      return _fileCounter.ValidCount + _directoryCounter.ValidCount;
    }
  }
}
