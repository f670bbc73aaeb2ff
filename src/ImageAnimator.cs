/*
 * Plays a frame animation on this object's mesh: every frameDelay seconds the next texture of
 * frames becomes the material's main texture. stop halts it; with doOnce it stops by itself after
 * the last frame. The Egypt bonus round starts it once when its buttons fade in.
 */
using UnityEngine;

public class ImageAnimator : MonoBehaviour
{
    public Texture[] frames;
    public float frameDelay;
    public bool stop;
    public bool doOnce;

    int currentFrame;
    float counter;

    void Update()
    {
        if (stop || frames.Length == 0)
        {
            return;
        }
        counter += Time.deltaTime;
        if (counter < frameDelay)
        {
            return;
        }
        counter = 0f;
        GetComponent<MeshRenderer>().material.mainTexture = frames[currentFrame];
        currentFrame++;
        if (currentFrame == frames.Length)
        {
            currentFrame = 0;
            if (doOnce)
            {
                doOnce = false;
                stop = true;
            }
        }
    }
}
