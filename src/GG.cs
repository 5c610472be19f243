/*
 * Once the player is dead, shows the game-over text with the score times 100, so 12 kills read
 * 1200, and reloads Scene1 while Space is held.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GG : MonoBehaviour
{
    Score score;
    Player player;
    void Awake()
    {
        player = GameObject.Find("Player").GetComponent<Player>();
        score = GameObject.Find("Score").GetComponent<Score>();
    }
    // Update is called once per frame
    void Update()
    {
        if (player.dead)
        {
            GetComponent<GUIText>().text  = "GAME OVER!\n"+"YOUR SCORE:" + (score.score * 100);
            if(Input.GetKey(KeyCode.Space))
            {
                SceneManager.LoadScene("Scene1");
            }
        }
    }
}
