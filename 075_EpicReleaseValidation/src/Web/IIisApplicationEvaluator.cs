namespace Epic.Release.Validation.Web
{
  using Microsoft.Web.Administration;

  /// <summary>
  /// Queries an IIS application's existence, its application pool state and its physical path; the
  /// pool state is nullable.
  /// </summary>
  internal interface IIisApplicationEvaluator
  {
    bool DoesApplicationExist();
    ObjectState? GetAppPoolState();
    string GetPhysicalPath();
  }
}
