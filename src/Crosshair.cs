/*
 * Hides the system cursor and moves this object to the mouse's world position every frame, fixed
 * at z -9.
 */
using UnityEngine;

public class Crosshair : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Cursor.visible == true)
        {
            Cursor.visible = false;
        }
        Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(position.x, position.y, -9);
    }
}
