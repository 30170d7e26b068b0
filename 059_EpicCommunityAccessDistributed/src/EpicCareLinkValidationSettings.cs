namespace Epic.CommunityAccess.Distributed
{
  using System;
  using System.Collections.Generic;
  using Epic.Release.Administration.Web;

  /// <summary>
  /// Settings for validating EpicCareLink.
  /// </summary>
  [Serializable]
  public class EpicCareLinkValidationSettings
  {
    /// <summary>
    /// Gets or sets the web application instances to validate.
    /// </summary>
    /// <value>The instances.</value>
    public IEnumerable<WebApplicationWebsiteModel> Instances { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether SSL is required.
    /// </summary>
    /// <value><c>true</c> if SSL is required; otherwise, <c>false</c>.</value>
    public bool SslRequired { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the instances have a health page.
    /// </summary>
    /// <value><c>true</c> if a health page is available; otherwise, <c>false</c>.</value>
    public bool HasHealthPage { get; set; }
  }
}
