/*
 * Moves an enemy shot along its up axis each frame at a speed that rises with the score. It spawns
 * the hit effect and destroys itself once outside a circle around the origin, or when it touches a
 * Player-tagged object, on which it calls hurt three times.
 */
using UnityEngine;

public class revolverbullet : MonoBehaviour
{
    public GameObject hit;
    public float speed;
    private Score score;

    void Awake(){
        score = GameObject.Find("Score").GetComponent<Score>();
    }

    void onhit(){
		Instantiate(hit,transform.position,Quaternion.identity);
	}

    // Update is called once per frame
    void Update()
    {
        // Below 20 the speed set in the inspector is kept; for example, a score of 45 gives 0.15
        // units per frame.
        if(score.score >= 20 && score.score < 40){
            speed = 0.125f;
        }
        else if(score.score >= 40 && score.score < 60){
            speed = 0.15f;
        }
        else if(score.score >= 60 && score.score < 80){
            speed = 0.2f;
        }
        else if(score.score >= 80 && score.score < 100){
            speed = 0.25f;
        }
        else if(score.score >= 100){
            speed = 0.3f;
        }
        transform.position += transform.up * speed;
        if(Mathf.Pow(transform.position.x,2) + Mathf.Pow(transform.position.y,2) >= 388.25)
        {
            onhit();
            Destroy(this.gameObject);
        }
    }
    void OnTriggerEnter2D(Collider2D col ){
		if (col.tag == "Player")
		{
			col.gameObject.GetComponent<Player>().hurt();
            col.gameObject.GetComponent<Player>().hurt();
            col.gameObject.GetComponent<Player>().hurt();
            onhit();
			Destroy(this.gameObject);
		}
	}
}
