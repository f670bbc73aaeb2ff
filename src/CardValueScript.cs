using UnityEngine;

public class CardValueScript : MonoBehaviour
{
    public int CardValue;

    public CardClass mCardObj;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
