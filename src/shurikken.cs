/*
 * Runs an enemy's shuriken throw as a per-frame countdown. While enemy3.close holds, it waits
 * shootCD frames and plays the firing animation for 30 frames. It then spawns a shuriken, unless
 * stopfight is set, and rearms with a 60-frame wait. Losing closeness restores the longer 80-frame
 * first wait.
 */
using UnityEngine;

public class shurikken : MonoBehaviour
{
    private float shootCD = 80;
    private bool isFiring;
    private int firetime = 30;
    public Enemy3 enemy3;
    public Transform shurikenshootposition;
    private Animator anim;
    public GameObject shurikenout;
    // Start is called before the first frame update
    void Start()
    {
        anim = this.gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        anim.SetBool("close",enemy3.close);
        anim.SetBool("isfiring",isFiring);
        if(enemy3.stopfight){
            isFiring = false;
        }
        if(!enemy3.close){
            isFiring = false;
            shootCD = 80;
            firetime = 30;
        }
        else if(shootCD <= 0){
            // Throws on the frame after firetime reaches zero, so 30 frames of firing animation
            // come before each throw.
            if(firetime <= 0){
                isFiring = false;
                if(!enemy3.stopfight)
                    Instantiate(shurikenout,shurikenshootposition.position,shurikenshootposition.rotation);
                firetime = 30;
                shootCD = 60;
            }
            else{
                firetime-=1;
                isFiring = true;
            }
        }
        else{
            shootCD-=1;
        }
    }
}
