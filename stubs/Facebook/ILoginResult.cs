/*
 * Stand-in for the Facebook SDK's ILoginResult (Facebook.Unity): the answer to a log-in.
 */
namespace Facebook.Unity
{
    public interface ILoginResult
    {
        string RawResult { get; }
    }
}
