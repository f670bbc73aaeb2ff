/*
 * Stand-in for the Facebook SDK's IAppRequestResult (Facebook.Unity): the answer to an app
 * request, RawResult being its JSON text ({"request": id, "to": recipients}).
 */
namespace Facebook.Unity
{
    public interface IAppRequestResult
    {
        string RawResult { get; }
    }
}
