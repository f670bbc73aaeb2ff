/*
 * Stand-in for the Facebook SDK's result objects (Facebook.Unity): the JSON text of an answer.
 */
namespace Facebook.Unity
{
    internal class FacebookResult : ILoginResult, IAppRequestResult
    {
        internal FacebookResult(string rawResult)
        {
            RawResult = rawResult;
        }

        public string RawResult { get; private set; }
    }
}
