namespace Epic.CommunityAccess.Distributed
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Epic.Release.Validation;
  using Epic.Release.Validation.Web;

  /// <summary>
  /// Class for describing how to validate EpicCareLink.
  /// </summary>
  public class EpicCareLinkValidationSet : ValidationSetBase
  {
    private readonly EpicCareLinkValidationSettings _settings;

    /// <summary>
    /// Initializes a new instance of the <see cref="EpicCareLinkValidationSet" /> class.
    /// </summary>
    /// <param name="settings">The settings.</param>
    /// <exception cref="System.ArgumentNullException">If settings or settings.Instances are null or empty.</exception>
    public EpicCareLinkValidationSet(EpicCareLinkValidationSettings settings)
    {
      // A null settings object, a null Instances list and an empty list all raise the same
      // exception, so a set always has at least one instance to validate.
      if (settings?.Instances == null || !settings.Instances.Any())
      {
        throw new ArgumentNullException(nameof(settings));
      }

      _settings = settings;
    }

    /// <summary>
    /// Gets the validations.
    /// </summary>
    /// <returns>Validations to perform.</returns>
    protected override IEnumerable<IValidation> GetValidations()
    {
      // Each instance yields two validations in order: first the IIS application check, then
      // either the health page or the login page request, chosen once for all instances.
      foreach (var application in _settings.Instances)
      {
        yield return this.GetIisApplicationValidation(application.Website, application.WebApplicationName);

        if (_settings.HasHealthPage)
        {
          // The health page validation takes the application name first and the website second,
          // the reverse of the IIS check above.
          yield return new EpicCareLinkHealthPageValidation(application.WebApplicationName, application.Website);
        }
        else
        {
          // Fallback to http is allowed only when SSL is not required, so an SSL-only site fails
          // instead of passing over http.
          yield return this.GetEpicCareLinkWebRequestValidation(application.WebApplicationName, application.Website);
        }
      }
    }

    /// <summary>
    /// Gets the IIS application validation.
    /// </summary>
    /// <param name="website">Name of the website.</param>
    /// <param name="webApplicationName">Name of the web application.</param>
    /// <returns>IIS application validation.</returns>
    private IisApplicationValidation GetIisApplicationValidation(string website, string webApplicationName)
    {
      IisApplicationValidationConfiguration config =
        new IisApplicationValidationConfiguration(
          new IisApplicationDefinition(website, "/" + webApplicationName));

      return new IisApplicationValidation(config);
    }

    /// <summary>
    /// Gets the epic care link web request validation.
    /// </summary>
    /// <param name="webApplicationName">Name of the web application.</param>
    /// <param name="websiteName">Name of the website.</param>
    /// <returns>EpicCareLinkWebRequestValidation.</returns>
    private EpicCareLinkWebRequestValidation GetEpicCareLinkWebRequestValidation(string webApplicationName, string websiteName)
    {
      return new EpicCareLinkWebRequestValidation(!_settings.SslRequired, webApplicationName, websiteName);
    }
  }
}
