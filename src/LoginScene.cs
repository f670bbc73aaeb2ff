/*
 * Login screen whose guest option loads the Main Menu scene.
 */
using UnityEngine;

public class LoginScene : MonoBehaviour { 

    void Start () {
    
        }
    public void LoginFB () {
    }
    public void Guest () {
        Application.LoadLevel("Main Menu");
    }
}
