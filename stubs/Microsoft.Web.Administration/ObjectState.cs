// Stand-in for IIS's Microsoft.Web.Administration.ObjectState (same members and values).
namespace Microsoft.Web.Administration
{
    public enum ObjectState
    {
        Starting = 0,
        Started  = 1,
        Stopping = 2,
        Stopped  = 3,
        Unknown  = 4
    }
}
