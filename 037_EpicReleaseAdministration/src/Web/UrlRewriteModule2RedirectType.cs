/*
 * Each member's value is its HTTP status code, so casting Permanent gives 301.
 */
namespace Epic.Release.Administration.Web
{
    public enum UrlRewriteModule2RedirectType
    {
        Permanent = 301,
        Found = 302,
        SeeOther = 303,
        Temporary = 307
    }
}
