/*
 * Stand-in for the Facebook SDK's HideUnityDelegate (Facebook.Unity): called when a Facebook
 * dialog covers or uncovers the game. The stand-in shows no dialog.
 */
namespace Facebook.Unity
{
    public delegate void HideUnityDelegate(bool isUnityShown);
}
