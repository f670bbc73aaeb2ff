/*
 * Stand-in for the Facebook SDK's InitDelegate (Facebook.Unity): called when FB.Init is done.
 */
namespace Facebook.Unity
{
    public delegate void InitDelegate();
}
