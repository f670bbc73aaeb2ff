/*
 * Moves a chip each frame toward a point derived from the ChipsDestination object's anchored
 * position, at speed units per second.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class GameChipsAnimationScript : MonoBehaviour
{
   
    public Transform target;
    public float speed;
    private Vector3 destinationPos;

    // Use this for initialization
    void Start ()
    {
		
	}

    void OnEnable()
    {
        // Requires an object tagged ChipsDestination with a RectTransform, and a main camera,
        // whenever the chip is enabled; the anchored position is treated as screen coordinates at
        // the chip's depth.
        GameObject destinationObj = GameObject.FindGameObjectWithTag("ChipsDestination");
        Vector2 destinationVector = destinationObj.GetComponent<RectTransform>().anchoredPosition;
        destinationPos = Camera.main.ScreenToWorldPoint(new Vector3(destinationVector.x, destinationVector.y,transform.position.z));

    }



    void Update ()
    {
        float step = speed * Time.deltaTime;
        
        // The goal is offset from that point: x is halved and y multiplied by -1.5, so (4, 2)
        // becomes (2, -3).
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(destinationPos.x - (destinationPos.x / 2f), -1.5f * destinationPos.y, destinationPos.z), step);
    }


}
