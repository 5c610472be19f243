using UnityEngine;

public class view : MonoBehaviour
{
    public movement player;
    private bool run;
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = this.gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(player.run){
            run = true;
        }
        if(!player.run){
            run = false;
        }
        anim.SetBool("Run",run);
    }
}
