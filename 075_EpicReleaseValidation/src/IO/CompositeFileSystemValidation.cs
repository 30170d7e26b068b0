/*
 * Runs a non-empty set of file and directory checks as one validation and reduces their outcomes
 * to a single result. The constructor copies the input once and rejects null entries, entries with
 * null configurations and entries whose resource type is undefined. Validate runs each inner check
 * in order inside a subscription from SubscribeTo, and records each check with its result in a
 * list that is reused across calls. With more than one check it combines the statuses and builds a
 * summary message from that list; with exactly one check it returns that check's result unchanged.
 */
namespace Epic.Release.Validation.IO
{
  using Diagnostics;
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public class CompositeFileSystemValidation : ValidationBase
  {
    private readonly IReadOnlyCollection<IFileSystemValidation> _fileSystemValidations;

    public CompositeFileSystemValidation(params IFileSystemValidation[] fileSystemValidations)
      : this(fileSystemValidations as IEnumerable<IFileSystemValidation>) { }

    /// <summary>
    /// Cleared at the start of every Validate call, so it only ever holds the pairs from the latest
    /// run.
    /// </summary>
    private List<ValidatorResultPair<IFileSystemValidation>> _validatorResults =
        new List<ValidatorResultPair<IFileSystemValidation>>();

    public CompositeFileSystemValidation(IEnumerable<IFileSystemValidation> fileSystemValidations)
    {
      if (fileSystemValidations == null) { throw new ArgumentNullException(nameof(fileSystemValidations)); }

      // The input is enumerated only once; the array also serves as the IReadOnlyCollection that
      // the checks below and the field use.
      var fileSystemValidationsArray = fileSystemValidations.ToArray();
      // Rejecting an empty set here guarantees that Validate always has an element at index 0.
      if (fileSystemValidationsArray.Length == 0)
      {
        throw new ArgumentException("No file system validations were provided.");
      }

      ThrowIfValidationsInvalid(fileSystemValidationsArray);

      _fileSystemValidations = fileSystemValidationsArray;
    }

    private static void ThrowIfValidationsInvalid(IReadOnlyCollection<IFileSystemValidation> fileSystemValidations)
    {
      foreach (var fileSystemValidation in fileSystemValidations)
      {
        if (fileSystemValidation == null)
        {
          throw new ArgumentException(
            "Validations provided may not be null.", nameof(fileSystemValidations));
        }

        if (fileSystemValidation.Configuration == null)
        {
          throw new ArgumentException("Validations provided may not have null configurations.");
        }

        // Catches values cast from integers outside the enum, such as (FileSystemResourceType)7.
        if (!FileSystemResourceTypeHelper.IsDefined(fileSystemValidation.ResourceType))
        {
          throw new ArgumentException("Validations provided may not validate undefined file system resources.");
        }
      }
    }

    public override string CategoryName => "FileSystem";

    public override string ItemName
    {
      get
      {
        // Reports how many checks are grouped, for example "3" for three paths.
        return _fileSystemValidations.Count.ToString();
      }
    }

    public override ValidationResult Validate()
    {
      // Without this, results from an earlier run would be counted again in the summary.
      _validatorResults.Clear();
      var validationStatuses = new List<ValidationStatus>();

      foreach (var validation in _fileSystemValidations)
      {
        var result = RunInnerValidation(validation);

        _validatorResults.Add(new ValidatorResultPair<IFileSystemValidation>(validation, result));
        validationStatuses.Add(result.Status);
      }

      // MultiResultMessageBuilder throws for fewer than two results, so the combined status and
      // message are built only here.
      if (_validatorResults.Count > 1)
      {
        var message = GetAggregateResultMessage();
        return new ValidationResult(ValidationStatusHelper.GetCompositeStatus(validationStatuses), message);
      }

      return _validatorResults[0].Result;
    }

    private ValidationResult RunInnerValidation(IFileSystemValidation innerValidation)
    {
      // The subscription is disposed as soon as the inner check returns, including when it throws.
      using (var subscription = SubscribeTo(innerValidation))
      {
        return innerValidation.Validate();
      }
    }

    private string GetAggregateResultMessage()
    {
      var messageBuilder = new MultiResultMessageBuilder(_validatorResults);
      return messageBuilder.Message;
    }
  }
}
