/*
 * Base for POST requests: it stores a typed body, exposes it untyped through IPostRequest, and
 * sets the request type to POST.
 */
namespace Epic.Release.Distributed.WebRequests;

public abstract class PostWebRequestBase<TBodyData> : WebRequestBase, IPostRequest where TBodyData : class
{
    public PostWebRequestBase(string actionName, TBodyData bodyData) : base(actionName)
    {
        BodyData = bodyData;
        RequestType = WebRequestType.POST;
    }

    object IPostRequest.BodyData => BodyData;
    public TBodyData BodyData { get; }
    public override WebRequestType RequestType { get; }
}
