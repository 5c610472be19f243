/*
 * Spawns a random enemy prefab at a random spawn point each time its countdown runs out, and does
 * nothing while the player is dead. The interval shortens as the score rises, from 150 frames to
 * 44 at 100 points.
 */
using UnityEngine;

public class Spawnmanager : MonoBehaviour
{
    public Transform[] spawnPoints;
    public GameObject[] enemy;
    public Score score;
    public Player player;
    int spawnTime = 150;
    int spawnCD = 150;
    // Update is called once per frame
    void Update()
    {
        if (player.dead)
        {
            return;
        }
        int sp = Random.Range(0, spawnPoints.Length);
        int se = Random.Range(0, enemy.Length);
        // The countdown is reset to spawnTime and then counted down to 0, so a spawn comes every
        // spawnTime + 1 frames, 151 at the start.
        if(spawnCD<=0)
        {
            Instantiate(enemy[se], spawnPoints[sp].position, spawnPoints[sp].rotation);
            spawnCD = spawnTime;
        }
        else
        {
            spawnCD--;
        }
        if (score.score >= 20 && score.score < 40)
        {
            spawnTime = 130;
        }
        else if (score.score >= 40 && score.score < 60)
        {
            spawnTime = 110;
        }
        else if (score.score >= 60 && score.score < 80)
        {
            spawnTime = 90;
        }
        else if (score.score >= 80 && score.score < 100)
        {
            spawnTime = 70;
        }
        else if (score.score >= 100)
        {
            spawnTime=44;
        }
    }
}
