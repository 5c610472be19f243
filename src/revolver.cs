/*
 * Drives an Enemy2's revolver: once the enemy is in range, the first shot comes on the 81st frame
 * and then one every 61 frames. Each shot raises isFiring for 40 frames for the Animator. Leaving
 * range resets the countdown to 80.
 */
using UnityEngine;

public class revolver : MonoBehaviour
{
    Animator anim;
    bool isFiring;
    public Enemy2 enemy2;
    public Transform revolvershootposition;
    public GameObject riflebullet;
    float shootCD = 80;
    int firetime = 0;
    // Start is called before the first frame update
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
    }
    // Update is called once per frame
    void Update()
    {
        anim.SetBool("close", enemy2.close);
        anim.SetBool("isfiring", isFiring);
        if(enemy2.stopfight)
        {
            // This is overridden below while firetime runs, and firetime is still set after
            // stopfight, so only the bullet spawn stops.
            isFiring = false;
        }
        if(enemy2.close==true)
        {
            if(shootCD<=0)
            {
                if(enemy2.stopfight==false)
                {
                    Instantiate(riflebullet,revolvershootposition.position,revolvershootposition.rotation);
                }
                shootCD = 60;
                firetime = 40;
            }
            else
            {
                shootCD--;
            }
            if(firetime>0)
            {
                firetime--;
                isFiring = true;
            }
            else
            {
                isFiring = false;
            }
        }
        else
        {
            isFiring = false;
            shootCD = 80;
        }
    }
}
