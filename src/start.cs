/*
 * Loads Scene1 on a left or right mouse press, and quits the application while Escape is held.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class start : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0)|| Input.GetMouseButtonDown(1)){
            SceneManager.LoadScene("Scene1");
        }
        if(Input.GetKey(KeyCode.Escape)){
            Application.Quit();
        }
    }
}
