/*
 * A theme button of the classic slot menu: it holds its theme, and its click has the main screen
 * play that theme.
 */
using UnityEngine;

public class ThemeButtonScript : MonoBehaviour
{
    public Themes theme;

    public void OnThemeButtonClicked()
    {
        MainScreen.instance.OnPlayButtonClicked(theme, gameObject);
    }
}
