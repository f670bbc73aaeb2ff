/*
 * Hides its chip object when GameChipAnimationFinished runs; the method is private, so Unity
 * reaches it by name, such as from an animation event.
 */
using UnityEngine;
public class GameChipScript : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {

    }

    // Update is called once per frame
    void Update ()
    {

    }

    void GameChipAnimationFinished()
    {
        gameObject.SetActive(false);
    }



}
