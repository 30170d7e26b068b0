namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions to the existing .NET framework regex functionality.
  /// </summary>
  public static class RegexExtensions
  {
    #region StringCasing

    ///<summary>
    /// Used with the {RegexExtensions.WordCharacters} method to indicate how character matching and capture occurs for letters depending on
    /// upper-case, or lower-case, or both.
    /// </summary>
    public enum WordCharactersStringCasing
    {
      /// <summary>
      /// Both upper and lower-case characters are allowed in matching.
      /// </summary>
      Both,

      /// <summary>
      /// Only uppercase characters are allowed in matching.
      /// </summary>
      UppercaseOnly,

      /// <summary>
      /// Only lowercase characters are allowed in matching.
      /// </summary>
      LowercaseOnly
    };

    #endregion

    /// <summary>
    /// Specify what characters should be allowed in matching.
    /// </summary>
    /// <param name="alphaOnly">Indicate no digits are matched.</param>
    /// <param name="casing">Indicate uppercase, or lowercase, or both.</param>
    ///<returns>A string that provides model to match for what characters and casing are allowed.</returns>
    public static string WordCharacters(bool alphaOnly, WordCharactersStringCasing casing)
    {
      // The result is a fragment for use inside a character class, with no surrounding brackets.
      string chars = null;

      if (casing != WordCharactersStringCasing.LowercaseOnly)
      {
        chars = "A-ZÀ-ÖØ-ÞŠŒŽŸ";
      }

      // Both casings run for Both. LowercaseOnly starts from null, and string concatenation treats
      // null as empty.
      if (casing != WordCharactersStringCasing.UppercaseOnly)
      {
        chars += "a-zß-öø-ÿƒšœž";
      }

      // This uses ASCII digits only.
      if (!alphaOnly)
      {
        chars += "0-9";
      }

      return chars;
    }
 }
}
