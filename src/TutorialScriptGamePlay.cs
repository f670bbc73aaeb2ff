/*
 * The game-play tutorial: EnableTutorail shows it, as the pay table popup does when it closes.
 */
using UnityEngine;

public class TutorialScriptGamePlay : MonoBehaviour
{
    public static TutorialScriptGamePlay instance;

    public GameObject tutorial;

    void Awake()
    {
        instance = this;
    }

    public void EnableTutorail()
    {
        tutorial.SetActive(true);
    }
}
