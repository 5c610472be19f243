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
        // Animator receives the previous frame's run state, lagging one frame behind movement.
        anim.SetBool("Run",run);
        if(player.run){
            run = true;
        }
        if(!player.run){
            run = false;
        }
    }
}
