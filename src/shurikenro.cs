using UnityEngine;

public class shurikenro : MonoBehaviour
{
    public shuriken shuri;
    // Update is called once per frame
    void Update()
    {
        if(!shuri.hitplayer){
            // Spins only while flying; a stuck star stops rotating.
            transform.Rotate(Vector3.forward * -22);
        }
    }
}
