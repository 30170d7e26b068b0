/*
 * Contract for one check: category and item labels plus a Validate call that returns its result.
 */
namespace Epic.Release.Validation
{
  using Diagnostics;

  public interface IValidation : IAutomationObservable
  {
    string CategoryName { get; }

    string ItemName { get; }

    ValidationResult Validate();
  }
}
