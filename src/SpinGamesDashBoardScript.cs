/*
 * Hides the dashboard's spin games button as soon as this object wakes, so
 * DashboardScript.instance must already be set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpinGamesDashBoardScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void Awake()
    {
        //Setting Spin Games Stuff
        DashboardScript.instance.SpinGamesBtn.gameObject.SetActive(false);
        
    }


}
