/*
 * Stand-in for the Facebook SDK's FacebookDelegate (Facebook.Unity): receives an answer.
 */
namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result);
}
