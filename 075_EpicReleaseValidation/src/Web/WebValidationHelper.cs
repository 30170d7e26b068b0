/*
 * Builds the item name used to label web validations from a website and an application.
 */
namespace Epic.Release.Validation.Web
{
  using System;

  public static class WebValidationHelper
  {

    /// <summary>
    /// The website name is dropped only for the default site, compared without regard to case. For
    /// example, ("Default Web Site", "api") gives "api", and ("Shop", "api") gives "Shop_api".
    /// </summary>
    public static string GetValidationItemName(string website, string application)
    {
      return
        !string.Equals("Default Web Site", website, StringComparison.OrdinalIgnoreCase)
        ? $"{website}_{application}"
        : application;
    }
  }
}
